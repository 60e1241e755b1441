using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Abstract class represents exponential scale.
	/// </summary>
	public abstract class ExponentialSeries : Series
	{
		/// <summary>
		/// Initializes a new instance of the ExponentinalSeries class.
		/// </summary>
		protected ExponentialSeries() { }

		/// <summary>
		/// Provide sample count calculation.
		/// </summary>
		/// <param name="start">Scale start</param>
		/// <param name="stop">Scale stop</param>
		/// <returns>Sample count</returns>
		public abstract int CalcSampleCount(double start, double stop);

		/// <summary>
		/// Provides sample count calculation base method.
		/// </summary>
		/// <param name="start">Scale start</param>
		/// <param name="stop">Scale stop</param>
		/// <param name="stepPerDecade">Samples per decade</param>
		/// <returns>Sample count</returns>
		public static int CalcSampleCount(
			double start, double stop, int stepPerDecade)
		{
			// -1 marks an unusable input: a zero end, ends of opposite sign, or fewer than one
			// step per decade.
			if (start * stop <= 0 || stepPerDecade < 1) return -1;
			start = Math.Abs(start); stop = Math.Abs(stop);
			double baseLow = Math.Log10(Math.Min(start, stop));
			double baseHigh = Math.Log10(Math.Max(start, stop));
			// Counts decades between the ends, rounded up. For example 1 to 1000 at 10 per decade
			// gives 30 + 1 = 31.
			return start == stop
				? 1 : ((int)Math.Ceiling((baseHigh - baseLow) * stepPerDecade)) + 1;
		}

		/// <summary>
		/// Samples value over specified range.
		/// </summary>
		/// <param name="start">Scale start</param>
		/// <param name="stop">Scale stop</param>
		/// <param name="count">Scale count</param>
		/// <param name="index">Subject index</param>
		/// <returns>Subexponential scale</returns>
		public static double Sample(
			double start, double stop, int count, int index)
		{
			// A zero end or ends of opposite sign have no geometric path, so NaN is returned.
			if (start * stop <= 0) { return double.NaN; }

			// A single sample (count 1) takes one step, so index 0 gives start.
			int step = Math.Max(count - 1, 1);
			// Gives the geometric mean weighted by index; the result takes the sign of start. For
			// example 1 to 100 with count 3 and index 1 gives 10.
			return (Math.Pow(Math.Abs(start), (double) (step - index) / step)
				* Math.Pow(Math.Abs(stop), (double) index / step)) * Math.Sign(start);
		}
	}
}
