/*
 * Exposes the strategy's entry settings as NinjaScript properties grouped under "Entries",
 * together with small helpers that the rest of the partial class can call. One integer sets the
 * slow volatility length, and a set of booleans turns individual entry types on or off. Two
 * console helpers hand off to WPF control creation and disposal. Two bar helpers classify the
 * current bar by comparing its close with its open. A nested record holds the price, delta,
 * volume, percentage and indicator values captured for a pivot.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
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

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
    public partial class SniperSlingshot : Strategy
    {
        #region ── ENTRY PROPERTIES & BAR HELPERS ──

        /// <summary>
        /// Carries no range attribute, so any integer the user enters is accepted.
        /// </summary>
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

        /// <summary>
        /// Only forwards to CreateWPFControls, so it should run before StopConsoleCmd, which
        /// disposes those controls.
        /// </summary>
        private void StartConsoleCmd()
        {
            CreateWPFControls();
        }

        private void StopConsoleCmd()
        {
            DisposeWPFControls();
        }

        /// <summary>
        /// Uses a strict comparison, so a flat bar is neither green nor red. For example, Open 100
        /// and Close 100 make both IsBarGreen and IsBarRed return false.
        /// </summary>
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
            /// <summary>
            /// This property belongs to MyPivot and is separate from the strategy's own CurrentBar,
            /// so a value must be copied in explicitly.
            /// </summary>
            public int CurrentBar { get; set; }

            /// <summary>
            /// Leaves every numeric property at zero until the caller assigns values, for example
            /// through an object initializer.
            /// </summary>
            public MyPivot() { }
        }
    }
}
