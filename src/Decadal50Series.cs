namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// This class represents logarithmic 50/decade measurement scale.
	/// </summary>
	public class Decadal50Series : ExponentialSeries
	{
		/// <summary>
		/// Initializes a new instance of the Decadal50Series class.
		/// </summary>
		public Decadal50Series() { }

		/// <summary>
		/// Provides 'LOG50' string.
		/// </summary>
		protected override string GetName()
		{
			return "LOG50";
		}

		/// <summary>
		/// Provide sample count calculation.
		/// </summary>
		/// <param name="start">Scale start</param>
		/// <param name="stop">Scale stop</param>
		/// <returns>Sample count</returns>
		public override int CalcSampleCount(double start, double stop)
		{
			// Fifty points per decade; for example 1 to 10 gives 51.
			return ExponentialSeries.CalcSampleCount(start, stop, 50);
		}
	}
}
