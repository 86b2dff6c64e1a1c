// Stand-in for NinjaTrader 8's bars data: bars built from one CSV of 1-minute bars as Minute N, Tick 1
// (open, low/high, high/low, close of each minute) and type 1596, a third-party Renko-style type, as
// Renko bricks with wicks. Not NinjaTrader's code; written from what the project's files call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Data
{
	public enum BarsPeriodType { Tick = 0, Minute = 4 }
	public enum MarketDataType { Last }

	public class BarsPeriod
	{
		public BarsPeriodType BarsPeriodType { get; set; }
		public int Value { get; set; }
		public int BaseBarsPeriodValue { get; set; }
		public MarketDataType MarketDataType { get; set; }
	}

	public class TradingHours { }

	public class Bar
	{
		public DateTime Time;
		public double Open, High, Low, Close, Volume;

		// Rows "yyyy-MM-dd HH:mm,open,high,low,close,volume", time at the bar's close; a header line is skipped.
		public static List<Bar> ReadCsv(string path)
		{
			var result = new List<Bar>();
			foreach (string line in File.ReadLines(path))
			{
				string[] f = line.Split(',');
				DateTime time;
				if (f.Length < 6 || !DateTime.TryParse(f[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
					continue;
				result.Add(new Bar { Time = time, Open = Number(f[1]), High = Number(f[2]), Low = Number(f[3]), Close = Number(f[4]), Volume = Number(f[5]) });
			}
			return result;
		}

		private static double Number(string s)
		{
			return double.Parse(s, CultureInfo.InvariantCulture);
		}
	}

	public class Bars : ISeries<double>
	{
		private static readonly Bar none = new Bar();

		private Bars(BarsPeriod barsPeriod, List<Bar> items, IList<Bar> source, Instrument instrument)
		{
			BarsPeriod = barsPeriod;
			Items = items;
			Source = source;
			Instrument = instrument;
			Current = -1;
		}

		public BarsPeriod BarsPeriod { get; private set; }
		public Instrument Instrument { get; private set; }
		internal List<Bar> Items { get; private set; }
		internal IList<Bar> Source { get; private set; }
		internal int Current { get; set; }

		public int Count { get { return Current + 1; } }

		public double this[int barsAgo] { get { return GetBar(barsAgo).Close; } }

		public bool IsFirstBarOfSession
		{
			get { return Current == 0 || Current > 0 && Items[Current].Time.Date != Items[Current - 1].Time.Date; }
		}

		internal Bar GetBar(int barsAgo)
		{
			int index = Current - barsAgo;
			return index >= 0 && index < Items.Count ? Items[index] : none;
		}

		public static Bars Build(BarsPeriod barsPeriod, IList<Bar> minuteBars, Instrument instrument)
		{
			List<Bar> items;
			if (barsPeriod.BarsPeriodType == BarsPeriodType.Minute)
				items = minuteBars.GroupBy(b => (b.Time.AddMinutes(-1) - DateTime.MinValue).Ticks / TimeSpan.FromMinutes(Math.Max(1, barsPeriod.Value)).Ticks)
					.Select(g => new Bar { Time = g.Last().Time, Open = g.First().Open, High = g.Max(b => b.High), Low = g.Min(b => b.Low), Close = g.Last().Close, Volume = g.Sum(b => b.Volume) })
					.ToList();
			else if (barsPeriod.BarsPeriodType == BarsPeriodType.Tick)
				items = Ticks(minuteBars).ToList();
			else
				items = Bricks(Ticks(minuteBars), barsPeriod.Value * instrument.MasterInstrument.TickSize,
					(barsPeriod.BaseBarsPeriodValue > 0 ? barsPeriod.BaseBarsPeriodValue : barsPeriod.Value) * instrument.MasterInstrument.TickSize);
			return new Bars(barsPeriod, items, minuteBars, instrument);
		}

		// Four ticks a minute: open, then the extreme away from the close, the other extreme, and the close.
		private static IEnumerable<Bar> Ticks(IList<Bar> minuteBars)
		{
			foreach (Bar b in minuteBars)
			{
				double[] prices = b.Close >= b.Open ? new[] { b.Open, b.Low, b.High, b.Close } : new[] { b.Open, b.High, b.Low, b.Close };
				for (int k = 0; k < 4; k++)
					yield return new Bar { Time = b.Time.AddSeconds(15 * k - 45), Open = prices[k], High = prices[k], Low = prices[k], Close = prices[k], Volume = b.Volume / 4 };
			}
		}

		// A brick of brickSize in the trend's direction; a brick the other way once price moves reversal against it.
		// Its High and Low are the extremes of its open, its close and the ticks since the previous brick closed;
		// a tick that completes several bricks counts only toward the last.
		private static List<Bar> Bricks(IEnumerable<Bar> ticks, double brickSize, double reversal)
		{
			var bricks = new List<Bar>();
			double last = double.NaN, volume = 0, high = double.MinValue, low = double.MaxValue;
			int direction = 0;
			foreach (Bar t in ticks)
			{
				volume += t.Volume;
				if (double.IsNaN(last))
					last = t.Close;
				int count = bricks.Count;
				while (true)
				{
					double up = direction >= 0 ? brickSize : reversal, down = direction <= 0 ? brickSize : reversal;
					double close;
					if (t.Close >= last + up - 1e-9)
						close = last + up;
					else if (t.Close <= last - down + 1e-9)
						close = last - down;
					else
						break;
					bricks.Add(new Bar { Time = t.Time, Open = last, High = Math.Max(high, Math.Max(last, close)), Low = Math.Min(low, Math.Min(last, close)), Close = close, Volume = volume });
					direction = close > last ? 1 : -1;
					last = close;
					volume = 0;
					high = double.MinValue;
					low = double.MaxValue;
				}
				if (bricks.Count > count)
				{
					Bar brick = bricks[bricks.Count - 1];
					brick.High = Math.Max(brick.High, t.Close);
					brick.Low = Math.Min(brick.Low, t.Close);
				}
				else
				{
					high = Math.Max(high, t.Close);
					low = Math.Min(low, t.Close);
				}
			}
			return bricks;
		}
	}
}
