// Stand-in for NinjaTrader 8's StrategyBase: the settings, the order methods and a plain fill simulation
// (entries at the bar's close or limit; stop loss, profit target and exit stops touched by a later bar) that
// moves Position, trades and the account and calls the order, execution and account handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Data;

namespace NinjaTrader.NinjaScript
{
	public abstract class StrategyBase : NinjaScriptBase
	{
		private const string StopName = "Stop loss", TargetName = "Profit target";
		private readonly Dictionary<string, Tuple<CalculationMode, double>> stops = new Dictionary<string, Tuple<CalculationMode, double>>();
		private readonly Dictionary<string, Tuple<CalculationMode, double>> targets = new Dictionary<string, Tuple<CalculationMode, double>>();
		private readonly List<Order> pendingEntries = new List<Order>();
		private readonly List<Order> exitStops = new List<Order>();

		protected StrategyBase()
		{
			Position = new Position();
			SystemPerformance = new SystemPerformance();
			ChartIndicators = new List<IndicatorBase>();
			EntriesPerDirection = 1;
		}

		#region Settings
		public int EntriesPerDirection { get; set; }
		public EntryHandling EntryHandling { get; set; }
		/// <summary>
		/// Never read here: no position is closed at the session end, as NinjaTrader does when this
		/// is true.
		/// </summary>
		public bool IsExitOnSessionCloseStrategy { get; set; }
		public int ExitOnSessionCloseSeconds { get; set; }
		/// <summary>
		/// Never read: a pending limit entry fills once a bar touches its price, where NinjaTrader
		/// by default fills it only when price trades through.
		/// </summary>
		public bool IsFillLimitOnTouch { get; set; }
		public OrderFillResolution OrderFillResolution { get; set; }
		/// <summary>
		/// Never read: fills carry no slippage, while NinjaTrader moves historical market and stop
		/// fills by this many ticks.
		/// </summary>
		public int Slippage { get; set; }
		public StartBehavior StartBehavior { get; set; }
		public TimeInForce TimeInForce { get; set; }
		public bool TraceOrders { get; set; }
		public RealtimeErrorHandling RealtimeErrorHandling { get; set; }
		public StopTargetHandling StopTargetHandling { get; set; }
		/// <summary>
		/// Never read: orders are accepted from the first bar, while NinjaTrader accepts none until
		/// this many bars have passed.
		/// </summary>
		public int BarsRequiredToTrade { get; set; }
		public bool IsInstantiatedOnEachOptimizationIteration { get; set; }
		#endregion

		public Position Position { get; private set; }
		public SystemPerformance SystemPerformance { get; private set; }
		public Account Account { get; internal set; }
		internal List<IndicatorBase> ChartIndicators { get; private set; }

		internal double UnrealizedProfitLoss
		{
			get { return Position.Entries.Count == 0 ? 0 : Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency, BarsArray[0][0]); }
		}

		public void AddChartIndicator(IndicatorBase indicator)
		{
			ChartIndicators.Add(indicator);
		}

		protected virtual void OnOrderUpdate(Order order, double limitPrice, double stopPrice, int quantity, int filled, double averageFillPrice, OrderState orderState, DateTime time, ErrorCode error, string nativeError) { }
		protected virtual void OnExecutionUpdate(Execution execution, string executionId, double price, int quantity, MarketPosition marketPosition, string orderId, DateTime time) { }
		protected virtual void OnAccountItemUpdate(Account account, AccountItem accountItem, double value) { }

		public double GetCurrentBid() { return Close[0]; }
		public double GetCurrentAsk() { return Close[0]; }

		#region Orders
		public Order EnterLong(int quantity, string signalName) { return Enter(true, quantity, 0, signalName); }
		public Order EnterShort(int quantity, string signalName) { return Enter(false, quantity, 0, signalName); }
		public Order EnterLongLimit(int quantity, double limitPrice, string signalName) { return Enter(true, quantity, limitPrice, signalName); }
		public Order EnterShortLimit(int quantity, double limitPrice, string signalName) { return Enter(false, quantity, limitPrice, signalName); }
		public Order ExitLong() { return Exit(true); }
		public Order ExitShort() { return Exit(false); }

