#region Using declarations
using System;
using System.ComponentModel;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
#endregion

// This namespace holds columns in MarketAnalyzer in NinjaTrader 8. Use this namespace to define a column which you'll use in the MarketAnalyzer window.
// For a full list of permanent columns see: http://www.ninjatrader.com/support/helpGuides/nt8/?custom_columns.htm
namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	/// <summary>
	/// Base class that gives every market analyzer column the indicator factory methods. Each
	/// method comes in a pair. One overload takes no input series and uses this column's Input. The
	/// other takes an explicit series and hands the call to the private helper indicator, so the
	/// column itself never builds indicator instances.
	/// </summary>
	public class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// Helper Indicator that every factory call below is delegated to. It is assigned once in
		/// the constructor and never replaced, so all forwarding methods depend on the constructor
		/// having completed.
		/// </summary>
		private Indicator indicator;
		/// <summary>
		/// Creates the helper and registers it in NinjaScripts with this column as its Parent. The
		/// helper starts with the column's current IsDataSeriesRequired value, and later changes
		/// reach it through the property setter below.
		/// </summary>
		public MarketAnalyzerColumn()
		{
			// The lock stops this Add from interleaving with other code that locks the same
			// collection while reading or changing it. In the initializer, the right-hand
			// IsDataSeriesRequired is this column's property. The indicator field is still null
			// while the initializer runs, because it is assigned only after the new object is
			// fully built.
			lock (NinjaScripts)
				NinjaScripts.Add(indicator = new Indicator { IsDataSeriesRequired = IsDataSeriesRequired, Parent = this });
		}
		
		/// <summary>
		/// Hidden from the property grid, so it does not appear as a user setting of the column.
		/// </summary>
		[Browsable(false)]
		public bool IsDataSeriesRequired
		{
			// The base class holds the authoritative value. The helper's copy only mirrors it.
			get { return base.IsDataSeriesRequired; }
			// This property hides the base property rather than overriding it. Only assignments
			// made through a MarketAnalyzerColumn reference, or a derived type, run this setter.
			// Code holding a MarketAnalyzerColumnBase reference changes the base value alone, and
			// the helper keeps its old value.
			set
			{
				// The base value is written first, so the getter already returns the new value
				// even when no helper exists yet.
				base.IsDataSeriesRequired = value;
				// The base constructor runs before this class's constructor body, so a set made
				// during base construction arrives while indicator is still null. The check skips
				// the mirror in that case, and the constructor copies the current value into the
				// helper afterwards.
				if (indicator != null)
					indicator.IsDataSeriesRequired = value;
			}
		}

        /// <summary>
        /// WoodiesCCI
        /// </summary>
		public WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// The input-less overloads only choose which series the indicator is computed on,
			// namely this column's Input. Every other argument passes through unchanged and in the
			// same order.
			return WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

        /// <summary>
        /// WoodiesCCI
        /// </summary>
        public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// The nine int settings are passed by position. Because they all share one type,
			// swapping two of them here or at a call site still compiles and silently feeds the
			// wrong setting to the indicator.
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

        /// <summary>
        /// WoodiesPivots
        /// </summary>
		public WoodiesPivots WoodiesPivots(HLCCalculationModeWoodie priorDayHlc, int width)
		{
			// As with the other pairs, this overload differs from the next one only in supplying
			// Input as the series.
			return WoodiesPivots(Input, priorDayHlc, width);
		}

        /// <summary>
        /// WoodiesPivots
        /// </summary>
        public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}

        /// <summary>
        /// Wiseman Alligator
        /// </summary>
		public WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

        /// <summary>
        /// Wiseman Alligator
        /// </summary>
        public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			// The three periods and three offsets are all ints passed by position. Jaw, teeth and
			// lips must keep the same order in both lists.
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

        /// <summary>
        /// Wiseman Awesome Oscillator
        /// </summary>
		public WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return WisemanAwesomeOscillator(Input);
		}

        /// <summary>
        /// Wiseman Awesome Oscillator
        /// </summary>
        public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return indicator.WisemanAwesomeOscillator(input);
		}

        /// <summary>
        /// Wiseman Fractal
        /// </summary>
		public WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return WisemanFractal(Input, strength, triangleOffset);
		}

        /// <summary>
        /// Wiseman Fractal
        /// </summary>
        public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}

        /// <summary>
        /// Order Flow Cumulative Delta
        /// </summary>
		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}

        /// <summary>
        /// Order Flow Cumulative Delta
        /// </summary>
        public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			// The arguments are forwarded exactly as given. Range checks on sizeFilter, if any,
			// happen in the indicator, not here.
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}

        /// <summary>
        /// Order Flow Market Depth Map
        /// </summary>
		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

        /// <summary>
        /// Order Flow Market Depth Map
        /// </summary>
        public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			// maxRange and minRange are adjacent ints passed by position, so exchanging them
			// compiles without complaint.
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

        /// <summary>
        /// Order Flow VWAP
        /// </summary>
		public OrderFlowVWAP OrderFlowVWAP(VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

        /// <summary>
        /// Order Flow VWAP
        /// </summary>
        public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			// The three standard-deviation multipliers are doubles passed by position. Each one
			// must stay in its sD1, sD2, sD3 slot. tradingHoursInstance is handed on as received,
			// with no null check in this class.
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

        /// <summary>
        /// Order Flow Trade Detector
        /// </summary>
		public OrderFlowTradeDetector OrderFlowTradeDetector(TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

        /// <summary>
        /// Order Flow Trade Detector
        /// </summary>
        public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			// minimumVolumeForMarker and maximumMarkerSize are both ints and must keep their
			// order.
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

        /// <summary>
        /// SniperExplosion
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion SniperExplosion(int fastma, int slowma)
		{
			// The SniperIndicators types live in a namespace that the using declarations at the
			// top do not import. That is why this and the following Sniper methods spell out the
			// full type name. Shortening it would need a matching using declaration.
			return SniperExplosion(Input, fastma, slowma);
		}

        /// <summary>
        /// SniperExplosion
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion SniperExplosion(ISeries<double> input, int fastma, int slowma)
		{
			return indicator.SniperExplosion(input, fastma, slowma);
		}

        /// <summary>
        /// SniperMultipleLevel
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel SniperMultipleLevel(System.Windows.Media.Brush premarketRegionColor, int premarketRegionOpacity, System.Windows.Media.Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			return SniperMultipleLevel(Input, premarketRegionColor, premarketRegionOpacity, initialBalanceRegionColor, initialBalanceRegionOpacity);
		}

        /// <summary>
        /// SniperMultipleLevel
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel SniperMultipleLevel(ISeries<double> input, System.Windows.Media.Brush premarketRegionColor, int premarketRegionOpacity, System.Windows.Media.Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			// The two brush and opacity pairs alternate, so each opacity must follow its own
			// region colour.
			return indicator.SniperMultipleLevel(input, premarketRegionColor, premarketRegionOpacity, initialBalanceRegionColor, initialBalanceRegionOpacity);
		}

        /// <summary>
        /// SniperSuperTrend
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend SniperSuperTrend(System.Windows.Media.Brush fiveTenLong, System.Windows.Media.Brush fiveTenShort, System.Windows.Media.Brush currentRainbowShort, System.Windows.Media.Brush currentRainbowLong, System.Windows.Media.Brush allThreeLong, System.Windows.Media.Brush allThreeShort)
		{
			return SniperSuperTrend(Input, fiveTenLong, fiveTenShort, currentRainbowShort, currentRainbowLong, allThreeLong, allThreeShort);
		}

        /// <summary>
        /// SniperSuperTrend
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend SniperSuperTrend(ISeries<double> input, System.Windows.Media.Brush fiveTenLong, System.Windows.Media.Brush fiveTenShort, System.Windows.Media.Brush currentRainbowShort, System.Windows.Media.Brush currentRainbowLong, System.Windows.Media.Brush allThreeLong, System.Windows.Media.Brush allThreeShort)
		{
			// Six brushes of the same type are passed by position. A swap here changes which
			// colour marks which condition without any compile error.
			return indicator.SniperSuperTrend(input, fiveTenLong, fiveTenShort, currentRainbowShort, currentRainbowLong, allThreeLong, allThreeShort);
		}

        /// <summary>
        /// SniperTrend
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend SniperTrend(int wMAHighValue, int wMALowValue, System.Windows.Media.Brush dotColorBarandCloud, System.Windows.Media.Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			return SniperTrend(Input, wMAHighValue, wMALowValue, dotColorBarandCloud, dotColorBarOnly, useHTF1, useHTF2, useHTF3, useHTF4, x2Trend, x2BrickSize, x3Trend, x3BrickSize, x4Trend, x4BrickSize, x5Trend, x5BrickSize);
		}

        /// <summary>
        /// SniperTrend
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend SniperTrend(ISeries<double> input, int wMAHighValue, int wMALowValue, System.Windows.Media.Brush dotColorBarandCloud, System.Windows.Media.Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			// Sixteen arguments are passed positionally. The x2 to x5 Trend and BrickSize values
			// are int pairs, and the useHTF flags are four bools in a row. Their order must match
			// the indicator's parameter list exactly.
			return indicator.SniperTrend(input, wMAHighValue, wMALowValue, dotColorBarandCloud, dotColorBarOnly, useHTF1, useHTF2, useHTF3, useHTF4, x2Trend, x2BrickSize, x3Trend, x3BrickSize, x4Trend, x4BrickSize, x5Trend, x5BrickSize);
		}

        /// <summary>
        /// SniperVol
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol SniperVol(int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, System.Windows.Media.Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			return SniperVol(Input, volumeEmaAve, dwWideSpread, dwNarrowSpread, dwHighClose, dwLowClose, dwUltraHighVol, dwAboveAvgVol, banners, alertss, bandAreaColor, colorBarToTrend, bandAreaColorOpacity);
		}

        /// <summary>
        /// SniperVol
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol SniperVol(ISeries<double> input, int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, System.Windows.Media.Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			// Six double thresholds follow volumeEmaAve in a fixed order. bandAreaColorOpacity is
			// a double at the very end, apart from the other doubles.
			return indicator.SniperVol(input, volumeEmaAve, dwWideSpread, dwNarrowSpread, dwHighClose, dwLowClose, dwUltraHighVol, dwAboveAvgVol, banners, alertss, bandAreaColor, colorBarToTrend, bandAreaColorOpacity);
		}

        /// <summary>
        /// LinRegSlopeSFX1978
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978 LinRegSlopeSFX1978(int period, bool exponential, int returnval)
		{
			return LinRegSlopeSFX1978(Input, period, exponential, returnval);
		}

        /// <summary>
        /// LinRegSlopeSFX1978
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978 LinRegSlopeSFX1978(ISeries<double> input, int period, bool exponential, int returnval)
		{
			// returnval is forwarded unchanged as an int. Its accepted values are decided by the
			// indicator.
			return indicator.LinRegSlopeSFX1978(input, period, exponential, returnval);
		}

        /// <summary>
        /// MovingAverageRibbon_Color1978
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, System.Windows.Media.Brush upColor, System.Windows.Media.Brush downColor)
		{
			return MovingAverageRibbon_Color1978(Input, movingAverage, basePeriod, incrementalPeriod, upColor, downColor);
		}

        /// <summary>
        /// MovingAverageRibbon_Color1978
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(ISeries<double> input, RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, System.Windows.Media.Brush upColor, System.Windows.Media.Brush downColor)
		{
			// basePeriod and incrementalPeriod are both ints passed by position.
			return indicator.MovingAverageRibbon_Color1978(input, movingAverage, basePeriod, incrementalPeriod, upColor, downColor);
		}

        /// <summary>
        /// VWAP8_1978
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978()
		{
			return VWAP81978(Input);
		}

        /// <summary>
        /// VWAP8_1978
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978(ISeries<double> input)
		{
			return indicator.VWAP81978(input);
		}

        /// <summary>
        /// Wilder_1978
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.Wilder1978 Wilder1978(int period)
		{
			return Wilder1978(Input, period);
		}

        /// <summary>
        /// Wilder_1978
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.Wilder1978 Wilder1978(ISeries<double> input, int period)
		{
			return indicator.Wilder1978(input, period);
		}

        /// <summary>
        /// EMA Slope Color
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.EMASlopeColor EMASlopeColor(int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			return EMASlopeColor(Input, period, upColor, dnColor, colorSlope);
		}

        /// <summary>
        /// EMA Slope Color
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.EMASlopeColor EMASlopeColor(ISeries<double> input, int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			return indicator.EMASlopeColor(input, period, upColor, dnColor, colorSlope);
		}

        /// <summary>
        /// RSI (Relative Strength Index)
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.RSI RSI(int period, int smooth)
		{
			return RSI(Input, period, smooth);
		}

        /// <summary>
        /// RSI (Relative Strength Index)
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.RSI RSI(ISeries<double> input, int period, int smooth)
		{
			// period and smooth are both ints and must keep this order.
			return indicator.RSI(input, period, smooth);
		}

        /// <summary>
        /// ADX (Average Directional Index)
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.ADX ADX(int period)
		{
			return ADX(Input, period);
		}

        /// <summary>
        /// ADX (Average Directional Index)
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.ADX ADX(ISeries<double> input, int period)
		{
			return indicator.ADX(input, period);
		}

        /// <summary>
        /// Current Day OHL
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL()
		{
			return CurrentDayOHL(Input);
		}

        /// <summary>
        /// Current Day OHL
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL(ISeries<double> input)
		{
			return indicator.CurrentDayOHL(input);
		}

        /// <summary>
        /// Exponential Moving Average
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.EMA EMA(int period)
		{
			return EMA(Input, period);
		}

        /// <summary>
        /// Exponential Moving Average
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.EMA EMA(ISeries<double> input, int period)
		{
			return indicator.EMA(input, period);
		}

        /// <summary>
        /// Prior Day OHLC
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC()
		{
			return PriorDayOHLC(Input);
		}

        /// <summary>
        /// Prior Day OHLC
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC(ISeries<double> input)
		{
			return indicator.PriorDayOHLC(input);
		}

        /// <summary>
        /// Weighted Moving Average
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.WMA WMA(int period)
		{
			return WMA(Input, period);
		}

        /// <summary>
        /// Weighted Moving Average
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.WMA WMA(ISeries<double> input, int period)
		{
			return indicator.WMA(input, period);
		}

        /// <summary>
        /// MACD (Moving Average Convergence/Divergence)
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.MACD MACD(int fast, int slow, int smooth)
		{
			return MACD(Input, fast, slow, smooth);
		}

        /// <summary>
        /// MACD (Moving Average Convergence/Divergence)
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.MACD MACD(ISeries<double> input, int fast, int slow, int smooth)
		{
			// fast, slow and smooth are three ints passed by position. Keeping fast before slow
			// here matches the indicator's signature.
			return indicator.MACD(input, fast, slow, smooth);
		}

        /// <summary> 
        /// The 'Double Stochastics' oscillator is a variation on Lane's 'Stochastics' indicator. 'Stochastics' attempts to predict price turning points by comparing the closing price of a price series to its price range.
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.DoubleStochastics DoubleStochastics(int period)
		{
			return DoubleStochastics(Input, period);
		}

        /// <summary> 
        /// The 'Double Stochastics' oscillator is a variation on Lane's 'Stochastics' indicator. 'Stochastics' attempts to predict price turning points by comparing the closing price of a price series to its price range.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.DoubleStochastics DoubleStochastics(ISeries<double> input, int period)
		{
			return indicator.DoubleStochastics(input, period);
		}

        /// <summary>
        /// Williams %R
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.WilliamsR WilliamsR(int period)
		{
			return WilliamsR(Input, period);
		}

        /// <summary>
        /// Williams %R
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.WilliamsR WilliamsR(ISeries<double> input, int period)
		{
			return indicator.WilliamsR(input, period);
		}

        /// <summary>
        /// Psychological Line
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.PsychologicalLine PsychologicalLine(int period)
		{
			return PsychologicalLine(Input, period);
		}

        /// <summary>
        /// Psychological Line
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.PsychologicalLine PsychologicalLine(ISeries<double> input, int period)
		{
			return indicator.PsychologicalLine(input, period);
		}

        /// <summary>
        /// The Commodity Channel Index (CCI) measures the current price in relation to the average price and how far the current price is from this average.
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.CCI CCI(int period)
		{
			return CCI(Input, period);
		}

        /// <summary>
        /// The Commodity Channel Index (CCI) measures the current price in relation to the average price and how far the current price is from this average.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.CCI CCI(ISeries<double> input, int period)
		{
			return indicator.CCI(input, period);
		}

        /// <summary>
        /// The Simple Moving Average is the simple average of the data over the look-back period.
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.SMA SMA(int period)
		{
			return SMA(Input, period);
		}

        /// <summary>
        /// The Simple Moving Average is the simple average of the data over the look-back period.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SMA SMA(ISeries<double> input, int period)
		{
			return indicator.SMA(input, period);
		}

        /// <summary>
        /// Standard Deviation (StdDev) is a measure of risk and volatility that is the most closely associated with regular Bollinger Bands. It indicates how ‘wide’ prices are trading over a speciﬁed period.
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(int period)
		{
			return StdDev(Input, period);
		}

        /// <summary>
        /// Standard Deviation (StdDev) is a measure of risk and volatility that is the most closely associated with regular Bollinger Bands. It indicates how ‘wide’ prices are trading over a speciﬁed period.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(ISeries<double> input, int period)
		{
			return indicator.StdDev(input, period);
		}

        /// <summary>
        /// Max
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.MAX MAX(int period)
		{
			return MAX(Input, period);
		}

        /// <summary>
        /// Max
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.MAX MAX(ISeries<double> input, int period)
		{
			return indicator.MAX(input, period);
		}

        /// <summary>
        /// Min
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.MIN MIN(int period)
		{
			return MIN(Input, period);
		}

        /// <summary>
        /// Min
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.MIN MIN(ISeries<double> input, int period)
		{
			return indicator.MIN(input, period);
		}

        /// <summary>
        /// Overlays a high to low range indicator, that indicates the intraperiod range, to the plots.
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.Range Range()
		{
			return Range(Input);
		}

        /// <summary>
        /// Overlays a high to low range indicator, that indicates the intraperiod range, to the plots.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.Range Range(ISeries<double> input)
		{
			// Range takes no settings besides the series, so both overloads only differ in where
			// the series comes from.
			return indicator.Range(input);
		}

        /// <summary>
        /// Hull Moving Average
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.HMA HMA(int period)
		{
			return HMA(Input, period);
		}

        /// <summary>
        /// Hull Moving Average
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.HMA HMA(ISeries<double> input, int period)
		{
			return indicator.HMA(input, period);
		}

        /// <summary>
        /// Volume
        /// </summary>
		public NinjaTrader.NinjaScript.Indicators.VOL VOL()
		{
			return VOL(Input);
		}

        /// <summary>
        /// Volume
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.VOL VOL(ISeries<double> input)
		{
			// The last pair follows the same rule as all others. Calls depend on the helper
			// created in the constructor and never build their own.
			return indicator.VOL(input);
		}
	}
}
