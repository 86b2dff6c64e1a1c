// Stand-in for NinjaTrader 8's GUI side: plots, strokes, brush serialisation, fonts, property attributes and
// the chart window shells (WPF-derived, members the project calls). Not NinjaTrader's code.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Gui
{
	public enum PlotStyle { Bar, Dot, Line, PriceBox }
	public enum DashStyleHelper { Dash, DashDot, Solid }

	public class Stroke
	{
		public Stroke(Brush brush, float width)
		{
			Brush = brush;
			Width = width;
			DashStyleHelper = DashStyleHelper.Solid;
		}

		public Brush Brush { get; set; }
		public float Width { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
	}

	public class Plot
	{
		public string Name { get; set; }
		public Brush Brush { get; set; }
		public float Width { get; set; }
		public bool AutoWidth { get; set; }
		public PlotStyle PlotStyle { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
	}

	public static class Serialize
	{
		public static string BrushToString(Brush brush)
		{
			return brush == null ? string.Empty : brush.ToString();
		}

		public static Brush StringToBrush(string value)
		{
			return string.IsNullOrEmpty(value) ? null : (Brush)new BrushConverter().ConvertFromInvariantString(value);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		public CategoryOrderAttribute(string category, int order)
		{
			Category = category;
			Order = order;
		}

		public string Category { get; private set; }
		public int Order { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorKey) { EditorKey = editorKey; }

		public string EditorKey { get; private set; }
	}
}

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string family, double size)
		{
			Family = family;
			Size = size;
		}

		public string Family { get; set; }
		public double Size { get; set; }
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Left, Right }

	public class ChartControl : UserControl { }

	public class ChartScale { }

	public class ChartTab : UserControl
	{
		public ChartControl ChartControl { get; set; }
	}

	public class ChartTrader : UserControl { }

	public class Chart : Window
	{
		public Chart()
		{
			MainMenu = new ObservableCollection<object>();
			MainTabControl = new TabControl();
		}

		public ObservableCollection<object> MainMenu { get; private set; }
		public TabControl MainTabControl { get; private set; }

		public DependencyObject FindFirst(string name)
		{
			return LogicalTreeHelper.FindLogicalNode(this, name);
		}
	}
}

namespace NinjaTrader.Gui.NinjaScript
{
	/// <summary>
	/// In this stub the class is empty; NinjaTrader's IndicatorRenderBase provides the chart
	/// rendering members, such as OnRender, that are absent here.
	/// </summary>
	public abstract class IndicatorRenderBase : IndicatorBase { }

	public abstract class StrategyRenderBase : StrategyBase { }
}

namespace NinjaTrader.Core
{
	public static class Globals
	{
		public static string UserDataDir
		{
			get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "NinjaTrader 8") + System.IO.Path.DirectorySeparatorChar; }
		}
	}
}
