// Stand-in for NinjaTrader 8's built-in indicators. Those the project reads compute their standard values
// from their definitions, bar by bar; those only named by the factories hold their parameters and no more.
// Not NinjaTrader's code.
using System;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class EMA : IndicatorRenderBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "EMA";
				Period = 14;
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "EMA");
			}
		}

		protected override void OnBarUpdate()
		{
			double k = 2.0 / (Period + 1);
			Value[0] = CurrentBar == 0 ? Input[0] : Input[0] * k + Value[1] * (1 - k);
		}

		[NinjaScriptProperty]
		public int Period { get; set; }
	}

	public class WMA : IndicatorRenderBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "WMA";
				Period = 14;
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "WMA");
			}
		}

		// Weights period, period - 1 ... 1 from the newest bar back.
		protected override void OnBarUpdate()
		{
			int n = Math.Min(Period, CurrentBar + 1);
			double sum = 0, weights = 0;
			for (int i = 0; i < n; i++)
			{
				sum += (n - i) * Input[i];
				weights += n - i;
			}
			Value[0] = sum / weights;
		}

		[NinjaScriptProperty]
		public int Period { get; set; }
	}

	// Wilder's average directional index.
	public class ADX : IndicatorRenderBase
	{
		private double sumTr, sumPlus, sumMinus;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "ADX";
				Period = 14;
				AddPlot(new Stroke(Brushes.DarkCyan, 2), PlotStyle.Line, "ADX");
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				Value[0] = 0;
				return;
			}
			double tr = Math.Max(High[0] - Low[0], Math.Max(Math.Abs(High[0] - Close[1]), Math.Abs(Low[0] - Close[1])));
			double up = High[0] - High[1], down = Low[1] - Low[0];
			sumTr = Smooth(sumTr, tr);
			sumPlus = Smooth(sumPlus, up > down && up > 0 ? up : 0);
			sumMinus = Smooth(sumMinus, down > up && down > 0 ? down : 0);
			double diPlus = sumTr == 0 ? 0 : 100 * sumPlus / sumTr, diMinus = sumTr == 0 ? 0 : 100 * sumMinus / sumTr;
			double dx = diPlus + diMinus == 0 ? 0 : 100 * Math.Abs(diPlus - diMinus) / (diPlus + diMinus);
			int n = Math.Min(CurrentBar, Period);
			Value[0] = (Value[1] * (n - 1) + dx) / n;
		}

		// A plain sum over the first period, then Wilder's smoothing.
		private double Smooth(double sum, double value)
		{
			return CurrentBar <= Period ? sum + value : sum - sum / Period + value;
		}

		[NinjaScriptProperty]
		public int Period { get; set; }
	}

	public class MACD : IndicatorRenderBase
	{
		private double fast, slow;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "MACD";
				Fast = 12;
				Slow = 26;
				Smooth = 9;
				AddPlot(new Stroke(Brushes.DarkCyan, 2), PlotStyle.Line, "Macd");
				AddPlot(new Stroke(Brushes.Crimson, 2), PlotStyle.Line, "Avg");
				AddPlot(new Stroke(Brushes.DodgerBlue, 2), PlotStyle.Bar, "Diff");
			}
		}

		protected override void OnBarUpdate()
		{
			double kFast = 2.0 / (Fast + 1), kSlow = 2.0 / (Slow + 1), kSmooth = 2.0 / (Smooth + 1);
			fast = CurrentBar == 0 ? Input[0] : Input[0] * kFast + fast * (1 - kFast);
			slow = CurrentBar == 0 ? Input[0] : Input[0] * kSlow + slow * (1 - kSlow);
			Default[0] = fast - slow;
			Avg[0] = CurrentBar == 0 ? Default[0] : Default[0] * kSmooth + Avg[1] * (1 - kSmooth);
			Diff[0] = Default[0] - Avg[0];
		}

		public Series<double> Default { get { return Values[0]; } }
		public Series<double> Avg { get { return Values[1]; } }
		public Series<double> Diff { get { return Values[2]; } }

		[NinjaScriptProperty]
		public int Fast { get; set; }

		[NinjaScriptProperty]
		public int Slow { get; set; }

		[NinjaScriptProperty]
		public int Smooth { get; set; }
	}

	// Wilder's relative strength index, with an EMA of it as Avg.
	public class RSI : IndicatorRenderBase
	{
		private double avgGain, avgLoss;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "RSI";
				Period = 14;
				Smooth = 3;
				AddPlot(new Stroke(Brushes.DodgerBlue, 2), PlotStyle.Line, "RSI");
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "Avg");
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				Default[0] = 50;
				Avg[0] = 50;
				return;
			}
			double change = Input[0] - Input[1];
			int n = Math.Min(CurrentBar, Period);
			avgGain = (avgGain * (n - 1) + Math.Max(change, 0)) / n;
			avgLoss = (avgLoss * (n - 1) + Math.Max(-change, 0)) / n;
			Default[0] = avgLoss == 0 ? (avgGain == 0 ? 50 : 100) : 100 - 100 / (1 + avgGain / avgLoss);
			double k = 2.0 / (Smooth + 1);
			Avg[0] = Default[0] * k + Avg[1] * (1 - k);
		}

		public Series<double> Default { get { return Values[0]; } }
		public Series<double> Avg { get { return Values[1]; } }

		[NinjaScriptProperty]
		public int Period { get; set; }

		[NinjaScriptProperty]
		public int Smooth { get; set; }
	}

	public class CCI : IndicatorRenderBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "CCI";
				Period = 14;
				AddPlot(new Stroke(Brushes.Goldenrod, 2), PlotStyle.Line, "CCI");
			}
		}

		// (typical price - its average) / (0.015 * mean deviation), over the period.
		protected override void OnBarUpdate()
		{
			int n = Math.Min(Period, CurrentBar + 1);
			double[] typical = Enumerable.Range(0, n).Select(i => (High[i] + Low[i] + Close[i]) / 3).ToArray();
			double mean = typical.Average(), deviation = typical.Average(t => Math.Abs(t - mean));
			Value[0] = deviation == 0 ? 0 : (typical[0] - mean) / (0.015 * deviation);
		}

		[NinjaScriptProperty]
		public int Period { get; set; }
	}

	// A stochastic of close in the period's range, smoothed by a 3-bar EMA, then the same again on that.
	public class DoubleStochastics : IndicatorRenderBase
	{
		private Series<double> smoothed;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "DoubleStochastics";
				Period = 10;
				AddPlot(new Stroke(Brushes.Red, 2), PlotStyle.Line, "K");
			}
			else if (State == State.DataLoaded)
				smoothed = new Series<double>(this);
		}

		protected override void OnBarUpdate()
		{
			int n = Math.Min(Period, CurrentBar + 1);
			double low = Enumerable.Range(0, n).Min(i => Low[i]), high = Enumerable.Range(0, n).Max(i => High[i]);
			smoothed[0] = Ema3(Stochastic(Close[0], low, high), smoothed);
			double[] values = Enumerable.Range(0, n).Select(i => smoothed[i]).ToArray();
			Value[0] = Ema3(Stochastic(smoothed[0], values.Min(), values.Max()), Value);
		}

		private double Stochastic(double value, double low, double high)
		{
			return high == low ? 50 : 100 * (value - low) / (high - low);
		}

		private double Ema3(double value, Series<double> series)
		{
			return CurrentBar == 0 ? value : (value + series[1]) / 2;
		}

		[NinjaScriptProperty]
		public int Period { get; set; }
	}

	public class WilliamsR : IndicatorRenderBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "WilliamsR";
				Period = 14;
				AddPlot(new Stroke(Brushes.Goldenrod, 2), PlotStyle.Line, "WilliamsR");
			}
		}

		// -100 * (highest high - close) / (highest high - lowest low) over the period.
		protected override void OnBarUpdate()
		{
			int n = Math.Min(Period, CurrentBar + 1);
			double low = Enumerable.Range(0, n).Min(i => Low[i]), high = Enumerable.Range(0, n).Max(i => High[i]);
			// When the high equals the low, this stub gives -50; NinjaTrader's WilliamsR divides
			// by 1 in that case, which gives 0, since the close then equals the high.
			Value[0] = high == low ? -50 : -100 * (high - Close[0]) / (high - low);
		}

		[NinjaScriptProperty]
		public int Period { get; set; }
	}

	public class PsychologicalLine : IndicatorRenderBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "PsychologicalLine";
				Period = 10;
				AddPlot(new Stroke(Brushes.Goldenrod, 2), PlotStyle.Line, "PsychologicalLine");
			}
		}

		// The percentage of the period's bars that closed above the bar before.
		protected override void OnBarUpdate()
		{
			Value[0] = 100.0 * Enumerable.Range(0, Math.Min(Period, CurrentBar)).Count(i => Input[i] > Input[i + 1]) / Period;
		}

		[NinjaScriptProperty]
		public int Period { get; set; }
	}

	public class CurrentDayOHL : IndicatorRenderBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "CurrentDayOHL";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "CurrentOpen");
				AddPlot(new Stroke(Brushes.SeaGreen, 1), PlotStyle.Line, "CurrentHigh");
				AddPlot(new Stroke(Brushes.Red, 1), PlotStyle.Line, "CurrentLow");
			}
		}

		protected override void OnBarUpdate()
		{
			bool first = BarsArray[0].IsFirstBarOfSession;
			CurrentOpen[0] = first ? Open[0] : CurrentOpen[1];
			CurrentHigh[0] = first ? High[0] : Math.Max(CurrentHigh[1], High[0]);
			CurrentLow[0] = first ? Low[0] : Math.Min(CurrentLow[1], Low[0]);
		}

		public Series<double> CurrentOpen { get { return Values[0]; } }
		public Series<double> CurrentHigh { get { return Values[1]; } }
		public Series<double> CurrentLow { get { return Values[2]; } }
	}

	public class PriorDayOHLC : IndicatorRenderBase
	{
		private double open, high, low, close;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "PriorDayOHLC";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PriorOpen");
				AddPlot(new Stroke(Brushes.DarkCyan, 1), PlotStyle.Line, "PriorHigh");
				AddPlot(new Stroke(Brushes.Crimson, 1), PlotStyle.Line, "PriorLow");
				AddPlot(new Stroke(Brushes.SlateBlue, 1), PlotStyle.Line, "PriorClose");
			}
		}

		// The previous session's open, high, low and close; 0 until a session has ended.
		protected override void OnBarUpdate()
		{
			bool first = BarsArray[0].IsFirstBarOfSession;
			if (first && CurrentBar > 0)
			{
				PriorOpen[0] = open;
				PriorHigh[0] = high;
				PriorLow[0] = low;
				PriorClose[0] = close;
			}
			else if (CurrentBar > 0)
			{
				PriorOpen[0] = PriorOpen[1];
				PriorHigh[0] = PriorHigh[1];
				PriorLow[0] = PriorLow[1];
				PriorClose[0] = PriorClose[1];
			}
			open = first ? Open[0] : open;
			high = first ? High[0] : Math.Max(high, High[0]);
			low = first ? Low[0] : Math.Min(low, Low[0]);
			close = Close[0];
		}

		public Series<double> PriorOpen { get { return Values[0]; } }
		public Series<double> PriorHigh { get { return Values[1]; } }
		public Series<double> PriorLow { get { return Values[2]; } }
		public Series<double> PriorClose { get { return Values[3]; } }
	}

	/// <summary>
	/// These enums have no members here, unlike NinjaTrader's, so only their default value of zero
	/// can exist.
	/// </summary>
	public enum HLCCalculationModeWoodie { }
	public enum CumulativeDeltaType { }
	public enum CumulativeDeltaPeriod { }
	public enum BaseVolumeRange { }
	public enum OpacityDistribution { }
	public enum VWAPResolution { }
	public enum VWAPStandardDeviations { }
	public enum TradeDetectorBaseLargeVolumeOn { }
	public enum TradeDetectorSizeBase { }

	public class WoodiesCCI : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int ChopIndicatorWidth { get; set; }
		[NinjaScriptProperty] public int NeutralBars { get; set; }
		[NinjaScriptProperty] public int Period { get; set; }
		[NinjaScriptProperty] public int PeriodEma { get; set; }
		[NinjaScriptProperty] public int PeriodLinReg { get; set; }
		[NinjaScriptProperty] public int PeriodTurbo { get; set; }
		[NinjaScriptProperty] public int SideWinderLimit0 { get; set; }
		[NinjaScriptProperty] public int SideWinderLimit1 { get; set; }
		[NinjaScriptProperty] public int SideWinderWidth { get; set; }
	}

	public class WoodiesPivots : IndicatorRenderBase
	{
		[NinjaScriptProperty] public HLCCalculationModeWoodie PriorDayHlc { get; set; }
		[NinjaScriptProperty] public int Width { get; set; }
	}

	public class WisemanAlligator : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int JawPeriod { get; set; }
		[NinjaScriptProperty] public int TeethPeriod { get; set; }
		[NinjaScriptProperty] public int LipsPeriod { get; set; }
		[NinjaScriptProperty] public int JawOffset { get; set; }
		[NinjaScriptProperty] public int TeethOffset { get; set; }
		[NinjaScriptProperty] public int LipsOffset { get; set; }
	}

	public class WisemanAwesomeOscillator : IndicatorRenderBase { }

	public class WisemanFractal : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Strength { get; set; }
		[NinjaScriptProperty] public int TriangleOffset { get; set; }
	}

	public class OrderFlowCumulativeDelta : IndicatorRenderBase
	{
		[NinjaScriptProperty] public CumulativeDeltaType DeltaType { get; set; }
		[NinjaScriptProperty] public CumulativeDeltaPeriod Period { get; set; }
		[NinjaScriptProperty] public int SizeFilter { get; set; }
	}

	public class OrderFlowMarketDepthMap : IndicatorRenderBase
	{
		[NinjaScriptProperty] public BaseVolumeRange BaseRange { get; set; }
		[NinjaScriptProperty] public int MaxRange { get; set; }
		[NinjaScriptProperty] public int MinRange { get; set; }
		[NinjaScriptProperty] public OpacityDistribution OpacityDistribution { get; set; }
		[NinjaScriptProperty] public int DepthMargin { get; set; }
		[NinjaScriptProperty] public bool ExtendLastKnown { get; set; }
		[NinjaScriptProperty] public bool ShowBidAskLine { get; set; }
	}

	public class OrderFlowVWAP : IndicatorRenderBase
	{
		[NinjaScriptProperty] public VWAPResolution Resolution { get; set; }
		[NinjaScriptProperty] public TradingHours TradingHoursInstance { get; set; }
		[NinjaScriptProperty] public VWAPStandardDeviations NumStandardDeviations { get; set; }
		[NinjaScriptProperty] public double SD1Multiplier { get; set; }
		[NinjaScriptProperty] public double SD2Multiplier { get; set; }
		[NinjaScriptProperty] public double SD3Multiplier { get; set; }
	}

	public class OrderFlowTradeDetector : IndicatorRenderBase
	{
		[NinjaScriptProperty] public TradeDetectorBaseLargeVolumeOn BaseLargeVolumeOn { get; set; }
		[NinjaScriptProperty] public int MinimumVolumeForMarker { get; set; }
		[NinjaScriptProperty] public int MaximumMarkerSize { get; set; }
		[NinjaScriptProperty] public TradeDetectorSizeBase BaseMarkerSizeOn { get; set; }
		[NinjaScriptProperty] public bool HoverValues { get; set; }
	}

	/// <summary>
	/// This stub has no OnStateChange or OnBarUpdate, so no plot is added, Period stays 0 and
	/// nothing is computed. NinjaTrader's SMA defaults Period to 14 and plots the simple average.
	/// </summary>
	public class SMA : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
	}

	public class StdDev : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
	}

	public class MAX : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
	}

	public class MIN : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
	}

	public class Range : IndicatorRenderBase { }

	public class HMA : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
	}

	public class VOL : IndicatorRenderBase { }
}
