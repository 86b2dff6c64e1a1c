// Stand-in for NinjaTrader 8: the NinjaScript base classes, series, the licence check and the bar-by-bar
// run of hosted indicators. Not NinjaTrader's code; written from what the project's files call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Realtime, Terminated }
	public enum Calculate { OnBarClose, OnEachTick, OnPriceChange }
	public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }
	public enum LogLevel { Information, Warning, Error }
	public enum CalculationMode { Price, Ticks }
	public enum PerformanceUnit { Currency }
	public enum EntryHandling { AllEntries, UniqueEntries }
	public enum StartBehavior { WaitUntilFlat }
	public enum RealtimeErrorHandling { StopCancelClose }
	public enum StopTargetHandling { PerEntryExecution }
	public enum OrderFillResolution { Standard }

	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute { }

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
		int Count { get; }
	}

	// A value per bar of the owner's primary bars, indexed by bars ago.
	public class Series<T> : ISeries<T>
	{
		private readonly List<T> values = new List<T>();

		public Series(NinjaScriptBase ninjaScript) { Owner = ninjaScript; }

		/// <summary>
		/// The look-back setting is ignored and every value is kept, whereas NinjaTrader keeps only
		/// the last 256 when it is TwoHundredFiftySix.
		/// </summary>
		public Series(NinjaScriptBase ninjaScript, MaximumBarsLookBack maximumBarsLookBack) : this(ninjaScript) { }

		internal NinjaScriptBase Owner { get; private set; }

		public int Count { get { return Owner.BarsArray[0].Current + 1; } }

		public T this[int barsAgo]
		{
			get
			{
				Owner.Update();
				int index = Owner.BarsArray[0].Current - barsAgo;
				// Out of range this gives default(T); NinjaTrader throws for an index beyond the
				// bars loaded.
				return index >= 0 && index < values.Count ? values[index] : default(T);
			}
			set
			{
				int index = Owner.BarsArray[0].Current - barsAgo;
				while (values.Count <= index)
					values.Add(default(T));
				values[index] = value;
			}
		}
	}

	// One field of a Bars object (Close, High, Time ...), indexed by bars ago.
	public class BarSeries<T> : ISeries<T>
	{
		private readonly Func<Bar, T> field;

		internal BarSeries(Bars bars, string name, Func<Bar, T> field) { Bars = bars; Name = name; this.field = field; }

		internal Bars Bars { get; private set; }
		internal string Name { get; private set; }

		public int Count { get { return Bars.Current + 1; } }

		/// <summary>
		/// An index out of range gives an empty bar, so zero prices and DateTime.MinValue, where
		/// NinjaTrader throws.
		/// </summary>
		public T this[int barsAgo] { get { return field(Bars.GetBar(barsAgo)); } }
	}

	// Stand-in for the vendor licence server: it refuses every request.
	public static class LicenseServer
	{
		public static bool Verify(string vendor, string product)
		{
			return false;
		}
	}

	public abstract class NinjaScriptBase
	{
		private readonly List<Plot> plots = new List<Plot>();
		private ISeries<double> input;
		private List<Tuple<int, int>> timeline;
		private int next;
		private bool updating;

		protected NinjaScriptBase()
		{
			NinjaScripts = new List<NinjaScriptBase>();
			DrawObjects = new Dictionary<string, DrawingTool>();
			Values = new Series<double>[0];
			PlotBrushes = new Series<Brush>[0];
			BackBrushes = new Series<Brush>(this);
			BarBrushes = new Series<Brush>(this);
			IsLicensed = true;
		}

		#region Settings
		public State State { get; private set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Calculate Calculate { get; set; }
		public bool IsOverlay { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }
		public bool IsAutoScale { get; set; }
		public bool ArePlotsConfigurable { get; set; }
		public bool IsDataSeriesRequired { get; set; }
		public ScaleJustification ScaleJustification { get; set; }
		public MaximumBarsLookBack MaximumBarsLookBack { get; set; }
		public virtual string DisplayName { get { return Name; } }
		public NinjaScriptBase Parent { get; set; }
		public List<NinjaScriptBase> NinjaScripts { get; private set; }
		public ChartControl ChartControl { get; internal set; }
		public IDictionary<string, DrawingTool> DrawObjects { get; private set; }
		#endregion

		#region Licence
		internal bool IsLicensed { get; private set; }
		internal string LicenseProduct { get; private set; }

		public void VendorLicense(string vendorName, string productName, string vendorUrl, string vendorEmail)
		{
			VendorLicense(vendorName, productName, vendorUrl, vendorEmail, null);
		}

		public void VendorLicense(string vendorName, string productName, string vendorUrl, string vendorEmail, object customLicense)
		{
			LicenseProduct = vendorName + " / " + productName;
			IsLicensed = LicenseServer.Verify(vendorName, productName);
		}
		#endregion

		#region Bars
		public Bars[] BarsArray { get; private set; }
		public int[] CurrentBars { get { return BarsArray.Select(b => b.Current).ToArray(); } }
		public int CurrentBar { get { return BarsArray[BarsInProgress].Current; } }
		public int BarsInProgress { get; private set; }
		public BarsPeriod BarsPeriod { get { return BarsArray[BarsInProgress].BarsPeriod; } }
		public Instrument Instrument { get { return BarsArray[0].Instrument; } }
		public double TickSize { get { return Instrument.MasterInstrument.TickSize; } }
		public ISeries<double> Input { get { return input ?? BarsArray[0]; } }

		public ISeries<double>[] Opens { get; private set; }
		public ISeries<double>[] Highs { get; private set; }
		public ISeries<double>[] Lows { get; private set; }
		public ISeries<double>[] Closes { get; private set; }
		public ISeries<double>[] Medians { get; private set; }
		public ISeries<double>[] Volumes { get; private set; }
		public ISeries<DateTime>[] Times { get; private set; }

		public ISeries<double> Open { get { return Opens[BarsInProgress]; } }
		public ISeries<double> High { get { return Highs[BarsInProgress]; } }
		public ISeries<double> Low { get { return Lows[BarsInProgress]; } }
		public ISeries<double> Close { get { return Closes[BarsInProgress]; } }
		public ISeries<double> Median { get { return Medians[BarsInProgress]; } }
		public ISeries<double> Volume { get { return Volumes[BarsInProgress]; } }
		public ISeries<DateTime> Time { get { return Times[BarsInProgress]; } }

		private void SetBars(IEnumerable<Bars> all)
		{
			BarsArray = all.ToArray();
			Opens = BarsArray.Select(b => (ISeries<double>)new BarSeries<double>(b, "Open", x => x.Open)).ToArray();
			Highs = BarsArray.Select(b => (ISeries<double>)new BarSeries<double>(b, "High", x => x.High)).ToArray();
			Lows = BarsArray.Select(b => (ISeries<double>)new BarSeries<double>(b, "Low", x => x.Low)).ToArray();
			Closes = BarsArray.Select(b => (ISeries<double>)new BarSeries<double>(b, "Close", x => x.Close)).ToArray();
			Medians = BarsArray.Select(b => (ISeries<double>)new BarSeries<double>(b, "Median", x => (x.High + x.Low) / 2)).ToArray();
			Volumes = BarsArray.Select(b => (ISeries<double>)new BarSeries<double>(b, "Volume", x => x.Volume)).ToArray();
			Times = BarsArray.Select(b => (ISeries<DateTime>)new BarSeries<DateTime>(b, "Time", x => x.Time)).ToArray();
		}

		public void AddDataSeries(BarsPeriod barsPeriod)
		{
			SetBars(BarsArray.Concat(new[] { Bars.Build(barsPeriod, BarsArray[0].Source, Instrument) }));
		}

		public void AddDataSeries(BarsPeriodType periodType, int period)
		{
			AddDataSeries(new BarsPeriod { BarsPeriodType = periodType, Value = period });
		}

		public void AddDataSeries(string instrumentName, BarsPeriodType periodType, int period, MarketDataType marketDataType)
		{
			// The instrument name and market data type are ignored: the series is built from the
			// primary instrument's minute data, while NinjaTrader loads the named instrument.
			AddDataSeries(new BarsPeriod { BarsPeriodType = periodType, Value = period, MarketDataType = marketDataType });
		}

		// The bars a series is kept in step with.
		internal static Bars BarsOf(ISeries<double> series)
		{
			if (series is Bars)
				return (Bars)series;
			if (series is BarSeries<double>)
				return ((BarSeries<double>)series).Bars;
			if (series is Series<double>)
				return ((Series<double>)series).Owner.BarsArray[0];
			return ((NinjaScriptBase)series).BarsArray[0];
		}

		// What makes two inputs the same: the bars and field of a price series, else the series itself.
		internal static object InputKey(ISeries<double> series)
		{
			if (series is Bars)
				return Tuple.Create((Bars)series, "Close");
			if (series is BarSeries<double>)
				return Tuple.Create(((BarSeries<double>)series).Bars, ((BarSeries<double>)series).Name);
			return series;
		}
		#endregion

		#region Plots and brushes
		public List<Plot> Plots { get { return plots; } }
		public Series<double>[] Values { get; private set; }
		public Series<double> Value { get { return Values[0]; } }
		public Series<Brush>[] PlotBrushes { get; private set; }
		public Series<Brush> BackBrushes { get; private set; }
		public Series<Brush> BarBrushes { get; private set; }
		public Brush BackBrush { get { return BackBrushes[0]; } set { BackBrushes[0] = value; } }
		public Brush BarBrush { get { return BarBrushes[0]; } set { BarBrushes[0] = value; } }

		public void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			plots.Add(new Plot { Name = name, Brush = stroke.Brush, Width = stroke.Width, PlotStyle = plotStyle, DashStyleHelper = stroke.DashStyleHelper });
			Values = Values.Concat(new[] { new Series<double>(this) }).ToArray();
			PlotBrushes = PlotBrushes.Concat(new[] { new Series<Brush>(this) }).ToArray();
		}
		#endregion

		#region Events
		protected virtual void OnStateChange() { }
		protected virtual void OnBarUpdate() { }
		protected virtual void OnRender(ChartControl chartControl, ChartScale chartScale) { }
		internal virtual void BeforeBarUpdate() { }
		internal virtual void AfterBarUpdate() { }

		internal void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		// After SetDefaults: sets up the bars and runs Configure, DataLoaded and Historical, as the host does.
		internal void Start(Bars primary, ISeries<double> series)
		{
			SetBars(new[] { primary });
			input = series is Bars ? null : series;
			SetState(State.Configure);
			SetState(State.DataLoaded);
			// The run ends in Historical: no Realtime or Terminated state follows, though
			// NinjaTrader always ends a script's life with Terminated.
			SetState(State.Historical);
			timeline = BarsArray.SelectMany((b, i) => Enumerable.Range(0, b.Items.Count).Select(j => Tuple.Create(i, j)))
				.OrderBy(e => BarsArray[e.Item1].Items[e.Item2].Time).ThenBy(e => e.Item1).ToList();
			next = 0;
		}

		// Processes the next bar of the run; false when all bars are done.
		internal bool Step()
		{
			if (next >= timeline.Count)
				return false;
			Tuple<int, int> e = timeline[next++];
			BarsArray[e.Item1].Current = e.Item2;
			BarsInProgress = e.Item1;
			BeforeBarUpdate();
			// OnBarUpdate runs once per bar whatever Calculate is set to; NinjaTrader calls it per
			// tick or price change in real time when Calculate asks for that.
			OnBarUpdate();
			AfterBarUpdate();
			return true;
		}

		// A hosted indicator computes up to the bar its primary bars are on, catching up when made mid-run.
		internal void Update()
		{
			if (Parent == null || timeline == null || updating)
				return;
			updating = true;
			try
			{
				Bars primary = BarsArray[0];
				int target = primary.Current;
				while (target >= 0 && next < timeline.Count)
				{
					Tuple<int, int> e = timeline[next];
					if (e.Item1 == 0 ? e.Item2 > target : BarsArray[e.Item1].Items[e.Item2].Time > primary.Items[target].Time)
						break;
					Step();
				}
				primary.Current = target;
			}
			finally
			{
				updating = false;
			}
		}

		protected T CacheIndicator<T>(T indicator, ISeries<double> input, ref T[] cache) where T : IndicatorBase
		{
			if (!indicator.IsLicensed)
				throw new InvalidOperationException(indicator.GetType().Name + ": no valid licence for " + indicator.LicenseProduct);
			PropertyInfo[] parameters = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.Where(p => p.CanWrite && p.IsDefined(typeof(NinjaScriptPropertyAttribute), true)).ToArray();
			object[] set = parameters.Select(p => p.GetValue(indicator)).ToArray();
			indicator.Parent = this;
			indicator.ChartControl = ChartControl;
			indicator.SetState(State.SetDefaults);
			for (int i = 0; i < parameters.Length; i++)
				parameters[i].SetValue(indicator, set[i]);
			indicator.Start(BarsOf(input), input);
			cache = (cache ?? new T[0]).Concat(new[] { indicator }).ToArray();
			return indicator;
		}
		#endregion

		#region Helpers
		public bool CrossAbove(ISeries<double> series1, ISeries<double> series2, int lookBackPeriod)
		{
			for (int i = 0; i < lookBackPeriod && i + 1 < Math.Min(series1.Count, series2.Count); i++)
				if (series1[i + 1] <= series2[i + 1] && series1[i] > series2[i])
					return true;
			return false;
		}

		public bool CrossBelow(ISeries<double> series1, ISeries<double> series2, int lookBackPeriod)
		{
			for (int i = 0; i < lookBackPeriod && i + 1 < Math.Min(series1.Count, series2.Count); i++)
				if (series1[i + 1] >= series2[i + 1] && series1[i] < series2[i])
					return true;
			return false;
		}

		// Counts the bars of the last period on which the condition held, evaluated on each of those bars.
		public int CountIf(Func<bool> condition, int period)
		{
			Bars b = BarsArray[BarsInProgress];
			int current = b.Current, count = 0;
			try
			{
				for (int i = 0; i < period && i <= current; i++)
				{
					b.Current = current - i;
					if (condition())
						count++;
				}
			}
			finally
			{
				b.Current = current;
			}
			return count;
		}

		public int HighestBar(ISeries<double> series, int period)
		{
			int best = 0;
			for (int i = 1; i < Math.Min(period, series.Count); i++)
				if (series[i] > series[best])
					best = i;
			return best;
		}

		public int LowestBar(ISeries<double> series, int period)
		{
			int best = 0;
			for (int i = 1; i < Math.Min(period, series.Count); i++)
				if (series[i] < series[best])
					best = i;
			return best;
		}

		public void Print(object value)
		{
			// Output goes to the console rather than NinjaTrader's NinjaScript Output window; Log
			// below likewise writes there instead of the Log tab.
			Console.WriteLine(value);
		}

		public void Log(string message, LogLevel logLevel)
		{
			Console.WriteLine(logLevel + ": " + message);
		}
		#endregion
	}

	public abstract class IndicatorBase : NinjaScriptBase, ISeries<double>
	{
		public double this[int barsAgo] { get { return Value[barsAgo]; } }

		public int Count { get { return BarsArray[0].Current + 1; } }

		public bool EqualsInput(ISeries<double> input)
		{
			return InputKey(input).Equals(InputKey(Input));
		}
	}

	public abstract class MarketAnalyzerColumnBase : NinjaScriptBase { }

	public abstract class PerformanceMetricBase : NinjaScriptBase { }
}
