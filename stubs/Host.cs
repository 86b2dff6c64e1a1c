// Stand-in for NinjaTrader 8 starting a script: the licence first (the licence server stand-in refuses, and a
// script without a valid licence is not started), then SetDefaults, the user's settings (as the strategy or
// indicator dialog applies them), Configure, DataLoaded, Historical, every bar of every series in time order,
// and Terminated. There is no chart: ChartControl stays null.
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;
using NinjaTrader.Data;

namespace NinjaTrader.NinjaScript
{
	public static class Host
	{
		public static bool Run(NinjaScriptBase script, IList<Bar> minuteBars, BarsPeriod barsPeriod, Instrument instrument, Account account, Action settings = null)
		{
			string name = script.GetType().Name;
			if (!script.IsLicensed)
			{
				Console.WriteLine(name + ": no valid licence for " + script.LicenseProduct + "; not started.");
				return false;
			}
			var strategy = script as StrategyBase;
			if (strategy != null)
			{
				strategy.Account = account;
				account.Strategies.Add(strategy);
			}
			try
			{
				script.SetState(State.SetDefaults);
				if (settings != null)
					settings();
				script.Start(Bars.Build(barsPeriod, minuteBars, instrument), null);
				while (script.Step())
				{
				}
				script.SetState(State.Terminated);
			}
			finally
			{
				if (strategy != null)
					account.Strategies.Remove(strategy);
			}
			Console.WriteLine(name + ": " + (script.CurrentBars[0] + 1) + " bars, " + script.DrawObjects.Count + " drawings"
				+ (strategy == null ? "" : ", " + strategy.SystemPerformance.AllTrades.Count + " trades, profit " + strategy.SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit));
			return true;
		}
	}
}
