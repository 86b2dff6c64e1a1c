#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Shapes;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

#endregion

using NormTimeOfDay = System.DateTime;

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
    public partial class SniperSlingshot : Strategy
    {
        #region ── ENTRY PROPERTIES & BAR HELPERS ──

        [NinjaScriptProperty]
        [Display(Name = "Volatility Slow", Order = 21, GroupName = "Entries")]
        public int EMASlow { get; set; }


        [NinjaScriptProperty]
        [Display(Name = "Slingshot Entry", Order = 2, GroupName = "Entries")]
        private bool SlingshotEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Explosion Entry", Order = 2, GroupName = "Entries")]
        public bool ExplosionEntryEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "MomentumEntry", Order = 2, GroupName = "Entries")]
        public bool MomentumEntryEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "OBOSEntry", Order = 2, GroupName = "Entries")]
        public bool OBOSEntryEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "TrendChange", Order = 2, GroupName = "Entries")]
        public bool TrendChangeEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "SwingBreakout", Order = 2, GroupName = "Entries")]
        public bool SwingBreakoutEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "HTFST", Order = 2, GroupName = "Entries")]
        public bool HTFSTEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "HTFSST", Order = 2, GroupName = "Entries")]
        public bool HTFSSTEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "ExtremeBounce", Order = 2, GroupName = "Entries")]
        public bool ExtremeBounceEnabled { get; set; }

        private void StartConsoleCmd()
        {
            CreateWPFControls();
        }

        private void StopConsoleCmd()
        {
            DisposeWPFControls();
        }

        private bool IsBarGreen()
        {
            return Close[0] > Open[0];
        }

        private bool IsBarRed()
        {
            return Close[0] < Open[0];
        }

        #endregion    
        public class MyPivot
        {
            public double PivotBrickClosePrice { get; set; }
            public double PivotBrickHighPrice { get; set; }
            public double PivotBrickLowPrice { get; set; }
            public double PivotHighDelta { get; set; }
            public double PivotLowDelta { get; set; }
            public double PivotVolume { get; set; }
            public double FirstPercentage { get; set; }
            public double SecondPercentage { get; set; }
            public double RSIAvg { get; set; }
            public double ADX { get; set; }
            public int CurrentBar { get; set; }

            public MyPivot() { }
        }
    }
}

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
            if (CurrentBar < 1)
                return;
            
            if ((EMA(Fastma)[0] - EMA(Slowma)[0])-(EMA(Fastma)[1]-EMA(Slowma)[1]) > 0)
            {
                Output[0] = EMA(Fastma)[0] - EMA(Slowma)[0] - (EMA(Fastma)[1] - EMA(Slowma)[1]);
                Direction[0] = 1;
                PlotBrushes[0][0] = Brushes.Green;
            }
            else
            {
                Output[0] = -(EMA(Fastma)[0] - EMA(Slowma)[0] - (EMA(Fastma)[1] - EMA(Slowma)[1]));
                Direction[0] = -1;
                PlotBrushes[0][0] = Brushes.Red;
            }



        }

        #region Properties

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
