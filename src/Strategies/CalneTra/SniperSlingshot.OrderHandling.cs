/*
 * Holds the order-side logic of a NinjaTrader strategy split across partial class files. It checks
 * whether a profit target's distance is clear of nearby reference levels, flags fixed clock
 * windows, recolors chart buttons from position and stop state, and reacts to order and execution
 * events. Some OnOrderUpdate branches resubmit stops or targets directly. Others only record a
 * requested price and raise a flag (setnewstop, setnewtarget, setnewstop2long/short) for other
 * code in the class to act on. OnExecutionUpdate counts full profit-target fills on LE1/SE1 and,
 * within attempt limits, opens an entry in the opposite direction. Shared fields such as
 * laststopprice, FirstTargetHit and the attempt counters carry state between these callbacks.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization; 
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
    public partial class SniperSlingshot : Strategy
    {

		#region checkRoomForTarget

		/// <summary>
		/// For a short, returns false when any reference level lies at or below the close but above
		/// the target price, which is the close minus Entry1bProfitTarget ticks. For example, close
		/// 100, target 20 ticks and tick 0.25 give a target of 95, so a current-day low at 97
		/// passes both tests (97 &lt;= 100 and 95 &lt; 97) and the entry is rejected. This variant
		/// uses the current-day high and low and checks EMA 200 but not EMA 140.
		/// </summary>
		private bool checkRoomforTargetExplosionExtremeEntryShort()
		{
			// Levels above the close fail the first test and never block. A level exactly at the
			// close blocks whenever the target is positive.
			if (CurrentDayOHL().CurrentHigh[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < CurrentDayOHL().CurrentHigh[0])
				return false;

			if (CurrentDayOHL().CurrentLow[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < CurrentDayOHL().CurrentLow[0])
				return false;
			
			if (VWAP81978().PlotVWAP[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < VWAP81978().PlotVWAP[0])
				return false;
			
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0])
				return false;
			
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0])
				return false;
				
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0])
				return false;

			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0])
                return false;

			if (EMA(200)[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < EMA(200)[0])
				return false;

			return true;
		}
		
		/// <summary>
		/// Long mirror of the short checks, using prior-day high and low plus EMA 200 and EMA 140.
		/// A level at or above the close but below the close plus Entry1bProfitTarget ticks means
		/// the target would have to cross it, so the method returns false.
		/// </summary>
		private bool checkRoomforTargetExplosionEntryLong()
		{
			
			if (PriorDayOHLC().PriorHigh[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > PriorDayOHLC().PriorHigh[0])
				return false;

			if (PriorDayOHLC().PriorLow[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > PriorDayOHLC().PriorLow[0])
				return false;
			
			if (VWAP81978().PlotVWAP[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > VWAP81978().PlotVWAP[0])
				return false;
			
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0])
				return false;
			
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0])
				return false;
				
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0])
				return false;

			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0])
				return false;

			if (EMA(200)[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > EMA(200)[0])
				return false;

			if (EMA(140)[0] >= Close[0] && (Close[0] + Entry1bProfitTarget * TickSize) > EMA(140)[0])
				return false;

			return true;

		}
		
		/// <summary>
		/// Short mirror of the long check, using prior-day levels and both EMAs. It returns true
		/// only when no listed level sits between the close and the close minus the target
		/// distance.
		/// </summary>
		private bool checkRoomforTargetExplosionEntryShort()
		{
			if (PriorDayOHLC().PriorHigh[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < PriorDayOHLC().PriorHigh[0])
				return false;

			if (PriorDayOHLC().PriorLow[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < PriorDayOHLC().PriorLow[0])
				return false;
			
			if (VWAP81978().PlotVWAP[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < VWAP81978().PlotVWAP[0])
				return false;
			
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0])
				return false;
			
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0])
				return false;
				
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0])
				return false;

			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0])
                return false;

			if (EMA(200)[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < EMA(200)[0])
				return false;

			if (EMA(140)[0] <= Close[0] && (Close[0] - Entry1bProfitTarget * TickSize) < EMA(140)[0])
				return false;

			return true;
		}
		#endregion

		#region IsNewsTime()
		/// <summary>
		/// Sets StopTrading, which OnRender reads to switch button 0 to OFF, and draws a fixed text
		/// notice. For an open position it reprices the profit targets of all three signals of that
		/// side.
		/// </summary>
		private void StopTradingMethod()
		{
			Print("Stopped Trading");
			StopTrading = true;
			Draw.TextFixed(this, "AccountPnL", "ACCOUNT PNL LIMITS HIT", TextPosition.BottomLeft,
			Brushes.Green, myFont, Brushes.Transparent, Brushes.Transparent, 100);
			// bottom left box for account drawdown met

			if (Position.MarketPosition == MarketPosition.Long)
			{
				// The long targets are sell limits placed 100 ticks below the bid, on the side of
				// the market where they can fill at once. With bid 4500 and tick 0.25 the limit is
				// 4475.
				SetProfitTarget("LE1", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);
				SetProfitTarget("LE2", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);
				SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);
			}
			if (Position.MarketPosition == MarketPosition.Short)
			{
				// Short mirror: the targets become buy limits 100 ticks above the ask.
				SetProfitTarget("SE1", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);
				SetProfitTarget("SE2", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);
				SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);
			}
		}

		/// <summary>
		/// Compares only the time of day of the current bar's timestamp against fixed windows, in
		/// whatever time zone the bar times use. Both bounds are inclusive, and the strings are
		/// parsed with the invariant culture on every call. A bar stamped 08:30:59 falls in
		/// 08:28–08:32 and returns true, while 09:32:30 is past the 09:32:00 bound of that window
		/// and returns false.
		/// </summary>
		private bool IsNewsTime()
		{
			if (Time[0].TimeOfDay >= DateTime.Parse("18:00", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("18:02", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			if (Time[0].TimeOfDay >= DateTime.Parse("18:58", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("19:02", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			if (Time[0].TimeOfDay >= DateTime.Parse("01:58", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("02:02", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			if (Time[0].TimeOfDay >= DateTime.Parse("02:58", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("03:02", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			
			if (Time[0].TimeOfDay >= DateTime.Parse("09:28", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("09:32", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			if (Time[0].TimeOfDay >= DateTime.Parse("08:14", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("08:16", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			if (Time[0].TimeOfDay >= DateTime.Parse("08:28", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("08:32", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			if (Time[0].TimeOfDay >= DateTime.Parse("09:58", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("10:02", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			// This window counts only on Wednesdays.
			if (Time[0].TimeOfDay >= DateTime.Parse("10:28", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("10:32", CultureInfo.InvariantCulture).TimeOfDay && Time[0].DayOfWeek == DayOfWeek.Wednesday)
				return true;			
			if (Time[0].TimeOfDay >= DateTime.Parse("13:58", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("14:02", CultureInfo.InvariantCulture).TimeOfDay)
				return true;
			if (Time[0].TimeOfDay >= DateTime.Parse("14:28", CultureInfo.InvariantCulture).TimeOfDay && Time[0].TimeOfDay <= DateTime.Parse("14:32", CultureInfo.InvariantCulture).TimeOfDay)
				return true;

			return false;

		}
		#endregion
		
		#region OnRender()		
		/// <summary>
		/// Reads buttons at indexes 0, 3, 4 and 5, so the array must hold at least six entries once
		/// it is non-null. Buttons 4 and 5 are recolored by position only while button 3 is
		/// SlateGray and button 0 shows ON.
		/// </summary>
		protected override void OnRender(ChartControl chartControl, ChartScale chartScale)
		{
			if (buttonsArray != null && buttonsArray[3].Background == Brushes.SlateGray && buttonsArray[0].Content == "ON")
			{
				if (Position.MarketPosition == MarketPosition.Flat)
				{
					buttonsArray[4].Background = Brushes.DimGray;
					buttonsArray[5].Background = Brushes.DimGray;
				}
				if (Position.MarketPosition == MarketPosition.Long)
				{
					buttonsArray[4].Background = Brushes.DarkGreen;
					buttonsArray[5].Background = Brushes.DimGray;
				}
				if (Position.MarketPosition == MarketPosition.Short)
				{
					buttonsArray[4].Background = Brushes.DimGray;
					buttonsArray[5].Background = Brushes.DarkRed;
				}
			}

			// Runs after the block above on every render, so once StopTrading is set button 0
			// stays brown and shows OFF.
			if (buttonsArray != null && StopTrading)
			{
				buttonsArray[0].Background = Brushes.Brown;
				buttonsArray[0].Content = "OFF";
			}
		}
		#endregion		
		
		#region OnOrderUpdate()
		/// <summary>
		/// Prints any order error, then applies a chain of checks keyed on the order name and
		/// state. Several branches return early, so an update that matches an earlier branch skips
		/// all later ones, including the emergency-order capture at the end.
		/// </summary>
		protected override void OnOrderUpdate(Cbi.Order order, double limitPrice, double stopPrice, int quantity, int filled, double averageFillPrice, OrderState orderState, DateTime time, ErrorCode error, string nativeError)
		{
			if (error != ErrorCode.NoError)
				{Print("Error" + error.ToString());}
				
			// When a reduce-only rejection is reported, this resubmits the stop for that order's
			// entry signal 5 ticks from the market on the protective side of the current position.
			if (error == ErrorCode.ReduceOnlyOrderIncreasedPosition)
			{
				if (Position.MarketPosition == MarketPosition.Long)
				{
					SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentBid() - 5 * TickSize, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short)
				{
					SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentAsk() + 5 * TickSize, false);
				}
			}
				
			// A sell stop above the bid or a buy stop below the ask is on the wrong side of the
			// market. Such a stop is moved 5 ticks past the market, both on the order object and
			// through SetStopLoss, and the handler returns. For example, bid 100.00, tick 0.25 and
			// a sell stop at 100.50 give a new stop of 98.75.
			if (order.Name == "Stop loss")
			{
				if (order.IsShort && stopPrice > GetCurrentBid())
					{

						order.StopPrice = (GetCurrentBid() - 5 * TickSize);
						SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentBid() - 5 * TickSize, false);
						return;
					}

				if (order.IsLong && stopPrice < GetCurrentAsk())
				{
						order.StopPrice = (GetCurrentAsk()+ 5 * TickSize);
						SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentAsk() + 5 * TickSize, false);
						return;
					}
			}

			// Uses wall-clock time, not bar time, to wait 10 seconds past BreakEvenTime. A working
			// stop whose changed price is valid (a sell stop below the bid, a buy stop above the
			// ask) is only recorded here, with setnewstop raised for other code to apply.
			if (DateTime.Now > BreakEvenTime.AddSeconds(10) && order.Name == "Stop loss" && order.OrderState == OrderState.Working && order.StopPriceChanged != 0)
			{
				if (order.IsShort && order.StopPriceChanged < GetCurrentBid())
				{
					laststopprice = order.StopPriceChanged;
					setnewstop = true;
					newstopprice = order.StopPriceChanged;
					fromEntrySignal = order.FromEntrySignal;
					return;
				}
				else if (order.IsLong && order.StopPriceChanged > GetCurrentAsk())
				{
					laststopprice = order.StopPriceChanged;
					setnewstop = true;
					newstopprice = order.StopPriceChanged;
					fromEntrySignal = order.FromEntrySignal;
					return;
				}
			}
			else if (order.Name == "Profit target" && order.OrderState == OrderState.Working)
			{
				setnewtarget = true;
				newtargetprice = order.LimitPriceChanged;
				fromEntrySignalTarget = order.FromEntrySignal;
				return;
			}
			else if (order.Name == "Profit target" && order.OrderState == OrderState.PartFilled)
			{
				if (Position.MarketPosition == MarketPosition.Long)
				{
					SetStopLoss("LE1", CalculationMode.Price, GetCurrentBid() - 5 * TickSize, false);
					SetStopLoss("LE2", CalculationMode.Price, GetCurrentBid() - 5 * TickSize, false);
					SetStopLoss("LE3", CalculationMode.Price, GetCurrentBid() - 5 * TickSize, false);
				}
				if (Position.MarketPosition == MarketPosition.Short)
				{
					SetStopLoss("SE1", CalculationMode.Price, GetCurrentAsk() + 5 * TickSize, false);
					SetStopLoss("SE2", CalculationMode.Price, GetCurrentAsk() + 5 * TickSize, false);
					SetStopLoss("SE3", CalculationMode.Price, GetCurrentAsk() + 5 * TickSize, false);
				}
			}
			else if (order.Name == "Stop loss" && order.OrderState == OrderState.PartFilled)
			{
				if (Position.MarketPosition == MarketPosition.Long)
				{
					SetProfitTarget("LE1", CalculationMode.Price, GetCurrentBid() + 5 * TickSize);
					SetProfitTarget("LE2", CalculationMode.Price, GetCurrentBid() + 5 * TickSize);
					SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid() + 5 * TickSize);
				}
				if (Position.MarketPosition == MarketPosition.Short)
				{
					SetProfitTarget("SE1", CalculationMode.Price, GetCurrentAsk() - 5 * TickSize);
					SetProfitTarget("SE2", CalculationMode.Price, GetCurrentAsk() - 5 * TickSize);
					SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk() - 5 * TickSize);
				}
			}

			// A filled or partly filled target marks FirstTargetHit. If breakeven is enabled and
			// the fill came from LE1, the stop is raised to the average price plus
			// BreakevenTicksafter1stTarget ticks, but only when that level beats laststopprice and
			// the bid is already past it. For example, average 100, 4 ticks and tick 0.25 give
			// 101, which requires laststopprice < 101 and bid > 101.
			if (order.Name == "Profit target" && (order.OrderState == OrderState.Filled || order.OrderState == OrderState.PartFilled))
			{
				FirstTargetHit = true;
				if (EnableBreakevenon1stTarget)
				{
					if (order.FromEntrySignal == "LE1" && laststopprice < Position.AveragePrice + BreakevenTicksafter1stTarget * TickSize && GetCurrentBid() > Position.AveragePrice + BreakevenTicksafter1stTarget * TickSize)
					{
						laststopprice = Position.AveragePrice + BreakevenTicksafter1stTarget * TickSize;
						setnewstop2long = true;
						newstopprice2 = Position.AveragePrice + BreakevenTicksafter1stTarget * TickSize;
						return;
					}
					else if (order.FromEntrySignal == "SE1" && laststopprice > Position.AveragePrice - BreakevenTicksafter1stTarget * TickSize && GetCurrentAsk() < Position.AveragePrice - BreakevenTicksafter1stTarget * TickSize)
					{
						laststopprice = Position.AveragePrice - BreakevenTicksafter1stTarget * TickSize;
						setnewstop2short = true;
						newstopprice2 = Position.AveragePrice - BreakevenTicksafter1stTarget * TickSize;
						return;
					}
				}
			}

			// Keeps the latest update of each emergency exit order, by name, for other code to
			// reference.
			if (order.Name == "Emergency Exit Long")
			{
				EmergencyLongStop = order;
			}

			if (order.Name == "Emergency Exit Short")
			{
				EmergencyShortStop = order;
			}
		}
		#endregion
		
		#region OnExecutionUpdate()
		protected override void OnExecutionUpdate(Cbi.Execution execution, string executionId, double price, int quantity, MarketPosition marketPosition, string orderId, DateTime time)
		{
			// Any fill or partial fill clears Breakeventriggered.
			if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
			{
				Breakeventriggered = false;
			}

			#region	StopandReverseAddition

			// Runs only on a full profit-target fill while stop-and-reverse is active, not
			// waiting, and the opposite-bar-close flag is both enabled and hit. Clearing the hit
			// flag first means a later execution cannot trigger the block again. It also means the
			// dynamic block below is skipped when both modes are enabled.
			if (StopandReverseEnabled && !StopAndReverseWaitForNextValidTrade && execution.Name == "Profit target" && execution.Order.OrderState == OrderState.Filled && StopAndReverseAdditionEnabled && OppositebarcloseSR && OppositebarcloseSRhit)
			{
				OppositebarcloseSRhit = false;

				if (execution.Order.FromEntrySignal == "LE1")
				{
					// The counter increments even past the maximum. With a maximum of 2, the third
					// qualifying fill sets it to 3 and opens nothing.
					StopandReverseAdditionAttempts++;
					if (StopandReverseAdditionAttempts <= StopandReverseAdditionMaxAttempts)
					{
						StopAndReverseShortAddition();
					}
				}
				if (execution.Order.FromEntrySignal == "SE1")
				{
					StopandReverseAdditionAttempts++;
					if (StopandReverseAdditionAttempts <= StopandReverseAdditionMaxAttempts)
					{
						StopAndReverseLongAddition();
					}
				}
			}
			#endregion

			// Same gate as the addition block, but sizing is left to the multiply helpers. The
			// print runs before the increment, so it shows the previous attempt count.
			if (StopandReverseEnabled && !StopAndReverseWaitForNextValidTrade && execution.Name == "Profit target" && execution.Order.OrderState == OrderState.Filled && StopandReverseDynamicEnabled && OppositebarcloseSR && OppositebarcloseSRhit)
			{
				OppositebarcloseSRhit = false;
				Print("Profit hit for reverse" + execution.Order.FromEntrySignal + "Dyn Attempts: " + StopandReverseDynamicAttempts);

				if (execution.Order.FromEntrySignal == "LE1")
				{
					StopandReverseDynamicAttempts++;
					if (StopandReverseDynamicAttempts <= StopandReverseDynamicMaxAttempts)
					{
						StopAndReverseShortMultiply();
					}
				}
				if (execution.Order.FromEntrySignal == "SE1")
				{
					StopandReverseDynamicAttempts++;
					if (StopandReverseDynamicAttempts <= StopandReverseDynamicMaxAttempts)
					{
						StopAndReverseLongMultiply();
					}
				}
			}

		}
		#endregion

		#region Stop and Reverse Simple Entry modification

		/// <summary>
		/// Sets each signal's stop and target in ticks before the matching entry is submitted, so
		/// the new values apply to that entry. SE1 is skipped when Entry1Qty is zero, and the
		/// runner uses the Entry3 settings.
		/// </summary>
		private void StopAndReverseShortSimple()
		{
			// Starts the tracked stop high, so the SE1 breakeven test in OnOrderUpdate
			// (laststopprice above the breakeven level) can pass for this new trade.
			laststopprice = 1000000000;

			if (Entry1Qty != 0)
			{
				SetStopLoss("SE1", CalculationMode.Ticks, Entry1cStopLoss, false);
				SetProfitTarget("SE1", CalculationMode.Ticks, Entry1cProfitTarget, false);
				EnterShort(Entry1Qty, "SE1");
			}

			if (RunnerTradeEnabled)
			{
				SetStopLoss("SE3", CalculationMode.Ticks, Entry3cStopLoss, false);
				SetProfitTarget("SE3", CalculationMode.Ticks, Entry3ProfitTarget, false);
				EnterShort(RunnerTradeQty, "SE3");
			}
		}

		private void StopAndReverseLongSimple()
		{
			// Starts the tracked stop at zero, so the LE1 breakeven test (laststopprice below the
			// breakeven level) can pass.
			laststopprice = 0;

			if (Entry1Qty != 0)
			{
				SetStopLoss("LE1", CalculationMode.Ticks, Entry1cStopLoss, false);
				SetProfitTarget("LE1", CalculationMode.Ticks, Entry1cProfitTarget, false);
				EnterLong(Entry1Qty, "LE1");
			}

			if (RunnerTradeEnabled)
			{
				SetStopLoss("LE3", CalculationMode.Ticks, Entry3cStopLoss, false);
				SetProfitTarget("LE3", CalculationMode.Ticks, Entry3ProfitTarget, false);
				EnterLong(RunnerTradeQty, "LE3");
			}
		}

		#endregion

		#region Stop and Reverse Addition Contracts Entry modification

		/// <summary>
		/// Re-enters short with a larger SE1 size and a shorter SE1 target, and clears
		/// FirstTargetHit for the new trade. For example, Entry1Qty 2, 2 attempts and 1 contract to
		/// add give 4 contracts. A 40-tick target with 1 reduction of 5 ticks becomes 35 ticks.
		/// </summary>
		private void StopAndReverseShortAddition()
		{
			laststopprice = 1000000000;
			FirstTargetHit = false;

			if (Entry1Qty != 0)
			{
				SetStopLoss("SE1", CalculationMode.Ticks, Entry1cStopLoss, false);
				SetProfitTarget("SE1", CalculationMode.Ticks, Entry1cProfitTarget - StopandReverseProfitTargetReductions * StopandReverseDynamicProfitTargetModificationTickstoreduce, false);
				EnterShort(Entry1Qty + StopandReverseAdditionAttempts * StopAndReverseContractstoAdd1, "SE1");
			}

			// The runner leg is not scaled: it keeps RunnerTradeQty and the Entry3 stop and
			// target.
			if (RunnerTradeEnabled)
			{
				SetStopLoss("SE3", CalculationMode.Ticks, Entry3cStopLoss, false);
				SetProfitTarget("SE3", CalculationMode.Ticks, Entry3ProfitTarget, false);
				EnterShort(RunnerTradeQty, "SE3");
			}
		}
		#endregion
    }
}
