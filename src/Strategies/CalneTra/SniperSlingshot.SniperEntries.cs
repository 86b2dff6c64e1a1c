/*
 * Places the sniper limit entries for this strategy: one short variant using the Entry1 settings,
 * plus long and short variants using the Entry1b settings. Each method first checks for
 * stop-and-reverse follow-ups after a losing or break-even last trade. It tries the addition
 * routine, then the multiply routine, and returns as soon as one runs, with each routine capped by
 * its own attempt counter. Only when neither runs are the counters and FirstTargetHit reset and
 * fresh stop, target and limit orders placed for the main signal and an optional runner, each
 * behind an ADX(5) filter.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	public partial class SniperSlingshot : Strategy
	{
		#region Methods
	    private void EnterShortSniper() 
        {
			// Shorts start laststopprice at a very high value and the long variant starts it at 0.
			laststopprice=1000000000;
            // The loss amount prints only when the last trade lost or broke even, so the "null"
            // message also appears after a profitable trade.
            if(lastTrade!=null&&lastTrade.ProfitCurrency<=0)
            {
                Print(lastTrade.ProfitCurrency);
            }
            else
            {
                Print("last trade was null");
            }
            
            // The counter is incremented before the call, so with a max of 2 the calls at 0→1 and
            // 1→2 run the addition, and the third call falls through to the reset below.
            if(StopandReverseEnabled&&StopAndReverseWaitForNextValidTrade&&lastTrade!=null&&lastTrade.ProfitCurrency<=0)
            {
                if(FirstTargetHit==false||Entry1Qty==0)
                {					
					if(StopAndReverseAdditionEnabled && StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
					{			
						StopandReverseAdditionAttempts++;
						Print("SR Addition " + StopandReverseAdditionAttempts);
						StopAndReverseShortAddition();
						return;
					}
                }
            }
			// This reset is reached only when the addition path was not taken, which lets the
			// multiply path be tried next with a fresh addition count.
			StopandReverseAdditionAttempts = 0;
        	StopandReverseProfitTargetReductions = 0;
            
            // These are the same conditions as the addition check, so when additions are exhausted
            // or disabled, the multiply routine gets its own capped series of attempts.
            if(StopandReverseEnabled&&StopAndReverseWaitForNextValidTrade&&lastTrade!=null&&lastTrade.ProfitCurrency<=0)
            {
                if(FirstTargetHit==false||Entry1Qty==0)
                {					
					if(StopandReverseDynamicEnabled && StopandReverseDynamicAttempts < StopandReverseDynamicMaxAttempts)
					{			
						StopandReverseDynamicAttempts++;
						Print("SR Multiply " + StopandReverseDynamicAttempts);
						StopAndReverseShortMultiply();
						return;
					}
                }
            }
			// Both follow-up paths were skipped, so this is a fresh entry and all stop-and-reverse
			// state is cleared.
			StopandReverseDynamicAttempts = 0;
			FirstTargetHit=false;
        	StopandReverseProfitTargetReductions = 0;
            if (Entry1Qty!=0)
            {
                // The stop and target are set per signal name before the entry, so they attach to
                // the "SE1" order when it fills.
                SetStopLoss("SE1", CalculationMode.Ticks, Entry1StopLoss, false);
		        SetProfitTarget("SE1", CalculationMode.Ticks, Entry1ProfitTarget);
				StopandReverseAdditionAttempts = 0;
                // With the filter on, the order is sent only while the current 5-period ADX
                // exceeds the minimum, though the stop and target are still configured. For
                // example, a close of 4500.25 with a 0.25 tick gives a limit at 4500.00.
                if(ADXFilter==false||(ADXFilter==true&&ADX(5)[0]>ADXFilterMinimum))
                {EnterShortLimit(Entry1Qty,Close[0]-1*TickSize,"SE1");}
            }
            // The runner uses the Entry3 stop and target and does not depend on Entry1Qty, so it
            // can be placed on its own.
            if( RunnerTradeEnabled)
            {        
                 SetStopLoss("SE3", CalculationMode.Ticks, Entry3StopLoss, false);
		         SetProfitTarget("SE3", CalculationMode.Ticks, Entry3ProfitTarget);
                 if(ADXFilter==false||(ADXFilter==true&&ADX(5)[0]>ADXFilterMinimum))
                  {EnterShortLimit(RunnerTradeQty,Close[0]-1*TickSize,"SE3");}
            }
        }
	    /// <summary>
	    /// This mirrors the short logic for longs, using the Entry1b quantity and stops and without
	    /// the diagnostic print.
	    /// </summary>
	    private void EnterLongSniperb() 
        {
			laststopprice=0;
            if(StopandReverseEnabled&&StopAndReverseWaitForNextValidTrade&&lastTrade!=null&&lastTrade.ProfitCurrency<=0)
            {
                if(FirstTargetHit==false||Entry1Qty==0)
                {					
					if(StopAndReverseAdditionEnabled && StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
					{			
						StopandReverseAdditionAttempts++;
						Print("SR Addition " + StopandReverseAdditionAttempts);
						StopAndReverseLongAddition();
						return;
					}
                }
            }
			StopandReverseAdditionAttempts = 0;
        	StopandReverseProfitTargetReductions = 0;
            // The follow-up check still tests Entry1Qty, not Entry1bQty.
            if(StopandReverseEnabled&&StopAndReverseWaitForNextValidTrade&&lastTrade!=null&&lastTrade.ProfitCurrency<=0)
            {
                if(FirstTargetHit==false||Entry1Qty==0)
                {					
					if(StopandReverseDynamicEnabled && StopandReverseDynamicAttempts < StopandReverseDynamicMaxAttempts)
					{			
						StopandReverseDynamicAttempts++;
						Print("SR Multiply " + StopandReverseDynamicAttempts);
						StopAndReverseLongMultiply();
						return;
					}
                }
            }
			StopandReverseDynamicAttempts = 0;
			FirstTargetHit=false;
        	StopandReverseProfitTargetReductions = 0;
            if (Entry1bQty!=0)
            {
                SetStopLoss("LE1", CalculationMode.Ticks, Entry1bStopLoss, false);
                SetProfitTarget("LE1", CalculationMode.Ticks, Entry1bProfitTarget);
				StopandReverseAdditionAttempts = 0;
                // A long limit is placed one tick above the close, e.g. 4500.25 becomes 4500.50.
                if(ADXFilter==false||(ADXFilter==true&&ADX(5)[0]>ADXFilterMinimum))
                {EnterLongLimit(Entry1bQty,Close[0]+1*TickSize,"LE1");}
            }
			
            if( RunnerTradeEnabled)
            {        
                 SetStopLoss("LE3", CalculationMode.Ticks, Entry3StopLoss, false);
		         SetProfitTarget("LE3", CalculationMode.Ticks, Entry3ProfitTarget);
                 if(ADXFilter==false||(ADXFilter==true&&ADX(5)[0]>ADXFilterMinimum))
                  {EnterLongLimit(RunnerTradeQty,Close[0]+1*TickSize,"LE3");}
            }
			
        }
	    /// <summary>
	    /// This is the short path using the Entry1b quantity, stop and target under the same "SE1"
	    /// signal name as EnterShortSniper.
	    /// </summary>
	    private void EnterShortSniperb() 
        {
			laststopprice=1000000000;
            if(StopandReverseEnabled&&StopAndReverseWaitForNextValidTrade&&lastTrade!=null&&lastTrade.ProfitCurrency<=0)
            {
                if(FirstTargetHit==false||Entry1Qty==0)
                {					
					if(StopAndReverseAdditionEnabled && StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
					{			
						StopandReverseAdditionAttempts++;
						Print("SR Addition " + StopandReverseAdditionAttempts);
						StopAndReverseShortAddition();
						return;
					}
                }
            }
			StopandReverseAdditionAttempts = 0;
        	StopandReverseProfitTargetReductions = 0;
			
            if(StopandReverseEnabled&&StopAndReverseWaitForNextValidTrade&&lastTrade!=null&&lastTrade.ProfitCurrency<=0)
            {
                if(FirstTargetHit==false||Entry1Qty==0)
                {					
					if(StopandReverseDynamicEnabled && StopandReverseDynamicAttempts < StopandReverseDynamicMaxAttempts)
					{			
						StopandReverseDynamicAttempts++;
						Print("SR Multiply " + StopandReverseDynamicAttempts);
						StopAndReverseShortMultiply();
						return;
					}
                }
            }
			StopandReverseDynamicAttempts = 0;
			FirstTargetHit=false;
        	StopandReverseProfitTargetReductions = 0;
			
            // Gated on Entry1bQty, while the stop-and-reverse checks above use Entry1Qty.
            if (Entry1bQty!=0)
            {
                SetStopLoss("SE1", CalculationMode.Ticks, Entry1bStopLoss, false);
		        SetProfitTarget("SE1", CalculationMode.Ticks, Entry1bProfitTarget);
				StopandReverseAdditionAttempts = 0;
                if(ADXFilter==false||(ADXFilter==true&&ADX(5)[0]>ADXFilterMinimum))
                {EnterShortLimit(Entry1bQty,Close[0]-1*TickSize,"SE1");}
            }
			
            // The runner order reuses the "SE3" name and Entry3 settings shared with
            // EnterShortSniper.
            if(RunnerTradeEnabled)
            {        
                 SetStopLoss("SE3", CalculationMode.Ticks, Entry3StopLoss, false);
		         SetProfitTarget("SE3", CalculationMode.Ticks, Entry3ProfitTarget);
                 if(ADXFilter==false||(ADXFilter==true&&ADX(5)[0]>ADXFilterMinimum))
                  {EnterShortLimit(RunnerTradeQty,Close[0]-1*TickSize,"SE3");}
            }
			
        }
		#endregion
	}
}
