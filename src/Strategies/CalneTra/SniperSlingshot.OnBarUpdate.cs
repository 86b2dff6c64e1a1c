/*
 * Runs the strategy's per-bar logic across six bar series. Series 1 to 4 update higher-timeframe
 * bar and WMA-cloud states. Series 0 turns those states and its own swing tracking into trend
 * flags, pivot records and entry signals. Series 5 manages stops, break-even moves and the daily
 * profit-and-loss limits. State lives in fields of the partial class, so the primary bar reads
 * whatever HTF values series 1 to 4 last left, and flags such as setnewstop or Breakeventriggered,
 * which this method only clears, are acted on only when series 5 updates. Every entry goes through
 * EnterLongSniper, EnterLongSniperb or their short forms.
 */
#region Using declarations

using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.Gui.Chart;

#endregion

//This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	public partial class SniperSlingshot : Strategy
	{
		protected override void OnBarUpdate()
		{
			// Warm-up gate: the primary series needs 51 bars and each other series needs 3, so the
			// [1] and [2] lookbacks used everywhere stay in range. Because all six series are
			// checked together, no series is processed until every one has enough history.
			if (CurrentBars[0] < 50 || CurrentBars[1] < 2 || CurrentBars[2] < 2 || CurrentBars[3] < 2 || CurrentBars[4] < 2 || CurrentBars[5] < 2)
				return;

			// Series 1: the cloud state changes only on the bar where a WMA cross happens
			// (lookback 1) and otherwise keeps its last value. While this series is the one
			// updating, Close and Open inside the CountIf delegates refer to it.
			if (BarsInProgress == 1)
			{	
			if (CrossAbove(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
				HTF1CloudColor = 1;
			if (CrossBelow(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
				HTF1CloudColor = -1;

			// Two up bars in a row make the bar colour bullish, but while the cloud is bearish all
			// of the last five bars must also be up. When that gate holds, the empty statement
			// leaves HTF1BarColor unchanged. Unlike series 2 to 4, HTF1BarColor is never set back
			// to 0.
			if (HTF1CloudColor == -1 && CountIf(delegate { return Close[0] > Open[0]; },5) < 5)
				;
			else if (Closes[BarsInProgress][0] > Opens[BarsInProgress][0] && Closes[BarsInProgress][1] > Opens[BarsInProgress][1])
				HTF1BarColor = 1;
			
			// Mirror rule for the bearish colour: under a bullish cloud, two down bars count only
			// once all five recent bars are down.
			if (HTF1CloudColor == 1 && CountIf(delegate { return Close[0] < Open[0]; },5) < 5)
				;
			else if (Closes[BarsInProgress][0] < Opens[BarsInProgress][0] && Closes[BarsInProgress][1] < Opens[BarsInProgress][1])
				HTF1BarColor = -1;
			
			}

			// Series 2 to 4 share one rule: two up bars give 1, two down bars give -1, anything
			// else gives 0. Each cloud follows the latest WMA cross on its own series.
			if (BarsInProgress == 2)
			{
				if (Closes[BarsInProgress][0] > Opens[BarsInProgress][0] && Closes[BarsInProgress][1] > Opens[BarsInProgress][1])
					HTF2BarColor = 1;
				else if (Closes[BarsInProgress][0] < Opens[BarsInProgress][0] && Closes[BarsInProgress][1] < Opens[BarsInProgress][1])
					HTF2BarColor = -1;
				else 
					HTF2BarColor = 0;
				
			if (CrossAbove(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
				HTF2CloudColor = 1;
			if (CrossBelow(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
				HTF2CloudColor = -1;
			}

			if (BarsInProgress == 3)
			{
				if (Closes[BarsInProgress][0] > Opens[BarsInProgress][0] && Closes[BarsInProgress][1] > Opens[BarsInProgress][1])
					HTF3BarColor = 1;
				else if (Closes[BarsInProgress][0] < Opens[BarsInProgress][0] && Closes[BarsInProgress][1] < Opens[BarsInProgress][1])
					HTF3BarColor = -1;
				else 
					HTF3BarColor = 0;
				
				if (CrossAbove(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
					HTF3CloudColor = 1;
				if (CrossBelow(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
					HTF3CloudColor = -1;
			}

			if (BarsInProgress == 4)
			{
				if (Closes[BarsInProgress][0] > Opens[BarsInProgress][0] && Closes[BarsInProgress][1] > Opens[BarsInProgress][1])
					HTF4BarColor = 1;
				else if (Closes[BarsInProgress][0] < Opens[BarsInProgress][0] && Closes[BarsInProgress][1] < Opens[BarsInProgress][1])
					HTF4BarColor = -1;
				else 
					HTF4BarColor = 0;
				
				if (CrossAbove(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
					HTF4CloudColor = 1;
				if (CrossBelow(WMA(Closes[BarsInProgress], WMALowValue), WMA(Closes[BarsInProgress], WMAHighValue), 1))
					HTF4CloudColor = -1;
			}
			
			// Primary series: everything up to the matching brace runs once per primary bar and
			// reads the HTF states left by series 1 to 4.
			if (BarsInProgress == 0)
			{
				// lastTrade is refreshed to the newest entry in the trade record whenever one
				// exists.
				if (SystemPerformance.AllTrades.Count > 0)
				lastTrade = SystemPerformance.AllTrades[SystemPerformance.AllTrades.Count - 1];
			
			// The background uses the direction carried in from the previous bar; a flip further
			// down repaints it through BackBrush.
			if (direction == 1)
				BackBrushes[0] = FrozenBrushUp;
			else
				BackBrushes[0] = FrozenBrushDown;

			// A fast-over-slow WMA cross sets WMAdirection and resets the opposite-side VWAP trend
			// counter. It also records lastcrossbar, which anchors the trend band drawn below.
			if (CrossAbove(WMA(WMALowValue), WMA(WMAHighValue), 1))
			{
				WMAdirection = 1;
				VwapTrendCounterShort = 0;
				lastcrossbar = CurrentBar;
			}
			if (CrossBelow(WMA(WMALowValue), WMA(WMAHighValue), 1))
			{
				WMAdirection = -1;
				VwapTrendCounterLong = 0;
				lastcrossbar = CurrentBar;
			}
			
			if (ShowTrendBand)
			{
				if (WMAdirection == 1)
				{
					// The tag embeds lastcrossbar, so each band is one region redrawn every bar
					// from the cross to the current bar. A new cross starts a new tag and leaves
					// the old band in place.
					Draw.Region(this, "MyRegion" + lastcrossbar, CurrentBar - lastcrossbar, 0, WMA(WMALowValue), WMA(WMAHighValue), Brushes.Transparent, Brushes.DarkOliveGreen, 50);
				}
				if (WMAdirection == -1)
				{
					Draw.Region(this, "MyRegion" + lastcrossbar, CurrentBar - lastcrossbar, 0, WMA(WMALowValue), WMA(WMAHighValue), Brushes.Transparent, Brushes.Brown, 50);
				}
			}

			// A bullish bar ends any short leg, so the short slingshot and explosion counters
			// restart; the next block does the same for the long counters on a bearish bar. A bar
			// whose close equals its open resets neither side.
			if (Close[0]>Open[0])
			{
				BarBrush = Brushes.DimGray;
				
				SlingshotCounter1Short = 0;
				SlingshotCounter2Short = 0;
				SlingshotCounter3Short = 0;

				ExplosionCounterShort = 0;
			}
			
			if (Close[0]<Open[0])
			{
				BarBrush = Brushes.DarkGray;
				
				SlingshotCounter1Long = 0;
				SlingshotCounter2Long = 0;
				SlingshotCounter3Long = 0;
				
				ExplosionCounterLong = 0;
			}
			
			// Two consecutive bars against an open position close it. A sell target 100 ticks
			// under the bid, or a buy target 100 ticks over the ask, is marketable, so each leg
			// exits at once.
			if (OppositebarcloseSR)
			{
				if (Position.MarketPosition == MarketPosition.Long && Close[0]<Open[0] && Close[1]<Open[1])
				{
					OppositebarcloseSRhit = true;
					
					SetProfitTarget("LE1", CalculationMode.Price, GetCurrentBid()-100*TickSize);
					SetProfitTarget("LE2", CalculationMode.Price, GetCurrentBid()-100*TickSize);
					SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid()-100*TickSize);
				}

			
				if (Position.MarketPosition == MarketPosition.Short && Close[0]>Open[0] && Close[1]>Open[1])
				{
					OppositebarcloseSRhit = true;
					
					SetProfitTarget("SE1", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
					SetProfitTarget("SE2", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
					SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
				}
			}
			
			
				// Swing-direction machine. In a downtrend, lowerline holds the last high pivot or
				// a later bearish reversal high, so a close above it flips the direction to long.
				// The lines are then rebuilt: upperline becomes the last low pivot, the level a
				// later short flip must break. Example: direction -1, lowerline 101.00 and a close
				// of 101.25 give direction 1. Everything in the final else, up to the
				// end-of-direction-else brace, runs only on bars with no flip here.
				if (Close[0] > lowerline && direction <= 0)
				{
					direction = 1;
					pivotnumber = 0;
					BackBrush = FrozenBrushUp;
					upperline = lastlowpivot;
					lowerline = High[0];
				}
				else if (Close[0] < upperline && direction >= 0)
				{
					direction = -1;
					pivotnumber = 0;
					BackBrush = FrozenBrushDown;
					upperline = Low[0];
					lowerline = lasthighpivot;
				}
				else
				{
					// Within a trend, each reversal bar in the trend's favour increments
					// pivotnumber and moves the flip level. In an uptrend, upperline goes to the
					// low of a bullish bar that follows a bearish one. In a downtrend, lowerline
					// goes to the high of a bearish bar that follows a bullish one.
					if (direction == 1 && Close[0]>Open[0] && Close[1]<Open[1])
					{
						pivotnumber = pivotnumber + 1;
						upperline = Low[0];
					}
					if (direction == -1 && Close[0]<Open[0] && Close[1]>Open[1])
					{
						pivotnumber = pivotnumber + 1;
						lowerline = High[0];
					}

					// A bearish bar after a bullish one marks a high pivot. The previous high
					// pivot, its range value and its bar index shift into the ...2 fields before
					// the new values are stored. The range field holds the other end of the bar:
					// the low for a high pivot and the high for a low pivot.
					if (Close[0]<Open[0] && Close[1]>Open[1])
					{
						lasthighpivot2 = lasthighpivot;
						lasthighpivot2range = lasthighpivotrange;
						lasthighpivot2Bar = lasthighpivotBar;

						lasthighpivotBar = CurrentBar;
						lasthighpivot = High[0];
						lasthighpivotrange = Low[0];
					}

					if (Close[0]>Open[0] && Close[1]<Open[1])
					{
						lastlowpivot2 = lastlowpivot;
						lastlowpivot2range = lastlowpivotrange;
						lastlowpivot2Bar = lastlowpivotBar;

						lastlowpivotBar = CurrentBar;
						lastlowpivot = Low[0];
						lastlowpivotrange = High[0];
					}

					// With the choppy filter on, long counts as choppy unless the last high pivot
					// is above the one before it. Short counts as choppy unless the last low pivot
					// is below the one before it. With the filter off, both flags are false.
					if((ChoppyMarketFilter && lasthighpivot > lasthighpivot2) || !ChoppyMarketFilter)
					{
						IsChoppyZoneLong = false;
					}
					else
					{
						IsChoppyZoneLong = true;
					}

					if ((ChoppyMarketFilter && lastlowpivot < lastlowpivot2) || !ChoppyMarketFilter)
					{
						IsChoppyZoneShort = false;
					}
					else
					{
						IsChoppyZoneShort = true;
					}

	// BarColor combines the enabled HTF bar colours. It becomes 1 when no enabled HTF is bearish.
	// The next block then sets -1 when none is bullish, or 0 when both tests held (all enabled
	// HTFs neutral, or none enabled). Example: HTF1 on at 1 with the rest off gives 1; HTF1 at -1
	// gives -1; a mix of 1 and -1 leaves BarColor[0] as the series already holds it.
	if (!((UseHTF1 && HTF1BarColor < 0 && UseHTF1) ||
     (UseHTF2 && HTF2BarColor < 0 && UseHTF2) ||
     (UseHTF3 && HTF3BarColor < 0 && UseHTF3) ||
     (UseHTF4 && HTF4BarColor < 0 && UseHTF4)))
{
    BarColor[0] = 1;
}
					
	if (!((UseHTF1 && HTF1BarColor > 0 && UseHTF1) ||
     (UseHTF2 && HTF2BarColor > 0 && UseHTF2) ||
     (UseHTF3 && HTF3BarColor > 0 && UseHTF3) ||
     (UseHTF4 && HTF4BarColor > 0 && UseHTF4)))
{
    BarColor[0] = BarColor[0] == 1 ? 0 : -1;
}
						 
	// CloudColor follows the same pattern with 2 and -2. It is 2 when every enabled cloud is 1, -2
	// when every one is -1, and 0 when no HTF is enabled. It stays unassigned when the enabled
	// clouds disagree or any of them is still 0.
	if (!((UseHTF1 && HTF1CloudColor != 1 && UseHTF1) ||
    (UseHTF2 && HTF2CloudColor != 1 && UseHTF2) ||
    (UseHTF3 && HTF3CloudColor != 1 && UseHTF3) ||
    (UseHTF4 && HTF4CloudColor != 1 && UseHTF4)))
{
    CloudColor[0] = 2;
}

if (!((UseHTF1 && HTF1CloudColor != -1 && UseHTF1) ||
    (UseHTF2 && HTF2CloudColor != -1 && UseHTF2) ||
    (UseHTF3 && HTF3CloudColor != -1 && UseHTF3) ||
    (UseHTF4 && HTF4CloudColor != -1 && UseHTF4)))
{
    CloudColor[0] = CloudColor[0] == 2 ? 0 : -2;
}

					
					// Volume accumulates per leg. On a reversal bar this bar's volume is taken
					// back out, so the pivot records only the finished leg. That same volume then
					// seeds the new leg's total.
					CurrentLegVolume = CurrentLegVolume + Volume[0];
					
					// Every reversal bar, in either direction, appends a MyPivot holding the bar's
					// prices, the leg volume and the previous bar's myRSI and myADX values.
					if (Close[0] > Open[0] && Close[1] < Open[1] || Close[0] < Open[0] && Close[1] > Open[1])
					{
						MyPivot NewPivot = new MyPivot();
						CurrentLegVolume = CurrentLegVolume - Volume[0];
					
						NewPivot.PivotBrickClosePrice = Close[0];
						NewPivot.PivotBrickHighPrice = High[0];
						NewPivot.PivotBrickLowPrice = Low[0];
						NewPivot.PivotVolume = CurrentLegVolume;
						NewPivot.RSIAvg = myRSI[1];
						NewPivot.ADX = myADX[1];
						NewPivot.CurrentBar = CurrentBar;
						
						// The percentages compare the finished leg's volume with earlier legs:
						// SecondPercentage against the pivot just before, FirstPercentage against
						// the one before that. They are set only once more than two pivots exist.
						// Example: a leg of 1200 against PivotVolume 1000 and 1500 gives 120 and
						// 80. Several entries below require FirstPercentage of 85 or less.
						if (MyPivotList.Count > 2)
						{
							NewPivot.SecondPercentage = (CurrentLegVolume/MyPivotList[MyPivotList.Count - 1].PivotVolume)*100;
							NewPivot.FirstPercentage = (CurrentLegVolume/MyPivotList[MyPivotList.Count - 2].PivotVolume)*100;
						}
						
						CurrentLegVolume = Volume[0];
						
						MyPivotList.Add(NewPivot);
						
					}
					
					// News highlighting recolours the bar only in real time; the news gate for
					// entries sits further down.
					if (IsNewsTime() && NewsFilterEnabled == true && State == State.Realtime)
						BarBrush = NewsTimeColor;
					
					// While in a position, a stop-market exit for the whole quantity is sent if
					// the tracked emergency stop is null or neither accepted nor submitted. It
					// goes 5 ticks beyond the bid or ask on the primary series and stays live
					// until cancelled.
					if (Position.MarketPosition != MarketPosition.Flat)
					{
						if (Position.MarketPosition == MarketPosition.Long)
						{
							if (EmergencyLongStop == null || EmergencyLongStop.OrderState != OrderState.Accepted && EmergencyLongStop.OrderState != OrderState.Submitted)
							{
								ExitLongStopMarket(0, true, Position.Quantity, GetCurrentBid()-5*TickSize, "Emergency Exit Long", "");
							}
						}
						if (Position.MarketPosition == MarketPosition.Short)
						{
							if (EmergencyShortStop == null || EmergencyShortStop.OrderState != OrderState.Accepted && EmergencyShortStop.OrderState != OrderState.Submitted)
							{
								ExitShortStopMarket(0, true, Position.Quantity, GetCurrentAsk()+5*TickSize, "Emergency Exit Short", "");
							}
						}
					}

					// The trend rays use fixed tags, so each new ray replaces the previous one.
					// The upper ray is drawn only while the two latest high pivots descend, and
					// the lower ray only while the two latest low pivots rise.
					if (ShowTrendLines)
					{
					if (lasthighpivot2 > lasthighpivot)
					Draw.Ray(this, "UpperTrendLine", false, CurrentBar - lasthighpivot2Bar, lasthighpivot2, CurrentBar - lasthighpivotBar, lasthighpivot, UpperTrendlineColor, DashStyleHelper.Solid, UpperTrendlineWidth);
					
					if (lastlowpivot2 < lastlowpivot)
					Draw.Ray(this, "LowerTrendLine", false, CurrentBar - lastlowpivot2Bar, lastlowpivot2, CurrentBar - lastlowpivotBar, lastlowpivot, LowerTrendlineColor, DashStyleHelper.Solid, LowerTrendlineWidth);
					}
					
					// Once the daily loss or profit limit is hit, the rest of the primary-bar work
					// stops here until series 5 clears the flags at the next session.
					if (dailyStopHappened || dailyTargetReached) return;
					
					// lastdirection is updated only on bars without a flip. On a flip bar it
					// therefore still holds the old direction, which lets the trend-change entry
					// see the change.
					lastdirection = direction;

	// Bar-based exit for the last leg. After the first target fills, or when the first leg has no
	// quantity, any bar closing against the position exits LE3 or SE3 through a marketable target.
	if (AutoTrailType == 0)
	if (TrailingBarExitEnabled == true)
					if (Position.MarketPosition != MarketPosition.Flat)
					{
						if (FirstTargetHit || Entry1Qty == 0)
						{
							if (Position.MarketPosition == MarketPosition.Long && Close[0] < Open[0])
							{
								SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid()-100*TickSize);
							}
							if (Position.MarketPosition == MarketPosition.Short && Close[0] > Open[0])
							{
								SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
							}
						}
					}
// The flip test runs again after this bar's line updates, so a moved level can flip the direction
// on the same bar. This copy does not repaint the background. The trailing stops in its else run
// only when this second test does not flip.
if (Close[0] > lowerline && direction <= 0)
				{
					direction = 1;
					pivotnumber = 0;
					upperline = lastlowpivot;
					lowerline = High[0];
				}
				else if (Close[0] < upperline && direction >= 0)
				{
					direction = -1;
					pivotnumber = 0;
					upperline = Low[0];
					lowerline = lasthighpivot;
				}
				else 
				{
					// Trail type 1 acts on each bullish bar of a long that is in profit at the
					// close, but only when Low[0] minus 3 ticks is above laststopprice. The stop
					// goes to the low AutoTrailFilter bars back minus 3 ticks, while laststopprice
					// records the Low[0] level. Example: with tick 0.25 and Low[0] at 100.00,
					// 99.25 is recorded.
					if (AutoTrailType == 1)
					{
						if (Position.MarketPosition == MarketPosition.Long && Close[0] > Open[0] && Position.AveragePrice < Close[0] && laststopprice < Low[0] - 3 * TickSize)
				{
					laststopprice = Low[0] - 3 * TickSize;
					SetStopLoss("LE1", CalculationMode.Price,Low[AutoTrailFilter] - 3*TickSize,false);
					SetStopLoss("LE2", CalculationMode.Price,Low[AutoTrailFilter] - 3*TickSize,false);
					SetStopLoss("LE3", CalculationMode.Price,Low[AutoTrailFilter] - 3*TickSize,false);
				}
				// Short mirror: on a bearish bar with the close under the average price, the stop
				// moves to the high AutoTrailFilter bars back plus 3 ticks, once High[0] plus 3
				// ticks is below laststopprice.
				if (Position.MarketPosition == MarketPosition.Short && Close[0] < Open[0] && Position.AveragePrice > Close[0] && laststopprice > High[0] + 3 * TickSize)
				{
					laststopprice = High[0] + 3 * TickSize;
					SetStopLoss("SE1", CalculationMode.Price,High[AutoTrailFilter] + 3*TickSize,false);
					SetStopLoss("SE2", CalculationMode.Price,High[AutoTrailFilter] + 3*TickSize,false);
					SetStopLoss("SE3", CalculationMode.Price,High[AutoTrailFilter] + 3*TickSize,false);
				}
					}
					
					// Trail type 2 moves only on a reversal bar in the position's favour whose
					// whole range lies beyond the average price. It places the stop 3 ticks past
					// the extreme of the opposite bar just before.
					if (AutoTrailType == 2)
					{
				if (Position.MarketPosition == MarketPosition.Long && Close[0] > Open[0] && Close[1] < Open[1] && Position.AveragePrice < Low[0] && laststopprice < Low[0] - 3 * TickSize)
				{
					laststopprice = Low[0] - 3 * TickSize;
					SetStopLoss("LE1", CalculationMode.Price,Low[1] - 3*TickSize,false);
					SetStopLoss("LE2", CalculationMode.Price,Low[1] - 3*TickSize,false);
					SetStopLoss("LE3", CalculationMode.Price,Low[1] - 3*TickSize,false);
				}
				if (Position.MarketPosition == MarketPosition.Short && Close[0] < Open[0] && Close[1] > Open[1] && Position.AveragePrice > High[0] && laststopprice > High[0] + 3 * TickSize)
				{
					laststopprice = High[0] + 3 * TickSize;
					SetStopLoss("SE1", CalculationMode.Price,High[1] + 3*TickSize,false);
					SetStopLoss("SE2", CalculationMode.Price,High[1] + 3*TickSize,false);
					SetStopLoss("SE3", CalculationMode.Price,High[1] + 3*TickSize,false);
				}
					}
				}
				
} //end of direction else

			// Flip bars skip the else above and its limit check, so the daily limits are tested
			// again here before any entry logic.
			if (dailyStopHappened || dailyTargetReached) return;

			// Backtests override the live controls: trading is re-enabled and both sides are
			// allowed. FullAuto 1000 is in every mode list below except the FullAuto 5 and 6
			// blocks.
			if (IsBacktesting)
			{
				StopTrading = false;
				FullAuto = 1000;
				TradeLong = true;
				TradeShort = true;
			}

			// The trend pass flags used by the HD entries are rebuilt every bar. Long passes when
			// direction is 1 and either WMAdirection or BarColor is bullish. It also passes when
			// EMA(8) is above EMA(13) with a positive MACD histogram and direction is 1.
			OPEntryTrendFilterPassLong = false;
			OPEntryTrendFilterPassShort = false;
			
			if ((direction == 1 && (WMAdirection == 1 || BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2))) ||
				(EMA(8)[0] > EMA(13)[0] && MACD(12,26,9).Diff[0] > 0 && direction == 1))
				OPEntryTrendFilterPassLong = true;
				
				if ((direction == -1 && (WMAdirection == -1 || BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2))) ||
				(EMA(8)[0] < EMA(13)[0] && MACD(12,26,9).Diff[0] < 0 && direction == -1))
				OPEntryTrendFilterPassShort = true;
				
				// The entry gates run in order: news time, an open position, historical bars
				// outside a backtest, a manual stop in real time, the trading-hours window, and a
				// pivot history of at least four. Each gate returns, so every entry family below
				// runs only when flat. The four-pivot minimum keeps MyPivotList.Last() and the
				// Count - 3 lookups in range.
				if (IsNewsTime() && NewsFilterEnabled == true)
					return;

				if (Position.MarketPosition != MarketPosition.Flat)
					return;
				
				if (State != State.Realtime && !IsBacktesting)
					return;

				
				if (StopTrading && State == State.Realtime) return;

				// The window compares only the time of day, with both ends exclusive, so a bar
				// stamped exactly at StartTradingTime is refused.
				if (UseTimeFilter)
				{
					if (Time[0].TimeOfDay > StartTradingTime.TimeOfDay && Time[0].TimeOfDay < EndTradingTime.TimeOfDay)
						;
					else return;
				}
				
			if (MyPivotList.Count < 4)
				return;

//HTF Filter
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (HTFSTEnabled && !StopTrading)			
	{
				// HTF sniper long, first form. It needs the full EMA stack from 8 up to 200 in
				// order, a combined BarColor that has just turned 1 after two bars that were not
				// 1, and a bullish bar. ADX(5) must also have risen two bars running and sit above
				// its 3- and 9-period EMAs. The diamond is drawn even when TradeLong is off.
				if (EMA(8)[0] > EMA(13)[0] && EMA(13)[0] > EMA(21)[0] && EMA(21)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0] &&
				BarColor[0] == 1 && BarColor[1] != 1 && BarColor[2] != 1 && Close[0] > Open[0] && ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0])
				{
					Draw.Diamond(this,"HTF Sniper" + CurrentBar, false,0, Median[0], Brushes.DodgerBlue);
					if(TradeLong)
					EnterLongSniperb();
				}

				// The second form relaxes the stack to 8 over 89, requires the close above EMA 89,
				// 140 and 200, and adds three positive MACD histograms. Both forms can pass on the
				// same bar; EnterLongSniperb is then called once for each, and the shared tag
				// keeps a single diamond.
				if (EMA(8)[0] > EMA(13)[0] && EMA(13)[0] > EMA(21)[0] && EMA(21)[0] > EMA(89)[0] && Close[0] > EMA(89)[0] && Close[0] > EMA(140)[0] && Close[0] > EMA(200)[0] && ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0] &&
				MACD(12,26,9).Diff[0] > 0 && MACD(20,40,9).Diff[0] > 0 && MACD(34,144,9).Diff[0] > 0 &&
				BarColor[0] == 1 && BarColor[1] != 1 && BarColor[2] != 1 && Close[0] > Open[0])
				{
					Draw.Diamond(this,"HTF Sniper" + CurrentBar, false,0, Median[0], Brushes.DodgerBlue);
					if(TradeLong)
					EnterLongSniperb();
				}

				// The short forms mirror the long ones, with every comparison reversed and
				// BarColor turning -1.
				if (EMA(8)[0] < EMA(13)[0] && EMA(13)[0] < EMA(21)[0] && EMA(21)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0]  && EMA(140)[0] < EMA(200)[0] && 
				BarColor[0] == -1 && BarColor[1] != -1 && BarColor[2] != -1 && Close[0] < Open[0]
			&& ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0])
				{
					Draw.Diamond(this,"HTF Sniper2" + CurrentBar, false,0, Median[0], Brushes.DodgerBlue);
					if(TradeShort)
					EnterShortSniperb();
				}
				
				if (EMA(8)[0] < EMA(13)[0] && EMA(13)[0] < EMA(21)[0] && EMA(21)[0] < EMA(89)[0] && Close[0] < EMA(89)[0] && Close[0] < EMA(140)[0] && Close[0] < EMA(200)[0] && ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0] &&
				MACD(12,26,9).Diff[0] < 0 && MACD(20,40,9).Diff[0] < 0 && MACD(34,144,9).Diff[0] < 0 &&
				BarColor[0] == -1 && BarColor[1] != -1 && BarColor[2] != -1 && Close[0] < Open[0])
				{
					Draw.Diamond(this,"HTF Sniper2" + CurrentBar, false,0, Median[0], Brushes.DodgerBlue);
					if(TradeShort)
					EnterShortSniperb();
				}

	}


//Volatility Crusher Entries
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (!StopTrading && VolatilityCrusherEntry)
	{

		// Volatility crusher: a fast EMA crossing above the slow one on a bullish bar. With
		// VolatilityCrusherFilter on, it enters only while the swing direction is still -1; the
		// short side needs direction 1.
		if (CrossAbove(EMA(EMAFast), EMA(EMASlow),1) && TradeLong && Close[0] > Open[0])
		{
			if (VolatilityCrusherFilter ? direction == -1 : true)
			{
			Draw.Diamond(this,"VolatilityCrusherEntry" + CurrentBar,false,0, Median[0]-0*TickSize, Brushes.OrangeRed);
			EnterLongSniperb();
			}
		}
		
		if (CrossBelow(EMA(EMAFast), EMA(EMASlow),1) && TradeShort && Close[0] < Open[0])
		{
			if (VolatilityCrusherFilter ? direction == 1 : true)
			{
			Draw.Diamond(this,"VolatilityCrusherEntry" + CurrentBar,false,0, Median[0]+0*TickSize, Brushes.OrangeRed);
			EnterShortSniperb();
			}
		}

	}

//Momentum Entry 
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (!StopTrading && MomentumEntryEnabled)
		{

		// Momentum long: a bullish bar after a bearish one with a positive mySniperVol.Strong
		// value. With the filter on, it also needs an ordered 50-to-200 EMA stack with a bullish
		// WMA, or a last pivot at 85 percent or less plus one of these: a low within 3 ticks of
		// the session low, a dip under EMA(200) that closes back above it, or a bullish direction
		// or WMAdirection.
		if (Close[0] > Open[0] && Close[1] < Open[1] &&  mySniperVol.Strong[0] > 0 && TradeLong)
			if (MomentumFilterEnabled == false || ((EMA(50)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0] && WMAdirection == 1) || 
			(MyPivotList.Last().FirstPercentage <= 85 && ((Close[0] > Open[0] && Low[0] - (3 * TickSize) <= CurrentDayOHL().CurrentLow[0]) || (EMA(50)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0] && Close[0] > EMA(200)[0] && Low[0] < EMA(200)[0]) || direction == 1 || WMAdirection == 1))))
			{
			Draw.Dot(this,"Momentum Entry Long" + CurrentBar, false,0, Close[1]-0*TickSize, Brushes.Yellow);
			EnterLongSniperb();
			}

		// The momentum short mirrors the long, using mySniperVol.Weak, the session high and a poke
		// above EMA(200).
		if (Close[0] < Open[0] && Close[1] > Open[1] &&  mySniperVol.Weak[0] > 0 && TradeShort)
			if (MomentumFilterEnabled == false || ((EMA(50)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0] && WMAdirection == -1) || 
			(MyPivotList.Last().FirstPercentage <= 85 && ((Close[0] < Open[0] && High[0] + (3 * TickSize) >= CurrentDayOHL().CurrentHigh[0]) || (EMA(50)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0] && Close[0] < EMA(200)[0] && High[0] > EMA(200)[0]) || direction == -1 || WMAdirection == -1))))
			{
			Draw.Dot(this,"Momentum Entry Short" + CurrentBar, false,0, Close[1]+0*TickSize, Brushes.Yellow);
			EnterShortSniperb();
			}
		}

//Trend Change Entry 
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (!StopTrading && TrendChangeEnabled)
			{

		// Fires on the bar the swing direction flips, because lastdirection still holds the
		// previous direction then. The optional filter needs EMA 89, 140 and 200 ordered for the
		// trade, or a matching WMAdirection.
		if (Close[0] > Open[0] && lastdirection == -1 && direction == 1 && TradeLong)
			if(TrendChangeFilter == false || (EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0] || WMAdirection == 1))
			{
			Draw.Diamond(this,"Trend Change Entry Long" + CurrentBar, false,0, Median[0], Brushes.Yellow);
			EnterLongSniperb();
			}

		if (Close[0] < Open[0] && lastdirection == 1 && direction == -1 && TradeShort)
			if(TrendChangeFilter == false || (EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0] || WMAdirection == -1))
			{
			Draw.Diamond(this,"Trend Change Entry Short" + CurrentBar, false,0, Median[0], Brushes.Yellow);
			EnterShortSniperb();
			}

		}

//Swing Breakout 
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (SwingBreakoutEnabled && !StopTrading)
			{
		// Swing breakout: the close two bars back was under the last high pivot and the last two
		// closes are above it. The entry therefore comes on the second close beyond the level, and
		// only on a bullish bar.
		if (Close[0] > Open[0] && Close[0] > lasthighpivot && Close[1] > lasthighpivot && Close[2] < lasthighpivot)
			{
			Draw.Diamond(this,"SwingBreakout" + CurrentBar, false,0, Median[0], Brushes.OrangeRed);
			if(TradeLong)
			EnterLongSniperb();
			}

		if (Close[0] < Open[0] && Close[0] < lastlowpivot && Close[1] < lastlowpivot && Close[2] > lastlowpivot)
			{
			Draw.Diamond(this,"SwingBreakout" + CurrentBar, false,0, Median[0], Brushes.OrangeRed);
			if(TradeShort)
			EnterShortSniperb();
			}

		}

//HTF Super Trend
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (HTFSSTEnabled && !StopTrading)			
	{
				// Uses the same EMA and ADX conditions as the HTF sniper, but the trigger is
				// SniperSuperTrend's BarColor turning positive, differing from the previous bar,
				// instead of the combined HTF BarColor. The shorts read BarColor2 turning
				// negative.
				if (EMA(8)[0] > EMA(13)[0] && EMA(13)[0] > EMA(21)[0] && EMA(21)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0] &&
				ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0] && SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor[0] > 0
				&& SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor[1] != SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor[0]
				&& Close[0] > Open[0])
				{
					Draw.Diamond(this,"HTFSST" + CurrentBar, false,0, Median[0], Brushes.Purple);
					if(TradeLong)
					EnterLongSniperb();
				}

				if (EMA(8)[0] > EMA(13)[0] && EMA(13)[0] > EMA(21)[0] && EMA(21)[0] > EMA(89)[0] && Close[0] > EMA(89)[0] && Close[0] > EMA(140)[0] && Close[0] > EMA(200)[0] && ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0] &&
				MACD(12,26,9).Diff[0] > 0 && MACD(20,40,9).Diff[0] > 0 && MACD(34,144,9).Diff[0] > 0 && SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor[0] > 0
				&& SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor[1] != SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor[0]
				&& Close[0] > Open[0])
				{
					Draw.Diamond(this,"HTFSST" + CurrentBar, false,0, Median[0], Brushes.Purple);
					if(TradeLong)
					EnterLongSniperb();
				}

				if (EMA(8)[0] < EMA(13)[0] && EMA(13)[0] < EMA(21)[0] && EMA(21)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0]  && EMA(140)[0] < EMA(200)[0] && 
				ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0] && SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor2[0] < 0
				&& SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor2[1] != SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor2[0]
				&& Close[0] < Open[0])
				{
					Draw.Diamond(this,"HTFSST" + CurrentBar, false,0, Median[0], Brushes.Purple);
					if(TradeShort)
					EnterShortSniperb();
				}
				
				if (EMA(8)[0] < EMA(13)[0] && EMA(13)[0] < EMA(21)[0] && EMA(21)[0] < EMA(89)[0] && Close[0] < EMA(89)[0] && Close[0] < EMA(140)[0] && Close[0] < EMA(200)[0] && ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > EMA(ADX(5),3)[0] && ADX(5)[0] > EMA(ADX(5),9)[0] &&
				MACD(12,26,9).Diff[0] < 0 && MACD(20,40,9).Diff[0] < 0 && MACD(34,144,9).Diff[0] < 0 && SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor2[0] < 0
				&& SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor2[1] != SniperSuperTrend(Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green,Brushes.Green).BarColor2[0]
				&& Close[0] < Open[0])
				{
					Draw.Diamond(this,"HTFSST" + CurrentBar, false,0, Median[0], Brushes.Purple);
					if(TradeShort)
					EnterShortSniperb();
				}

	}



	// Extreme bounce works in two stages. The first stage, further down, enters on a bounce from
	// EMA(200) or VWAP and arms a watch. The follow-up check here runs first, so a watch armed on
	// this bar is not consumed on the same bar.
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (ExtremeBounceEnabled && !StopTrading)
			{
				if (Close[0] > Open[0] && Close[1] < Open[1])
				{
					// The follow-up enters only if the direction matches the armed one, the close
					// is above lastlowpivot2, the low dips below lastlowpivot2range, and the
					// volume ratio is 85 or less. After the pivot update, those fields hold the
					// low and high of the previous bullish reversal bar. The watch is cleared
					// whether or not an entry is made.
					if (LookingForLongExtremeBounceSecondPivot)
					{
						if (TradeLong && LastbouncefromLong == direction && Close[0] > lastlowpivot2 && Low[0] < lastlowpivot2range && 
						MyPivotList.Last().FirstPercentage <= 85)
							{
							Draw.Dot(this,"ExtremeBounceEnabled" + CurrentBar,false,0, Low[0]+(High[0]-Low[0])/4, Brushes.OrangeRed);
							EnterLongSniper();
							}
						LookingForLongExtremeBounceSecondPivot = false;
						LastbouncefromLong = 0;
					}
				}
				if (Close[0] < Open[0] && Close[1] > Open[1])
				{
					if (LookingForShortExtremeBounceSecondPivot)
					{
						if (TradeShort && LastbouncefromShort == direction && Close[0] < lasthighpivot2 && High[0] > lasthighpivot2range && 
						MyPivotList.Last().FirstPercentage <= 85)
							{
							Draw.Dot(this,"ExtremeBounceEnabled" + CurrentBar,false,0, High[0]-(High[0]-Low[0])/4, Brushes.OrangeRed);
							EnterShortSniper();
							}
						LookingForShortExtremeBounceSecondPivot = false;
						LastbouncefromShort = 0;
					}
				}

				// First stage long: a bullish reversal bar in an ordered 50-to-200 EMA stack. The
				// bar either touches EMA(200) within one tick and closes above it, or does the
				// same at VWAP while VWAP is under EMA(200). Any one of SuperTrend, strong volume
				// or a ratio of 85 or less confirms it. The watch arms even when TradeLong is off.
				if (Close[0] > Open[0] && Close[1] < Open[1] && EMA(50)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0])
				{
					if (((Close[0] >= EMA(200)[0] && Low[0] <= EMA(200)[0]+1*TickSize)
					|| (Close[0] >= VWAP81978().PlotVWAP[0] && Low[0] <= VWAP81978().PlotVWAP[0]+1*TickSize && VWAP81978().PlotVWAP[0] < EMA(200)[0])))
					{
						if (SniperSuperTrend(Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green).BarColor[0] > 0 || mySniperVol.Strong[0] > 0 || MyPivotList.Last().FirstPercentage <= 85)
						{
							Draw.Dot(this,"ExtremeBounceEnabled" + CurrentBar,false,0, Low[0]+(High[0]-Low[0])/4, Brushes.OrangeRed);
							if(TradeLong)
							EnterLongSniper();
							LookingForLongExtremeBounceSecondPivot = true;
							LastbouncefromLong = direction;
						}	
					}

				}
				// The short first stage mirrors this at EMA(200) or at a VWAP above it, confirmed
				// by BarColor2, weak volume or the volume ratio.
				if ( Close[0] < Open[0] && Close[1] > Open[1] && EMA(50)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0])
				{
					if (((Close[0] <= EMA(200)[0] && High[0] >= EMA(200)[0]-1*TickSize) 
					|| (Close[0] <= VWAP81978().PlotVWAP[0] && High[0] >= VWAP81978().PlotVWAP[0]-1*TickSize && VWAP81978().PlotVWAP[0] > EMA(200)[0])))
					{
						if (SniperSuperTrend(Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green).BarColor2[0] < 0 || mySniperVol.Weak[0] > 0 || MyPivotList.Last().FirstPercentage <= 85)
						{
							Draw.Dot(this,"ExtremeBounceEnabled" + CurrentBar,false,0, High[0]-(High[0]-Low[0])/4, Brushes.OrangeRed);
							if(TradeShort)
							EnterShortSniper();
							LookingForShortExtremeBounceSecondPivot = true;
							LastbouncefromShort = direction;
						}	
					}

				}
			}
				
				// FullAuto 6 enters in the direction of every bullish or bearish bar while flat,
				// with no news or StopTrading check of its own; only the gates above apply.
				if (FullAuto == 6 && Position.MarketPosition == MarketPosition.Flat)
				{
				if (Close[0] > Open[0] && TradeLong)
					EnterLongSniper();
				if (Close[0] < Open[0] && TradeShort)
					EnterShortSniper();
				}



	// Explosion entries also run in FullAuto 2. The count is how many of the seven SniperExplosion
	// period pairs report Direction 1 on this bar; at least five are required.
	if (FullAuto == 1 || FullAuto == 2 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (Position.MarketPosition == MarketPosition.Flat && !StopTrading)
			{
			if (ExplosionEntryEnabled)
				{
					
					int ExplosionCount = 0;
					
					if (SniperExplosion(10,20).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(15,30).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(20,40).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(30,60).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(40,80).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(60,120).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(80,160).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;

				// Because && binds before ||, the ADX clause reads as (rising two bars and between
				// 35 and 100) or above 45. Example: ADX 50 passes even while falling, while ADX 40
				// passes only while rising. The low must clear EMA(13) and EMA(21), and direction
				// must be 1.
				if (ExplosionCount >= 5 && 
					Close[0] > Open[0] && EMA(8)[0] > EMA(13)[0] && EMA(13)[0] > EMA(21)[0] && 
					(ADX(5)[0] > ADX(5)[1]  && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] < 100 && ADX(5)[0] > 35 || ADX(5)[0] > 45) && 
					Low[0] > EMA(13)[0] && Low[0] > EMA(21)[0] && direction == 1 &&
					(((MACD(12,26,9).Diff[0] > 0 && 
					MACD(34,144,9).Diff[0] > 0)  &&
					ADX(5)[0] > EMA(ADX(5),9)[0] && ADX(5)[0] > EMA(ADX(5),3)[0]) ||
					(WMAdirection == 1 && (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[1] == 2)) && MACD(34,144,9).Diff[0] > 0)))
				{
					// ExplosionCounterLong counts signals in the current long leg and is cleared
					// on a bearish bar. The cap is 1 with ExplosionOnlyOnePerLeg, otherwise
					// ExplosionMaxTradesperLegCurrent. The counter rises even when no order is
					// sent. Example: a cap of 2 allows the first two signals in a leg and refuses
					// the third.
					if (TradeLong)
					if (ExplosionCounterLong < (ExplosionOnlyOnePerLeg ? 1: ExplosionMaxTradesperLegCurrent))
					{
						if (LevelFilter ? checkRoomforTargetExplosionEntryLong() : true)
						{
						Draw.Diamond(this,"ExplosionLong" + CurrentBar,false,0, Median[0], Brushes.Cyan);
						EnterLongSniperb();
						}
					}
					ExplosionCounterLong = ExplosionCounterLong + 1;
				}
				// The short count reuses the variable, so it is reset before counting Direction -1
				// votes.
				ExplosionCount = 0;
				
				if (SniperExplosion(10,20).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(15,30).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(20,40).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(30,60).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(40,80).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(60,120).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(80,160).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;

				if (ExplosionCount >= 5 && 
					Close[0] < Open[0] && EMA(8)[0] < EMA(13)[0] && EMA(13)[0] < EMA(21)[0] && 
					(ADX(5)[0] > ADX(5)[1]  && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] < 100 && ADX(5)[0] > 35 || ADX(5)[0] > 45) && 
					High[0] < EMA(13)[0] && High[0] < EMA(21)[0] && direction == -1 &&
					 (((MACD(12,26,9).Diff[0] < 0 && 
					MACD(34,144,9).Diff[0] < 0) &&
					ADX(5)[0] > EMA(ADX(5),9)[0] && ADX(5)[0] > EMA(ADX(5),3)[0])||
					(WMAdirection == -1 && (BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[1] == -2)) && MACD(34,144,9).Diff[0] < 0)))
				{
					if (TradeShort)
					if (ExplosionCounterShort < (ExplosionOnlyOnePerLeg ? 1: ExplosionMaxTradesperLegCurrent))
					{
						if (LevelFilter ? checkRoomforTargetExplosionEntryShort() : true)
						{
						Draw.Diamond(this,"ExplosionShort" + CurrentBar,false,0, Median[0], Brushes.Cyan);
						EnterShortSniperb();
						}
					}
					ExplosionCounterShort = ExplosionCounterShort + 1;
				}
			}
			}

