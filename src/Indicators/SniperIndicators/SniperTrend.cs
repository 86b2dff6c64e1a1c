/*
 * Colors two plots on the chart series according to agreement among four added series built from
 * Trend/BrickSize property pairs. On its own bar updates, each added series records a
 * bar-direction state from its last two candles. It also records a cloud state from crossings of
 * two WMAs of its closes, and both states go into the HTF fields. Chart-series updates then
 * combine the states of the enabled series into BarColor (1, 0 or -1) and CloudColor (2, 0 or -2),
 * each with a green or red brush.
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
using NinjaTrader.NinjaScript;
using DashStyleHelper 			= NinjaTrader.Gui.DashStyleHelper;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperTrend : Indicator
	{
		/// <summary>
		/// HTF1 to HTF4 map to BarsInProgress 1 to 4. Bar fields hold 1, -1 or 0. Cloud fields hold
		/// 0 until the first WMA cross, then 1 or -1.
		/// </summary>
		int HTF1BarColor;
		int HTF2BarColor;
		int HTF3BarColor;
		int HTF4BarColor;
		int HTF1CloudColor;
		int HTF2CloudColor;
		int HTF3CloudColor;
		int HTF4CloudColor;
		
		public SniperTrend()
		{
			VendorLicense("ExampleVendor", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "SniperTrend";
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
				// WMALowValue is the period of the WMA that must cross above or below the
				// WMAHighValue-period WMA to flip a cloud state.
				WMAHighValue								= 80;
				WMALowValue									= 40;
				DotColorBarandCloud							= Brushes.Yellow;
				DotColorBarOnly								= Brushes.SteelBlue;
				AddPlot(new Stroke(Brushes.Blue, 1), PlotStyle.Bar, "BarColor");
				AddPlot(new Stroke(Brushes.Blue, 1), PlotStyle.Line, "CloudColor");
				UseHTF1										= true;
				UseHTF2										= true;
				UseHTF3										= true;
				UseHTF4										= true;
				x2Trend 									= 20;
				x2BrickSize 								= 40;
				x3Trend 									= 30;
				x3BrickSize 								= 60;
				x4Trend 									= 40;
				x4BrickSize 								= 80;
				x5Trend 									= 50;
				x5BrickSize 								= 100;
			}
			else if (State == State.Configure)
			{
				// Each pair of properties is read once here when the series is added, so
				// BarsInProgress 1 to 4 correspond to x2 through x5 in this order.
				AddDataSeries(new BarsPeriod{BarsPeriodType = (BarsPeriodType)1596, Value = x2Trend, BaseBarsPeriodValue = x2BrickSize});
				AddDataSeries(new BarsPeriod{BarsPeriodType = (BarsPeriodType)1596, Value = x3Trend, BaseBarsPeriodValue = x3BrickSize});
				AddDataSeries(new BarsPeriod{BarsPeriodType = (BarsPeriodType)1596, Value = x4Trend, BaseBarsPeriodValue = x4BrickSize});
				AddDataSeries(new BarsPeriod{BarsPeriodType = (BarsPeriodType)1596, Value = x5Trend, BaseBarsPeriodValue = x5BrickSize});
			}
		}

		protected override void OnBarUpdate()
		{
			// Requires at least two bars on every series, because the added-series blocks read
			// index [1] and the crosses compare with the previous bar.
			if( CurrentBars[0] < 1
			  ||CurrentBars[1] < 1
			  ||CurrentBars[2] < 1
			  ||CurrentBars[3] < 1
			  ||CurrentBars[4] < 1) 
				return;

#region Code Block - Bar Color Change Comment
if(BarsInProgress == 0)
{
				// A disabled series counts as agreeing, so with all four disabled both bar checks
				// pass. Green needs every enabled bar state to be 1 or 0.
				if((  !UseHTF1 || HTF1BarColor >= 0 && UseHTF1)
				 &&(!UseHTF2 || HTF2BarColor >= 0 && UseHTF2)
				 &&(!UseHTF3 || HTF3BarColor >= 0 && UseHTF3)
				 &&(!UseHTF4 || HTF4BarColor >= 0 && UseHTF4))
				{
					BarColor[0] = 1;
					PlotBrushes[0][0] = Brushes.Green;
				}
				if((  !UseHTF1 || HTF1BarColor <= 0 && UseHTF1)
				 &&(!UseHTF2 || HTF2BarColor <= 0 && UseHTF2)
				 &&(!UseHTF3 || HTF3BarColor <= 0 && UseHTF3)
				 &&(!UseHTF4 || HTF4BarColor <= 0 && UseHTF4))
				{
					// If the green check already wrote 1 on this bar, both checks passed, meaning
					// every enabled state is 0, and the value becomes 0. Example: states 1,0,0,1
					// give 1 green; 0,0,0,0 give 0 red; -1,0,-1,0 give -1 red.
					BarColor[0] = BarColor[0] == 1 ? 0 : -1;
					PlotBrushes[0][0] = Brushes.Red;
				}
				// Green needs every enabled cloud state to equal 1. Before any cross the states
				// are 0, which blocks both cloud checks for enabled series.
				if((  !UseHTF1 || HTF1CloudColor == 1 && UseHTF1)
				 &&(!UseHTF2 || HTF2CloudColor == 1 && UseHTF2)
				 &&(!UseHTF3 || HTF3CloudColor == 1 && UseHTF3)
				 &&(!UseHTF4 || HTF4CloudColor == 1 && UseHTF4))
				{
					CloudColor[0] = 2;
					PlotBrushes[1][0] = Brushes.Green;
				}
				if((  !UseHTF1 || HTF1CloudColor == -1 && UseHTF1)
				 &&(!UseHTF2 || HTF2CloudColor == -1 && UseHTF2)
				 &&(!UseHTF3 || HTF3CloudColor == -1 && UseHTF3)
				 &&(!UseHTF4 || HTF4CloudColor == -1 && UseHTF4))
				{
					// An enabled state cannot be both 1 and -1, so both cloud checks pass only
					// when every series is disabled; that yields 0, otherwise -2.
					CloudColor[0] = CloudColor[0] == 2 ? 0 : -2;
					PlotBrushes[1][0] = Brushes.Red;
				}
}
#endregion

#region Code Block - Bar or Candle Color Change Comment
if(BarsInProgress == 1)
{
				//Cloud Colors
				if(CrossAbove(WMA(Closes[1], WMALowValue), WMA(Closes[1], WMAHighValue), 1))
				{
					HTF1CloudColor = 1;
				}

				if(CrossBelow(WMA(Closes[1], WMALowValue), WMA(Closes[1], WMAHighValue), 1))
				{
					HTF1CloudColor = -1;
				}
// Needs the last two series-1 candles up. When the cloud is -1, it also needs CountIf to find all
// five most recent bars of the series in progress closing above their open. Unlike series 2 to 4,
// HTF1BarColor is never reset to 0 and keeps its last value.
if((HTF1CloudColor != -1 || CountIf(()  =>  Close[0] > Open[0], 5) == 5)
&& Closes[1][0] > Opens[1][0] && Closes[1][1] > Opens[1][1])
{	
HTF1BarColor = 1;
}
if((HTF1CloudColor != 1 || CountIf(()  =>  Close[0] < Open[0], 5) == 5)
&& Closes[1][0] < Opens[1][0] && Closes[1][1] < Opens[1][1])
{	
HTF1BarColor = -1;
}

}
#endregion

#region Code Block - Bar or Candle Color Change Comment
if(BarsInProgress == 2)
{
				//Bar Colors
				if(Closes[2][0] > Opens[2][0] && Closes[2][1] > Opens[2][1])
				{
					HTF2BarColor = 1;
				}
				else if(Closes[2][0] < Opens[2][0] && Closes[2][1] < Opens[2][1])
				{
					HTF2BarColor = -1;
				}
				else
				{
					HTF2BarColor = 0;
				}
				//Cloud Colors
				if(CrossAbove(WMA(Closes[2], WMALowValue), WMA(Closes[2], WMAHighValue), 1))
				{
					HTF2CloudColor = 1;
				}

				if(CrossBelow(WMA(Closes[2], WMALowValue), WMA(Closes[2], WMAHighValue), 1))
				{
					HTF2CloudColor = -1;
				}
}
#endregion

#region Code Block - Bar or Candle Color Change Comment
if(BarsInProgress == 3)
{
				//Bar Colors
				if(Closes[3][0] > Opens[3][0] && Closes[3][1] > Opens[3][1])
				{
					HTF3BarColor = 1;
				}
				else if(Closes[3][0] < Opens[3][0] && Closes[3][1] < Opens[3][1])
				{
					HTF3BarColor = -1;
				}
				else
				{
					HTF3BarColor = 0;
				}
				//Cloud Colors
				if(CrossAbove(WMA(Closes[3], WMALowValue), WMA(Closes[3], WMAHighValue), 1))
				{
					HTF3CloudColor = 1;
				}

				if(CrossBelow(WMA(Closes[3], WMALowValue), WMA(Closes[3], WMAHighValue), 1))
				{
					HTF3CloudColor = -1;
				}
}
#endregion

#region Code Block - Bar or Candle Color Change Comment
if(BarsInProgress == 4)
{
				//Bar Colors
				if(Closes[4][0] > Opens[4][0] && Closes[4][1] > Opens[4][1])
				{
					HTF4BarColor = 1;
				}
				else if(Closes[4][0] < Opens[4][0] && Closes[4][1] < Opens[4][1])
				{
					HTF4BarColor = -1;
				}
				else
				{
					HTF4BarColor = 0;
				}
				//Cloud Colors
				if(CrossAbove(WMA(Closes[4], WMALowValue), WMA(Closes[4], WMAHighValue), 1))
				{
					HTF4CloudColor = 1;
				}
				
				if(CrossBelow(WMA(Closes[4], WMALowValue), WMA(Closes[4], WMAHighValue), 1))
				{
					HTF4CloudColor = -1;
				}
}
#endregion

		}

		#region Properties		
		/// <summary>
		/// Used as a WMA period, so the range keeps it at 1 or more; WMALowValue follows the same
		/// rule.
		/// </summary>
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="High Value", Order=1, GroupName="5.2 Trend Band Filter Settings")]
		public int WMAHighValue
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Low Value", Order=2, GroupName="5.2 Trend Band Filter Settings")]
		public int WMALowValue
		{ get; set; }
				
		[Display(Name="DotColor Bar and Cloud", Order=4, GroupName="Parameters")]
		[NinjaScriptProperty]
		[XmlIgnore]
		public Brush DotColorBarandCloud
		{ get; set; }

		[Browsable(false)]
		public string DotColorBarandCloudSerializable
		{
			get { return Serialize.BrushToString(DotColorBarandCloud); }
			set { DotColorBarandCloud = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="DotColor Bar Only", Order=4, GroupName="Parameters")]
		[XmlIgnore]
		public Brush DotColorBarOnly
		{ get; set; }

		[Browsable(false)]
		public string DotColorBarOnlySerializable
		{
			get { return Serialize.BrushToString(DotColorBarOnly); }
			set { DotColorBarOnly = Serialize.StringToBrush(value); }
		}
		
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> BarColor
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CloudColor
		{
			get { return Values[1]; }
		}

		/// <summary>
		/// When false, series 1 is ignored by every agreement check on the chart series, though its
		/// states are still updated.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="UseHTF1 (x2)", Order=21, GroupName="Parameters")]
		public bool UseHTF1
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="UseHTF2 (x3)", Order=22, GroupName="Parameters")]
		public bool UseHTF2
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="UseHTF3 (x4)", Order=23, GroupName="Parameters")]
		public bool UseHTF3
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="UseHTF4 (x5)", Order=24, GroupName="Parameters")]
		public bool UseHTF4
		{ get; set; }

		/// <summary>
		/// Value of the custom bar type for series 1; x2BrickSize supplies its BaseBarsPeriodValue.
		/// Both must be at least 1.
		/// </summary>
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x2Trend", Order=11, GroupName="Parameters")]
		public int x2Trend
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x2BrickSize", Order=12, GroupName="Parameters")]
		public int x2BrickSize
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x3Trend", Order=13, GroupName="Parameters")]
		public int x3Trend
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x3BrickSize", Order=14, GroupName="Parameters")]
		public int x3BrickSize
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x4Trend", Order=15, GroupName="Parameters")]
		public int x4Trend
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x4BrickSize", Order=16, GroupName="Parameters")]
		public int x4BrickSize
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x5Trend", Order=17, GroupName="Parameters")]
		public int x5Trend
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="x5BrickSize", Order=18, GroupName="Parameters")]
		public int x5BrickSize
		{ get; set; }
		#endregion
	}
}
