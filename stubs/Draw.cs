// Stand-in for NinjaTrader 8's drawing tools: each Draw method records a drawing object by tag on the script
// (a later draw with the same tag replaces it). There is no chart to render it on. Not NinjaTrader's code.
using System;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public enum TextPosition { BottomLeft, BottomRight, TopLeft }

	public class DrawingTool
	{
		public string Tag { get; set; }
		public string Kind { get; set; }
		public DateTime StartTime { get; set; }
		public double StartY { get; set; }
		public DateTime EndTime { get; set; }
		public double EndY { get; set; }
		public Brush Brush { get; set; }
		public string Text { get; set; }
	}

	public static class Draw
	{
		private static DrawingTool Add(NinjaScriptBase owner, string tag, string kind, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, string text)
		{
			var tool = new DrawingTool { Tag = tag, Kind = kind, StartTime = startTime, StartY = startY, EndTime = endTime, EndY = endY, Brush = brush, Text = text };
			owner.DrawObjects[tag] = tool;
			return tool;
		}

		private static DateTime TimeAt(NinjaScriptBase owner, int barsAgo)
		{
			return owner.Times[0][barsAgo];
		}

		private static DrawingTool Marker(NinjaScriptBase owner, string tag, string kind, int barsAgo, double y, Brush brush)
		{
			return Add(owner, tag, kind, TimeAt(owner, barsAgo), y, TimeAt(owner, barsAgo), y, brush, null);
		}

		public static DrawingTool Diamond(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker(owner, tag, "Diamond", barsAgo, y, brush);
		}

		public static DrawingTool Dot(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker(owner, tag, "Dot", barsAgo, y, brush);
		}

		public static DrawingTool Square(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker(owner, tag, "Square", barsAgo, y, brush);
		}

		public static DrawingTool TriangleUp(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker(owner, tag, "TriangleUp", barsAgo, y, brush);
		}

		public static DrawingTool TriangleDown(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker(owner, tag, "TriangleDown", barsAgo, y, brush);
		}

		public static DrawingTool Line(NinjaScriptBase owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Add(owner, tag, "Line", startTime, startY, endTime, endY, brush, null);
		}

		public static DrawingTool Ray(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Add(owner, tag, "Ray", TimeAt(owner, startBarsAgo), startY, TimeAt(owner, endBarsAgo), endY, brush, null);
		}

		public static DrawingTool Rectangle(NinjaScriptBase owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, Brush areaBrush, int areaOpacity)
		{
			// Only areaBrush is kept; NinjaTrader also keeps the outline brush and the area
			// opacity.
			return Add(owner, tag, "Rectangle", startTime, startY, endTime, endY, areaBrush, null);
		}

		public static DrawingTool Region(NinjaScriptBase owner, string tag, int startBarsAgo, int endBarsAgo, ISeries<double> series1, ISeries<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			// Only two points are recorded, series1 at the start bar and series2 at the end bar,
			// whereas NinjaTrader fills between the two series over every bar of the span.
			return Add(owner, tag, "Region", TimeAt(owner, startBarsAgo), series1[startBarsAgo], TimeAt(owner, endBarsAgo), series2[endBarsAgo], areaBrush, null);
		}

		public static DrawingTool TextFixed(NinjaScriptBase owner, string tag, string text, TextPosition textPosition, Brush textBrush, SimpleFont font, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			// Position, font and area are ignored; NinjaTrader places the text in the chosen
			// corner of the panel.
			return Add(owner, tag, "TextFixed", DateTime.MinValue, 0, DateTime.MinValue, 0, textBrush, text);
		}

		public static DrawingTool VerticalLine(NinjaScriptBase owner, string tag, DateTime time, Brush brush)
		{
			return Add(owner, tag, "VerticalLine", time, 0, time, 0, brush, null);
		}
	}
}