#region OBOS Code
	// OBOS entries work in two stages. Extreme oscillator readings on the last two bars start a
	// trade and arm a watch, and the next reversal bar the same way may add a second entry. The
	// watch check comes before the new count, so the arming bar is not its own follow-up.
	if (OBOSEntryEnabled)
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (Position.MarketPosition == MarketPosition.Flat && !StopTrading)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	{
		// The watch is cleared on the first bullish reversal bar after arming. An entry is made
		// only if the latest leg's volume ratio is 85 or less, and the dot reuses the arming
		// signal's colour.
		if (Position.MarketPosition != MarketPosition.Long && Close[0] > Open[0] && Close[1] < Open[1] && LookingForLongOBOSWM && TradeLong)
		{
			LookingForLongOBOSWM = false;
			if (MyPivotList.Last().FirstPercentage <= 85)
			{
				Draw.Dot(this, "MyDot" + CurrentBar, false, 0, Low[0]+(High[0]-Low[0])/4, LastColorLongOBOS);
				EnterLongSniper();
			}
		}
		if (Position.MarketPosition != MarketPosition.Short && Close[0] < Open[0] && Close[1] > Open[1] && LookingForShortOBOSWM && TradeShort)
		{
			LookingForShortOBOSWM = false;
			if (MyPivotList.Last().FirstPercentage <= 85)
			{
				Draw.Dot(this, "MyDot" + CurrentBar, false, 0, High[0]-(High[0]-Low[0])/4, LastColorShortOBOS);
				EnterShortSniper();
			}
		}

		// Six extreme readings are counted, each required on both completed bars [1] and [2].
		// ADX(5) at 80 or above counts for both sides; the others use oversold limits here and
		// overbought limits in the short block. Four or more, plus a bullish bar after a bearish
		// one, start the long.
		int OBOSCount = 0;

		if (Position.MarketPosition != MarketPosition.Long)
		{
			OBOSCount = 0;
			if (ADX(5)[1] >= 80 && ADX(5)[2] >= 80)
				OBOSCount = OBOSCount + 1;
			if (DoubleStochastics(25)[1] <= 10 && DoubleStochastics(25)[2] <= 10)
				OBOSCount = OBOSCount + 1;
			if (WilliamsR(256)[1] <= -75 && WilliamsR(256)[2] <= -75)
				OBOSCount = OBOSCount + 1;
			if (PsychologicalLine(20)[1] <= 25 && PsychologicalLine(20)[2] <= 25)
				OBOSCount = OBOSCount + 1;
			if (CCI(25)[1] <= -100 && CCI(25)[2] <= -100)
				OBOSCount = OBOSCount + 1;
			if (RSI(20,3)[1] <= 30 && RSI(20,3)[2] <= 30)
				OBOSCount = OBOSCount + 1;

			// With OBOSEntryFilter on, the volume ratio must be 85 or less, and either the low is
			// within 3 ticks of the session low or EMA 89, 140 and 200 are ordered upward. The dot
			// colour follows the count: 6 yellow, 5 violet red, 4 blue. The colour is kept for the
			// follow-up dot.
			if (OBOSCount >= 4 && TradeLong && FullAuto != 0 && Close[0] > Open[0] && Close[1] < Open[1])
			if (OBOSEntryFilter ? MyPivotList.Last().FirstPercentage <= 85 && (Low[0] - 3*TickSize <= CurrentDayOHL().CurrentLow[0] || EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0]) : true)
			{
				Print("OBOS Long");
				EnterLongSniper();
				LookingForLongOBOSWM = true;
				if (OBOSCount == 6)
				{
					Draw.Dot(this, "MyDot" + CurrentBar, false, 0, Low[0]+(High[0]-Low[0])/4, Brushes.Yellow);
					LastColorLongOBOS = Brushes.Yellow;
				}
				if (OBOSCount == 5)
				{
					Draw.Dot(this, "MyDot" + CurrentBar, false, 0, Low[0]+(High[0]-Low[0])/4, Brushes.MediumVioletRed);
					LastColorLongOBOS = Brushes.MediumVioletRed;
				}
				if (OBOSCount == 4)
				{
					Draw.Dot(this, "MyDot" + CurrentBar, false, 0, Low[0]+(High[0]-Low[0])/4, Brushes.DodgerBlue);
					LastColorLongOBOS = Brushes.DodgerBlue;
				}
			}
		}

		// The short side mirrors this with overbought limits, the session high and a downward EMA
		// order.
		if (Position.MarketPosition != MarketPosition.Short)
		{
			OBOSCount = 0;
			if (ADX(5)[1] >= 80 && ADX(5)[2] >= 80)
				OBOSCount = OBOSCount + 1;
			if (DoubleStochastics(25)[1] >= 90 && DoubleStochastics(25)[2] >= 90)
				OBOSCount = OBOSCount + 1;
			if (WilliamsR(256)[1] >= -25 && WilliamsR(256)[2] >= -25)
				OBOSCount = OBOSCount + 1;
			if (PsychologicalLine(20)[1] >= 75 && PsychologicalLine(20)[2] >= 75)
				OBOSCount = OBOSCount + 1;
			if (CCI(25)[1] >= 100 && CCI(25)[2] >= 100)
				OBOSCount = OBOSCount + 1;
			if (RSI(20,3)[1] >= 70 && RSI(20,3)[2] >= 70)
				OBOSCount = OBOSCount + 1;

			if (OBOSCount >= 4 && TradeShort && FullAuto != 0 && Close[0] < Open[0] && Close[1] > Open[1])
			if (OBOSEntryFilter ? MyPivotList.Last().FirstPercentage <= 85 && (High[0] + 3*TickSize >= CurrentDayOHL().CurrentHigh[0] || EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0]) : true)
			{
				Print("OBOS Short");
				EnterShortSniper();
				LookingForShortOBOSWM = true;
				if (OBOSCount == 6)
				{
					Draw.Dot(this, "MyDot" + CurrentBar, false, 0, High[0]-(High[0]-Low[0])/4, Brushes.Yellow);
					LastColorShortOBOS = Brushes.Yellow;
				}
				if (OBOSCount == 5)
				{
					Draw.Dot(this, "MyDot" + CurrentBar, false, 0, High[0]-(High[0]-Low[0])/4, Brushes.MediumVioletRed);
					LastColorShortOBOS = Brushes.MediumVioletRed;
				}
				if (OBOSCount == 4)
				{
					Draw.Dot(this, "MyDot" + CurrentBar, false, 0, High[0]-(High[0]-Low[0])/4, Brushes.DodgerBlue);
					LastColorShortOBOS = Brushes.DodgerBlue;
				}
			}
		}
	}
		#endregion

