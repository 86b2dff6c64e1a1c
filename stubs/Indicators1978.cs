// Small replacements for the third-party "1978" indicators (outside code that can't be had), written from
// how the project calls them: VWAP81978 and MovingAverageRibbon_Color1978 compute what is read;
// LinRegSlopeSFX1978, Wilder1978 and EMASlopeColor are only named by the factories and hold their parameters.
using System;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.NinjaScript;
using NinjaTrader.NinjaScript;

public enum RibbonMAType1978 { Exponential }

namespace NinjaTrader.NinjaScript.Indicators
{
	// Session VWAP of the typical price and its 1, 2 and 3 standard deviation bands.
	public class VWAP81978 : IndicatorRenderBase
	{
		private double volume, priceVolume, squareVolume;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "VWAP81978";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.Goldenrod, 2), PlotStyle.Line, "PlotVWAP");
				for (int k = 1; k <= 3; k++)
				{
					AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP" + k + "U");
					AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP" + k + "L");
				}
			}
		}

		protected override void OnBarUpdate()
		{
			if (BarsArray[0].IsFirstBarOfSession)
				volume = priceVolume = squareVolume = 0;
			double typical = (High[0] + Low[0] + Close[0]) / 3;
			volume += Volume[0];
			priceVolume += typical * Volume[0];
			squareVolume += typical * typical * Volume[0];
			double vwap = volume == 0 ? typical : priceVolume / volume;
			double deviation = volume == 0 ? 0 : Math.Sqrt(Math.Max(0, squareVolume / volume - vwap * vwap));
			PlotVWAP[0] = vwap;
			for (int k = 1; k <= 3; k++)
			{
				Values[2 * k - 1][0] = vwap + k * deviation;
				Values[2 * k][0] = vwap - k * deviation;
			}
		}

		public Series<double> PlotVWAP { get { return Values[0]; } }
		public Series<double> PlotVWAP1U { get { return Values[1]; } }
		public Series<double> PlotVWAP1L { get { return Values[2]; } }
		public Series<double> PlotVWAP2U { get { return Values[3]; } }
		public Series<double> PlotVWAP2L { get { return Values[4]; } }
		public Series<double> PlotVWAP3U { get { return Values[5]; } }
		public Series<double> PlotVWAP3L { get { return Values[6]; } }
	}

	// Eight moving averages of basePeriod + k * incrementalPeriod; Output adds +1 for each of the seven
	// neighbouring pairs where the shorter is above the longer and -1 where it is below: 7 stacked up, -7 down.
	public class MovingAverageRibbon_Color1978 : IndicatorRenderBase
	{
		private readonly double[] averages = new double[8];

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "MovingAverageRibbon_Color1978";
				MovingAverage = RibbonMAType1978.Exponential;
				BasePeriod = 20;
				IncrementalPeriod = 10;
				UpColor = Brushes.Green;
				DownColor = Brushes.Red;
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Bar, "Output");
			}
		}

		protected override void OnBarUpdate()
		{
			int output = 0;
			for (int k = 0; k < 8; k++)
			{
				double factor = 2.0 / (BasePeriod + k * IncrementalPeriod + 1);
				averages[k] = CurrentBar == 0 ? Input[0] : Input[0] * factor + averages[k] * (1 - factor);
				if (k > 0)
					output += Math.Sign(averages[k - 1] - averages[k]);
			}
			Output[0] = output;
			PlotBrushes[0][0] = output > 0 ? UpColor : output < 0 ? DownColor : null;
		}

		public Series<double> Output { get { return Values[0]; } }

		[NinjaScriptProperty] public RibbonMAType1978 MovingAverage { get; set; }
		[NinjaScriptProperty] public int BasePeriod { get; set; }
		[NinjaScriptProperty] public int IncrementalPeriod { get; set; }
		[NinjaScriptProperty] public Brush UpColor { get; set; }
		[NinjaScriptProperty] public Brush DownColor { get; set; }
	}

	public class LinRegSlopeSFX1978 : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
		[NinjaScriptProperty] public bool Exponential { get; set; }
		[NinjaScriptProperty] public int Returnval { get; set; }
	}

	public class Wilder1978 : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
	}

	public class EMASlopeColor : IndicatorRenderBase
	{
		[NinjaScriptProperty] public int Period { get; set; }
		[NinjaScriptProperty] public Brush UpColor { get; set; }
		[NinjaScriptProperty] public Brush DnColor { get; set; }
		[NinjaScriptProperty] public bool ColorSlope { get; set; }
	}
}
