/*
 * Colors two transparent bar plots from an exponential ribbon value computed on the chart series
 * and on added 5-minute and 10-minute series. Updates on the added series store their ribbon
 * output in Direction5m and Direction10m. Updates on the chart series read those stored values
 * together with the chart's own ribbon output. They then write a code and a brush to the long plot
 * when values equal 7, or to the short plot when they equal -7. Nothing is computed until every
 * series has more than 20 bars.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using DashStyleHelper 			= NinjaTrader.Gui.DashStyleHelper;
using ChartControl 				= NinjaTrader.Gui.Chart.ChartControl;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperSuperTrend : Indicator
	{
		/// <summary>
		/// Latest ribbon output from the 5-minute series (BarsInProgress 1). It stays 0 until that
		/// series passes the warm-up guard, so no 5/10 condition can match before then;
		/// Direction10m works the same way for series 2.
		/// </summary>
		double Direction5m;
		double Direction10m;
		double DirectionCurrentChart;

		public SniperSuperTrend()
		{
			// Registers a vendor license check when the indicator is constructed.
			VendorLicense("ExampleVendor", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "SniperSuperTrend";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;
				// Both plots use transparent strokes, so the brushes assigned per bar in
				// OnBarUpdate decide what shows. Plot 0 (BarColor) carries long codes and plot 1
				// (BarColor2) carries short codes.
				AddPlot(new Stroke(Brushes.Transparent, 1), PlotStyle.Bar, "BarColor");
				AddPlot(new Stroke(Brushes.Transparent, 1), PlotStyle.Bar, "BarColor2");
				FiveTenLong									= Brushes.Lime;
				FiveTenShort								= Brushes.Brown;
				CurrentRainbowLong							= Brushes.LightGreen;
				CurrentRainbowShort							= Brushes.IndianRed;
				AllThreeLong								= Brushes.DarkGreen;
				AllThreeShort								= Brushes.DarkRed;
			}
			else if (State == State.Configure)
			{
				// The order of these calls fixes the indexes: 5-minute is BarsInProgress and
				// BarsArray 1, 10-minute is 2. OnBarUpdate depends on this order.
				AddDataSeries(BarsPeriodType.Minute, 5);
				AddDataSeries(BarsPeriodType.Minute, 10);
			}
		}

		protected override void OnBarUpdate()
		{
			// Skips every update, on any series, until all three series reach bar index 20
			// (CurrentBars is zero-based). This gives the 20-period ribbon history before its
			// output is read.
			if( CurrentBars[0] < 20
			  ||CurrentBars[1] < 20
			  ||CurrentBars[2] < 20) 
				return;
			
			if (BarsInProgress == 0)
			{
				// The three long checks run in order and each later match overwrites the brush and
				// code, so the strongest match wins. Example: ribbon 7 with 5m 7 and 10m 7 passes
				// all three and ends as 102 with AllThreeLong. Ribbon 7 with 5m 7 and 10m 0 ends
				// as 100 with CurrentRainbowLong.
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7)
				{
					PlotBrushes[0][0] = CurrentRainbowLong;
					BarColor[0] = 100;
				}
				if (Direction5m == 7 && Direction10m == 7)
				{
					PlotBrushes[0][0] = FiveTenLong;
					BarColor[0] = 101;
				}
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7
				 && Direction5m == 7
				 && Direction10m == 7)
				{
					PlotBrushes[0][0] = AllThreeLong;
					BarColor[0] = 102;
				}
				
				// Short side mirrors the long side on the second plot with -100, -101 and -102.
				// Example: ribbon 7 while 5m and 10m are both -7 writes 100 on plot 0 and -101 on
				// plot 1 for the same bar.
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7)
				{
					PlotBrushes[1][0] = CurrentRainbowShort;
					BarColor2[0] = -100;
				}
				if (Direction5m == -7 && Direction10m == -7)
				{
					PlotBrushes[1][0] = FiveTenShort;
					BarColor2[0] = -101;
				}
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7
				 && Direction5m == -7
				 && Direction10m == -7)
				{
					PlotBrushes[1][0] = AllThreeShort;
					BarColor2[0] = -102;
				}
			}
			if (BarsInProgress == 1)
			{
				// Runs on each 5-minute bar close, and the stored value is what later chart-bar
				// updates compare against 7 or -7.
				Direction5m = MovingAverageRibbon_Color1978(BarsArray[1], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0];
			}
			if (BarsInProgress == 2)
			{
				Direction10m = MovingAverageRibbon_Color1978(BarsArray[2], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0];
			}
			
		}

		#region Properties
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> BarColor
		{
			// Public so other scripts can read the long codes 100 to 102 written on matching bars.
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> BarColor2
		{
			get { return Values[1]; }
		}

		[NinjaScriptProperty]
		[Display(Name="FiveTenLong", Order=4, GroupName="Parameters")]
		[XmlIgnore]
		public Brush FiveTenLong
		{ get; set; }

		/// <summary>
		/// The Brush property is marked XmlIgnore, so its color is saved and restored through this
		/// string using Serialize; the other *Serializable properties follow the same pattern.
		/// </summary>
		[Browsable(false)]
		public string FiveTenLongSerializable
		{
			get { return Serialize.BrushToString(FiveTenLong); }
			set { FiveTenLong = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="FiveTenShort", Order=4, GroupName="Parameters")]
		[XmlIgnore]
		public Brush FiveTenShort
		{ get; set; }

		[Browsable(false)]
		public string FiveTenShortSerializable
		{
			get { return Serialize.BrushToString(FiveTenShort); }
			set { FiveTenShort = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="CurrentRainbowShort", Order=4, GroupName="Parameters")]
		[XmlIgnore]
		public Brush CurrentRainbowShort
		{ get; set; }

		[Browsable(false)]
		public string CurrentRainbowShortSerializable
		{
			get { return Serialize.BrushToString(CurrentRainbowShort); }
			set { CurrentRainbowShort = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="CurrentRainbowLong", Order=4, GroupName="Parameters")]
		[XmlIgnore]
		public Brush CurrentRainbowLong
		{ get; set; }

		[Browsable(false)]
		public string CurrentRainbowLongSerializable
		{
			get { return Serialize.BrushToString(CurrentRainbowLong); }
			set { CurrentRainbowLong = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="AllThreeLong", Order=4, GroupName="Parameters")]
		[XmlIgnore]
		public Brush AllThreeLong
		{ get; set; }

		[Browsable(false)]
		public string AllThreeLongSerializable
		{
			get { return Serialize.BrushToString(AllThreeLong); }
			set { AllThreeLong = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="AllThreeShort", Order=4, GroupName="Parameters")]
		[XmlIgnore]
		public Brush AllThreeShort
		{ get; set; }

		[Browsable(false)]
		public string AllThreeShortSerializable
		{
			get { return Serialize.BrushToString(AllThreeShort); }
			set { AllThreeShort = Serialize.StringToBrush(value); }
		}
		#endregion
	}
}
