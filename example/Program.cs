/*
 * Demonstrates the library from the command line. It reads three rows from a generator set of an
 * index and a timestamp and prints them. Then it looks up a sweep scale by name, works out a point
 * count and prints each point. It returns 1 for an unknown scale name, else 0.
 */
using System;
using System.Globalization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;

namespace Example
{
	/// <summary>
	/// The library's start: reads a few channel data samples, then prints a sweep's points.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Arguments: scale name, start, stop (default LOG10 1 1000); for LINEAR a point count
		/// as fourth argument (default 11).
		/// </summary>
		public static int Main(string[] args)
		{
			ChannelDataGeneratorSet reader = new ChannelDataGeneratorSet(
				new IndexDataGenerator(), new TimeStampDataGenerator());
			// The row has one slot per descriptor, so Read(0, row, 0) puts the index in slot 0 and
			// the time in slot 1.
			IQualifiedDouble[] row = new IQualifiedDouble[reader.DatumDscrs.Count];
			for (int sample = 0; sample < 3; sample++)
			{
				reader.Read(0, row, 0);
				Console.WriteLine("{0} = {1}, {2} = {3:F6} s", reader.DatumDscrs[0].Name,
					row[0].Value, reader.DatumDscrs[1].Name, row[1].Value);
			}

			string name = args.Length > 0 ? args[0] : "LOG10";
			// The invariant culture makes "0.5" parse the same way on every machine; malformed
			// text throws FormatException.
			double start = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 1;
			double stop = args.Length > 2 ? double.Parse(args[2], CultureInfo.InvariantCulture) : 1000;
			Series scale = SweepScale.FindInSet(name);
			if (scale == null)
			{
				Console.WriteLine("Unknown sweep scale: {0}", name);
				return 1;
			}
			ExponentialSeries exponential = scale as ExponentialSeries;
			// Exponential scales derive the count from the ends and ignore the fourth argument;
			// LOG10 from 1 to 1000 gives 31.
			int count = exponential != null ? exponential.CalcSampleCount(start, stop)
				: args.Length > 3 ? int.Parse(args[3], CultureInfo.InvariantCulture) : 11;
			Console.WriteLine("{0} sweep from {1} to {2}: {3} points", scale, start, stop, count);
			for (int index = 0; index < count; index++)
			{
				// Linear points are spread evenly, so 0 to 10 with 3 points gives 0, 5 and 10.
				double point = exponential != null
					? ExponentialSeries.Sample(start, stop, count, index)
					: LinearSeries.Sample(start, stop, count, index);
				Console.WriteLine(point.ToString("G6", CultureInfo.InvariantCulture));
			}
			return 0;
		}
	}
}
