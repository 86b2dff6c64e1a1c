/*
 * Lets strategy code call a set of indicators by name, as if they were the strategy's own methods,
 * by handing each call to one helper Indicator object that the strategy owns. The constructor
 * creates that helper with Parent set to this strategy and adds it to the shared NinjaScripts
 * collection under a lock, so the helper exists before any wrapper can run. Each indicator has two
 * overloads: one supplies the strategy's own Input series, and the other takes an explicit
 * ISeries<double> so the indicator can run on a different series. Apart from that choice of input,
 * the wrappers add no logic of their own. Arguments pass through in the same order, and each
 * wrapper returns whatever the helper returns.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
	/// <summary>
	/// Derived strategies inherit every wrapper below along with the rendering base, so they can
	/// write EMA(14) rather than going through the helper themselves.
	/// </summary>
	public class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Only the constructor assigns this field, and nothing in this class replaces it. Every
		/// wrapper therefore goes through this one instance.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.Indicator indicator;

		/// <summary>
		/// Creates the helper during construction, so that no wrapper can be called while the field
		/// is still null.
		/// </summary>
		public Strategy()
		{
			// NinjaScripts is a collection shared beyond this object, so the add happens while
			// holding its lock. The assignment sits inside the Add argument, which makes the
			// stored field and the registered entry the same object.
			lock (NinjaScripts) // Thread safe access
				NinjaScripts.Add(indicator = new NinjaTrader.NinjaScript.Indicators.Indicator { Parent = this });
		}

		/// <summary>
		/// Shortcut form: the strategy's own Input goes in as the first argument, so the caller
		/// passes only the settings.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// The arguments are positional, and most of them are int, so they must stay in the
			// declared order. For example, swapping period and periodEma would still compile but
			// would hand the helper the wrong values.
			return indicator.WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// Explicit-input form, for computing the indicator on a series other than the strategy's
		/// Input, such as another indicator's output.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// The prior-day HLC mode is an enum value from the indicators namespace and passes through
		/// unchanged.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(Input, priorDayHlc, width);
		}

		/// <summary>
		/// Same call as the shortcut above, except that the caller's series replaces Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}

		/// <summary>
		/// All six settings are int, so the compiler cannot catch misordered arguments. Keep
		/// periods first and offsets second, matching the helper's order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			// With Input supplied here, calling WisemanAlligator(13, 8, 5, 8, 5, 3) sends those
			// six numbers, in that order, after the strategy's Input.
			return indicator.WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		/// <summary>
		/// Takes no settings at all, so the only thing that distinguishes the two overloads is
		/// which series they use.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return indicator.WisemanAwesomeOscillator(Input);
		}

		/// <summary>
		/// Whatever series the caller passes becomes the indicator's input. Passing Input yourself
		/// gives the same call as the parameterless overload.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return indicator.WisemanAwesomeOscillator(input);
		}

		/// <summary>
		/// strength and triangleOffset are both int and go through in this order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(Input, strength, triangleOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}

		/// <summary>
		/// Two enums and one int. Because the enum types differ, the compiler rejects a swapped
		/// deltaType and period; it cannot catch a mistake in sizeFilter.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}

		/// <summary>
		/// Explicit-input overload with the same three settings as above.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}

		/// <summary>
		/// maxRange and minRange are adjacent ints, so passing them in reverse order would compile
		/// without error. The two bools at the end have the same risk.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		/// <summary>
		/// The caller's series replaces Input; the other seven arguments follow in the same order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		/// <summary>
		/// The TradingHours object is passed on as given. The three multipliers are doubles in SD1,
		/// SD2, SD3 order, so swapping them would compile silently.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		/// <summary>
		/// Same as the shortcut above, but with an explicit input series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		/// <summary>
		/// minimumVolumeForMarker and maximumMarkerSize are neighbouring ints, and their order must
		/// match the helper's.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		/// <summary>
		/// The explicit series comes first, then the same five settings.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		/// <summary>
		/// Returns a type from the SniperIndicators sub-namespace. The call still goes through the
		/// same helper as every other wrapper.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion SniperExplosion(int fastma, int slowma)
		{
			// fastma and slowma are both int, so the call depends on their positions; e.g. (5, 20)
			// sends 5 as fastma and 20 as slowma.
			return indicator.SniperExplosion(Input, fastma, slowma);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion SniperExplosion(ISeries<double> input, int fastma, int slowma)
		{
			return indicator.SniperExplosion(input, fastma, slowma);
		}

		/// <summary>
		/// The Brush arguments are object references passed on as received. Both opacity values are
		/// int and sit right after their colours.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel SniperMultipleLevel(System.Windows.Media.Brush premarketRegionColor, int premarketRegionOpacity, System.Windows.Media.Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			return indicator.SniperMultipleLevel(Input, premarketRegionColor, premarketRegionOpacity, initialBalanceRegionColor, initialBalanceRegionOpacity);
		}

		/// <summary>
		/// Explicit-input form of the level indicator; the colour and opacity pairs keep the same
		/// order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel SniperMultipleLevel(ISeries<double> input, System.Windows.Media.Brush premarketRegionColor, int premarketRegionOpacity, System.Windows.Media.Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			return indicator.SniperMultipleLevel(input, premarketRegionColor, premarketRegionOpacity, initialBalanceRegionColor, initialBalanceRegionOpacity);
		}

		/// <summary>
		/// All six parameters are Brush, so any reordering compiles. The long/short pairs, and the
		/// order within each pair, must match the helper exactly.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend SniperSuperTrend(System.Windows.Media.Brush fiveTenLong, System.Windows.Media.Brush fiveTenShort, System.Windows.Media.Brush currentRainbowShort, System.Windows.Media.Brush currentRainbowLong, System.Windows.Media.Brush allThreeLong, System.Windows.Media.Brush allThreeShort)
		{
			return indicator.SniperSuperTrend(Input, fiveTenLong, fiveTenShort, currentRainbowShort, currentRainbowLong, allThreeLong, allThreeShort);
		}

		/// <summary>
		/// The caller's series replaces Input; the six brushes follow unchanged.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend SniperSuperTrend(ISeries<double> input, System.Windows.Media.Brush fiveTenLong, System.Windows.Media.Brush fiveTenShort, System.Windows.Media.Brush currentRainbowShort, System.Windows.Media.Brush currentRainbowLong, System.Windows.Media.Brush allThreeLong, System.Windows.Media.Brush allThreeShort)
		{
			return indicator.SniperSuperTrend(input, fiveTenLong, fiveTenShort, currentRainbowShort, currentRainbowLong, allThreeLong, allThreeShort);
		}

		/// <summary>
		/// This is the widest signature here. There are four bools for the higher timeframes,
		/// followed by four int pairs of trend and brick size. Mixing up a pair, such as x2Trend
		/// and x2BrickSize, would go undetected by the compiler.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend SniperTrend(int wMAHighValue, int wMALowValue, System.Windows.Media.Brush dotColorBarandCloud, System.Windows.Media.Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			// Arguments go to the helper in declaration order, with Input placed in front.
			return indicator.SniperTrend(Input, wMAHighValue, wMALowValue, dotColorBarandCloud, dotColorBarOnly, useHTF1, useHTF2, useHTF3, useHTF4, x2Trend, x2BrickSize, x3Trend, x3BrickSize, x4Trend, x4BrickSize, x5Trend, x5BrickSize);
		}

		/// <summary>
		/// Explicit-input version of the same seventeen-argument call.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend SniperTrend(ISeries<double> input, int wMAHighValue, int wMALowValue, System.Windows.Media.Brush dotColorBarandCloud, System.Windows.Media.Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			return indicator.SniperTrend(input, wMAHighValue, wMALowValue, dotColorBarandCloud, dotColorBarOnly, useHTF1, useHTF2, useHTF3, useHTF4, x2Trend, x2BrickSize, x3Trend, x3BrickSize, x4Trend, x4BrickSize, x5Trend, x5BrickSize);
		}

		/// <summary>
		/// The double settings run from dwWideSpread to dwAboveAvgVol and are positional.
		/// bandAreaColorOpacity is a double at the end, not an int.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol SniperVol(int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, System.Windows.Media.Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			return indicator.SniperVol(Input, volumeEmaAve, dwWideSpread, dwNarrowSpread, dwHighClose, dwLowClose, dwUltraHighVol, dwAboveAvgVol, banners, alertss, bandAreaColor, colorBarToTrend, bandAreaColorOpacity);
		}

		/// <summary>
		/// The caller's series comes first, then the twelve settings in the same order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol SniperVol(ISeries<double> input, int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, System.Windows.Media.Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			return indicator.SniperVol(input, volumeEmaAve, dwWideSpread, dwNarrowSpread, dwHighClose, dwLowClose, dwUltraHighVol, dwAboveAvgVol, banners, alertss, bandAreaColor, colorBarToTrend, bandAreaColorOpacity);
		}

		/// <summary>
		/// returnval is an int that is passed through as given; this wrapper does nothing to check
		/// it.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978 LinRegSlopeSFX1978(int period, bool exponential, int returnval)
		{
			return indicator.LinRegSlopeSFX1978(Input, period, exponential, returnval);
		}

		public NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978 LinRegSlopeSFX1978(ISeries<double> input, int period, bool exponential, int returnval)
		{
			return indicator.LinRegSlopeSFX1978(input, period, exponential, returnval);
		}

		/// <summary>
		/// RibbonMAType1978 appears without namespace qualification, so it resolves through this
		/// file's namespace and using directives.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, System.Windows.Media.Brush upColor, System.Windows.Media.Brush downColor)
		{
			return indicator.MovingAverageRibbon_Color1978(Input, movingAverage, basePeriod, incrementalPeriod, upColor, downColor);
		}

		public NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(ISeries<double> input, RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, System.Windows.Media.Brush upColor, System.Windows.Media.Brush downColor)
		{
			return indicator.MovingAverageRibbon_Color1978(input, movingAverage, basePeriod, incrementalPeriod, upColor, downColor);
		}

		/// <summary>
		/// No settings, so the only difference between this overload and the next is the input
		/// series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978()
		{
			return indicator.VWAP81978(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978(ISeries<double> input)
		{
			return indicator.VWAP81978(input);
		}

		/// <summary>
		/// The single period argument passes through unchanged.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.Wilder1978 Wilder1978(int period)
		{
			return indicator.Wilder1978(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.Wilder1978 Wilder1978(ISeries<double> input, int period)
		{
			return indicator.Wilder1978(input, period);
		}

		/// <summary>
		/// upColor and dnColor are both Brush, so swapping them would compile and reverse the slope
		/// colours.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.EMASlopeColor EMASlopeColor(int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			return indicator.EMASlopeColor(Input, period, upColor, dnColor, colorSlope);
		}

		public NinjaTrader.NinjaScript.Indicators.EMASlopeColor EMASlopeColor(ISeries<double> input, int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			return indicator.EMASlopeColor(input, period, upColor, dnColor, colorSlope);
		}

		/// <summary>
		/// period and smooth are both int; RSI(14, 3) sends 14 as period and 3 as smooth.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.RSI RSI(int period, int smooth)
		{
			return indicator.RSI(Input, period, smooth);
		}

		public NinjaTrader.NinjaScript.Indicators.RSI RSI(ISeries<double> input, int period, int smooth)
		{
			return indicator.RSI(input, period, smooth);
		}

		/// <summary>
		/// Wrapper with a single setting; the explicit-input overload below it differs only in its
		/// series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.ADX ADX(int period)
		{
			return indicator.ADX(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.ADX ADX(ISeries<double> input, int period)
		{
			return indicator.ADX(input, period);
		}

		/// <summary>
		/// Takes no settings and passes only the strategy's Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL()
		{
			return indicator.CurrentDayOHL(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL(ISeries<double> input)
		{
			return indicator.CurrentDayOHL(input);
		}

		/// <summary>
		/// EMA(20) is the same call as indicator.EMA(Input, 20).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(ISeries<double> input, int period)
		{
			return indicator.EMA(input, period);
		}

		/// <summary>
		/// This overload has no settings, so Input is the only argument it passes.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC()
		{
			return indicator.PriorDayOHLC(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC(ISeries<double> input)
		{
			return indicator.PriorDayOHLC(input);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(int period)
		{
			return indicator.WMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(ISeries<double> input, int period)
		{
			return indicator.WMA(input, period);
		}

		/// <summary>
		/// fast, slow and smooth are three ints in that order. MACD(12, 26, 9) sends them unchanged
		/// after Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MACD MACD(int fast, int slow, int smooth)
		{
			return indicator.MACD(Input, fast, slow, smooth);
		}

		public NinjaTrader.NinjaScript.Indicators.MACD MACD(ISeries<double> input, int fast, int slow, int smooth)
		{
			return indicator.MACD(input, fast, slow, smooth);
		}

		/// <summary>
		/// Wrapper with a single setting, using the strategy's Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.DoubleStochastics DoubleStochastics(int period)
		{
			return indicator.DoubleStochastics(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.DoubleStochastics DoubleStochastics(ISeries<double> input, int period)
		{
			return indicator.DoubleStochastics(input, period);
		}

		/// <summary>
		/// The only setting is period, passed straight through.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WilliamsR WilliamsR(int period)
		{
			return indicator.WilliamsR(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WilliamsR WilliamsR(ISeries<double> input, int period)
		{
			return indicator.WilliamsR(input, period);
		}

		/// <summary>
		/// The same two-overload pattern with a single period.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.PsychologicalLine PsychologicalLine(int period)
		{
			return indicator.PsychologicalLine(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.PsychologicalLine PsychologicalLine(ISeries<double> input, int period)
		{
			return indicator.PsychologicalLine(input, period);
		}

		/// <summary>
		/// CCI(14) passes Input followed by 14.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.CCI CCI(int period)
		{
			return indicator.CCI(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.CCI CCI(ISeries<double> input, int period)
		{
			return indicator.CCI(input, period);
		}

		/// <summary>
		/// SMA(input, n) can be used to smooth another indicator's output instead of Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SMA SMA(int period)
		{
			return indicator.SMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SMA SMA(ISeries<double> input, int period)
		{
			return indicator.SMA(input, period);
		}

		/// <summary>
		/// One int period, passed along with the strategy's Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(int period)
		{
			return indicator.StdDev(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(ISeries<double> input, int period)
		{
			return indicator.StdDev(input, period);
		}

		/// <summary>
		/// MAX and MIN below follow the same pattern. Each takes a single period and hands it to
		/// the helper unchanged.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MAX MAX(int period)
		{
			return indicator.MAX(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MAX MAX(ISeries<double> input, int period)
		{
			return indicator.MAX(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(int period)
		{
			return indicator.MIN(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(ISeries<double> input, int period)
		{
			return indicator.MIN(input, period);
		}

		/// <summary>
		/// Takes no settings; the explicit-input overload below it is the only variant.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.Range Range()
		{
			return indicator.Range(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.Range Range(ISeries<double> input)
		{
			return indicator.Range(input);
		}

		/// <summary>
		/// Wrapper with a single period, forwarded as given.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.HMA HMA(int period)
		{
			return indicator.HMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.HMA HMA(ISeries<double> input, int period)
		{
			return indicator.HMA(input, period);
		}

		/// <summary>
		/// Takes no settings, so the only argument the helper receives is the strategy's Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VOL VOL()
		{
			return indicator.VOL(Input);
		}

		/// <summary>
		/// Explicit-input form of the last wrapper, which lets VOL run on a series the caller
		/// chooses.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VOL VOL(ISeries<double> input)
		{
			return indicator.VOL(input);
		}
	}
}
