/*
 * Sorts each bar's volume into one of three bar plots by comparing it with a threshold of
 * VolumeEma times DwAboveAvgVol, and by checking the bar's direction and where its close sits in
 * its range. Each bar first fills the private spread and aboveAverage series; the classification
 * reads aboveAverage, Draw.Region shades the band between VolumeEma and aboveAverage, and the
 * optional text reading compares spread with its own EMA. Bar colouring, the on-chart banner and
 * the log line are all optional and draw on the same strong and weak flags.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	// Volume spread reading: each bar's volume goes to Strong (up or high-close bar on above-average volume),
	// Weak (down or low-close bar on above-average volume) or StrongWeak (the rest), against its EMA.
	public class SniperVol : Indicator
	{
		/// <summary>
		/// High minus Low for each bar, kept as a series so that EMA(spread, ...) can average it
		/// for the wide and narrow spread test.
		/// </summary>
		private Series<double> spread;
		/// <summary>
		/// The volume a bar must exceed to count as above average; it is a series so that
		/// Draw.Region can fill between it and VolumeEma.
		/// </summary>
		private Series<double> aboveAverage;

		public SniperVol()
		{
			VendorLicense("ExampleVendor", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Volume spread reading of strength and weakness.";
				Name										= "SniperVol";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				VolumeEmaAve								= 30;
				DwWideSpread								= 1.5;
				DwNarrowSpread								= 0.7;
				DwHighClose									= 0.7;
				DwLowClose									= 0.25;
				DwUltraHighVol								= 2;
				DwAboveAvgVol								= 1.5;
				Banners										= false;
				Alertss										= false;
				BandAreaColor								= Brushes.Transparent;
				ColorBarToTrend								= false;
				BandAreaColorOpacity						= 1;
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Bar, "StrongWeak");
				AddPlot(new Stroke(Brushes.Green, 2), PlotStyle.Bar, "Strong");
				AddPlot(new Stroke(Brushes.Red, 2), PlotStyle.Bar, "Weak");
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "VolumeEma");
			}
			else if (State == State.DataLoaded)
			{
				// Both series are created in DataLoaded, once the bars exist and before
				// OnBarUpdate writes to them.
				spread = new Series<double>(this);
				aboveAverage = new Series<double>(this);
			}
		}

		protected override void OnBarUpdate()
		{
			spread[0] = High[0] - Low[0];
			VolumeEma[0] = EMA(Volume, VolumeEmaAve)[0];
			// For example, an EMA of 1000 with DwAboveAvgVol 1.5 gives a threshold of 1500.
			aboveAverage[0] = VolumeEma[0] * DwAboveAvgVol;

			// Gives 0 for a close at the low and 1 for a close at the high; a bar with no range
			// counts as mid-range, 0.5, which avoids dividing by zero. For a 10 to 12 bar closing
			// at 11.6, this gives 0.8.
			double closePosition = spread[0] == 0 ? 0.5 : (Close[0] - Low[0]) / spread[0];
			bool aboveAvgVol = Volume[0] > aboveAverage[0];
			// Strong is tested first, so a bar that meets both tests is strong. For example, a 10
			// to 12 bar that opens at 11.8 and closes at 11.6 is a down bar, but its close
			// position of 0.8 is at least 0.7, so it counts as strong.
			bool strong = aboveAvgVol && (Close[0] > Open[0] || closePosition >= DwHighClose);
			bool weak = !strong && aboveAvgVol && (Close[0] < Open[0] || closePosition <= DwLowClose);

			// Exactly one of the three plots carries the bar's volume, and the other two hold 0.
			StrongWeak[0] = strong || weak ? 0 : Volume[0];
			Strong[0] = strong ? Volume[0] : 0;
			Weak[0] = weak ? Volume[0] : 0;

			// Only strong or weak bars are recoloured; other bars keep their default brush.
			if (ColorBarToTrend && (strong || weak))
				BarBrush = strong ? Brushes.Green : Brushes.Red;

			// The fixed tag makes each call replace the previous region, so one region spans from
			// the first bar (CurrentBar bars ago) to the current bar. The opacity is truncated to
			// an int.
			Draw.Region(this, "SniperVolBand", CurrentBar, 0, VolumeEma, aboveAverage, Brushes.Transparent, BandAreaColor, (int)BandAreaColorOpacity);

			// When neither output is on, the spread average and the text are not computed at all.
			if (!Banners && !Alertss)
				return;

			double averageSpread = EMA(spread, VolumeEmaAve)[0];
			// With DwUltraHighVol 2 and a VolumeEma of 1000, volume of 2500 reads "Ultra high
			// volume" and volume of 1600 reads "Above average volume". The spread is then called
			// wide above 1.5 times its average, narrow below 0.7 times, and otherwise nothing is
			// added.
			string reading = (Volume[0] > VolumeEma[0] * DwUltraHighVol ? "Ultra high volume" : aboveAvgVol ? "Above average volume" : "Average volume")
				+ (spread[0] > averageSpread * DwWideSpread ? ", wide spread" : spread[0] < averageSpread * DwNarrowSpread ? ", narrow spread" : "")
				+ (strong ? ": strength" : weak ? ": weakness" : "");

			// The fixed tag keeps a single banner, which shows the reading of the latest bar.
			if (Banners)
				Draw.TextFixed(this, "SniperVolBanner", reading, TextPosition.TopLeft, strong ? Brushes.Green : weak ? Brushes.Red : Brushes.Gray, new SimpleFont("Arial", 12), Brushes.Transparent, Brushes.Transparent, 0);

			// Logging only happens in State.Realtime, so historical bars never write to the log,
			// and bars that are neither strong nor weak are not logged either.
			if (Alertss && State == State.Realtime && (strong || weak))
				Log(Name + " " + Time[0] + " " + reading, LogLevel.Information);
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Volume EMA Average", Order=1, GroupName="Parameters")]
		public int VolumeEmaAve
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Wide Spread", Order=2, GroupName="Parameters")]
		public double DwWideSpread
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Narrow Spread", Order=3, GroupName="Parameters")]
		public double DwNarrowSpread
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="High Close", Order=4, GroupName="Parameters")]
		public double DwHighClose
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Low Close", Order=5, GroupName="Parameters")]
		public double DwLowClose
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Ultra High Volume", Order=6, GroupName="Parameters")]
		public double DwUltraHighVol
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Above Average Volume", Order=7, GroupName="Parameters")]
		public double DwAboveAvgVol
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Banners", Order=8, GroupName="Parameters")]
		public bool Banners
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Alerts", Order=9, GroupName="Parameters")]
		public bool Alertss
		{ get; set; }

		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="Band Area Color", Order=10, GroupName="Parameters")]
		public Brush BandAreaColor
		{ get; set; }

		/// <summary>
		/// BandAreaColor itself is XmlIgnore, so this string property carries the brush when
		/// settings are saved and restored.
		/// </summary>
		[Browsable(false)]
		public string BandAreaColorSerializable
		{
			get { return Serialize.BrushToString(BandAreaColor); }
			set { BandAreaColor = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="Color Bar To Trend", Order=11, GroupName="Parameters")]
		public bool ColorBarToTrend
		{ get; set; }

		/// <summary>
		/// This is a double, but Draw.Region receives it cast to int, so any fraction is dropped.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Band Area Color Opacity", Order=12, GroupName="Parameters")]
		public double BandAreaColorOpacity
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> StrongWeak
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Strong
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Weak
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> VolumeEma
		{
			get { return Values[3]; }
		}
		#endregion
	}
}
