/*
 * Lets any indicator script reuse another indicator's output series instead of building a
 * duplicate instance on every call. Each indicator type gets a pair of factory methods. The
 * overload without an input series passes this script's Input to the overload that takes one. That
 * overload scans a per-type array for an entry whose settings and input all match, and returns it.
 * If nothing matches, it builds a new instance with the requested settings and hands it, the input
 * and the array (by reference) to CacheIndicator. The arrays are instance fields, so reuse happens
 * only within one Indicator object, never across scripts.
 */
#region Using declarations
using System.Windows.Media;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.Indicators.SniperIndicators;
#endregion

// The "NinjaScript generated code" part of the custom assembly, twin of Strategy.cs: for each indicator the
// factories list, X(args) on this script's Input and X(input, args), which returns the cached indicator with
// equal arguments and input, or makes, parameterises and caches a new one through the host.
namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Each indicator type has one private cache array and two overloads named after the type, so a
	/// derived script can write EMA(14) as a method call without new. Every lookup is a linear scan
	/// of that type's array, so its cost grows with the number of distinct setting and input
	/// combinations requested.
	/// </summary>
	public class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Holds the WoodiesCCI instances built through this script; it stays null until the first
		/// one is created.
		/// </summary>
		private WoodiesCCI[] cacheWoodiesCCI;

		/// <summary>
		/// Binds to this script's Input, so WoodiesCCI(...) and WoodiesCCI(Close, ...) return the
		/// same instance only when Input and Close pass EqualsInput.
		/// </summary>
		public WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// The outer null test covers the first call, when no array exists yet, and null slots
			// are skipped so they cannot throw. With &&, EqualsInput runs only after all nine
			// integer settings agree. The scan returns the first match in index order.
			if (cacheWoodiesCCI != null)
				for (int idx = 0; idx < cacheWoodiesCCI.Length; idx++)
					if (cacheWoodiesCCI[idx] != null && cacheWoodiesCCI[idx].ChopIndicatorWidth == chopIndicatorWidth && cacheWoodiesCCI[idx].NeutralBars == neutralBars && cacheWoodiesCCI[idx].Period == period && cacheWoodiesCCI[idx].PeriodEma == periodEma && cacheWoodiesCCI[idx].PeriodLinReg == periodLinReg && cacheWoodiesCCI[idx].PeriodTurbo == periodTurbo && cacheWoodiesCCI[idx].SideWinderLimit0 == sideWinderLimit0 && cacheWoodiesCCI[idx].SideWinderLimit1 == sideWinderLimit1 && cacheWoodiesCCI[idx].SideWinderWidth == sideWinderWidth && cacheWoodiesCCI[idx].EqualsInput(input))
						return cacheWoodiesCCI[idx];
			// Reached only when no entry matched. The object initializer copies all nine arguments
			// onto the new instance before caching. The array goes by ref so CacheIndicator can
			// reassign the field itself, for example with a longer array.
			return CacheIndicator<WoodiesCCI>(new WoodiesCCI(){ ChopIndicatorWidth = chopIndicatorWidth, NeutralBars = neutralBars, Period = period, PeriodEma = periodEma, PeriodLinReg = periodLinReg, PeriodTurbo = periodTurbo, SideWinderLimit0 = sideWinderLimit0, SideWinderLimit1 = sideWinderLimit1, SideWinderWidth = sideWinderWidth }, input, ref cacheWoodiesCCI);
		}

		/// <summary>
		/// Entries are distinguished by the PriorDayHlc mode, Width and input series.
		/// </summary>
		private WoodiesPivots[] cacheWoodiesPivots;

		/// <summary>
		/// Forwards with Input, so a script whose Input is a derived series gets pivots bound to
		/// that series, not to the bars.
		/// </summary>
		public WoodiesPivots WoodiesPivots(HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return WoodiesPivots(Input, priorDayHlc, width);
		}

		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			// PriorDayHlc is an enum and compares by value, so a request that differs from a
			// cached entry only in mode creates a second instance.
			if (cacheWoodiesPivots != null)
				for (int idx = 0; idx < cacheWoodiesPivots.Length; idx++)
					if (cacheWoodiesPivots[idx] != null && cacheWoodiesPivots[idx].PriorDayHlc == priorDayHlc && cacheWoodiesPivots[idx].Width == width && cacheWoodiesPivots[idx].EqualsInput(input))
						return cacheWoodiesPivots[idx];
			// A miss stores a new instance carrying exactly these two settings.
			return CacheIndicator<WoodiesPivots>(new WoodiesPivots(){ PriorDayHlc = priorDayHlc, Width = width }, input, ref cacheWoodiesPivots);
		}

		private WisemanAlligator[] cacheWisemanAlligator;

		/// <summary>
		/// The six arguments are positional. Swapping a period and an offset, for example (13, 8,
		/// 5, 8, 5, 3) against (8, 13, 5, 8, 5, 3), counts as different settings.
		/// </summary>
		public WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			// All six periods and offsets must match. A call that changes only jawOffset from 8 to
			// 0 misses every entry and builds a new alligator.
			if (cacheWisemanAlligator != null)
				for (int idx = 0; idx < cacheWisemanAlligator.Length; idx++)
					if (cacheWisemanAlligator[idx] != null && cacheWisemanAlligator[idx].JawPeriod == jawPeriod && cacheWisemanAlligator[idx].TeethPeriod == teethPeriod && cacheWisemanAlligator[idx].LipsPeriod == lipsPeriod && cacheWisemanAlligator[idx].JawOffset == jawOffset && cacheWisemanAlligator[idx].TeethOffset == teethOffset && cacheWisemanAlligator[idx].LipsOffset == lipsOffset && cacheWisemanAlligator[idx].EqualsInput(input))
						return cacheWisemanAlligator[idx];
			// The new instance gets all six values through the initializer before CacheIndicator
			// sees it.
			return CacheIndicator<WisemanAlligator>(new WisemanAlligator(){ JawPeriod = jawPeriod, TeethPeriod = teethPeriod, LipsPeriod = lipsPeriod, JawOffset = jawOffset, TeethOffset = teethOffset, LipsOffset = lipsOffset }, input, ref cacheWisemanAlligator);
		}

		private WisemanAwesomeOscillator[] cacheWisemanAwesomeOscillator;

		/// <summary>
		/// Takes no settings, so the instance returned depends only on this script's Input.
		/// </summary>
		public WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return WisemanAwesomeOscillator(Input);
		}

		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			// With no settings to compare, EqualsInput alone decides a hit. Once an instance
			// exists for an input, every later call with that input returns it.
			if (cacheWisemanAwesomeOscillator != null)
				for (int idx = 0; idx < cacheWisemanAwesomeOscillator.Length; idx++)
					if (cacheWisemanAwesomeOscillator[idx] != null && cacheWisemanAwesomeOscillator[idx].EqualsInput(input))
						return cacheWisemanAwesomeOscillator[idx];
			// The empty initializer leaves every property at the value the indicator's own code
			// gives it.
			return CacheIndicator<WisemanAwesomeOscillator>(new WisemanAwesomeOscillator(){  }, input, ref cacheWisemanAwesomeOscillator);
		}

		private WisemanFractal[] cacheWisemanFractal;

		public WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return WisemanFractal(Input, strength, triangleOffset);
		}

		/// <summary>
		/// Strength and TriangleOffset both take part in the match. WisemanFractal(2, 5) and
		/// WisemanFractal(3, 5) on the same input are two instances.
		/// </summary>
		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			// Both integers compare exactly, and only then is the input checked.
			if (cacheWisemanFractal != null)
				for (int idx = 0; idx < cacheWisemanFractal.Length; idx++)
					if (cacheWisemanFractal[idx] != null && cacheWisemanFractal[idx].Strength == strength && cacheWisemanFractal[idx].TriangleOffset == triangleOffset && cacheWisemanFractal[idx].EqualsInput(input))
						return cacheWisemanFractal[idx];
			return CacheIndicator<WisemanFractal>(new WisemanFractal(){ Strength = strength, TriangleOffset = triangleOffset }, input, ref cacheWisemanFractal);
		}

		private OrderFlowCumulativeDelta[] cacheOrderFlowCumulativeDelta;

		/// <summary>
		/// Two enum settings plus an integer size filter pick the instance.
		/// </summary>
		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}

		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			// DeltaType and Period compare as enum values and SizeFilter as an integer, so a
			// filter of 0 and a filter of 1 are separate entries even when the other settings
			// agree.
			if (cacheOrderFlowCumulativeDelta != null)
				for (int idx = 0; idx < cacheOrderFlowCumulativeDelta.Length; idx++)
					if (cacheOrderFlowCumulativeDelta[idx] != null && cacheOrderFlowCumulativeDelta[idx].DeltaType == deltaType && cacheOrderFlowCumulativeDelta[idx].Period == period && cacheOrderFlowCumulativeDelta[idx].SizeFilter == sizeFilter && cacheOrderFlowCumulativeDelta[idx].EqualsInput(input))
						return cacheOrderFlowCumulativeDelta[idx];
			// The miss path builds the delta indicator with the three settings and caches it
			// against the given input.
			return CacheIndicator<OrderFlowCumulativeDelta>(new OrderFlowCumulativeDelta(){ DeltaType = deltaType, Period = period, SizeFilter = sizeFilter }, input, ref cacheOrderFlowCumulativeDelta);
		}

		private OrderFlowMarketDepthMap[] cacheOrderFlowMarketDepthMap;

		/// <summary>
		/// Seven settings, including two booleans, pick the instance.
		/// </summary>
		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			// The boolean settings take part too. Toggling showBidAskLine alone, with everything
			// else equal, misses the cache and creates a second depth map.
			if (cacheOrderFlowMarketDepthMap != null)
				for (int idx = 0; idx < cacheOrderFlowMarketDepthMap.Length; idx++)
					if (cacheOrderFlowMarketDepthMap[idx] != null && cacheOrderFlowMarketDepthMap[idx].BaseRange == baseRange && cacheOrderFlowMarketDepthMap[idx].MaxRange == maxRange && cacheOrderFlowMarketDepthMap[idx].MinRange == minRange && cacheOrderFlowMarketDepthMap[idx].OpacityDistribution == opacityDistribution && cacheOrderFlowMarketDepthMap[idx].DepthMargin == depthMargin && cacheOrderFlowMarketDepthMap[idx].ExtendLastKnown == extendLastKnown && cacheOrderFlowMarketDepthMap[idx].ShowBidAskLine == showBidAskLine && cacheOrderFlowMarketDepthMap[idx].EqualsInput(input))
						return cacheOrderFlowMarketDepthMap[idx];
			// All seven arguments go onto the new instance before caching.
			return CacheIndicator<OrderFlowMarketDepthMap>(new OrderFlowMarketDepthMap(){ BaseRange = baseRange, MaxRange = maxRange, MinRange = minRange, OpacityDistribution = opacityDistribution, DepthMargin = depthMargin, ExtendLastKnown = extendLastKnown, ShowBidAskLine = showBidAskLine }, input, ref cacheOrderFlowMarketDepthMap);
		}

		private OrderFlowVWAP[] cacheOrderFlowVWAP;

		/// <summary>
		/// The three multipliers are doubles, and the trading hours object is matched with ==
		/// rather than by content.
		/// </summary>
		public OrderFlowVWAP OrderFlowVWAP(VWAPResolution resolution, TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			// SD1Multiplier to SD3Multiplier compare with exact floating-point ==. A computed 0.1
			// + 0.2 is 0.30000000000000004 and will not match a stored 0.3. A NaN multiplier never
			// equals anything, so each such call builds a fresh instance.
			if (cacheOrderFlowVWAP != null)
				for (int idx = 0; idx < cacheOrderFlowVWAP.Length; idx++)
					if (cacheOrderFlowVWAP[idx] != null && cacheOrderFlowVWAP[idx].Resolution == resolution && cacheOrderFlowVWAP[idx].TradingHoursInstance == tradingHoursInstance && cacheOrderFlowVWAP[idx].NumStandardDeviations == numStandardDeviations && cacheOrderFlowVWAP[idx].SD1Multiplier == sD1Multiplier && cacheOrderFlowVWAP[idx].SD2Multiplier == sD2Multiplier && cacheOrderFlowVWAP[idx].SD3Multiplier == sD3Multiplier && cacheOrderFlowVWAP[idx].EqualsInput(input))
						return cacheOrderFlowVWAP[idx];
			// The new VWAP carries the resolution, trading hours, band count and the three
			// multipliers exactly as passed.
			return CacheIndicator<OrderFlowVWAP>(new OrderFlowVWAP(){ Resolution = resolution, TradingHoursInstance = tradingHoursInstance, NumStandardDeviations = numStandardDeviations, SD1Multiplier = sD1Multiplier, SD2Multiplier = sD2Multiplier, SD3Multiplier = sD3Multiplier }, input, ref cacheOrderFlowVWAP);
		}

		private OrderFlowTradeDetector[] cacheOrderFlowTradeDetector;

		/// <summary>
		/// Five settings, mixing enums, integers and a boolean, pick the instance.
		/// </summary>
		public OrderFlowTradeDetector OrderFlowTradeDetector(TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			// All five must be equal. HoverValues is part of the key even though it concerns
			// display, so true and false produce two detectors.
			if (cacheOrderFlowTradeDetector != null)
				for (int idx = 0; idx < cacheOrderFlowTradeDetector.Length; idx++)
					if (cacheOrderFlowTradeDetector[idx] != null && cacheOrderFlowTradeDetector[idx].BaseLargeVolumeOn == baseLargeVolumeOn && cacheOrderFlowTradeDetector[idx].MinimumVolumeForMarker == minimumVolumeForMarker && cacheOrderFlowTradeDetector[idx].MaximumMarkerSize == maximumMarkerSize && cacheOrderFlowTradeDetector[idx].BaseMarkerSizeOn == baseMarkerSizeOn && cacheOrderFlowTradeDetector[idx].HoverValues == hoverValues && cacheOrderFlowTradeDetector[idx].EqualsInput(input))
						return cacheOrderFlowTradeDetector[idx];
			// A miss caches a new detector with these five settings against the input.
			return CacheIndicator<OrderFlowTradeDetector>(new OrderFlowTradeDetector(){ BaseLargeVolumeOn = baseLargeVolumeOn, MinimumVolumeForMarker = minimumVolumeForMarker, MaximumMarkerSize = maximumMarkerSize, BaseMarkerSizeOn = baseMarkerSizeOn, HoverValues = hoverValues }, input, ref cacheOrderFlowTradeDetector);
		}

		private SniperExplosion[] cacheSniperExplosion;

		/// <summary>
		/// Settings are positional. SniperExplosion(5, 10) and SniperExplosion(10, 5) are different
		/// keys and build two instances.
		/// </summary>
		public SniperExplosion SniperExplosion(int fastma, int slowma)
		{
			return SniperExplosion(Input, fastma, slowma);
		}

		public SniperExplosion SniperExplosion(ISeries<double> input, int fastma, int slowma)
		{
			// Fastma and Slowma compare as integers before the input check.
			if (cacheSniperExplosion != null)
				for (int idx = 0; idx < cacheSniperExplosion.Length; idx++)
					if (cacheSniperExplosion[idx] != null && cacheSniperExplosion[idx].Fastma == fastma && cacheSniperExplosion[idx].Slowma == slowma && cacheSniperExplosion[idx].EqualsInput(input))
						return cacheSniperExplosion[idx];
			// The new instance takes both periods through the initializer.
			return CacheIndicator<SniperExplosion>(new SniperExplosion(){ Fastma = fastma, Slowma = slowma }, input, ref cacheSniperExplosion);
		}

		private SniperMultipleLevel[] cacheSniperMultipleLevel;

		/// <summary>
		/// Two brushes and two opacity integers form the key.
		/// </summary>
		public SniperMultipleLevel SniperMultipleLevel(Brush premarketRegionColor, int premarketRegionOpacity, Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			return SniperMultipleLevel(Input, premarketRegionColor, premarketRegionOpacity, initialBalanceRegionColor, initialBalanceRegionOpacity);
		}

		public SniperMultipleLevel SniperMultipleLevel(ISeries<double> input, Brush premarketRegionColor, int premarketRegionOpacity, Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			// The brush settings compare with ==, which for WPF brushes checks references. Two
			// separately created brushes of the same colour therefore miss, and a new instance is
			// built, while passing the very same brush object hits.
			if (cacheSniperMultipleLevel != null)
				for (int idx = 0; idx < cacheSniperMultipleLevel.Length; idx++)
					if (cacheSniperMultipleLevel[idx] != null && cacheSniperMultipleLevel[idx].PremarketRegionColor == premarketRegionColor && cacheSniperMultipleLevel[idx].PremarketRegionOpacity == premarketRegionOpacity && cacheSniperMultipleLevel[idx].InitialBalanceRegionColor == initialBalanceRegionColor && cacheSniperMultipleLevel[idx].InitialBalanceRegionOpacity == initialBalanceRegionOpacity && cacheSniperMultipleLevel[idx].EqualsInput(input))
						return cacheSniperMultipleLevel[idx];
			// The miss path stores the two colours and the two opacities on the new instance.
			return CacheIndicator<SniperMultipleLevel>(new SniperMultipleLevel(){ PremarketRegionColor = premarketRegionColor, PremarketRegionOpacity = premarketRegionOpacity, InitialBalanceRegionColor = initialBalanceRegionColor, InitialBalanceRegionOpacity = initialBalanceRegionOpacity }, input, ref cacheSniperMultipleLevel);
		}

		private SniperSuperTrend[] cacheSniperSuperTrend;

		/// <summary>
		/// The key is made of six brushes.
		/// </summary>
		public SniperSuperTrend SniperSuperTrend(Brush fiveTenLong, Brush fiveTenShort, Brush currentRainbowShort, Brush currentRainbowLong, Brush allThreeLong, Brush allThreeShort)
		{
			return SniperSuperTrend(Input, fiveTenLong, fiveTenShort, currentRainbowShort, currentRainbowLong, allThreeLong, allThreeShort);
		}

		public SniperSuperTrend SniperSuperTrend(ISeries<double> input, Brush fiveTenLong, Brush fiveTenShort, Brush currentRainbowShort, Brush currentRainbowLong, Brush allThreeLong, Brush allThreeShort)
		{
			// All six brushes must be the same objects as those stored. Reusing shared brush
			// instances is what lets repeat calls return the cached indicator.
			if (cacheSniperSuperTrend != null)
				for (int idx = 0; idx < cacheSniperSuperTrend.Length; idx++)
					if (cacheSniperSuperTrend[idx] != null && cacheSniperSuperTrend[idx].FiveTenLong == fiveTenLong && cacheSniperSuperTrend[idx].FiveTenShort == fiveTenShort && cacheSniperSuperTrend[idx].CurrentRainbowShort == currentRainbowShort && cacheSniperSuperTrend[idx].CurrentRainbowLong == currentRainbowLong && cacheSniperSuperTrend[idx].AllThreeLong == allThreeLong && cacheSniperSuperTrend[idx].AllThreeShort == allThreeShort && cacheSniperSuperTrend[idx].EqualsInput(input))
						return cacheSniperSuperTrend[idx];
			// The new instance is built with the six brush references as passed.
			return CacheIndicator<SniperSuperTrend>(new SniperSuperTrend(){ FiveTenLong = fiveTenLong, FiveTenShort = fiveTenShort, CurrentRainbowShort = currentRainbowShort, CurrentRainbowLong = currentRainbowLong, AllThreeLong = allThreeLong, AllThreeShort = allThreeShort }, input, ref cacheSniperSuperTrend);
		}

		private SniperTrend[] cacheSniperTrend;

		/// <summary>
		/// This is the widest key in this class: two integers, two brushes, four booleans and eight
		/// integer pairs.
		/// </summary>
		public SniperTrend SniperTrend(int wMAHighValue, int wMALowValue, Brush dotColorBarandCloud, Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			return SniperTrend(Input, wMAHighValue, wMALowValue, dotColorBarandCloud, dotColorBarOnly, useHTF1, useHTF2, useHTF3, useHTF4, x2Trend, x2BrickSize, x3Trend, x3BrickSize, x4Trend, x4BrickSize, x5Trend, x5BrickSize);
		}

		/// <summary>
		/// Settings are matched against the cached entries' properties under the same names,
		/// including the lowercase x2Trend to x5BrickSize members, which are used here as
		/// properties like the rest.
		/// </summary>
		public SniperTrend SniperTrend(ISeries<double> input, int wMAHighValue, int wMALowValue, Brush dotColorBarandCloud, Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			// All sixteen settings must agree. Because && stops at the first mismatch, a change in
			// WMAHighValue fails without the later fields or the input being read.
			if (cacheSniperTrend != null)
				for (int idx = 0; idx < cacheSniperTrend.Length; idx++)
					if (cacheSniperTrend[idx] != null && cacheSniperTrend[idx].WMAHighValue == wMAHighValue && cacheSniperTrend[idx].WMALowValue == wMALowValue && cacheSniperTrend[idx].DotColorBarandCloud == dotColorBarandCloud && cacheSniperTrend[idx].DotColorBarOnly == dotColorBarOnly && cacheSniperTrend[idx].UseHTF1 == useHTF1 && cacheSniperTrend[idx].UseHTF2 == useHTF2 && cacheSniperTrend[idx].UseHTF3 == useHTF3 && cacheSniperTrend[idx].UseHTF4 == useHTF4 && cacheSniperTrend[idx].x2Trend == x2Trend && cacheSniperTrend[idx].x2BrickSize == x2BrickSize && cacheSniperTrend[idx].x3Trend == x3Trend && cacheSniperTrend[idx].x3BrickSize == x3BrickSize && cacheSniperTrend[idx].x4Trend == x4Trend && cacheSniperTrend[idx].x4BrickSize == x4BrickSize && cacheSniperTrend[idx].x5Trend == x5Trend && cacheSniperTrend[idx].x5BrickSize == x5BrickSize && cacheSniperTrend[idx].EqualsInput(input))
						return cacheSniperTrend[idx];
			// The initializer sets all sixteen values on the new instance, so a cached entry
			// always holds the settings it was found by.
			return CacheIndicator<SniperTrend>(new SniperTrend(){ WMAHighValue = wMAHighValue, WMALowValue = wMALowValue, DotColorBarandCloud = dotColorBarandCloud, DotColorBarOnly = dotColorBarOnly, UseHTF1 = useHTF1, UseHTF2 = useHTF2, UseHTF3 = useHTF3, UseHTF4 = useHTF4, x2Trend = x2Trend, x2BrickSize = x2BrickSize, x3Trend = x3Trend, x3BrickSize = x3BrickSize, x4Trend = x4Trend, x4BrickSize = x4BrickSize, x5Trend = x5Trend, x5BrickSize = x5BrickSize }, input, ref cacheSniperTrend);
		}

		private SniperVol[] cacheSniperVol;

		/// <summary>
		/// Seven doubles, three booleans, an integer and a brush form the key.
		/// </summary>
		public SniperVol SniperVol(int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			return SniperVol(Input, volumeEmaAve, dwWideSpread, dwNarrowSpread, dwHighClose, dwLowClose, dwUltraHighVol, dwAboveAvgVol, banners, alertss, bandAreaColor, colorBarToTrend, bandAreaColorOpacity);
		}

		public SniperVol SniperVol(ISeries<double> input, int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			// Every double here, including BandAreaColorOpacity, must match bit for bit. An
			// opacity given as 0.3 on one call and 0.1 + 0.2 on another gives two SniperVol
			// instances on the same input.
			if (cacheSniperVol != null)
				for (int idx = 0; idx < cacheSniperVol.Length; idx++)
					if (cacheSniperVol[idx] != null && cacheSniperVol[idx].VolumeEmaAve == volumeEmaAve && cacheSniperVol[idx].DwWideSpread == dwWideSpread && cacheSniperVol[idx].DwNarrowSpread == dwNarrowSpread && cacheSniperVol[idx].DwHighClose == dwHighClose && cacheSniperVol[idx].DwLowClose == dwLowClose && cacheSniperVol[idx].DwUltraHighVol == dwUltraHighVol && cacheSniperVol[idx].DwAboveAvgVol == dwAboveAvgVol && cacheSniperVol[idx].Banners == banners && cacheSniperVol[idx].Alertss == alertss && cacheSniperVol[idx].BandAreaColor == bandAreaColor && cacheSniperVol[idx].ColorBarToTrend == colorBarToTrend && cacheSniperVol[idx].BandAreaColorOpacity == bandAreaColorOpacity && cacheSniperVol[idx].EqualsInput(input))
						return cacheSniperVol[idx];
			// The new indicator gets all twelve settings before it is cached.
			return CacheIndicator<SniperVol>(new SniperVol(){ VolumeEmaAve = volumeEmaAve, DwWideSpread = dwWideSpread, DwNarrowSpread = dwNarrowSpread, DwHighClose = dwHighClose, DwLowClose = dwLowClose, DwUltraHighVol = dwUltraHighVol, DwAboveAvgVol = dwAboveAvgVol, Banners = banners, Alertss = alertss, BandAreaColor = bandAreaColor, ColorBarToTrend = colorBarToTrend, BandAreaColorOpacity = bandAreaColorOpacity }, input, ref cacheSniperVol);
		}

		private LinRegSlopeSFX1978[] cacheLinRegSlopeSFX1978;

		/// <summary>
		/// Period, the exponential flag and the Returnval integer form the key.
		/// </summary>
		public LinRegSlopeSFX1978 LinRegSlopeSFX1978(int period, bool exponential, int returnval)
		{
			return LinRegSlopeSFX1978(Input, period, exponential, returnval);
		}

		public LinRegSlopeSFX1978 LinRegSlopeSFX1978(ISeries<double> input, int period, bool exponential, int returnval)
		{
			// Returnval is compared like the other settings, so requests that differ only in it
			// get separate instances.
			if (cacheLinRegSlopeSFX1978 != null)
				for (int idx = 0; idx < cacheLinRegSlopeSFX1978.Length; idx++)
					if (cacheLinRegSlopeSFX1978[idx] != null && cacheLinRegSlopeSFX1978[idx].Period == period && cacheLinRegSlopeSFX1978[idx].Exponential == exponential && cacheLinRegSlopeSFX1978[idx].Returnval == returnval && cacheLinRegSlopeSFX1978[idx].EqualsInput(input))
						return cacheLinRegSlopeSFX1978[idx];
			return CacheIndicator<LinRegSlopeSFX1978>(new LinRegSlopeSFX1978(){ Period = period, Exponential = exponential, Returnval = returnval }, input, ref cacheLinRegSlopeSFX1978);
		}

		private MovingAverageRibbon_Color1978[] cacheMovingAverageRibbon_Color1978;

		public MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, Brush upColor, Brush downColor)
		{
			return MovingAverageRibbon_Color1978(Input, movingAverage, basePeriod, incrementalPeriod, upColor, downColor);
		}

		public MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(ISeries<double> input, RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, Brush upColor, Brush downColor)
		{
			// MovingAverage compares as an enum and the two brushes by reference, alongside the
			// two integer periods.
			if (cacheMovingAverageRibbon_Color1978 != null)
				for (int idx = 0; idx < cacheMovingAverageRibbon_Color1978.Length; idx++)
					if (cacheMovingAverageRibbon_Color1978[idx] != null && cacheMovingAverageRibbon_Color1978[idx].MovingAverage == movingAverage && cacheMovingAverageRibbon_Color1978[idx].BasePeriod == basePeriod && cacheMovingAverageRibbon_Color1978[idx].IncrementalPeriod == incrementalPeriod && cacheMovingAverageRibbon_Color1978[idx].UpColor == upColor && cacheMovingAverageRibbon_Color1978[idx].DownColor == downColor && cacheMovingAverageRibbon_Color1978[idx].EqualsInput(input))
						return cacheMovingAverageRibbon_Color1978[idx];
			// A miss builds the ribbon with the five settings as given.
			return CacheIndicator<MovingAverageRibbon_Color1978>(new MovingAverageRibbon_Color1978(){ MovingAverage = movingAverage, BasePeriod = basePeriod, IncrementalPeriod = incrementalPeriod, UpColor = upColor, DownColor = downColor }, input, ref cacheMovingAverageRibbon_Color1978);
		}

		private VWAP81978[] cacheVWAP81978;

		/// <summary>
		/// Takes no settings, so the key is only this script's Input.
		/// </summary>
		public VWAP81978 VWAP81978()
		{
			return VWAP81978(Input);
		}

		public VWAP81978 VWAP81978(ISeries<double> input)
		{
			// Only EqualsInput decides. Different input series each get their own entry, while
			// repeats on one input share the first instance.
			if (cacheVWAP81978 != null)
				for (int idx = 0; idx < cacheVWAP81978.Length; idx++)
					if (cacheVWAP81978[idx] != null && cacheVWAP81978[idx].EqualsInput(input))
						return cacheVWAP81978[idx];
			return CacheIndicator<VWAP81978>(new VWAP81978(){  }, input, ref cacheVWAP81978);
		}

		private Wilder1978[] cacheWilder1978;

		/// <summary>
		/// Period is the only setting.
		/// </summary>
		public Wilder1978 Wilder1978(int period)
		{
			return Wilder1978(Input, period);
		}

		public Wilder1978 Wilder1978(ISeries<double> input, int period)
		{
			// Wilder1978(14) on the same input returns one shared instance; Wilder1978(20) adds a
			// second entry.
			if (cacheWilder1978 != null)
				for (int idx = 0; idx < cacheWilder1978.Length; idx++)
					if (cacheWilder1978[idx] != null && cacheWilder1978[idx].Period == period && cacheWilder1978[idx].EqualsInput(input))
						return cacheWilder1978[idx];
			return CacheIndicator<Wilder1978>(new Wilder1978(){ Period = period }, input, ref cacheWilder1978);
		}

		private EMASlopeColor[] cacheEMASlopeColor;

		/// <summary>
		/// Period, two brushes and the colorSlope flag form the key.
		/// </summary>
		public EMASlopeColor EMASlopeColor(int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			return EMASlopeColor(Input, period, upColor, dnColor, colorSlope);
		}

		public EMASlopeColor EMASlopeColor(ISeries<double> input, int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			// The brushes are compared by reference here as well. Passing a newly made brush on
			// each call would add a fresh entry every time.
			if (cacheEMASlopeColor != null)
				for (int idx = 0; idx < cacheEMASlopeColor.Length; idx++)
					if (cacheEMASlopeColor[idx] != null && cacheEMASlopeColor[idx].Period == period && cacheEMASlopeColor[idx].UpColor == upColor && cacheEMASlopeColor[idx].DnColor == dnColor && cacheEMASlopeColor[idx].ColorSlope == colorSlope && cacheEMASlopeColor[idx].EqualsInput(input))
						return cacheEMASlopeColor[idx];
			return CacheIndicator<EMASlopeColor>(new EMASlopeColor(){ Period = period, UpColor = upColor, DnColor = dnColor, ColorSlope = colorSlope }, input, ref cacheEMASlopeColor);
		}

		private RSI[] cacheRSI;

		/// <summary>
		/// Two integers, period and smooth, form the key.
		/// </summary>
		public RSI RSI(int period, int smooth)
		{
			return RSI(Input, period, smooth);
		}

		public RSI RSI(ISeries<double> input, int period, int smooth)
		{
			// RSI(14, 3) followed by RSI(14, 3) returns the first instance. RSI(14, 1) differs in
			// Smooth and builds another.
			if (cacheRSI != null)
				for (int idx = 0; idx < cacheRSI.Length; idx++)
					if (cacheRSI[idx] != null && cacheRSI[idx].Period == period && cacheRSI[idx].Smooth == smooth && cacheRSI[idx].EqualsInput(input))
						return cacheRSI[idx];
			return CacheIndicator<RSI>(new RSI(){ Period = period, Smooth = smooth }, input, ref cacheRSI);
		}

		private ADX[] cacheADX;

		/// <summary>
		/// Period is the whole key.
		/// </summary>
		public ADX ADX(int period)
		{
			return ADX(Input, period);
		}

		public ADX ADX(ISeries<double> input, int period)
		{
			// Only Period and the input are checked, so ADX(14) on this script's Input is built
			// once and then reused.
			if (cacheADX != null)
				for (int idx = 0; idx < cacheADX.Length; idx++)
					if (cacheADX[idx] != null && cacheADX[idx].Period == period && cacheADX[idx].EqualsInput(input))
						return cacheADX[idx];
			return CacheIndicator<ADX>(new ADX(){ Period = period }, input, ref cacheADX);
		}

		private CurrentDayOHL[] cacheCurrentDayOHL;

		/// <summary>
		/// Takes no settings; the instance depends only on the input series.
		/// </summary>
		public CurrentDayOHL CurrentDayOHL()
		{
			return CurrentDayOHL(Input);
		}

		public CurrentDayOHL CurrentDayOHL(ISeries<double> input)
		{
			// Once an instance exists for an input, every later call with that input returns it.
			if (cacheCurrentDayOHL != null)
				for (int idx = 0; idx < cacheCurrentDayOHL.Length; idx++)
					if (cacheCurrentDayOHL[idx] != null && cacheCurrentDayOHL[idx].EqualsInput(input))
						return cacheCurrentDayOHL[idx];
			return CacheIndicator<CurrentDayOHL>(new CurrentDayOHL(){  }, input, ref cacheCurrentDayOHL);
		}

		private EMA[] cacheEMA;

		/// <summary>
		/// Period is the only setting.
		/// </summary>
		public EMA EMA(int period)
		{
			return EMA(Input, period);
		}

		public EMA EMA(ISeries<double> input, int period)
		{
			// EMA(8) and EMA(21) on the same input become two entries. A second EMA(8) on that
			// input returns the first one instead of recomputing a new series.
			if (cacheEMA != null)
				for (int idx = 0; idx < cacheEMA.Length; idx++)
					if (cacheEMA[idx] != null && cacheEMA[idx].Period == period && cacheEMA[idx].EqualsInput(input))
						return cacheEMA[idx];
			return CacheIndicator<EMA>(new EMA(){ Period = period }, input, ref cacheEMA);
		}

		private PriorDayOHLC[] cachePriorDayOHLC;

		/// <summary>
		/// Takes no settings, so the key is only the input series.
		/// </summary>
		public PriorDayOHLC PriorDayOHLC()
		{
			return PriorDayOHLC(Input);
		}

		public PriorDayOHLC PriorDayOHLC(ISeries<double> input)
		{
			// Input alone decides a hit.
			if (cachePriorDayOHLC != null)
				for (int idx = 0; idx < cachePriorDayOHLC.Length; idx++)
					if (cachePriorDayOHLC[idx] != null && cachePriorDayOHLC[idx].EqualsInput(input))
						return cachePriorDayOHLC[idx];
			return CacheIndicator<PriorDayOHLC>(new PriorDayOHLC(){  }, input, ref cachePriorDayOHLC);
		}

		private WMA[] cacheWMA;

		/// <summary>
		/// Period is the whole key.
		/// </summary>
		public WMA WMA(int period)
		{
			return WMA(Input, period);
		}

		public WMA WMA(ISeries<double> input, int period)
		{
			// Matching is by Period and input, so WMA(10) on Close and WMA(10) on High are
			// distinct entries.
			if (cacheWMA != null)
				for (int idx = 0; idx < cacheWMA.Length; idx++)
					if (cacheWMA[idx] != null && cacheWMA[idx].Period == period && cacheWMA[idx].EqualsInput(input))
						return cacheWMA[idx];
			return CacheIndicator<WMA>(new WMA(){ Period = period }, input, ref cacheWMA);
		}

		private MACD[] cacheMACD;

		/// <summary>
		/// The three periods are positional: MACD(12, 26, 9) and MACD(26, 12, 9) are different
		/// keys.
		/// </summary>
		public MACD MACD(int fast, int slow, int smooth)
		{
			return MACD(Input, fast, slow, smooth);
		}

		public MACD MACD(ISeries<double> input, int fast, int slow, int smooth)
		{
			// Fast, Slow and Smooth must all match before EqualsInput is consulted.
			if (cacheMACD != null)
				for (int idx = 0; idx < cacheMACD.Length; idx++)
					if (cacheMACD[idx] != null && cacheMACD[idx].Fast == fast && cacheMACD[idx].Slow == slow && cacheMACD[idx].Smooth == smooth && cacheMACD[idx].EqualsInput(input))
						return cacheMACD[idx];
			// The new MACD carries the three periods through the initializer.
			return CacheIndicator<MACD>(new MACD(){ Fast = fast, Slow = slow, Smooth = smooth }, input, ref cacheMACD);
		}

		private DoubleStochastics[] cacheDoubleStochastics;

		/// <summary>
		/// Period is the only setting.
		/// </summary>
		public DoubleStochastics DoubleStochastics(int period)
		{
			return DoubleStochastics(Input, period);
		}

		public DoubleStochastics DoubleStochastics(ISeries<double> input, int period)
		{
			// A matching Period and input returns the stored instance; otherwise a new one is
			// built.
			if (cacheDoubleStochastics != null)
				for (int idx = 0; idx < cacheDoubleStochastics.Length; idx++)
					if (cacheDoubleStochastics[idx] != null && cacheDoubleStochastics[idx].Period == period && cacheDoubleStochastics[idx].EqualsInput(input))
						return cacheDoubleStochastics[idx];
			return CacheIndicator<DoubleStochastics>(new DoubleStochastics(){ Period = period }, input, ref cacheDoubleStochastics);
		}

		private WilliamsR[] cacheWilliamsR;

		/// <summary>
		/// Period is the whole key.
		/// </summary>
		public WilliamsR WilliamsR(int period)
		{
			return WilliamsR(Input, period);
		}

		public WilliamsR WilliamsR(ISeries<double> input, int period)
		{
			// Same period on a different input series misses and adds an entry.
			if (cacheWilliamsR != null)
				for (int idx = 0; idx < cacheWilliamsR.Length; idx++)
					if (cacheWilliamsR[idx] != null && cacheWilliamsR[idx].Period == period && cacheWilliamsR[idx].EqualsInput(input))
						return cacheWilliamsR[idx];
			return CacheIndicator<WilliamsR>(new WilliamsR(){ Period = period }, input, ref cacheWilliamsR);
		}

		private PsychologicalLine[] cachePsychologicalLine;

		/// <summary>
		/// Period is the only setting.
		/// </summary>
		public PsychologicalLine PsychologicalLine(int period)
		{
			return PsychologicalLine(Input, period);
		}

		public PsychologicalLine PsychologicalLine(ISeries<double> input, int period)
		{
			// Both Period and EqualsInput must hold for reuse.
			if (cachePsychologicalLine != null)
				for (int idx = 0; idx < cachePsychologicalLine.Length; idx++)
					if (cachePsychologicalLine[idx] != null && cachePsychologicalLine[idx].Period == period && cachePsychologicalLine[idx].EqualsInput(input))
						return cachePsychologicalLine[idx];
			return CacheIndicator<PsychologicalLine>(new PsychologicalLine(){ Period = period }, input, ref cachePsychologicalLine);
		}

		private CCI[] cacheCCI;

		/// <summary>
		/// Period is the whole key.
		/// </summary>
		public CCI CCI(int period)
		{
			return CCI(Input, period);
		}

		public CCI CCI(ISeries<double> input, int period)
		{
			// CCI(20) requested repeatedly on one input yields a single instance.
			if (cacheCCI != null)
				for (int idx = 0; idx < cacheCCI.Length; idx++)
					if (cacheCCI[idx] != null && cacheCCI[idx].Period == period && cacheCCI[idx].EqualsInput(input))
						return cacheCCI[idx];
			return CacheIndicator<CCI>(new CCI(){ Period = period }, input, ref cacheCCI);
		}

		private SMA[] cacheSMA;

		/// <summary>
		/// Period is the only setting.
		/// </summary>
		public SMA SMA(int period)
		{
			return SMA(Input, period);
		}

		public SMA SMA(ISeries<double> input, int period)
		{
			// SMA(20) on Input and SMA(20) on another series share an instance only when
			// EqualsInput treats the two inputs as equal.
			if (cacheSMA != null)
				for (int idx = 0; idx < cacheSMA.Length; idx++)
					if (cacheSMA[idx] != null && cacheSMA[idx].Period == period && cacheSMA[idx].EqualsInput(input))
						return cacheSMA[idx];
			return CacheIndicator<SMA>(new SMA(){ Period = period }, input, ref cacheSMA);
		}

		private StdDev[] cacheStdDev;

		/// <summary>
		/// Period is the whole key.
		/// </summary>
		public StdDev StdDev(int period)
		{
			return StdDev(Input, period);
		}

		public StdDev StdDev(ISeries<double> input, int period)
		{
			// StdDev entries are keyed by period and input like the SMA above.
			if (cacheStdDev != null)
				for (int idx = 0; idx < cacheStdDev.Length; idx++)
					if (cacheStdDev[idx] != null && cacheStdDev[idx].Period == period && cacheStdDev[idx].EqualsInput(input))
						return cacheStdDev[idx];
			return CacheIndicator<StdDev>(new StdDev(){ Period = period }, input, ref cacheStdDev);
		}

		private MAX[] cacheMAX;

		/// <summary>
		/// Defaults to this script's Input, so calling MAX(High, 20) is the way to take the maximum
		/// over highs.
		/// </summary>
		public MAX MAX(int period)
		{
			return MAX(Input, period);
		}

		public MAX MAX(ISeries<double> input, int period)
		{
			// MAX(High, 20) and MAX(Low, 20) differ only in input and are kept as two entries.
			if (cacheMAX != null)
				for (int idx = 0; idx < cacheMAX.Length; idx++)
					if (cacheMAX[idx] != null && cacheMAX[idx].Period == period && cacheMAX[idx].EqualsInput(input))
						return cacheMAX[idx];
			return CacheIndicator<MAX>(new MAX(){ Period = period }, input, ref cacheMAX);
		}

		private MIN[] cacheMIN;

		/// <summary>
		/// Period is the only setting.
		/// </summary>
		public MIN MIN(int period)
		{
			return MIN(Input, period);
		}

		public MIN MIN(ISeries<double> input, int period)
		{
			// As with MAX, the same period on another series builds a separate instance.
			if (cacheMIN != null)
				for (int idx = 0; idx < cacheMIN.Length; idx++)
					if (cacheMIN[idx] != null && cacheMIN[idx].Period == period && cacheMIN[idx].EqualsInput(input))
						return cacheMIN[idx];
			return CacheIndicator<MIN>(new MIN(){ Period = period }, input, ref cacheMIN);
		}

		private Range[] cacheRange;

		/// <summary>
		/// Takes no settings; only the input distinguishes instances.
		/// </summary>
		public Range Range()
		{
			return Range(Input);
		}

		public Range Range(ISeries<double> input)
		{
			// Input alone decides the hit, so there is at most one match per input in the scan's
			// result.
			if (cacheRange != null)
				for (int idx = 0; idx < cacheRange.Length; idx++)
					if (cacheRange[idx] != null && cacheRange[idx].EqualsInput(input))
						return cacheRange[idx];
			return CacheIndicator<Range>(new Range(){  }, input, ref cacheRange);
		}

		private HMA[] cacheHMA;

		/// <summary>
		/// Period is the whole key.
		/// </summary>
		public HMA HMA(int period)
		{
			return HMA(Input, period);
		}

		public HMA HMA(ISeries<double> input, int period)
		{
			// HMA(21) repeated on one input returns the same instance.
			if (cacheHMA != null)
				for (int idx = 0; idx < cacheHMA.Length; idx++)
					if (cacheHMA[idx] != null && cacheHMA[idx].Period == period && cacheHMA[idx].EqualsInput(input))
						return cacheHMA[idx];
			return CacheIndicator<HMA>(new HMA(){ Period = period }, input, ref cacheHMA);
		}

		private VOL[] cacheVOL;

		/// <summary>
		/// Takes no settings, so the instance depends only on this script's Input.
		/// </summary>
		public VOL VOL()
		{
			return VOL(Input);
		}

		public VOL VOL(ISeries<double> input)
		{
			// With no settings, EqualsInput alone picks the cached volume series.
			if (cacheVOL != null)
				for (int idx = 0; idx < cacheVOL.Length; idx++)
					if (cacheVOL[idx] != null && cacheVOL[idx].EqualsInput(input))
						return cacheVOL[idx];
			// The empty initializer leaves every property at the indicator's own default before
			// caching.
			return CacheIndicator<VOL>(new VOL(){  }, input, ref cacheVOL);
		}
	}
}
