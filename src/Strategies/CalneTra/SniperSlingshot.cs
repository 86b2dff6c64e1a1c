/*
 * Runs an automated NinjaTrader trading strategy: it holds the signal, pivot, order and
 * account-limit state shared by the class's other methods. It sets defaults, adds higher-timeframe
 * and auxiliary data series, and builds indicators and chart controls as the platform moves
 * through its lifecycle states. Entry helpers reject a trade when a reference price level sits
 * between the close and the profit target. Account P&L updates are measured against the realized
 * P&L captured at load. When an account-wide profit or loss limit is crossed, every running
 * instance of this strategy on the account is stopped.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Indicators.SniperIndicators;
using System.Windows.Controls;

#endregion

//This namespace holds Strategies in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	[CategoryOrder("1.0 SniperSlingshot Fully Auto Trend Entry Settings", 1)]
	[CategoryOrder("1.1 Trend Exit Settings", 2)]
	[CategoryOrder("2.0 Entry 1 Settings", 3)]
	[CategoryOrder("2.1 Entry 1 Settings (Explosion Entry)", 4)]
	[CategoryOrder("2.2 Entry 2 (Runner) Settings", 5)]
	[CategoryOrder("3.0 Breakeven Exit Settings (1st profit Target)", 6)]
	[CategoryOrder("3.1 Breakeven Advanced Exit Settings (all Entries)", 7)]
	[CategoryOrder("4.0 Advance Stop & Reverse Entry risk management Settings", 8)]
	[CategoryOrder("5.0 Filter settings", 9)]
	[CategoryOrder("5.1 Trend Lines", 10)]
	[CategoryOrder("5.2 Trend Band Filter Settings", 11)]
	[CategoryOrder("5.3 Market Open and News Event Settings", 12)]
	[CategoryOrder("6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)", 13)]
	[CategoryOrder("7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)", 14)]
	[CategoryOrder("8.0 Trading Time Start & Stop Settings", 15)]
	public partial class SniperSlingshot : Strategy
	{
		private bool LookingForLongOBOSWM;

		private bool LookingForShortOBOSWM;

		/// <summary>
		/// Starts true, and OnAccountItemUpdate does nothing while it is true, so account P&amp;L
		/// tracking stays idle until other code clears this flag.
		/// </summary>
		private bool StopTrading = true;
		private Brush LastColorLongOBOS;

		private Brush LastColorShortOBOS;

		private bool LookingForLongExtremeBounceSecondPivot;

		private bool LookingForShortExtremeBounceSecondPivot;

		private int LastbouncefromLong = 0;

		private int LastbouncefromShort = 0;

		private bool OppositebarcloseSRhit;

		private int x = 0;

		private bool setnewstop2long;

		private bool setnewstop2short;

		private double newstopprice2;

		private bool setnewtarget;

		private double newtargetprice;

		private string fromEntrySignalTarget;

		private bool setnewstop;

		private double newstopprice;

		private string fromEntrySignal;

		private bool Breakeventriggered;
		private DateTime BreakEvenTime;

		/// <summary>
		/// Collected pivots; MyCurrentPivot holds the one being built.
		/// </summary>
		private List<MyPivot> MyPivotList = new List<MyPivot>();

		private SniperVol mySniperVol;

		private bool BouncefromHighActive;

		private bool BouncefromLowActive;

		private bool RunnerTradeEnabled;

		private int ExplosionMaxTradesperLegCurrent;

		private bool OPEntryTrendFilterPassLong;

		private bool OPEntryTrendFilterPassShort;

		private int VwapTrendCounterLong;

		private int VwapTrendCounterShort;

		private int SlingshotCounter1Long;

		private int SlingshotCounter1Short;

		private int SlingshotCounter2Long;

		private int SlingshotCounter2Short;

		private int SlingshotCounter3Long;

		private int SlingshotCounter3Short;

		private int ExplosionCounterLong;

		private int ExplosionCounterShort;

		private bool lookingforVwapReversalShort;

		private bool lookingforVwapReversalLong;

		private bool IsChoppyZoneLong;

		private bool IsChoppyZoneShort;

		private bool IsExtremeDeltaLong;

		private bool IsExtremeDeltaShort;

		private bool ExplosionOnlyOnePerLeg;

		private int HTF1BarColor;

		private int HTF2BarColor;

		private int HTF3BarColor;

		private int HTF4BarColor;

		private int HTF1CloudColor;

		private int HTF2CloudColor;

		private int HTF3CloudColor;

		private int HTF4CloudColor;

		private int direction = 1;

		private MyPivot MyCurrentPivot;

		private double CurrentLegVolume;

		private RSI myRSI;

		private ADX myADX;

		private Series<double> BarColor;

		private Series<double> CloudColor;

		private int lastcrossbar = 0;

		private bool CrossOverEnabled;

		private bool HTFSyncEnabled;

		private double totalPnL = 0;

		private double laststopprice = 0;

		private double accountPnL = 0;

		private Brush FrozenBrushNews;

		private Brush FrozenBrushUp;

		private Brush FrozenBrushDown;

		/// <summary>
		/// Starts far above any real price, so the first real value compared against it replaces
		/// it.
		/// </summary>
		private double upperline = 1000000;

		private double lowerline;

		private double lasthighpivot;

		private double lastlowpivot;

		private double lasthighpivot2;

		private double lastlowpivot2;

		private int lasthighpivotBar;

		private int lastlowpivotBar;

		private int lasthighpivot2Bar;

		private int lastlowpivot2Bar;

		private double lasthighpivotrange;

		private double lastlowpivotrange;

		private double lasthighpivot2range;

		private double lastlowpivot2range;

		private int lastdirection;

		private int pivotnumber;

		/// <summary>
		/// Same high starting value as upperline, for the higher-timeframe pivot lines.
		/// </summary>
		private double HTFupperline = 1000000;

		private double HTFlowerline;

		private double HTFlasthighpivot;

		private double HTFlastlowpivot;

		private double HTFlasthighpivot2;

		private double HTFlastlowpivot2;

		private int HTFBrickColor;

		private int HTFBackgroundColor;

		private bool FirstTargetHit;

		private bool StopAndReverseHit;

		private Trade lastTrade;

		/// <summary>
		/// Realized P&amp;L read when data loads; account limits measure only the change since this
		/// value.
		/// </summary>
		private double RealizedPnLOnStartup;
		/// <summary>
		/// Chart UI references, created by CreateWPFControls and released by DisposeWPFControls on
		/// the chart's dispatcher thread.
		/// </summary>
		private RowDefinition addedRowBelowBidAsk;
		private ChartTab chartTab;
		private Chart chartWindow;
		private Grid chartTraderGrid;
		private Grid chartTraderButtonsGrid;
		private Grid lowerButtonsGrid;
		private Grid upperButtonsGrid;
		private Button[] buttonsArray;
		private bool panelActive;
		private TabItem tabItem;
		private Label myLabel;
		private Button myLogoButton;
		private bool dailyTargetReached;
		private bool dailyStopHappened;

		private double priorTradesCumProfit;

		private int StopandReverseAdditionAttempts;

		private int StopandReverseDynamicAttempts;

		private int StopandReverseProfitTargetReductions;

		private bool isStopAndReverseEntry;

		private Series<double> RenkoSpeed;

		private int WMAdirection;

		private string myText;

		private Order EmergencyLongStop;
		private Order EmergencyShortStop;
		private int AutoTrailType;

		/// <summary>
		/// Registers a vendor license check with the platform when the strategy is created, before
		/// any state change runs.
		/// </summary>
		public SniperSlingshot()
		{
			VendorLicense("CalneTraLLC", "SniperSlingshot", "www.calnetra.example", "info@calnetra.example", null);
		}

		/// <summary>
		/// The platform calls this on each lifecycle transition; each branch prepares what later
		/// states and OnBarUpdate rely on.
		/// </summary>
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Strategy here.";
				Name										= "SniperSlingshot";
				Calculate									= Calculate.OnBarClose;
				// With AllEntries, up to three entries may be open in one direction;
				// PerEntryExecution below gives each execution its own stop and target.
				EntriesPerDirection							= 3;
				EntryHandling								= EntryHandling.AllEntries;
				IsExitOnSessionCloseStrategy				= true;
				ExitOnSessionCloseSeconds					= 120;
				IsFillLimitOnTouch							= false;
				MaximumBarsLookBack							= MaximumBarsLookBack.TwoHundredFiftySix;
				OrderFillResolution							= OrderFillResolution.Standard;
				Slippage									= 0;
				// Live trading does not begin until the strategy's historical position is flat.
				StartBehavior								= StartBehavior.WaitUntilFlat;
				TimeInForce									= TimeInForce.Gtc;
				TraceOrders									= false;
				RealtimeErrorHandling						= RealtimeErrorHandling.StopCancelClose;
				StopTargetHandling							= StopTargetHandling.PerEntryExecution;
				BarsRequiredToTrade							= 0;
				ArePlotsConfigurable						= false;
				// A fresh instance per optimization iteration keeps counters and flags from
				// carrying over between runs.
				IsInstantiatedOnEachOptimizationIteration	= true;
				BackgroundColorOpacity						= 0.2;
				UptrendBackgroundColor						= Brushes.DarkGray;
				DowntrendBackgroundColor					= Brushes.DimGray;
				TrailingBarExitEnabled		= true;
				RunnerTradeTrailingExitBars	= 1;
				AutoTrailFilter = 1;

				Entry1Qty									= 1;
				Entry1StopLoss								= 40;
				Entry1ProfitTarget							= 40;

				Entry1bQty									= 1;
				Entry1bStopLoss								= 25;
				Entry1bProfitTarget							= 9;

				Entry3StopLoss								= 80;
				Entry3ProfitTarget							= 1500;

				EnableBreakevenon1stTarget					= true;
				BreakevenTicksafter1stTarget				= 1;

				BreakevenAdvancedEnabled					= false;
				BreakevenTrigger1Ticks						= 10;
				Breakeven1Ticks								= 1;
				BreakevenTrigger2Ticks						= 20;
				Breakeven2Ticks								= 10;

				ShowTrendLines								= true;
				UpperTrendlineColor									= Brushes.Silver;
				UpperTrendlineWidth									= 3;
				LowerTrendlineColor									= Brushes.Silver;
				LowerTrendlineWidth									= 3;

				UseTrendHTFFilter							= true;
				ChoppyMarketFilter							= true;

				TradeLong									= true;
				TradeShort									= true;

				// The enum is stored as an int, so comparisons elsewhere must cast
				// FullAutoEntrySettings values the same way.
				FullAuto									= (int)FullAutoEntrySettings.Enabled;
				
				StopandReverseEnabled						= false;

				StopAndReverseAdditionEnabled				= true;
				StopAndReverseContractstoAdd1				= 1;
				StopAndReverseContractstoAdd2				= 1;
				StopandReverseAdditionMaxAttempts			= 2;

				StopandReverseDynamicEnabled				= false;
				StopandReverseDynamicMultiplier				= 2;
				StopandReverseDynamicMaxAttempts			= 2;

				StopandReverseDynamicProfitTargetModificationTickstoreduce	= 1;
				StopandReverseDynamicProfitTargetModificationMaxAttempts	= 1;

				UseMaxDailyProfit	= false;
				UseMaxDailyLoss		= false;
				MaxDailyLoss		= 500;
				MaxDailyProfit		= 500;

				UseMaxAccountProfit	= false;
				UseMaxAccountLoss	= false;
				MaxAccountLoss		= 2500;
				MaxAccountProfit	= 2500;

				UseTimeFilter		= false;
				// Parsed with the invariant culture so the "09:30" text reads the same on any
				// machine locale.
				StartTradingTime	= DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
				EndTradingTime		= DateTime.Parse("14:00", System.Globalization.CultureInfo.InvariantCulture);

				ShowPnLTextonChart	= true;
				// Placeholder only; DataLoaded rebuilds the font from PnLFontSize, which is the
				// size actually used.
				myFont				= new SimpleFont("Arial", 30);
				PnLFontSize = 30;

				NewsTimeColor = Brushes.Yellow;
				WMAHighValue = 80;
				WMALowValue = 40;

				NewsFilterEnabled = true;
				ShowTrendBand = true;
				ADXFilterMinimum = 32;
				SlingShotEMAVolume = 30;

				UseHTF1 = true;
				UseHTF2 = true;
				UseHTF3 = true;
				UseHTF4 = true;

				HDEnabled = false;

				PullbackEntry = false;
				BlueandYellowEntry = false;
				ReversalDivergenceEntry = true;

				ExplosionMaxTradesperLeg = 1;
				ADXFilter = true;
				RunnerTradeQty = 1;
			}
			else if (State == State.Configure)
			{
				// Working copy of the per-leg limit, so runtime changes leave the user setting
				// untouched.
				ExplosionMaxTradesperLegCurrent = ExplosionMaxTradesperLeg;
				if (!IsBacktesting)
				{
					// Outside backtests the explosion entry is always switched off, whatever the
					// user chose.
					ExplosionEntryEnabled = false;
				}
				myRSI				= RSI(14, 3);
				myADX = ADX(14);

				// Create Brush			
				// Make a temp Brush
				Brush tempBrush = UptrendBackgroundColor.Clone();
				tempBrush.Opacity = (BackgroundColorOpacity);
				// Make it frozen for performance
				tempBrush.Freeze();
				// Assign it to our Brush property
				FrozenBrushUp = tempBrush;

				 
				// Make a temp Brush
				Brush tempBrush2 = DowntrendBackgroundColor.Clone();
				tempBrush2.Opacity = (BackgroundColorOpacity);
				// Make it frozen for performance
				tempBrush2.Freeze();
				// Assign it to our Brush property
				FrozenBrushDown = tempBrush2;

				// Make a temp Brush
				Brush tempBrush3 = NewsTimeColor.Clone();
				tempBrush3.Opacity = (NewsTimeOpacity);
				// Make it frozen for performance
				tempBrush3.Freeze();
				// Assign it to our Brush property
				FrozenBrushNews = tempBrush3;


				// Adds four series of one fixed bar type, scaling both Value and
				// BaseBarsPeriodValue by 2, 3, 4 and 5. For example, a primary Value of 4 with
				// base 8 gives HTF1 8/16 and HTF4 20/40. They become BarsInProgress 1 to 4 in this
				// order.
				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = BarsPeriod.Value * 2, BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue*2 }); //HTF1
				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = BarsPeriod.Value * 3, BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue * 3 }); //HTF2

				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = BarsPeriod.Value * 4, BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue * 4 }); //HTF3
				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = BarsPeriod.Value * 5, BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue * 5 }); //HTF4

				// Tick series is BarsInProgress 5, and the 1-, 5- and 10-minute series are 6, 7
				// and 8. Reordering these calls shifts every index that code uses to address them.
				AddDataSeries(Instrument.ToString(), BarsPeriodType.Tick, 1, MarketDataType.Last); //TickData
				AddDataSeries(BarsPeriodType.Minute, 1);
				AddDataSeries(BarsPeriodType.Minute, 5);
				AddDataSeries(BarsPeriodType.Minute, 10);

			}

			else if (State == State.DataLoaded)
			{ 
				RunnerTradeEnabled = false;
				// Baseline for account limits; realized P&L earned before this point is excluded.
				RealizedPnLOnStartup = Account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar);

				myFont = new SimpleFont("Arial", PnLFontSize);
				// Infinite lookback keeps every bar's value, although the strategy itself limits
				// lookback to 256 bars.
				BarColor = new Series<double>(this, MaximumBarsLookBack.Infinite);
				CloudColor = new Series<double>(this, MaximumBarsLookBack.Infinite);

				// The volume indicator's first argument is the user's SlingShotEMAVolume; the
				// remaining arguments are fixed.
				mySniperVol = SniperVol(SlingShotEMAVolume, 1.5, 0.7, 0.7, 0.25, 2, 1.5, false, false, Brushes.Transparent, false, 1);
				AddChartIndicator(mySniperVol);
				mySniperVol.Plots[0].Brush = Brushes.Silver;
				mySniperVol.Plots[3].Brush = Brushes.Silver;

				// The trend indicator receives the same ×2 to ×5 period pairs as the added series,
				// so its higher-timeframe views line up with BarsInProgress 1 to 4.
				AddChartIndicator(SniperTrend(WMAHighValue, WMALowValue, Brushes.Green, Brushes.Red, true, true, true, true, BarsPeriod.Value * 2, BarsPeriod.BaseBarsPeriodValue * 2, BarsPeriod.Value * 3, BarsPeriod.BaseBarsPeriodValue * 3, BarsPeriod.Value * 4, BarsPeriod.BaseBarsPeriodValue * 4, BarsPeriod.Value * 5, BarsPeriod.BaseBarsPeriodValue * 5));
				AddChartIndicator(SniperSuperTrend(Brushes.Lime, Brushes.Brown, Brushes.IndianRed, Brushes.LightGreen, Brushes.DarkGreen, Brushes.DarkRed));
			}

			else if (State == State.Historical)
			{
				// ChartControl is null when no chart hosts the strategy. WPF controls must be
				// created on the UI thread, so the work is queued there asynchronously.
				if (ChartControl != null)
					ChartControl.Dispatcher.InvokeAsync(() =>
					{
						CreateWPFControls();
					});
			}

			else if (State == State.Terminated)
			{
				// Disposal is queued on the same dispatcher that created the controls.
				if (ChartControl != null)
					ChartControl.Dispatcher.InvokeAsync((() => { DisposeWPFControls(); }));
			}
		}

		/// <summary>
		/// Returns false as soon as any reference level lies at or above the close but short of the
		/// long target. For example, close 100, target 40 ticks and TickSize 0.25 give a target of
		/// 110. VWAP at 105 blocks the entry, while VWAP at 112 or 99 lets that check pass. Only
		/// the day high and low checks are waived when PullbackTrendFilter is on.
		/// </summary>
		private bool checkRoomforTargetPullbackEntryLong()
		{
			if (CurrentDayOHL().CurrentHigh[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > CurrentDayOHL().CurrentHigh[0] && !PullbackTrendFilter)
			{
				return false;
			}
			if (CurrentDayOHL().CurrentLow[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > CurrentDayOHL().CurrentLow[0] && !PullbackTrendFilter)
			{
				return false;
			}
			// SniperMultipleLevel is rebuilt with the same arguments for every level, so all four
			// checks read one indicator's series.
			if (VWAP81978().PlotVWAP[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > VWAP81978().PlotVWAP[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0])
			{
				return false;
			}
			if (EMA(200)[0] >= Close[0] && Close[0] + Entry1ProfitTarget * TickSize > EMA(200)[0])
			{
				return false;
			}

			// Reached only when none of the eight levels (day high, day low, VWAP, four IB levels,
			// 200 EMA) sits in the path to the target.
			return true;
		}

		/// <summary>
		/// Mirror of the long check: a level at or below the close and above close minus the target
		/// distance blocks the short. For example, close 100 with a 40-tick target at 0.25 gives
		/// 90, so a day low at 95 returns false.
		/// </summary>
		private bool checkRoomforTargetPullbackEntryShort()
		{
			if (CurrentDayOHL().CurrentHigh[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < CurrentDayOHL().CurrentHigh[0] && !PullbackTrendFilter)
			{
				return false;
			}
			if (CurrentDayOHL().CurrentLow[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < CurrentDayOHL().CurrentLow[0] && !PullbackTrendFilter)
			{
				return false;
			}
			if (VWAP81978().PlotVWAP[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < VWAP81978().PlotVWAP[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0])
			{
				return false;
			}
			if (EMA(200)[0] <= Close[0] && Close[0] - Entry1ProfitTarget * TickSize < EMA(200)[0])
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Same level test for the explosion entry, but it uses Entry1bProfitTarget. Its day high
		/// and low checks are never waived by PullbackTrendFilter.
		/// </summary>
		private bool checkRoomforTargetExplosionExtremeEntryLong()
		{
			if (CurrentDayOHL().CurrentHigh[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > CurrentDayOHL().CurrentHigh[0])
			{
				return false;
			}
			if (CurrentDayOHL().CurrentLow[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > CurrentDayOHL().CurrentLow[0])
			{
				return false;
			}
			if (VWAP81978().PlotVWAP[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > VWAP81978().PlotVWAP[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0])
			{
				return false;
			}
			if (SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0])
			{
				return false;
			}
			if (EMA(200)[0] >= Close[0] && Close[0] + Entry1bProfitTarget * TickSize > EMA(200)[0])
			{
				return false;
			}

			return true;
		}

		protected override void OnAccountItemUpdate(Account account, AccountItem accountItem, double value)
		{
			// Only unrealized P&L updates are handled, and only while StopTrading is false.
			if (accountItem == AccountItem.UnrealizedProfitLoss && !StopTrading)
			{
				// Unrealized plus current realized, minus the realized figure at load. For
				// example, startup 200, realized now 350 and unrealized −50 give 100.
				accountPnL = value + account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar) - RealizedPnLOnStartup;

				if (ShowPnLTextonChart)
                {
					// Drawing errors are printed and swallowed, so the limit checks below still
					// run.
					try
					{
						if (UseMaxAccountLoss || UseMaxAccountProfit)
                        {
							myText = "MASTER ACCOUNT PNL $";
							if (accountPnL > 0)
							{
								// Reusing the "AccountPnL" tag replaces the previous text instead
								// of stacking new labels.
								Draw.TextFixed(this, "AccountPnL", myText + accountPnL.ToString("#.##"), TextPosition.BottomLeft, Brushes.Lime, myFont, Brushes.Transparent, Brushes.Transparent, 100);
							}

							if (accountPnL < 0)
							{
								Draw.TextFixed(this, "AccountPnL", myText + accountPnL.ToString("#.##"), TextPosition.BottomLeft, Brushes.Brown, myFont, Brushes.Transparent, Brushes.Transparent, 100);
							}

							// A zero total gets explicit "$0" text rather than going through the
							// "#.##" format.
							if (accountPnL == 0)
							{
								Draw.TextFixed(this, "AccountPnL", myText + "$0", TextPosition.BottomLeft, Brushes.GhostWhite, myFont, Brushes.Transparent, Brushes.Transparent, 100);
							}
						}
					}
					catch (Exception e)
					{
						Print(e);
					}
				} //end of show total strategy pnl setting

				SniperSlingshot ninjaScript;
				// Recomputes the same sum as accountPnL. The comparison is strict: with
				// MaxAccountLoss 2500, exactly −2500 does not trigger but −2500.01 does. The check
				// runs whether or not the P&L text is shown.
				if (UseMaxAccountLoss && value + account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar) - RealizedPnLOnStartup < -MaxAccountLoss)
				{
					// Walks every strategy on the account and stops each one whose Name is
					// "SniperSlingshot", including this instance. One instance hitting the limit
					// therefore halts them all, across instruments.
					foreach (StrategyBase strategy in Account.Strategies)
					{
						if (strategy != null)
						{
							if (strategy.Name == "SniperSlingshot")
							{
								// Name matches what SetDefaults assigns, so the cast targets
								// instances of this class.
								ninjaScript = strategy as SniperSlingshot;
								ninjaScript.StopTradingMethod();
							}
						}
					}
					Log("Maximum Account Loss reached. Exiting all positions", LogLevel.Information);
				}//end of max account loss setting

				// Profit side mirrors the loss check, strictly above MaxAccountProfit, and stops
				// the same set of instances.
				if (UseMaxAccountProfit && value + account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar) - RealizedPnLOnStartup > MaxAccountProfit)
				{
					foreach (StrategyBase strategy in Account.Strategies)
					{
						if (strategy != null)
						{
							if (strategy.Name == "SniperSlingshot")
							{
								ninjaScript = strategy as SniperSlingshot;
								ninjaScript.StopTradingMethod();
							}
						}
					}
					Log("Maximum Account Profit reached. Exiting all positions", LogLevel.Information);
				} //end of max account profit setting
			}
		}
	}
}
