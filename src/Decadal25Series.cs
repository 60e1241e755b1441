namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// This class represents logarithmic 25/decade measurement scale.
	/// </summary>
	public class Decadal25Series : ExponentialSeries
	{
		/// <summary>
		/// Initializes a new instance of the Decadal25Series class.
		/// </summary>
		public Decadal25Series() { }

		/// <summary>
		/// Provides 'LOG25' string.
		/// </summary>
		protected override string GetName()
		{
			return "LOG25";
		}

		/// <summary>
		/// Provide sample count calculation.
		/// </summary>
		/// <param name="start">Scale start</param>
		/// <param name="stop">Scale stop</param>
		/// <returns>Sample count</returns>
		public override int CalcSampleCount(double start, double stop)
		{
			// Twenty-five points per decade; for example 1 to 10 gives 26.
			return ExponentialSeries.CalcSampleCount(start, stop, 25);
		}
	}
}
