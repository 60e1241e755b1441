namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// This class represents logarithmic 10/decade measurement scale.
	/// </summary>
	public class Decadal10Series : ExponentialSeries
	{
		/// <summary>
		/// Initializes a new instance of the Decadal10Series class.
		/// </summary>
		public Decadal10Series() { }

		/// <summary>
		/// Provides 'LOG10' string.
		/// </summary>
		protected override string GetName()
		{
			return "LOG10";
		}

		/// <summary>
		/// Provide sample count calculation.
		/// </summary>
		/// <param name="start">Scale start</param>
		/// <param name="stop">Scale stop</param>
		/// <returns>Sample count</returns>
		public override int CalcSampleCount(double start, double stop)
		{
			// Ten points per decade; for example 1 to 10 gives 11.
			return ExponentialSeries.CalcSampleCount(start, stop, 10);
		}
	}
}