#region Pullback Code
	// Pullback entry: a reversal bar in the swing direction that also shows trend strength in one
	// of several ways. It then passes through an optional trend filter, an optional volume boost
	// filter and an optional room-to-target check.
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (Position.MarketPosition == MarketPosition.Flat && !StopTrading && PullbackEntry)
	{
		int ExplosionCount = 0;
					
					if (SniperExplosion(10,20).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(15,30).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(20,40).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(30,60).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(40,80).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(60,120).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;
					if (SniperExplosion(80,160).Direction[0] == 1)
						ExplosionCount = ExplosionCount + 1;

				// The long core needs direction 1 and one of these: a close above EMA(21) with
				// both MACD histograms positive and some mySniperVol value above VolumeEma; five
				// or more explosion votes; or a bullish WMA and BarColor with a positive slow MACD
				// plus either the short EMA order, a 50-over-89-over-140 stack, or a ribbon Output
				// of 7.
				if (TradeLong && Close[0] > Open[0] && Close[1] < Open[1] && 
					direction == 1 &&
					((Close[0] > EMA(21)[0] &&
					MACD(12,26,9).Diff[0] > 0 && 
					MACD(34,144,9).Diff[0] > 0 &&
					(mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
					mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0]))
					|| (ExplosionCount >= 5 || 
					(WMAdirection == 1 && 
					(BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[1] == 2)) && 
					(MACD(34,144,9).Diff[0] > 0 &&
					EMA(8)[0] > EMA(21)[0] && EMA(13)[0] > EMA(21)[0] && 
					Close[0] > EMA(21)[0])) 
					|| (WMAdirection == 1 && (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[1] == 2)) && 
					 MACD(34,144,9).Diff[0] > 0 && 
					 (EMA(50)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] 
					 || MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7)))))
				{
					// PullbackTrendFilter asks for the trend set-up again. A SniperSuperTrend
					// BarColor of 102 lets the entry through on its own, and with the filter off
					// this check always passes.
					if (PullbackTrendFilter && ((MACD(34,144,9).Diff[0] > 0 && EMA(8)[0] > EMA(21)[0] && EMA(13)[0] > EMA(21)[0] && WMAdirection == 1
					&& (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[1] == 2)) &&
					(EMA(50)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] || MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7)))
					|| SniperSuperTrend(Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green).BarColor[0] == 102 || !PullbackTrendFilter)
					{
					// When the room check fails, a yellow square marks the bar. The green dot is
					// drawn in both cases once the trend and boost filters pass.
					if (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
					{
					if (LevelFilter ? checkRoomforTargetPullbackEntryLong() : true)
					{
						EnterLongSniper();
					}
					else Draw.Square(this, "MySquare"+CurrentBar, false, 0, Close[0], Brushes.Yellow);
					Draw.Dot(this,"Pullback Entry Long" + CurrentBar, false,0, Close[1]-0*TickSize, Brushes.SeaGreen);
					}
					}
				}

				ExplosionCount = 0;
				
				if (SniperExplosion(10,20).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(15,30).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(20,40).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(30,60).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(40,80).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(60,120).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;
				if (SniperExplosion(80,160).Direction[0] == -1)
					ExplosionCount = ExplosionCount + 1;

				// The short core mirrors the long one, except that the explosion count needs six
				// votes and sits among the volume alternatives rather than standing alone.
				if (TradeShort && Close[0] < Open[0] && Close[1] > Open[1] && 
					direction == -1 &&
					 ((Close[0] < EMA(21)[0] &&
					MACD(12,26,9).Diff[0] < 0 && 
					MACD(34,144,9).Diff[0] < 0 && 
					(mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
					mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] || ExplosionCount >= 6)) ||
					(WMAdirection == -1 &&
					(BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[1] == -2)) && 
					(MACD(34,144,9).Diff[0] < 0 && 
					EMA(8)[0] < EMA(21)[0] && EMA(13)[0] < EMA(21)[0] &&
					Close[0] < EMA(21)[0])) || (WMAdirection == -1 && (BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[1] == -2)) && 
					MACD(34,144,9).Diff[0] < 0 && 
					(EMA(50)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0]
					|| MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7))))
				{
					// The short trend filter also requires EMA(140) above EMA(200). A SuperTrend
					// BarColor2 of -102 passes on its own.
					if (PullbackTrendFilter && ((MACD(34,144,9).Diff[0] < 0 && 
					EMA(8)[0] < EMA(21)[0] && EMA(13)[0] < EMA(21)[0] && WMAdirection == -1
					&& (BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[1] == -2)) && 
					(EMA(50)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0]
					|| MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7)))
					|| SniperSuperTrend(Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green).BarColor2[0] == -102 || !PullbackTrendFilter)
					{
					if (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
					{
					if (LevelFilter ? checkRoomforTargetPullbackEntryShort() : true)
					{
						EnterShortSniper();
					}
					else Draw.Square(this, "MySquare"+CurrentBar, false, 0, Close[0], Brushes.Yellow);
					Draw.Dot(this,"Pullback Entry Short" + CurrentBar, false,0, Close[1]+0*TickSize, Brushes.DarkMagenta);
					}
					}
				}
	}
		#endregion
		
		#region Stop and Reverse Strategy Code

	// HD stop-and-reverse: on a reversal bar, isStopAndReverseEntry is set before any test, so it
	// stays set even when no entry follows.
	if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	if (Position.MarketPosition == MarketPosition.Flat && !StopTrading)
	{

		if (Close[0] > Open[0] && Close[1] < Open[1] && TradeLong && Position.MarketPosition != MarketPosition.Long)
		{
			isStopAndReverseEntry = true;
			// LongTrend and ShortTrend come from the swing direction plus CloudColor, BarColor, or
			// an EMA(8)/EMA(13) order with both MACD histograms agreeing. The long branch acts
			// only on LongTrend and the short branch only on ShortTrend.
			bool LongTrend = false;
			bool ShortTrend = false;
			
			if (direction == -1)
			{
				if (CloudColor[0] == -1 || BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2))
					ShortTrend = true;
			}
			if (direction == -1 && EMA(8)[0] < EMA(13)[0] && MACD(34,144,9).Diff[0] < 0 && MACD(12,26,9).Diff[0] < 0)
					ShortTrend = true;
					
			if (direction == 1)
			{
				if (CloudColor[0] == 1 || BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2))
					LongTrend = true;
			}
			if (direction == 1 && EMA(8)[0] > EMA(13)[0] && MACD(34,144,9).Diff[0] > 0 && MACD(12,26,9).Diff[0] > 0)
					LongTrend = true;
						
			if (HDEnabled)
			{
						
			if (LongTrend) 
			{
			// The long HD signal needs ADX(5) above ADXFilterMinimum when that filter is on. The
			// latest leg must be at least 115 percent of the leg two back and at most 120 percent
			// of the leg just before. It also needs a higher pivot low than three records back,
			// plus OPEntryTrendFilterPassLong. Example: 1500 against 1200 and 1300 gives 125 and
			// about 115, which passes.
			if (!ADXFilter || (ADXFilter && ADX(5)[0]>ADXFilterMinimum))
			if (MyPivotList.Last().FirstPercentage >= 115 && MyPivotList.Last().SecondPercentage <= 120 &&
			MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice < MyPivotList.Last().PivotBrickLowPrice && OPEntryTrendFilterPassLong)
			{
				// The triangle sits BarsPeriod.Value times 2 ticks above the low; a value of 4
				// gives 8 ticks.
				Draw.TriangleUp(this, "HD" + CurrentBar, false, 0, Low[0]+(BarsPeriod.Value)*2*TickSize, Brushes.SeaGreen);
				EnterLongSniper();
			}
			}
		}
		}
		if (Close[0] < Open[0] && Close[1] > Open[1] && TradeShort && Position.MarketPosition != MarketPosition.Short)
		{
			isStopAndReverseEntry = true;
			bool LongTrend = false;
			bool ShortTrend = false;
			
			if (direction == -1)
			{
				if (CloudColor[0] == -1 || BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2))
					ShortTrend = true;
			}
			if (direction == -1 && EMA(8)[0] < EMA(13)[0] && MACD(34,144,9).Diff[0] < 0 && MACD(12,26,9).Diff[0] < 0)
					ShortTrend = true;
					
			if (direction == 1)
			{
				if (CloudColor[0] == 1 || BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2))
					LongTrend = true;
			}
			if (direction == 1 && EMA(8)[0] > EMA(13)[0] && MACD(34,144,9).Diff[0] > 0 && MACD(12,26,9).Diff[0] > 0)
					LongTrend = true;
						
			if (HDEnabled)
			{
			if (ShortTrend)
			{
			// The short HD signal mirrors the long, requiring a lower pivot high than three
			// records back.
			if (!ADXFilter || (ADXFilter && ADX(5)[0]>ADXFilterMinimum))
			if (MyPivotList.Last().FirstPercentage >= 115 && MyPivotList.Last().SecondPercentage <= 120 &&
			MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice > MyPivotList.Last().PivotBrickHighPrice && OPEntryTrendFilterPassShort)
			{
				Draw.TriangleDown(this, "HD" + CurrentBar, false, 0, High[0]-(BarsPeriod.Value)*2*TickSize, Brushes.DarkMagenta);
				EnterShortSniper();
			}
			}
		}
		}
	}
		#endregion

		#region Shark Attack Code
	// Shark attack entries also run in FullAuto 2. They compare the latest pivot with
	// MyPivotList[Count - 3].
	if (FullAuto == 2 || FullAuto == 3 || FullAuto == 1000)
	if (!StopTrading)
	if (!IsNewsTime() || (IsNewsTime() && NewsFilterEnabled == false))
	{

		if (Close[0] > Open[0] && Close[1] < Open[1] && TradeLong && Position.MarketPosition != MarketPosition.Long)
		{
			isStopAndReverseEntry = true;
			// First long form: a volume ratio of 85 or less, and a latest pivot low at least half
			// of BaseBarsPeriodValue ticks under the earlier pivot's close but not under its low.
			// ADX(5) must be below both its EMAs. Example: BaseBarsPeriodValue 8 and a tick of
			// 0.25 put the limit 1.00 under that close.
			if (ReversalDivergenceEntry && MyPivotList.Last().FirstPercentage <= 85 && MyPivotList.Last().PivotBrickLowPrice <= MyPivotList[MyPivotList.Count - 3].PivotBrickClosePrice - BarsPeriod.BaseBarsPeriodValue/2.0 * TickSize 
			&& 	MyPivotList.Last().PivotBrickLowPrice >= 	MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice && ADX(5)[0] < EMA(ADX(5),9)[0] && ADX(5)[0] < EMA(ADX(5),3)[0])
			{
			if (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
			{
				Draw.Dot(this,"ShortWM" + CurrentBar, false,0, Close[1]+0*TickSize, Brushes.MediumVioletRed);
				EnterLongSniper();
			}
			}
			// Second long form: the latest low is at or under the earlier pivot's low, while its
			// close is at least half of BaseBarsPeriodValue ticks above that low. It then needs a
			// falling ADX, or a bullish BarColor or WMAdirection with EMA 50 over 89 over 140 over
			// 200. The earlier pivot must also be within the last 12 bars.
			if (ReversalDivergenceEntry && MyPivotList.Last().FirstPercentage <= 85 && MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice >= MyPivotList.Last().PivotBrickLowPrice
			&& 	MyPivotList.Last().PivotBrickClosePrice >= 	MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice + 0.5 *BarsPeriod.BaseBarsPeriodValue * TickSize)
			{
			if (ADX(5)[0] < EMA(ADX(5),9)[0] && ADX(5)[0] < EMA(ADX(5),3)[0] || (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2 || WMAdirection == 1)) 
			&& (EMA(200)[0] < EMA(140)[0] && EMA(140)[0] < EMA(89)[0] && EMA(89)[0] < EMA(50)[0]))
			{
			if (CurrentBar - MyPivotList[MyPivotList.Count - 3].CurrentBar < 12)
			if (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
			{
				Draw.Dot(this,"ExtendedWM" + CurrentBar, false,0, Close[1]+0*TickSize, Brushes.MediumVioletRed);
				EnterLongSniper();
			}
			}
			}
		}
		// The short forms mirror these. The first form measures the latest pivot high against the
		// earlier pivot's low plus half the base value.
		if (Close[0] < Open[0] && Close[1] > Open[1] && TradeShort && Position.MarketPosition != MarketPosition.Short)
		{
			isStopAndReverseEntry = true;
			if (ReversalDivergenceEntry && MyPivotList.Last().FirstPercentage <= 85 && MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice > MyPivotList.Last().PivotBrickHighPrice 
			&& 	MyPivotList.Last().PivotBrickHighPrice >= 	MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice + BarsPeriod.BaseBarsPeriodValue/2.0 * TickSize && ADX(5)[0] < EMA(ADX(5),9)[0] && ADX(5)[0] < EMA(ADX(5),3)[0])
			{
			if (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
			{
				Draw.Dot(this,"ShortWM" + CurrentBar, false,0, Close[1]+0*TickSize, Brushes.MediumVioletRed);
				EnterShortSniper();
			}
			}
			if (ReversalDivergenceEntry && MyPivotList.Last().FirstPercentage <= 85 && MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice <= MyPivotList.Last().PivotBrickHighPrice 
			&& 	MyPivotList.Last().PivotBrickClosePrice <= 	MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice - 0.5*BarsPeriod.BaseBarsPeriodValue * TickSize)
			{
			if (ADX(5)[0] < EMA(ADX(5),9)[0] && ADX(5)[0] < EMA(ADX(5),3)[0] || (BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2 || WMAdirection == -1)) && 
			(EMA(200)[0] > EMA(140)[0] && EMA(140)[0] > EMA(89)[0] && EMA(89)[0] > EMA(50)[0]))
			{
			if (CurrentBar - MyPivotList[MyPivotList.Count - 3].CurrentBar < 12)
			if (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] || mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
			{
				Draw.Dot(this,"ExtendedWM" + CurrentBar, false,0, Close[1]+0*TickSize, Brushes.MediumVioletRed);
				EnterShortSniper();
			}
			}
			}
		}
	}
		#endregion
		
		#region 5 way manual signal code (FullAuto Mode = 5)
	// FullAuto 5 takes one reversal-bar entry, then sets StopTrading, which the real-time gate
	// above turns into a halt. In a backtest the override above clears it again on the next bar.
	if (FullAuto == 5 && Close[0] > Open[0] && Close[1] < Open[1] && TradeLong && Position.MarketPosition != MarketPosition.Long)
	{
		isStopAndReverseEntry = true;
		EnterLongSniper();
		StopTrading = true;
	}
	if (FullAuto == 5 && Close[0] < Open[0] && Close[1] > Open[1] && TradeShort && Position.MarketPosition != MarketPosition.Short)
	{
		isStopAndReverseEntry = true;
		EnterShortSniper();
		StopTrading = true;
	}
		#endregion

			} //end barsinprogress 0
		
			// Series 5 handles position management and the daily limits, so these run at that
			// series' pace rather than on primary bars.
			if (BarsInProgress == 5)
				{
				
				// Once Breakeventriggered is set and the position shows a profit at the bid (or
				// ask), all three legs move their stop to the average price. The flag is then
				// cleared, the reverse-addition attempts are set to their maximum, and the
				// wall-clock time is stored.
				if (Breakeventriggered)
				{
				if (Position.AveragePrice < GetCurrentBid() && Position.MarketPosition == MarketPosition.Long)
				{
					StopandReverseAdditionAttempts = StopandReverseAdditionMaxAttempts;
					Breakeventriggered = false;
					BreakEvenTime = System.DateTime.Now;
					SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice, false);
					SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice, false);
					SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice, false);
				}
				if (Position.AveragePrice > GetCurrentAsk() && Position.MarketPosition == MarketPosition.Short)
				{
					StopandReverseAdditionAttempts = StopandReverseAdditionMaxAttempts;
					Breakeventriggered = false;
					BreakEvenTime = System.DateTime.Now;
					SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice, false);
					SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice, false);
					SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice, false);
				}
				}
				
				// Pending stop and target changes are applied here, and each flag is cleared
				// first, so each request is sent once. setnewstop and setnewtarget act on one
				// named signal, while the ...2 flags move all three legs of one side to
				// newstopprice2.
				if (setnewstop == true)
				{
					setnewstop = false;
					
					SetStopLoss(fromEntrySignal, CalculationMode.Price,newstopprice,false);
				}
				
				if (setnewstop2long == true)
				{
					setnewstop2long = false;
					
					SetStopLoss("LE1", CalculationMode.Price,newstopprice2,false);
					SetStopLoss("LE2", CalculationMode.Price,newstopprice2,false);
					SetStopLoss("LE3", CalculationMode.Price,newstopprice2,false);
				}
				
				if (setnewstop2short == true)
				{
					setnewstop2short = false;
					
					SetStopLoss("SE1", CalculationMode.Price,newstopprice2,false);
					SetStopLoss("SE2", CalculationMode.Price,newstopprice2,false);
					SetStopLoss("SE3", CalculationMode.Price,newstopprice2,false);
				}
				
				if (setnewtarget == true)
				{
					setnewtarget = false;
					
					SetProfitTarget(fromEntrySignalTarget, CalculationMode.Price,newtargetprice,false);
				}
				
				
				// Three break-even tiers. A tier fires on the series-5 bar whose close crosses its
				// trigger, only if laststopprice moves forward and the bid or ask is still beyond
				// the new stop. Example: average 100.00, tick 0.25, BreakevenTrigger1Ticks 8 and
				// Breakeven1Ticks 2 give a trigger at 102.00 and a stop at 100.50.
				if (BreakevenAdvancedEnabled)
				{
					if (Position.MarketPosition == MarketPosition.Long && Closes[5][0] >= Position.AveragePrice+BreakevenTrigger1Ticks*TickSize && Closes[5][1] < Position.AveragePrice+BreakevenTrigger1Ticks*TickSize
					 && laststopprice < Position.AveragePrice+Breakeven1Ticks*TickSize && GetCurrentBid() > Position.AveragePrice+Breakeven1Ticks*TickSize)
				{
					laststopprice = Position.AveragePrice+Breakeven1Ticks*TickSize;
					
					SetStopLoss("LE1", CalculationMode.Price,Position.AveragePrice+Breakeven1Ticks*TickSize,false);
					SetStopLoss("LE2", CalculationMode.Price,Position.AveragePrice+Breakeven1Ticks*TickSize,false);
					SetStopLoss("LE3", CalculationMode.Price,Position.AveragePrice+Breakeven1Ticks*TickSize,false);
				}
				
					if (Position.MarketPosition == MarketPosition.Short && Closes[5][0] <= Position.AveragePrice-BreakevenTrigger1Ticks*TickSize && Closes[5][1] > Position.AveragePrice-BreakevenTrigger1Ticks*TickSize
					&& laststopprice > Position.AveragePrice-Breakeven1Ticks*TickSize && GetCurrentAsk() < Position.AveragePrice-Breakeven1Ticks*TickSize)
				{
					laststopprice = Position.AveragePrice-Breakeven1Ticks*TickSize;
					
					SetStopLoss("SE1", CalculationMode.Price,Position.AveragePrice-Breakeven1Ticks*TickSize,false);
					SetStopLoss("SE2", CalculationMode.Price,Position.AveragePrice-Breakeven1Ticks*TickSize,false);
					SetStopLoss("SE3", CalculationMode.Price,Position.AveragePrice-Breakeven1Ticks*TickSize,false);
				}
				
				if (Position.MarketPosition == MarketPosition.Long && Closes[5][0] >= Position.AveragePrice+BreakevenTrigger2Ticks*TickSize && Closes[5][1] < Position.AveragePrice+BreakevenTrigger2Ticks*TickSize
				&& laststopprice < Position.AveragePrice+Breakeven2Ticks*TickSize && GetCurrentBid() > Position.AveragePrice+Breakeven2Ticks*TickSize)
				{
					laststopprice = Position.AveragePrice+Breakeven2Ticks*TickSize;
				
					SetStopLoss("LE1", CalculationMode.Price,Position.AveragePrice+Breakeven2Ticks*TickSize,false);
					SetStopLoss("LE2", CalculationMode.Price,Position.AveragePrice+Breakeven2Ticks*TickSize,false);
					SetStopLoss("LE3", CalculationMode.Price,Position.AveragePrice+Breakeven2Ticks*TickSize,false);
				}
				
					if (Position.MarketPosition == MarketPosition.Short && Closes[5][0] <= Position.AveragePrice-BreakevenTrigger2Ticks*TickSize && Closes[5][1] > Position.AveragePrice-BreakevenTrigger2Ticks*TickSize
					 && laststopprice > Position.AveragePrice-Breakeven2Ticks*TickSize && GetCurrentAsk() < Position.AveragePrice-Breakeven2Ticks*TickSize)
				{
					laststopprice = Position.AveragePrice-Breakeven2Ticks*TickSize;
					
					SetStopLoss("SE1", CalculationMode.Price,Position.AveragePrice-Breakeven2Ticks*TickSize,false);
					SetStopLoss("SE2", CalculationMode.Price,Position.AveragePrice-Breakeven2Ticks*TickSize,false);
					SetStopLoss("SE3", CalculationMode.Price,Position.AveragePrice-Breakeven2Ticks*TickSize,false);
				}
				
				if (Position.MarketPosition == MarketPosition.Long && Closes[5][0] >= Position.AveragePrice+BreakevenTrigger3Ticks*TickSize && Closes[5][1] < Position.AveragePrice+BreakevenTrigger3Ticks*TickSize
				&& laststopprice < Position.AveragePrice+Breakeven3Ticks*TickSize && GetCurrentBid() > Position.AveragePrice+Breakeven3Ticks*TickSize)
				{
					laststopprice = Position.AveragePrice+Breakeven3Ticks*TickSize;
				
					SetStopLoss("LE1", CalculationMode.Price,Position.AveragePrice+Breakeven3Ticks*TickSize,false);
					SetStopLoss("LE2", CalculationMode.Price,Position.AveragePrice+Breakeven3Ticks*TickSize,false);
					SetStopLoss("LE3", CalculationMode.Price,Position.AveragePrice+Breakeven3Ticks*TickSize,false);
				}
				
					if (Position.MarketPosition == MarketPosition.Short && Closes[5][0] <= Position.AveragePrice-BreakevenTrigger3Ticks*TickSize && Closes[5][1] > Position.AveragePrice-BreakevenTrigger3Ticks*TickSize
					 && laststopprice > Position.AveragePrice-Breakeven3Ticks*TickSize && GetCurrentAsk() < Position.AveragePrice-Breakeven3Ticks*TickSize)
				{
					laststopprice = Position.AveragePrice-Breakeven3Ticks*TickSize;
					
					SetStopLoss("SE1", CalculationMode.Price,Position.AveragePrice-Breakeven3Ticks*TickSize,false);
					SetStopLoss("SE2", CalculationMode.Price,Position.AveragePrice-Breakeven3Ticks*TickSize,false);
					SetStopLoss("SE3", CalculationMode.Price,Position.AveragePrice-Breakeven3Ticks*TickSize,false);
				}
				}
				
				// On the first series-5 bar of a session, the limit flags clear and the cumulative
				// profit is stored, so the realized figure counts only this session's trades.
				if (BarsArray[5].IsFirstBarOfSession)
				{
					dailyStopHappened = false;
					dailyTargetReached = false;
					priorTradesCumProfit = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit;
				}

				// totalPnL is session realized profit plus open profit at the series-5 close.
				// Example: CumProfit of 500 at session start and 650 now, with -30 open, gives
				// 120.
				double unrealizedProfitLoss = 0;
				
				if (Position.MarketPosition != MarketPosition.Flat)
					unrealizedProfitLoss = Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency, Closes[5][0]);
				
				double realizedProfitLoss = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit;

				totalPnL = realizedProfitLoss + unrealizedProfitLoss;
				
				// The text uses one fixed tag, so each update replaces it; the #.## format prints
				// at most two decimals.
				if (ShowPnLTextonChart)
				{
				if (totalPnL > 0)
				Draw.TextFixed(this, "MyTextFixed", "DAILY PNL $" + totalPnL.ToString("#.##"), TextPosition.BottomRight, Brushes.Lime, myFont, Brushes.Transparent, Brushes.Transparent,100);
				if (totalPnL < 0)
				Draw.TextFixed(this, "MyTextFixed", "DAILY PNL $" + totalPnL.ToString("#.##"), TextPosition.BottomRight, Brushes.Brown, myFont, Brushes.Transparent, Brushes.Transparent,100);
				if (totalPnL == 0)
				Draw.TextFixed(this, "MyTextFixed", "DAILY PNL $0", TextPosition.BottomRight, Brushes.GhostWhite, myFont, Brushes.Transparent, Brushes.Transparent,100);
				}
				
				// After a limit is hit, nothing below runs until the next session reset.
				if (dailyStopHappened || dailyTargetReached) return;
				
				
				// Example: with MaxDailyLoss at 300, a total of -310 triggers the stop. Open legs
				// exit through marketable targets, dailyStopHappened and StopTrading block new
				// entries, and a line and diamond mark the bar.
				if (totalPnL < -MaxDailyLoss && UseMaxDailyLoss)
				{
					
				if (Position.MarketPosition == MarketPosition.Long)
				{					
					SetProfitTarget("LE1", CalculationMode.Price, GetCurrentBid()-100*TickSize);
					SetProfitTarget("LE2", CalculationMode.Price, GetCurrentBid()-100*TickSize);
					SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid()-100*TickSize);
				}
				if (Position.MarketPosition == MarketPosition.Short)
				{					
					SetProfitTarget("SE1", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
					SetProfitTarget("SE2", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
					SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
				}
					dailyStopHappened = true;
					StopTrading = true;
					
					Draw.VerticalLine(this, "MaxLoss"+CurrentBar, Times[5][0], Brushes.Red);
					Draw.Diamond(this, "MaxLossDiamond"+CurrentBar,false,0, Closes[5][0], Brushes.White);
				}
				
				
				// The profit limit works the same way. With VolatilityCrusherEntry on, it also
				// sends market exits for both sides before setting the marketable targets.
				if (totalPnL > MaxDailyProfit && UseMaxDailyProfit)
				{
					
				if (VolatilityCrusherEntry)
				{
					ExitLong();
					ExitShort();
					
				}
				
				
				if (Position.MarketPosition == MarketPosition.Long)
				{
					
					SetProfitTarget("LE1", CalculationMode.Price, GetCurrentBid()-100*TickSize);
					SetProfitTarget("LE2", CalculationMode.Price, GetCurrentBid()-100*TickSize);
					SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid()-100*TickSize);
				}
				if (Position.MarketPosition == MarketPosition.Short)
				{
					
					SetProfitTarget("SE1", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
					SetProfitTarget("SE2", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
					SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk()+100*TickSize);
				}
				
				dailyTargetReached = true;
				StopTrading = true;
				
					Draw.VerticalLine(this, "MaxProfit"+CurrentBar, Times[5][0], Brushes.Green);
					Draw.Diamond(this, "MaxProfitDiamond"+CurrentBar,false,0, Closes[5][0], Brushes.White);
				}

		}  //end of 5 timeframe

		}  //end on bar update

	} //class close
} //namespace close
