// The start: creates SniperSlingshot and each Sniper indicator and hands each to the stand-in NinjaTrader host,
// on Renko-style bars built from a CSV of 1-minute bars (bars.csv beside the program, or the path given).
// SniperSlingshot gets the settings a user backtesting it would choose; the indicators keep their defaults.
using System;
using System.IO;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.SniperIndicators;
using NinjaTrader.NinjaScript.Strategies.CalneTra;

static class Program
{
	static void Main(string[] args)
	{
		var bars = Bar.ReadCsv(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bars.csv"));
		var instrument = new Instrument { FullName = "ES 03-27", MasterInstrument = new MasterInstrument { TickSize = 0.25, PointValue = 50 } };
		var renko = new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = 4, BaseBarsPeriodValue = 8 };
		var account = new Account("Sim101");
		var strategy = new SniperSlingshot();
		Host.Run(strategy, bars, renko, instrument, account, () =>
		{
			strategy.IsBacktesting = true;
			strategy.ExplosionEntryEnabled = strategy.MomentumEntryEnabled = strategy.OBOSEntryEnabled = strategy.TrendChangeEnabled = true;
			strategy.SwingBreakoutEnabled = strategy.HTFSTEnabled = strategy.HTFSSTEnabled = strategy.ExtremeBounceEnabled = true;
			strategy.VolatilityCrusherEntry = strategy.PullbackEntry = true;
			strategy.EMAFast = 8;
			strategy.EMASlow = 21;
			strategy.Entry1cStopLoss = 40;
			strategy.Entry1cProfitTarget = 40;
			strategy.Entry3cStopLoss = 80;
			strategy.BreakevenAdvancedEnabled = true;
			strategy.BreakevenTrigger3Ticks = 30;
			strategy.Breakeven3Ticks = 20;
			strategy.StopandReverseEnabled = strategy.StopAndReverseWaitForNextValidTrade = true;
			strategy.UseMaxDailyProfit = strategy.UseMaxDailyLoss = true;
			strategy.MaxDailyProfit = 250;
			strategy.MaxDailyLoss = 250;
		});
		NinjaScriptBase[] scripts = { new SniperTrend(), new SniperSuperTrend(), new SniperMultipleLevel(), new SniperExplosion(), new SniperVol() };
		foreach (NinjaScriptBase script in scripts)
			Host.Run(script, bars, renko, instrument, account);
	}
}
