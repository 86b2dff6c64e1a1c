/*
 * Plots a set of intraday reference levels on the price panel. These are the current-day and
 * prior-day open/high/low/close, VWAP81978's VWAP line with three bands above and below it, and
 * the premarket and initial-balance highs and lows. OnStateChange sets defaults and plots, adds a
 * 1-minute series and creates the VWAP81978 instance once data is loaded. OnBarUpdate runs on both
 * series. On 1-minute bars it watches for the 03:00, 09:30 and 10:30 boundaries, stores each
 * window's high and low in fields, and draws a shaded rectangle and midline. On primary bars it
 * copies those fields and the other indicators' values into the plots.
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
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperMultipleLevel : Indicator
	{
		/// <summary>
		/// Built in State.DataLoaded; its PlotVWAP series and its 1U–3U and 1L–3L series feed plots
		/// 7 to 13 on each primary bar.
		/// </summary>
		private VWAP81978 myVWAP8;
		
		/// <summary>
		/// CurrentBars[1] index and time of the first 1-minute bar at or after PremarketStart. The
		/// index stays zero until such a bar is seen, which keeps the 09:30 block from running.
		/// </summary>
		int lastclosebar;
		DateTime lastclosebartime;
		bool validtradinghours;
		DateTime LastRegionTime;
		/// <summary>
		/// Midpoint of the premarket range, drawn as a line; the initial-balance block also writes
		/// it.
		/// </summary>
		double midlineprice;
		
		/// <summary>
		/// Same role as lastclosebar, set on the first 1-minute bar at or after
		/// InitialBalanceStart.
		/// </summary>
		int InitialBalancelastclosebar;
		DateTime InitialBalancelastclosebartime;
		bool InitialBalancevalidtradinghours;
		DateTime InitialBalanceLastRegionTime;
		double InitialBalancemidlineprice;
		
		
		/// <summary>
		/// Window extremes computed on the 1-minute series. They stay 0 until the first window
		/// completes, then hold one day's values until the next day's window closes, so the primary
		/// plots show flat levels between updates.
		/// </summary>
		double Premarketovernighthigh;
		double Premarketovernightlow;
		double InitialBalanceovernighthigh;
		double InitialBalanceovernightlow;
		
		/// <summary>
		/// Only the TimeOfDay part of these is compared; the date that DateTime.Parse fills in is
		/// ignored.
		/// </summary>
		DateTime PremarketStart;
		DateTime PremarketEnd;
		DateTime InitialBalanceStart;
		DateTime InitialBalanceEnd;

		
		public SniperMultipleLevel()
		{
			// Calls the platform's VendorLicense check when the indicator is constructed.
			VendorLicense("SampleVendor", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}
		
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "SniperMultipleLevel";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsAutoScale								= false;
				IsSuspendedWhileInactive					= true;
				
				PremarketStart = DateTime.Parse("03:00", System.Globalization.CultureInfo.InvariantCulture);
				// Premarket ends where the initial balance starts, so the 09:30 crossing both
				// closes one window and opens the other.
				PremarketEnd= DateTime.Parse("9:30", System.Globalization.CultureInfo.InvariantCulture);
				InitialBalanceStart = DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
				InitialBalanceEnd= DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture);
				
				PremarketRegionColor = Brushes.Cyan;
				InitialBalanceRegionColor = Brushes.Yellow;
				PremarketRegionOpacity = 10;
				InitialBalanceRegionOpacity = 10;
				
				// AddPlot order fixes each series' Values index and the Plots[] indexes used
				// below. Inserting or reordering an AddPlot shifts every property getter and every
				// hard-coded index.
				AddPlot(new Stroke(Brushes.Brown, 3), PlotStyle.PriceBox, "CDHigh");
				Plots[0].DashStyleHelper = DashStyleHelper.Dash;
				
				AddPlot(new Stroke(Brushes.MediumSeaGreen, 3), PlotStyle.PriceBox, "CDLow");
				Plots[1].DashStyleHelper = DashStyleHelper.Dash;
				
				AddPlot(new Stroke(Brushes.Orange, 3), PlotStyle.Line, "CDOpen");
				
				AddPlot(new Stroke(Brushes.DarkRed, 3), PlotStyle.Line, "PDHigh");
				Plots[3].DashStyleHelper = DashStyleHelper.DashDot;
				
				AddPlot(new Stroke(Brushes.DarkOliveGreen, 3), PlotStyle.Line, "PDLow");
				Plots[4].DashStyleHelper = DashStyleHelper.DashDot;
				
				AddPlot(new Stroke(Brushes.Yellow, 3), PlotStyle.Line, "PDOpen");
				Plots[5].DashStyleHelper = DashStyleHelper.DashDot;
				
				AddPlot(new Stroke(Brushes.IndianRed, 3), PlotStyle.Line, "PDClose");
				Plots[6].DashStyleHelper = DashStyleHelper.DashDot;
				
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "DevU3");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "DevU2");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "DevU1");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "DevL1");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "DevL2");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "DevL3");
				AddPlot(new Stroke(Brushes.MediumSeaGreen, 4), PlotStyle.Dot, "VWAP");
				
				AddPlot(new Stroke(Brushes.White, 1), PlotStyle.Line, "OFPOC");
				AddPlot(new Stroke(Brushes.White, 1), PlotStyle.Line, "OFVAH");
				AddPlot(new Stroke(Brushes.White, 1), PlotStyle.Line, "OFVAL");
				
				AddPlot(new Stroke(Brushes.Green, 5), PlotStyle.Line, "PremarketHigh");
				AddPlot(new Stroke(Brushes.Maroon, 5), PlotStyle.Line, "PremarketLow");
				
				AddPlot(new Stroke(Brushes.Cyan, 5), PlotStyle.Line, "IBHigh");
				AddPlot(new Stroke(Brushes.Cyan, 5), PlotStyle.Line, "IBLow");
				AddPlot(new Stroke(Brushes.White, 3), PlotStyle.Line, "IBMid");
				// Index 21 is IBMid, the twenty-second AddPlot call.
				Plots[21].DashStyleHelper = DashStyleHelper.DashDot;

				
				AddPlot(new Stroke(Brushes.DarkMagenta, 4), PlotStyle.Line, "IBExtHigh");
				Plots[22].DashStyleHelper = DashStyleHelper.DashDot;
				
				AddPlot(new Stroke(Brushes.DarkMagenta, 4), PlotStyle.Line, "IBExtLow");
				Plots[23].DashStyleHelper = DashStyleHelper.DashDot;

			}
			else if (State == State.Configure)
			{
				// Becomes series 1. The time windows are detected on these 1-minute bars whatever
				// the chart period, so boundaries land within a minute.
				AddDataSeries(BarsPeriodType.Minute, 1);
			}
			else if (State == State.DataLoaded)
			{
				
				myVWAP8 = VWAP81978();

			}
		}

		protected override void OnBarUpdate()
		{
			// This check is to ensure we have enough elements to work with
			if (CurrentBars[0] < 1 || CurrentBars[1] < 1)
				return;

			// Primary-series pass. The premarket and IB values copied here are whatever the
			// 1-minute pass last stored in the fields.
			if (BarsInProgress == 0)
			{
				CDHigh[0] = CurrentDayOHL().CurrentHigh[0];
				CDLow[0] = CurrentDayOHL().CurrentLow[0];
				CDOpen[0] = CurrentDayOHL().CurrentOpen[0];
				
				
				PDHigh[0] = PriorDayOHLC().PriorHigh[0];
				PDLow[0] = PriorDayOHLC().PriorLow[0];
				PDOpen[0] = PriorDayOHLC().PriorOpen[0];
				PDClose[0] = PriorDayOHLC().PriorClose[0];
				
				DevU3[0] = myVWAP8.PlotVWAP3U[0];
				DevU2[0] = myVWAP8.PlotVWAP2U[0];
				DevU1[0] = myVWAP8.PlotVWAP1U[0];
				
				DevL1[0] = myVWAP8.PlotVWAP1L[0];
				DevL2[0] = myVWAP8.PlotVWAP2L[0];
				DevL3[0] = myVWAP8.PlotVWAP3L[0];
				
				VWAP[0] = myVWAP8.PlotVWAP[0];
				
				
				PremarketHigh[0] = Premarketovernighthigh;
				PremarketLow[0] = Premarketovernightlow;				
				
				
				IBHigh[0] = InitialBalanceovernighthigh;
				IBLow[0] = InitialBalanceovernightlow;
				// IBMid is the midpoint, and the extensions add one full IB range beyond each
				// side. For example, high 4510 and low 4490 give mid 4500, IBExtHigh 4530 and
				// IBExtLow 4470.
				IBMid[0] = InitialBalanceovernightlow + (InitialBalanceovernighthigh - InitialBalanceovernightlow) / 2;
				IBExtHigh[0] = InitialBalanceovernighthigh + (InitialBalanceovernighthigh - InitialBalanceovernightlow);
				IBExtLow[0] = InitialBalanceovernightlow - (InitialBalanceovernighthigh - InitialBalanceovernightlow);
				
				// Colors the VWAP plot (index 13) bar by bar: SeaGreen when the close is above
				// VWAP, Brown otherwise, including when they are equal.
				if (Close[0] > myVWAP8.PlotVWAP[0])
				{
					PlotBrushes[13][0] = Brushes.SeaGreen;
				}
				else
				{
					PlotBrushes[13][0] = Brushes.Brown;
				}
			}

			
			
		
			// 1-minute pass. A boundary fires on the first bar whose time of day is at or past the
			// setting while the previous bar's is before it, so it fires once per crossing rather
			// than on every later bar.
			if (BarsInProgress == 1)
			{
				
				
				// 3am premarket register time
				if (Times[1][0].TimeOfDay >= PremarketStart.TimeOfDay && Times[1][1].TimeOfDay < PremarketStart.TimeOfDay )
				{
					lastclosebar = CurrentBars[1];
					lastclosebartime = Times[1][0];
					validtradinghours = false;
				}
				
				// 09:30 premarket day,every day
				if (Times[1][0].TimeOfDay >= PremarketEnd.TimeOfDay && Times[1][1].TimeOfDay  < PremarketEnd.TimeOfDay && lastclosebar >0)
				{
					
					// In this pass High, Low and CurrentBar refer to the 1-minute series. The
					// lookback CurrentBar - lastclosebar covers the bars after the 03:00 bar
					// through the current one. For example, start bar 100 and current bar 490 give
					// 390 bars, indexes 101 to 490.
					Premarketovernighthigh= Highs[1][HighestBar(High, (CurrentBar - lastclosebar))];
					
					Premarketovernightlow = Lows[1][LowestBar(Low, (CurrentBar - lastclosebar))];
				
				
					// The tag includes the window's start time, so each day gets its own
					// rectangle, and a redraw with the same start replaces it. The rectangle spans
					// from the 03:00 bar's time to now, between the window's high and low.
					Draw.Rectangle(this, "MyRectangle" + lastclosebartime,false, lastclosebartime, High[HighestBar(Highs[1], CurrentBars[1] - lastclosebar)], Times[1][0],Low[LowestBar(Lows[1], CurrentBars[1] - lastclosebar)], Brushes.Transparent, PremarketRegionColor , PremarketRegionOpacity); 
					
					validtradinghours = true;
					
					// The midline is the low plus half the range, drawn across the same time span
					// as the rectangle.
					midlineprice = Low[LowestBar(Lows[1], CurrentBars[1] - lastclosebar)];
					midlineprice += (High[HighestBar(Highs[1], CurrentBars[1] - lastclosebar)] - Low[LowestBar(Lows[1], CurrentBars[1] - lastclosebar)]) / 2;
					
					Draw.Line(this, "MyLine" + lastclosebartime, false,lastclosebartime,midlineprice, Times[1][0],midlineprice, PremarketRegionColor, DashStyleHelper.Solid, 1);

					
					LastRegionTime = Times[1][0];
					
				}
				
				
				// Initial Balance register time
				if (Times[1][0].TimeOfDay >= InitialBalanceStart.TimeOfDay && Times[1][1].TimeOfDay < InitialBalanceStart.TimeOfDay )
				{
					InitialBalancelastclosebar = CurrentBars[1];
					InitialBalancelastclosebartime = Times[1][0];
					InitialBalancevalidtradinghours = false;
				}
				
				// 10:30 Initial Balance and every day
				if (Times[1][0].TimeOfDay >= InitialBalanceEnd.TimeOfDay )
				{
					// The outer check alone is true for every bar after 10:30; this previous-bar
					// test limits it to the first such bar. InitialBalancelastclosebar > 0
					// requires a 09:30 bar to have been registered.
					if (Times[1][1].TimeOfDay  < InitialBalanceEnd.TimeOfDay && InitialBalancelastclosebar >0)
					{
						
						// Uses the same lookback scheme as the premarket block, from the bar after
						// the 09:30 bar through the current one.
						InitialBalanceovernighthigh= Highs[1][HighestBar(High, (CurrentBar - InitialBalancelastclosebar))];
						
						InitialBalanceovernightlow = Lows[1][LowestBar(Low, (CurrentBar - InitialBalancelastclosebar))];
					
	
						// The tag uses the 09:30 start time, so it does not collide with the
						// premarket rectangle keyed on the 03:00 start.
						Draw.Rectangle(this, "MyRectangle" + InitialBalancelastclosebartime, false, InitialBalancelastclosebartime, High[HighestBar(Highs[1], CurrentBars[1] - InitialBalancelastclosebar)], Times[1][0],Low[LowestBar(Lows[1], CurrentBars[1] - InitialBalancelastclosebar)], Brushes.Transparent, InitialBalanceRegionColor, InitialBalanceRegionOpacity); 
						
						validtradinghours = true;
						
						midlineprice = Low[LowestBar(Lows[1], CurrentBars[1] - InitialBalancelastclosebar)];
						
						midlineprice += (High[HighestBar(Highs[1], CurrentBars[1] - InitialBalancelastclosebar)] - Low[LowestBar(Lows[1], CurrentBars[1] - InitialBalancelastclosebar)]) / 2;
						
						Draw.Line(this, "MyLine" + InitialBalancelastclosebartime, false,InitialBalancelastclosebartime,midlineprice, Times[1][0],midlineprice, InitialBalanceRegionColor, DashStyleHelper.Solid, 1);
						
						InitialBalanceLastRegionTime = Times[1][0];
					}
				}
			}	
		
		}
		
		
		#region Properties
		/// <summary>
		/// Output series are hidden from the property grid and excluded from XML; each getter's
		/// index must match its AddPlot position.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> CDHigh
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> CDLow
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> CDOpen
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> PDHigh
		{
			get { return Values[3]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> PDLow
		{
			get { return Values[4]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> PDOpen
		{
			get { return Values[5]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> PDClose
		{
			get { return Values[6]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> DevU3
		{
			get { return Values[7]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> DevU2
		{
			get { return Values[8]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> DevU1
		{
			get { return Values[9]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> DevL1
		{
			get { return Values[10]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> DevL2
		{
			get { return Values[11]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> DevL3
		{
			get { return Values[12]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> VWAP
		{
			get { return Values[13]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> OFPOC
		{
			get { return Values[14]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> OFVAH
		{
			get { return Values[15]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> OFVAL
		{
			get { return Values[16]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> PremarketHigh
		{
			get { return Values[17]; }
		}
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> PremarketLow
		{
			get { return Values[18]; }
		}
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> IBHigh
		{
			get { return Values[19]; }
		}	
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> IBLow
		{
			get { return Values[20]; }
		}	
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> IBMid
		{
			get { return Values[21]; }
		}	
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> IBExtHigh
		{
			get { return Values[22]; }
		}	
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> IBExtLow
		{
			get { return Values[23]; }
		}	
		
		#region PremarketRegion
		[NinjaScriptProperty]
		[XmlIgnore()]
		[Display(Name="Premarket Region Color", Order=3, GroupName="Parameters")]
		public Brush PremarketRegionColor
		{ get; set; }

		/// <summary>
		/// A Brush cannot be written to XML directly, so the workspace stores this string form and
		/// rebuilds the brush on load.
		/// </summary>
		[Browsable(false)]
		public string PremarketRegionColorSerializable
		{
			get { return Serialize.BrushToString(PremarketRegionColor); }
			set { PremarketRegionColor = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Passed to Draw.Rectangle as the area opacity of the premarket rectangles.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Premarket Region Opacity", Order=4, GroupName="Parameters")]
		public int PremarketRegionOpacity
		{ get; set; }
		#endregion
		
		
		#region InitialBalanceRegion
		[NinjaScriptProperty]
		[XmlIgnore()]
		[Display(Name="InitialBalance Region Color", Order=3, GroupName="Parameters")]
		public Brush InitialBalanceRegionColor
		{ get; set; }

		/// <summary>
		/// String form of InitialBalanceRegionColor, saved and restored in place of the Brush.
		/// </summary>
		[Browsable(false)]
		public string InitialBalanceRegionColorSerializable
		{
			get { return Serialize.BrushToString(InitialBalanceRegionColor); }
			set { InitialBalanceRegionColor = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Passed to Draw.Rectangle as the area opacity of the initial-balance rectangles.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="InitialBalance Region Opacity", Order=4, GroupName="Parameters")]
		public int InitialBalanceRegionOpacity
		{ get; set; }

		#endregion

		#endregion
	}

}
