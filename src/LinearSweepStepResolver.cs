using Agilent.B1500.DataModels;
using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Automatic step and width selection utility.
	/// </summary>
	/// <threadsafety instance="false" /> 
	public class LinearSweepStepResolver
	{
		/// <summary>
		/// Gets the calculated step width for specified sweep measurement.
		/// </summary>
		/// <param name="step">Step setting</param>
		/// <param name="start">Sweep start</param>
		/// <param name="stop">Sweep stop</param>
		/// <returns>Calculated step width, corrected step applied as reeturn input value.</returns>
		public static IQualifiedDouble CalcStepWidth(
			IQualifiedDouble start, IQualifiedDouble stop, ref int step)
		{
			double delta = stop.Value - start.Value;
			// Start equal to stop gives a single point with zero width, whatever step was passed
			// in.
			if (delta == 0d)
			{
				step = 1;
				return new QualifiedDouble(0.0, start.SignificantDigits, start.Resolution,
					new ValidValidityQualifier());
			}
			// check minimum step 1, 2 is the minimum range in this module.
			int divisor = step <= 1 ? step = 2 : step;
			double width = delta / (divisor - 1);
			// The format comes from whichever end has the larger magnitude; on equal magnitudes
			// stop is used.
			return Math.Abs(start.Value) > Math.Abs(stop.Value)
				? new QualifiedDouble(width, start.SignificantDigits,
					start.Resolution, new ValidValidityQualifier())
				: new QualifiedDouble(width, stop.SignificantDigits,
					stop.Resolution, new ValidValidityQualifier());
		}

		/// <summary>
		/// Sets the step width for specified measurement.
		/// </summary>
		/// <param name="width">Step setting</param>
		/// <param name="start">Sweep start</param>
		/// <param name="stop">Sweep stop</param>
		/// <param name="step">Specified step</param>
		public static void SetStepWidth(
			IQualifiedDouble width, IQualifiedDouble start, IQualifiedDouble stop,
			ref int step)
		{
			SetStepWidth(width, start, stop, ref step, false);
		}

		/// <summary>
		/// Recalculates steps from the specified width.
		/// </summary>
		/// <param name="width">Input step width</param>
		/// <param name="start">Sweep start</param>
		/// <param name="stop">Sweep stop</param>
		/// <param name="step">Step setting</param>
		public static void FixStepWidth(
			IQualifiedDouble width, IQualifiedDouble start, IQualifiedDouble stop,
			ref int step)
		{
			SetStepWidth(width, start, stop, ref step, true);
		}

		private static void SetStepWidth(
			IQualifiedDouble width, IQualifiedDouble start, IQualifiedDouble stop,
			ref int step, bool stable)
		{
			// A null width or a zero-span sweep means a single point.
			if (width == null || start.Value == stop.Value) { step = 1; return; }
			// A zero width on a nonzero span falls back to the minimum two points instead of
			// dividing by zero.
			if (start.Value != stop.Value && width.Value == 0d) { step = 2; return; }
			double numerator = stop.Value - start.Value;
			QualifiedDouble calc = new QualifiedDouble(
				step > 1 ? numerator / (step - 1) : 0.0, int.MaxValue,
				Math.Max(start.Resolution, stop.Resolution), new ValidValidityQualifier());
			// Steps rounded from span over width; for example 0 to 1 with width 0.3 gives
			// round(3.33) + 1 = 4.
			int stepOut = (int)Math.Round(Math.Abs(numerator / width.Value)) + 1;
			// Fix mode, or a step count that differs from the one derived, always takes the
			// derived count.
			if (step != stepOut || stable) { step = stepOut; return; }
			QualifiedDouble calc2 = (QualifiedDouble)calc.Clone();
			calc2.Value = width.Value;
			// When the counts agree, a width smaller than the current span / (step - 1) adds a
			// point and a larger one removes a point, never going below 1.
			if (Math.Abs(calc2.Value) < Math.Abs(calc.Value))
			{
				step = ++stepOut;
			}
			else if (Math.Abs(calc2.Value) > Math.Abs(calc.Value))
			{
				step = stepOut > 1 ? --stepOut : 1;
			}
			else
			{
				step = stepOut;
			}
		}
	}
}
