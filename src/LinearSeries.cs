namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// This class represents linear measurement scale.
	/// </summary>
	public class LinearSeries : Series
	{
		/// <summary>
		/// Initializes a new instance of the LinearSeries class.
		/// </summary>
		public LinearSeries() { }

		/// <summary>
		/// Provides 'LINEAR' string.
		/// </summary>
		protected override string GetName()
		{
			return "LINEAR";
		}

		/// <summary>
		/// Samples sub value over specified range.
		/// </summary>
		/// <param name="start">Scale start</param>
		/// <param name="stop">Scale stop</param>
		/// <param name="count">Scale count</param>
		/// <param name="index">Subject index</param>
		/// <returns>Sublinear scale</returns>
		public static double Sample(
			double start, double stop, int count, int index)
		{
			// count must be at least 2; count 1 divides by zero. For example start 0, stop 10,
			// count 3 and index 1 gives 5.
			int denominator = count - 1;
			// Blending the two ends by weight returns start exactly at index 0 and stop exactly at
			// the last index.
			return ((denominator - index) * start + index * stop) / denominator;
		}
	}
}