		public Order ExitLongStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal)
		{
			// barsInProgressIndex and isLiveUntilCancelled are ignored: the stop stays in
			// exitStops until it fills or the position goes flat, whereas NinjaTrader cancels an
			// exit stop not marked live until cancelled at the end of its bar unless it is
			// submitted again.
			return ExitStop(false, quantity, stopPrice, signalName, fromEntrySignal);
		}

		public Order ExitShortStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal)
		{
			return ExitStop(true, quantity, stopPrice, signalName, fromEntrySignal);
		}

		public void SetStopLoss(string fromEntrySignal, CalculationMode mode, double value, bool isSimulatedStop)
		{
			stops[fromEntrySignal] = Tuple.Create(mode, value);
			Modify(fromEntrySignal, StopName);
		}

		public void SetProfitTarget(string fromEntrySignal, CalculationMode mode, double value)
		{
			targets[fromEntrySignal] = Tuple.Create(mode, value);
			Modify(fromEntrySignal, TargetName);
		}

		public void SetProfitTarget(string fromEntrySignal, CalculationMode mode, double value, bool isMarketIfTouched)
		{
			SetProfitTarget(fromEntrySignal, mode, value);
		}

		private Order Enter(bool isLong, int quantity, double limitPrice, string signalName)
		{
			if (quantity <= 0)
				return null;
			if (Position.MarketPosition == (isLong ? MarketPosition.Short : MarketPosition.Long))
				Exit(!isLong);
			if (Position.Entries.Count + pendingEntries.Count(o => o.IsLong == isLong) >= EntriesPerDirection)
				return null;
			var order = new Order { Name = signalName, FromEntrySignal = signalName, IsLong = isLong, Quantity = quantity, LimitPrice = limitPrice, OrderState = OrderState.Working };
			Report(order);
			// A market or marketable limit entry fills at once at this bar's close; NinjaTrader's
			// historical fill puts a market order at the next bar's open. Exit below fills the
			// same way.
			double price = Close[0];
			if (limitPrice == 0 || (isLong ? limitPrice >= price : limitPrice <= price))
				FillEntry(order, price);
			else
				pendingEntries.Add(order);
			return order;
		}

		private Order Exit(bool isLong)
		{
			Order order = null;
			foreach (PositionEntry entry in Position.Entries.Where(e => e.Entry.IsLong == isLong).ToList())
			{
				order = new Order { Name = isLong ? "Exit long" : "Exit short", FromEntrySignal = entry.Entry.FromEntrySignal, IsLong = !isLong, Quantity = entry.Entry.Quantity, OrderState = OrderState.Working };
				Report(order);
				CloseEntry(entry, order, Close[0]);
			}
			return order;
		}

		private Order ExitStop(bool isLong, int quantity, double stopPrice, string signalName, string fromEntrySignal)
		{
			var order = new Order { Name = signalName, FromEntrySignal = fromEntrySignal, IsLong = isLong, Quantity = quantity, StopPrice = stopPrice, OrderState = OrderState.Accepted };
			exitStops.Add(order);
			Report(order);
			return order;
		}

		// Sets the price of an entry's stop or target from the setting for its signal.
		private bool Price(PositionEntry entry, Order order)
		{
			Tuple<CalculationMode, double> setting;
			var settings = order.Name == StopName ? stops : targets;
			if (!settings.TryGetValue(entry.Entry.FromEntrySignal, out setting) && !settings.TryGetValue(string.Empty, out setting))
				return false;
			double price = setting.Item1 == CalculationMode.Price ? setting.Item2
				: entry.Entry.AverageFillPrice + (order.Name == StopName ? -1 : 1) * (entry.Entry.IsLong ? 1 : -1) * setting.Item2 * TickSize;
			if (order.Name == StopName)
				order.StopPrice = price;
			else
				order.LimitPrice = price;
			return true;
		}

		private Order Bracket(PositionEntry entry, string name)
		{
			var order = new Order { Name = name, FromEntrySignal = entry.Entry.FromEntrySignal, IsLong = !entry.Entry.IsLong, Quantity = entry.Entry.Quantity, OrderState = OrderState.Working };
			if (!Price(entry, order))
				return null;
			Report(order);
			return order;
		}

		private void Modify(string fromEntrySignal, string name)
		{
			foreach (PositionEntry entry in Position.Entries.Where(e => e.Entry.FromEntrySignal == fromEntrySignal).ToList())
			{
				Order order = name == StopName ? entry.Stop : entry.Target;
				if (order == null)
				{
					if (name == StopName)
						entry.Stop = Bracket(entry, name);
					else
						entry.Target = Bracket(entry, name);
					continue;
				}
				double before = order.StopPrice + order.LimitPrice;
				if (Price(entry, order) && order.StopPrice + order.LimitPrice != before)
					Report(order);
			}
		}
		#endregion

		#region Fills
		private void FillEntry(Order order, double price)
		{
			order.AverageFillPrice = price;
			order.OrderState = OrderState.Filled;
			var entry = new PositionEntry { Entry = order, Bar = BarsArray[0].Current };
			Position.Entries.Add(entry);
			Report(order);
			Execute(order, price);
			if (Position.Entries.Contains(entry))
			{
				entry.Stop = entry.Stop ?? Bracket(entry, StopName);
				entry.Target = entry.Target ?? Bracket(entry, TargetName);
			}
		}

		private void CloseEntry(PositionEntry entry, Order exit, double price)
		{
			if (!Position.Entries.Remove(entry))
				return;
			exit.AverageFillPrice = price;
			exit.OrderState = OrderState.Filled;
			var cancelled = new[] { entry.Stop, entry.Target }.Where(o => o != null && o != exit && o.OrderState != OrderState.Filled).ToList();
			if (Position.MarketPosition == MarketPosition.Flat)
			{
				cancelled.AddRange(exitStops.Where(o => o != exit));
				exitStops.Clear();
			}
			cancelled.ForEach(o => o.OrderState = OrderState.Cancelled);
			var trade = new Trade { Quantity = entry.Entry.Quantity, EntryPrice = entry.Entry.AverageFillPrice };
			trade.ProfitCurrency = (price - trade.EntryPrice) * (entry.Entry.IsLong ? 1 : -1) * trade.Quantity * Instrument.MasterInstrument.PointValue;
			SystemPerformance.AllTrades.Add(trade);
			Account.AddRealized(trade.ProfitCurrency);
			Report(exit);
			Execute(exit, price);
			cancelled.ForEach(Report);
			OnAccountItemUpdate(Account, AccountItem.RealizedProfitLoss, Account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar));
		}

		private void Report(Order order)
		{
			OnOrderUpdate(order, order.LimitPrice, order.StopPrice, order.Quantity, order.OrderState == OrderState.Filled ? order.Quantity : 0,
				order.AverageFillPrice, order.OrderState, Time[0], ErrorCode.NoError, string.Empty);
		}

		private void Execute(Order order, double price)
		{
			var execution = new Execution { Name = order.Name, Order = order };
			OnExecutionUpdate(execution, order.OrderId, price, order.Quantity, Position.MarketPosition, order.OrderId, Time[0]);
		}

		// Working orders against the new primary bar, before OnBarUpdate.
		internal override void BeforeBarUpdate()
		{
			if (BarsInProgress != 0)
				return;
			Position.PointValue = Instrument.MasterInstrument.PointValue;
			Bar bar = BarsArray[0].GetBar(0);
			foreach (Order order in pendingEntries.ToList())
			{
				pendingEntries.Remove(order);
				if (order.IsLong ? bar.Low <= order.LimitPrice : bar.High >= order.LimitPrice)
					FillEntry(order, order.IsLong ? Math.Min(order.LimitPrice, bar.Open) : Math.Max(order.LimitPrice, bar.Open));
				else
				{
					order.OrderState = OrderState.Cancelled;
					Report(order);
				}
			}
			foreach (PositionEntry entry in Position.Entries.Where(e => e.Bar < BarsArray[0].Current).ToList())
			{
				bool isLong = entry.Entry.IsLong;
				if (entry.Stop != null && (isLong ? bar.Low <= entry.Stop.StopPrice : bar.High >= entry.Stop.StopPrice))
					CloseEntry(entry, entry.Stop, isLong ? Math.Min(entry.Stop.StopPrice, bar.Open) : Math.Max(entry.Stop.StopPrice, bar.Open));
				else if (entry.Target != null && (isLong ? bar.High >= entry.Target.LimitPrice : bar.Low <= entry.Target.LimitPrice))
					CloseEntry(entry, entry.Target, isLong ? Math.Max(entry.Target.LimitPrice, bar.Open) : Math.Min(entry.Target.LimitPrice, bar.Open));
			}
			foreach (Order stop in exitStops.ToList())
			{
				if (!exitStops.Contains(stop) || !(stop.IsLong ? bar.High >= stop.StopPrice : bar.Low <= stop.StopPrice))
					continue;
				double price = stop.IsLong ? Math.Max(stop.StopPrice, bar.Open) : Math.Min(stop.StopPrice, bar.Open);
				exitStops.Remove(stop);
				// Quantity and fromEntrySignal play no part: a touched exit stop closes every open
				// entry on the side it exits, whereas NinjaTrader's exit stop closes only its
				// quantity of the named entry.
				foreach (PositionEntry entry in Position.Entries.Where(e => e.Entry.IsLong != stop.IsLong).ToList())
					CloseEntry(entry, stop, price);
			}
		}

		internal override void AfterBarUpdate()
		{
			ChartIndicators.ForEach(i => i.Update());
			if (BarsInProgress == 0)
				OnAccountItemUpdate(Account, AccountItem.UnrealizedProfitLoss, Account.Get(AccountItem.UnrealizedProfitLoss, Currency.UsDollar));
		}
		#endregion
	}
}
