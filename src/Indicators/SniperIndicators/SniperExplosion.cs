/*
 * Measures how fast the gap between a fast and a slow EMA of the input is changing. Each bar, the
 * change in (EMA(Fastma) - EMA(Slowma)) since the previous bar goes to Output as a magnitude,
 * coloured green when the gap grew and red otherwise, and its sign goes to Direction as +1 or -1.
 * For example, a gap of 0.5 now against 0.3 one bar back gives Output 0.2, green, Direction 1; a
 * gap of 0.3 against 0.5 gives Output 0.2, red, Direction -1.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
    public class SniperExplosion : Indicator
    {
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description = @"Enter the description for your new custom Indicator here.";
                Name = "SniperExplosion";
                Calculate = Calculate.OnBarClose;
                IsOverlay = false;
                DisplayInDataBox = true;
                DrawOnPricePanel = true;
                DrawHorizontalGridLines = true;
                DrawVerticalGridLines = true;
                PaintPriceMarkers = true;
                ScaleJustification = NinjaTrader.Gui.Chart.ScaleJustification.Right;
                //Disable this property if your indicator requires custom values that cumulate with each new market data event. 
                //See Help Guide for additional information.
                IsSuspendedWhileInactive = true;
                Fastma = 20;
                Slowma = 40;
                AddPlot(new Stroke(Brushes.Orange, 2), PlotStyle.Line, "Output");
                // A transparent stroke draws nothing, so Direction is only a data series; it keeps
                // the sign that Output drops.
                AddPlot(new Stroke(Brushes.Transparent,2),PlotStyle.Line, "Direction");
                Plots[0].AutoWidth = true;
                Plots[1].AutoWidth = true;
            }
            else if (State == State.Configure)
            {

            }
        }

        protected override void OnBarUpdate()
        {
            // The [1] lookups below need a previous bar, so bar 0 is skipped and gets no Output or
            // Direction value.
            if (CurrentBar < 1)
                return;
            
            // A change of exactly zero fails the > 0 test and takes the else branch, giving Output
            // 0, Direction -1 and a red bar.
            if ((EMA(Fastma)[0] - EMA(Slowma)[0])-(EMA(Fastma)[1]-EMA(Slowma)[1]) > 0)
            {
                Output[0] = EMA(Fastma)[0] - EMA(Slowma)[0] - (EMA(Fastma)[1] - EMA(Slowma)[1]);
                Direction[0] = 1;
                PlotBrushes[0][0] = Brushes.Green;
            }
            else
            {
                // The negation keeps Output non-negative in both branches.
                Output[0] = -(EMA(Fastma)[0] - EMA(Slowma)[0] - (EMA(Fastma)[1] - EMA(Slowma)[1]));
                Direction[0] = -1;
                PlotBrushes[0][0] = Brushes.Red;
            }



        }

        #region Properties

        /// <summary>
        /// Nothing requires Fastma to be below Slowma; equal periods make both EMAs identical, so
        /// every bar takes the zero-change path.
        /// </summary>
        [Range(1, int.MaxValue), NinjaScriptProperty]
        [Display(Name="Fastma", Order=1, GroupName="Parameters")]
        public Int32 Fastma
        { get; set; }

        [Range(1, int.MaxValue), NinjaScriptProperty]
        [Display(Name="Slowma", Order=2, GroupName="Parameters")]
        public Int32 Slowma
        { get; set; }

        [Browsable(false)]
	    [XmlIgnore]
        public Series<double> Output
        {
            get {return Values[0]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> Direction
        {
           get { return Values[1]; }
        }


        #endregion


        public SniperExplosion()
        {
            VendorLicense("ExampleVendorLLC", "SniperIndicators", "www.vendor.example", "info@vendor.example");
        }
    }
}
