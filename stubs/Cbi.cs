// Stand-in for NinjaTrader 8's trading classes (NinjaTrader.Cbi): instrument, account, orders, executions,
// position and trades, as the simulated fills of the stand-in host move them. Not NinjaTrader's code.
using System;
using System.Collections.Generic;
using System.Linq;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Cbi
{
	public enum MarketPosition { Flat, Long, Short }
	public enum OrderState { Working, Accepted, Submitted, Filled, PartFilled, Cancelled }
	public enum ErrorCode { NoError, ReduceOnlyOrderIncreasedPosition }
	public enum AccountItem { RealizedProfitLoss, UnrealizedProfitLoss }
	public enum Currency { UsDollar }
	public enum TimeInForce { Gtc }

	public class MasterInstrument
	{
		public double TickSize { get; set; }
		public double PointValue { get; set; }
	}

	public class Instrument
	{
		public string FullName { get; set; }
		public MasterInstrument MasterInstrument { get; set; }

		public override string ToString()
		{
			return FullName;
		}
	}

	public class Account
	{
		private double realized;

		public Account(string name)
		{
			Name = name;
			Strategies = new List<StrategyBase>();
		}

		public string Name { get; private set; }
		public List<StrategyBase> Strategies { get; private set; }

		public double Get(AccountItem accountItem, Currency currency)
		{
			return accountItem == AccountItem.RealizedProfitLoss ? realized : Strategies.Sum(s => s.UnrealizedProfitLoss);
		}

		internal void AddRealized(double profit)
		{
			realized += profit;
		}
	}

	public class Order
	{
		private static int lastId;

		public Order()
		{
			OrderId = (++lastId).ToString();
		}

		public string OrderId { get; private set; }
		public string Name { get; set; }
		public string FromEntrySignal { get; set; }
		public OrderState OrderState { get; set; }
		public bool IsLong { get; set; }
		public bool IsShort { get { return !IsLong; } }
		public int Quantity { get; set; }
		public double LimitPrice { get; set; }
		public double StopPrice { get; set; }
		/// <summary>
		/// StopPriceChanged and LimitPriceChanged just return the current prices in this stub; in
		/// NinjaTrader they hold the prices of a pending change to the order.
		/// </summary>
		public double StopPriceChanged { get { return StopPrice; } }
		public double LimitPriceChanged { get { return LimitPrice; } }
		public double AverageFillPrice { get; set; }
	}

	public class Execution
	{
		public string Name { get; set; }
		public Order Order { get; set; }
	}

	public class Trade
	{
		public int Quantity { get; set; }
		public double EntryPrice { get; set; }
		public double ProfitCurrency { get; set; }
	}

	public class TradesPerformanceValues
	{
		private readonly TradeCollection trades;

		internal TradesPerformanceValues(TradeCollection trades) { this.trades = trades; }

		public double CumProfit { get { return trades.Sum(t => t.ProfitCurrency); } }
	}

	public class TradesPerformance
	{
		internal TradesPerformance(TradeCollection trades) { Currency = new TradesPerformanceValues(trades); }

		public TradesPerformanceValues Currency { get; private set; }
	}

	public class TradeCollection : List<Trade>
	{
		public TradeCollection() { TradesPerformance = new TradesPerformance(this); }

		public TradesPerformance TradesPerformance { get; private set; }
	}

	public class SystemPerformance
	{
		public SystemPerformance() { AllTrades = new TradeCollection(); }

		public TradeCollection AllTrades { get; private set; }
	}

	// One filled entry, open until its stop, target or an exit closes it.
	internal class PositionEntry
	{
		public Order Entry, Stop, Target;
		public int Bar;
	}

	public class Position
	{
		internal readonly List<PositionEntry> Entries = new List<PositionEntry>();

		internal double PointValue { get; set; }

		public MarketPosition MarketPosition
		{
			get { return Entries.Count == 0 ? MarketPosition.Flat : Entries[0].Entry.IsLong ? MarketPosition.Long : MarketPosition.Short; }
		}

		public int Quantity { get { return Entries.Sum(e => e.Entry.Quantity); } }

		public double AveragePrice
		{
			get { return Quantity == 0 ? 0 : Entries.Sum(e => e.Entry.AverageFillPrice * e.Entry.Quantity) / Quantity; }
		}

		/// <summary>
		/// The unit argument is ignored and the result is always in currency, unlike NinjaTrader,
		/// which also returns points, ticks, pips or percent for those units.
		/// </summary>
		public double GetUnrealizedProfitLoss(PerformanceUnit unit, double price)
		{
			return Entries.Sum(e => (price - e.Entry.AverageFillPrice) * (e.Entry.IsLong ? 1 : -1) * e.Entry.Quantity * PointValue);
		}
	}
}
