/*
 * Holds the settings of the SniperSlingshot strategy, plus the code that shows or hides its extra
 * Chart Trader buttons when the user switches chart tabs. When the chart window's tab selection
 * changes, TabChangedHandler stores the newly selected tab in shared fields. It then asks
 * TabSelected whether this strategy's own chart is the selected one, and inserts or removes the
 * button row to match. RemoveWPFControls keys off the panelActive flag, so a second removal does
 * nothing. The properties carry NinjaScriptProperty and Display attributes, so the strategy's
 * property grid groups them by GroupName and sorts them by Order, and each Brush setting is saved
 * through a hidden string twin.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Windows.Input;
#endregion

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	public partial class SniperSlingshot : Strategy
	{
		/// <summary>
		/// Undoes the button row in Chart Trader. It takes lowerButtonsGrid out of
		/// chartTraderGrid's children, drops the addedRowBelowBidAsk row definition, then clears
		/// panelActive. TabChangedHandler calls it when a tab that does not hold this chart becomes
		/// selected.
		/// </summary>
		protected void RemoveWPFControls()
		{
			// Once panelActive is false the method returns at once, so back-to-back calls remove
			// the grid and its row only once.
			if (! panelActive)
				return;
			
			// The grid and its row definition are removed together, since taking out only the
			// child would leave its row in chartTraderGrid's layout. If lowerButtonsGrid is null,
			// neither is touched.
			if (lowerButtonsGrid != null)
			{
				chartTraderGrid.Children.Remove(lowerButtonsGrid);
				chartTraderGrid.RowDefinitions.Remove(addedRowBelowBidAsk);
			}

			// Cleared even when lowerButtonsGrid was null, so the panel counts as inactive after
			// any call that passes the guard.
			panelActive = false;
		}
		/// <summary>
		/// Returns true only when the tab now selected in the chart window hosts this strategy's
		/// ChartControl. Every tab is scanned and the flag is never reset to false, so a match on
		/// the selected item decides the result. For example, with three tabs where the second is
		/// selected and holds this chart, the result is true; after the user selects the third, it
		/// is false.
		/// </summary>
		private bool TabSelected()
		{ 
			bool tabSelected = false;

			foreach(TabItem tab in chartWindow.MainTabControl.Items)
				if ((tab.Content as Gui.Chart.ChartTab).ChartControl == ChartControl && tab == chartWindow.MainTabControl.SelectedItem)
					tabSelected = true;
			
				return tabSelected; 
		}
		private void TabChangedHandler(object sender, SelectionChangedEventArgs e)
		{
			// SelectionChanged can fire with nothing added, for example when items are only
			// removed. Such events leave the panel as it is.
			if (e.AddedItems.Count <= 0)
				return;
		
			// Kept in the tabItem field, and chartTab below, so the latest selection is stored on
			// the strategy. If the first added item isn't a TabItem, as with a selection change
			// bubbling up from a selector inside the tab, the handler ends here.
			tabItem = e.AddedItems[0] as System.Windows.Controls.TabItem;
			
			if (tabItem == null)
				return;
		  
			// Only chart tabs count; tabs holding other content return before the selection check.
			chartTab = tabItem.Content as Gui.Chart.ChartTab;
			
			if (chartTab == null)	
				return;
			
			// The choice rests on TabSelected, which compares each tab's ChartControl with this
			// strategy's chart. Switching to another chart's tab therefore removes the buttons,
			// and switching back to this chart inserts them.
			if (TabSelected())
				InsertWPFControls();
			else
				RemoveWPFControls();
		}
	
		/// <summary>
		/// Name NinjaTrader shows for this strategy in place of the class name. It is a fixed
		/// string and does not change with any parameter value.
		/// </summary>
		public override string DisplayName
		{
			
			get
			{
				return "Sniper-Slingshot-V19";
			}
	}
		#region Properties
		
		#region ==========1.0 Auto Trend Settings==========
		/// <summary>
		/// Sorted in the Parameters group at Order 6, after Show Backtesting Data (2) and before
		/// the UseHTF switches (21 to 24).
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Full Auto Trading", Order=6, GroupName="Parameters")]
		private int FullAuto
		{ get; set;}
		#endregion
		
		#region 1.1 Trend Exit Settings
		/// <summary>
		/// The on/off switch and RunnerTradeTrailingExitBars below sit at Orders 1 and 2 of the
		/// same group, so the grid shows them together.
		/// </summary>
		[Display(Name="Trailing Bar Exit", Order=1, GroupName="1.1 Trend Exit Settings")]
		[NinjaScriptProperty]
		private bool TrailingBarExitEnabled
		{ get; set; }

		[Display(Name="Trailing Bar Exit (# Bars)", Order=2, GroupName="1.1 Trend Exit Settings")]
		[NinjaScriptProperty]
		private int RunnerTradeTrailingExitBars
		{ get; set; }
    	#endregion
		
		#region 2.0 Entry 1 Settings
		/// <summary>
		/// Entry1Qty, Entry1StopLoss and Entry1ProfitTarget take Orders 5 to 7. These three carry
		/// no Range attribute, so the grid doesn't hold them to a minimum, unlike RunnerTradeQty.
		/// </summary>
		[Display(Name="Entry 1 Qty", Order=5, GroupName="2.0 Entry 1 Settings")]
		[NinjaScriptProperty]
        public int Entry1Qty
		{ get; set; }

		[Display(Name="Entry 1 Stop Loss", Order=6, GroupName="2.0 Entry 1 Settings")]
		[NinjaScriptProperty]
		public int Entry1StopLoss
		{ get; set; }

		[Display(Name="Entry 1 Profit Target", Order=7, GroupName="2.0 Entry 1 Settings")]
		[NinjaScriptProperty]
		public int Entry1ProfitTarget
		{ get; set; }
        #endregion
		
		#region 2.1 Entry 1 (Explosion) Settings
		/// <summary>
		/// Shares the grid label "Entry 1 Qty" with Entry1Qty, so only the group name tells the two
		/// apart in the grid. Code must use the property name Entry1bQty.
		/// </summary>
		[Display(Name="Entry 1 Qty", Order=11, GroupName="2.1 Entry 1 Settings (Explosion Entry)")]
		[NinjaScriptProperty]
		public int Entry1bQty
		{ get; set; }
	
		[NinjaScriptProperty]
		[Display(Name="Entry 1 Stop Loss", Order=12, GroupName="2.1 Entry 1 Settings (Explosion Entry)")]
        public int Entry1bStopLoss
		{ get; set; }

        [NinjaScriptProperty]
		[Display(Name="Entry 1 Profit Target", Order=13, GroupName="2.1 Entry 1 Settings (Explosion Entry)")]
        public int Entry1bProfitTarget
		{ get; set; }				
		#endregion
		
		#region 2.2 Entry 2 (Runnner) Settings
		/// <summary>
		/// Range(1, int.MaxValue) makes the property grid refuse a runner quantity below 1.
		/// </summary>
		[Display(Name="Entry 2 (Runner) Qty", Order=21, GroupName="2.2 Entry 2 (Runner) Settings")]
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		public int RunnerTradeQty
		{ get; set; }

		/// <summary>
		/// The grid labels this value as the Entry 2 runner stop loss, while the property is named
		/// Entry3StopLoss. In this section, search by property name, not by label.
		/// </summary>
		[Display(Name="Entry 2 (Runner) Stop Loss", Order=22, GroupName="2.2 Entry 2 (Runner) Settings")]
		[NinjaScriptProperty]
		public int Entry3StopLoss
		{ get; set; }

		[Display(Name="Entry 2 (Runner ) Profit Target", Order=23, GroupName="2.2 Entry 2 (Runner) Settings")]
		[NinjaScriptProperty]
		private int Entry3ProfitTarget
		{ get; set; }
		#endregion
		
		#region 4.0 Advanced SR Settings
		/// <summary>
		/// Uses the same grid group as the Stop and Reverse region further down, so the merged
		/// group reads by Order as follows. Orders 0 to 6 hold the switches and add counts, 10, 11
		/// and 15 the multiply settings, and 17 and 18 the profit-target reduction. These reverse
		/// stop and target values come last, at 32 to 34.
		/// </summary>
		[Display(Name="Reverse Stop Loss", Order=32, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
        public int Entry1cStopLoss
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Reverse Profit Target", Order=33, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
        public int Entry1cProfitTarget
		{ get; set; }	
		
		[NinjaScriptProperty]
		[Display(Name="Reverse Runner Stop Loss", Order=34, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		public int Entry3cStopLoss
		{ get; set; }
		#endregion

		#region 3.0 Breakeven Exit
		/// <summary>
		/// The breakeven switch and its tick count are Orders 1 and 2 of group 3.0.
		/// </summary>
		[Display(Name="Breakeven on 1stTarget", Order=1, GroupName="3.0 Breakeven Exit Settings (1st profit Target)")]
		[NinjaScriptProperty]
		public bool EnableBreakevenon1stTarget
		{ get; set; }

		[Display(Name="Breakeven Ticks", Order=2, GroupName="3.0 Breakeven Exit Settings (1st profit Target)")]
		[NinjaScriptProperty]
		public int BreakevenTicksafter1stTarget
		{ get; set; }
		#endregion

		#region 3.1 Profit Ladder Exit
		/// <summary>
		/// Three trigger/ticks pairs follow at Orders 5 to 10, each trigger just before its ticks
		/// value. The grid therefore reads trigger 1, ticks 1, trigger 2, ticks 2, trigger 3, ticks
		/// 3.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Breakeven +/- Trailing Exit", Order=4, GroupName="3.1 Breakeven Advanced Exit Settings (all Entries)")]
		public bool BreakevenAdvancedEnabled
		{ get; set; }

		[Display(Name="Breakeven Trigger 1", Order=5, GroupName="3.1 Breakeven Advanced Exit Settings (all Entries)")]
		[NinjaScriptProperty]
		public int BreakevenTrigger1Ticks
		{ get; set; }

		[Display(Name="Breakeven Ticks 1", Order=6, GroupName="3.1 Breakeven Advanced Exit Settings (all Entries)")]
		[NinjaScriptProperty]
		public int Breakeven1Ticks
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Breakeven Trigger 2", Order=7, GroupName="3.1 Breakeven Advanced Exit Settings (all Entries)")]
		public int BreakevenTrigger2Ticks
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Breakeven Ticks 2", Order=8, GroupName="3.1 Breakeven Advanced Exit Settings (all Entries)")]
		public int Breakeven2Ticks
		{ get; set; }

		[Display(Name="Breakeven Trigger 3", Order=9, GroupName="3.1 Breakeven Advanced Exit Settings (all Entries)")]
		[NinjaScriptProperty]
		public int BreakevenTrigger3Ticks
		{ get; set; }

		[Display(Name="Breakeven Ticks 3", Order=10, GroupName="3.1 Breakeven Advanced Exit Settings (all Entries)")]
		[NinjaScriptProperty]
		public int Breakeven3Ticks
		{ get; set; }
		#endregion
		
		#region ==========Trade Direction==========
		/// <summary>
		/// Long and short switches take Orders 1 and 2 of the Trade Direction group.
		/// </summary>
		[Display(Name="Trade Long", Order=1, GroupName = "Trade Direction")] 
		[NinjaScriptProperty]
		private bool TradeLong
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Trade Short", Order=2, GroupName = "Trade Direction")] 
		private bool TradeShort
		{ get; set; }
		#endregion
		
		#region 4.0 SR
        #region Stop and Reverse
        /// <summary>
        /// Order 0 puts this switch first in the 4.0 group, ahead of the reverse stop and target
        /// values at 32 to 34 that are declared earlier in the file.
        /// </summary>
        [Display(Name="Use Stop and Reverse", Order=0, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
		public bool StopandReverseEnabled
		{ get; set; }

		[Display(Name="Opposite bar close SR", Order=1, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
		public bool OppositebarcloseSR
		{ get; set; }
			
		[NinjaScriptProperty]
		[Display(Name="Wait for Next Valid Trade", Order=2, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		public bool StopAndReverseWaitForNextValidTrade
		{ get; set; }

		[Display(Name="Dynamic Position Adjustment (Add)", Order=3, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
		public bool StopAndReverseAdditionEnabled
		{ get; set; }

		/// <summary>
		/// There are two separate add counts, one for the first entry and one for the runner. Both
		/// are plain ints with no Range attribute.
		/// </summary>
		[Display(Name="Contracts to add on each stop/reverse First Entry", Order=4, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
		public int StopAndReverseContractstoAdd1
		{ get; set; }
			
		[NinjaScriptProperty]
		[Display(Name="Contracts to add on each stop/reverse Runner Entry", Order=5, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		public int StopAndReverseContractstoAdd2
		{ get; set; }

		[Display(Name="Max # of Attempts to Add", Order=6, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
		public int StopandReverseAdditionMaxAttempts
		{ get; set; }
#endregion
		
// Multiply
        [NinjaScriptProperty]
		[Display(Name="Dynamic Position Adjusment (Multiply)", Order=10, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
        public bool StopandReverseDynamicEnabled
		{ get; set; }

		/// <summary>
		/// A double, unlike the other settings in this group, so a fractional multiplier such as
		/// 1.5 can be entered; no Range limits it.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Stop and Reverse Dynamic Multiplier", Order=11, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
        public double StopandReverseDynamicMultiplier
		{ get; set; }		
			
		[Display(Name="Max # Attempts to Mulitply", Order=15, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
		public int StopandReverseDynamicMaxAttempts
		{ get; set; }
			
		#region Stop and Reverse Automatic Profit Target Modification 
		
		/// <summary>
		/// This pair sits at Orders 17 and 18, after the multiply settings at 10, 11 and 15.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="# Of Ticks to reduce (1st profit Target) after stop/reverse", Order=17, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		private int StopandReverseDynamicProfitTargetModificationTickstoreduce
		{ get; set; }
			
		[Display(Name="Repeat # of Times in each trading sequence", Order=18, GroupName="4.0 Advance Stop & Reverse Entry risk management Settings")]
		[NinjaScriptProperty]
		private int StopandReverseDynamicProfitTargetModificationMaxAttempts
		{ get; set; }
			
		#endregion
		#endregion
		#region Filter Settings
		#region Pullback Filter
		[NinjaScriptProperty]
		[Display(Name="Pullback Trend", Order=1, GroupName="5.0 Filter settings")]
		public bool PullbackTrendFilter
		{ get; set; } 
		#endregion

		#region Explosion Filter
		/// <summary>
		/// Range(1, int.MaxValue) keeps the per-leg trade limit at 1 or more in the grid.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="ExplosionMaxTradesperLeg", Order=5, GroupName="5.0 Filter settings")]
		public int ExplosionMaxTradesperLeg
		{ get; set; }
		#endregion

		#region ===========Market Filter ===========
		[Display(Name="Choppy MarketFilter", Order=6, GroupName="5.0 Filter settings")]
		[NinjaScriptProperty]
		public bool ChoppyMarketFilter
		{ get; set; }
		#endregion

		#region ADX
		[NinjaScriptProperty]
		[Display(Name="Volatility Filter", Order=7, GroupName="5.0 Filter settings")]
		public bool ADXFilter
		{ get; set; }
		#endregion
		
		#region AutoTrail Filter
		/// <summary>
		/// An int, not a bool like the filter switches around it, so it holds a number rather than
		/// an on/off choice.
		/// </summary>
		[Display(Name="AutoTrailFilter", Order=18, GroupName="5.0 Filter settings")]
		[NinjaScriptProperty]
		public int AutoTrailFilter
		{ get; set; }
		#endregion

		#region TrendHTF Filter
	
		/// <summary>
		/// Order 0 makes this the first entry of "5.0 Filter settings", even though it is declared
		/// midway, because the group sorts by Order and not by declaration. The full order is 0
		/// trend HTF, 1 pullback, 5 explosion and SlingShot EMA, 6 choppy, 7 volatility, 16
		/// volatility minimum, 18 AutoTrail, then 22 to 28 for the rest.
		/// </summary>
		[Display(Name="Use Trend HTF Filter", Order=0, GroupName="5.0 Filter settings")]
		[NinjaScriptProperty]
		private bool UseTrendHTFFilter
		{
			get; set;
		}
		#endregion

		
		#region ADX Filter
		[NinjaScriptProperty]
		[Display(Name="Volatility Minimum", Order=16, GroupName="5.0 Filter settings")]
		public int ADXFilterMinimum
		{ get; set; }
		#endregion
		
		#region SlingShot EMA
		/// <summary>
		/// Shares Order 5 with ExplosionMaxTradesperLeg, so Order alone doesn't set which of the
		/// two the grid lists first.
		/// </summary>
		[Display(Name="SlingShot EMA Volume", Order=5, GroupName="5.0 Filter settings")]
		[NinjaScriptProperty]
		private int SlingShotEMAVolume
		{ get; set; }
		#endregion
	
		#region Momentum Filter
		[NinjaScriptProperty]
		[Display(Name="MomentumFilter", Order=22, GroupName="5.0 Filter settings")]
		public bool MomentumFilterEnabled
		{ get; set; }
		#endregion
		
		#region TrendBoost Filter
		[Display(Name="TrendBoost Filter", Order=23, GroupName="5.0 Filter settings")]
		[NinjaScriptProperty]
		public bool TrendBoostFilterEnabled
		{ get; set; } 
		#endregion
		
		#region BP+VC Filter
		[Display(Name="VolatilityCrusherFilter", Order=25, GroupName="5.0 Filter settings")]
		[NinjaScriptProperty]
		public bool VolatilityCrusherFilter
		{ get; set; } 
		#endregion
		
		#region Key Level Filter
		[NinjaScriptProperty]
		[Display(Name="Level Filter", Order=26, GroupName="5.0 Filter settings")]
		public bool LevelFilter
		{ get; set; } 
		#endregion
		
		#region TrendChangeFilter
		[Display(Name="TrendChangeFilter", Order=27, GroupName="5.0 Filter settings")]
		[NinjaScriptProperty]
		public bool TrendChangeFilter
		{ get; set; }
		#endregion
		
		#region OB/OS Entry Filter
		[NinjaScriptProperty]
		[Display(Name="OB/OS EntryFilter", Order=28, GroupName="5.0 Filter settings")]
		public bool OBOSEntryFilter
		{ get; set; }
		#endregion
		#endregion
		#region Trend Lines
		[NinjaScriptProperty]
		[Display(Name="Show Trend Lines", Order=1, GroupName="5.1 Trend Lines")]
		public bool ShowTrendLines
		{ get; set; }
		
		/// <summary>
		/// A Brush can't pass through XmlSerializer, so XmlIgnore skips this property when settings
		/// are saved. The hidden string twin below carries the colour instead.
		/// </summary>
		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="Upper Trendline Color", Order=5, GroupName="5.1 Trend Lines")]
		public System.Windows.Media.Brush UpperTrendlineColor
		{ get; set; }
		
		/// <summary>
		/// Browsable(false) hides this from the grid. On save, its getter turns the brush into a
		/// string through Serialize.BrushToString; on load, the setter rebuilds the brush with
		/// Serialize.StringToBrush. Saved colours are matched by this property name, so renaming it
		/// leaves older saved values unread.
		/// </summary>
		[Browsable(false)]
		public string UpperTrendlineColorSerializable
		{
			get { return Serialize.BrushToString(UpperTrendlineColor); }
			set { UpperTrendlineColor = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Range(1, int.MaxValue) keeps the line width at 1 or more.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Upper Trendline Width", Order=6, GroupName="5.1 Trend Lines")]
		public int UpperTrendlineWidth
		{ get; set; }
		
		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="Lower Trendline color", Order=8, GroupName="5.1 Trend Lines")]
		public System.Windows.Media.Brush LowerTrendlineColor
		{ get; set; }
		
		/// <summary>
		/// Uses the same string round trip as UpperTrendlineColorSerializable, here for the lower
		/// line's brush.
		/// </summary>
		[Browsable(false)]
		public string LowerTrendlineColorSerializable
		{
			get { return Serialize.BrushToString(LowerTrendlineColor); }
			set { LowerTrendlineColor = Serialize.StringToBrush(value); }
		}
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Lower Trendline Width", Order=9, GroupName="5.1 Trend Lines")]
		public int LowerTrendlineWidth
		{ get; set; }
		#endregion
		#region Trend Band Filter Settings
		/// <summary>
		/// Range holds both band values to 1 or more, but nothing here requires the High value to
		/// exceed the Low value.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="High Value", Order=1, GroupName="5.2 Trend Band Filter Settings")]
		public int WMAHighValue
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Low Value", Order=2, GroupName="5.2 Trend Band Filter Settings")]
		public int WMALowValue
		{ get; set; }
		
		[NinjaScriptProperty]
		[Display(Name="Show Trend Band", Order=4, GroupName="5.2 Trend Band Filter Settings")]
		public bool ShowTrendBand
		{ get; set; }
		#endregion
		#region News Filter
		[NinjaScriptProperty]
		[Display(Name="News Filter Enabled", Order=2, GroupName="5.3 Market Open and News Event Settings")]
		public bool NewsFilterEnabled
		{ get; set; }
		
		/// <summary>
		/// Uses the same XmlIgnore-plus-string pattern as the trend line colours, with
		/// NewsTimeColorSerializable below doing the saving.
		/// </summary>
		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="News Time Color", Order=4, GroupName="5.3 Market Open and News Event Settings")]
		public System.Windows.Media.Brush NewsTimeColor
		{ get; set; }
		
		[Browsable(false)]
		public string NewsTimeColorSerializable
		{
			get { return Serialize.BrushToString(NewsTimeColor); }
			set { NewsTimeColor = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Opacity is a double with no Range. It appears at Order 3, between the enable switch (2)
		/// and the colour (4).
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="News Time Opacity", Order=3, GroupName="5.3 Market Open and News Event Settings")]
		public double NewsTimeOpacity
		{ get; set; }
		#endregion
		#endregion
		
		#region 6.0 Individual Chart
		/// <summary>
		/// The profit and loss switches sit at Orders 13 and 14, and their amounts at 16 and 17.
		/// Range holds both amounts to at least 1, so a limit of 0 can't be entered even while its
		/// switch is off.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="UseMaxDailyProfit", Order=13, GroupName="6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
		public bool UseMaxDailyProfit
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="UseMaxDailyLoss", Order=14, GroupName="6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
		public bool UseMaxDailyLoss
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="MaxDailyProfit", Order=16, GroupName="6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
		public int MaxDailyProfit
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="MaxDailyLoss", Order=17, GroupName="6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
		public int MaxDailyLoss
		{ get; set; }
		#endregion
		
		#region 7.0 MasterInstance Account Manager
		/// <summary>
		/// Same layout as group 6.0, at Orders 13, 14, 16 and 17, and the two amounts again have a
		/// minimum of 1.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Use Max Account Profit", Order=13, GroupName="7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
		public bool UseMaxAccountProfit
		{ get; set; }
		
		[NinjaScriptProperty]
		[Display(Name="Use Max Account Loss", Order=14, GroupName="7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
		public bool UseMaxAccountLoss
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Max Account Profit", Order=16, GroupName="7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
		public int MaxAccountProfit
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Max Account Loss", Order=17, GroupName="7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
		public int MaxAccountLoss
		{ get; set; }
		#endregion

		#region 8.0 Trading Time Settings
		[NinjaScriptProperty]
		[Display(Name="UseTimeFilter", Order=6, GroupName="8.0 Trading Time Start & Stop Settings")]
		public bool UseTimeFilter
		{ get; set; }
		
		/// <summary>
		/// Uses NinjaTrader's time editor in the grid, but the stored value is still a full
		/// DateTime; EndTradingTime below uses the same editor.
		/// </summary>
		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]	
		[Display(Name="StartTradingTime", Order=7, GroupName="8.0 Trading Time Start & Stop Settings")]
		public DateTime StartTradingTime
		{ get; set; }

		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]	
		[Display(Name="EndTradingTime", Order=8, GroupName="8.0 Trading Time Start & Stop Settings")]
		public DateTime EndTradingTime
		{ get; set; }
 		#endregion
		
		#region 11.0 Background Color  =========
		/// <summary>
		/// Shares the "PnL Display" group with the two settings below. Its Order of 210 places it
		/// after Show PnL Text (1) and PnL Font Size (2).
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Text Font", Description = "Choose the font Name, size and style for the displaying of the top left text", Order = 210, GroupName = "PnL Display")]
		private NinjaTrader.Gui.Tools.SimpleFont myFont { get; set; }
		
		[NinjaScriptProperty]
		[Display(Name="Show PnL Text on Chart", Order=1, GroupName = "PnL Display")]
		public bool ShowPnLTextonChart
		{ get; set; }
		
		[Display(Name="PnL Font Size", Order=2, GroupName = "PnL Display")]
		[NinjaScriptProperty]
		public int PnLFontSize
		{ get; set; }
		#endregion
		
		#region ==========Parameters==========
		/// <summary>
		/// The four UseHTF switches sit at Orders 21 to 24. The "x2" to "x5" in their labels is
		/// display text only and sets no value.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="UseHTF1 (x2)", Order=21, GroupName="Parameters")]
		private bool UseHTF1
		{ get; set; }
		
		[NinjaScriptProperty]
		[Display(Name="UseHTF2 (x3)", Order=22, GroupName="Parameters")]
		private bool UseHTF2
		{ get; set; }	

		[NinjaScriptProperty]
		[Display(Name="UseHTF3 (x4)", Order=23, GroupName="Parameters")]
		private bool UseHTF3
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="UseHTF4 (x5)", Order=24, GroupName="Parameters")]
		private bool UseHTF4
		{ get; set; }
		
		/// <summary>
		/// Opacity and the two trend background brushes take Orders 100 to 102, which places them
		/// after every other entry in Parameters.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Background Color Opacity", Order=100, GroupName="Parameters")]
		public double BackgroundColorOpacity
		{ get; set; }
		
		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="Uptrend Background Color", Order=101, GroupName="Parameters")]
		public System.Windows.Media.Brush UptrendBackgroundColor
		{ get; set; }

		/// <summary>
		/// String twin of UptrendBackgroundColor, hidden from the grid, using the same Serialize
		/// round trip as the trend line colours.
		/// </summary>
		[Browsable(false)]
		public string UptrendBackgroundColorSerializable
		{
			get { return Serialize.BrushToString(UptrendBackgroundColor	); }
			set { UptrendBackgroundColor = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="Downtrend Background Color", Order=102, GroupName="Parameters")]
		public System.Windows.Media.Brush DowntrendBackgroundColor
		{ get; set; }

		/// <summary>
		/// String twin of DowntrendBackgroundColor, saved and restored the same way as
		/// UptrendBackgroundColorSerializable.
		/// </summary>
		[Browsable(false)]
		public string DowntrendBackgroundColorSerializable
		{
			get { return Serialize.BrushToString(DowntrendBackgroundColor); }
			set { DowntrendBackgroundColor = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Labelled "Show Backtesting Data" in the grid; Order 2 puts it near the top of the
		/// Parameters group.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Show Backtesting Data", Order=2, GroupName="Parameters")]
		public bool IsBacktesting
		{ get; set; }
		#endregion
		
		#region Entry Logic Settings
		/// <summary>
		/// Several entry switches share Order 2 in the Entries group, so Order does not separate
		/// them; EMAFast, at Order 20, comes after all of them.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Reversal / Divergence Entry", Order=2, GroupName="Entries")]
		public bool ReversalDivergenceEntry
		{ get; set; }													
		
		#region HD Entry
		[NinjaScriptProperty]
		[Display(Name="HD", Order=2, GroupName="Entries")]
		private bool HDEnabled
		{ get; set; }
		#endregion
		#region Blue & Yellow
		[NinjaScriptProperty]
		[Display(Name="BlueandYellow Entry", Order=2, GroupName="Entries")]
		private bool BlueandYellowEntry
		{ get; set; }
		#endregion
		#region Pullback Entry
		[Display(Name="Pullback Entry", Order=2, GroupName="Entries")]
		[NinjaScriptProperty]
		public bool PullbackEntry
		{ get; set; }	
		#endregion  

		#region Volatility Crusher Entry
		[NinjaScriptProperty]
		[Display(Name="Volatility Crusher Entry", Order=2, GroupName="Entries")]
        public bool VolatilityCrusherEntry
		{ get; set; }
		#endregion
		
		/// <summary>
		/// Labelled "Volatility Fast" in the grid, though the property is named EMAFast. It is an
		/// int with no Range attribute.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Volatility Fast", Order=20, GroupName="Entries")]
		public int EMAFast
		{ get; set; }
		
		#endregion	
	}
}
