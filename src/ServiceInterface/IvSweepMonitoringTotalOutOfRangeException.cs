using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface
{
	/// <summary>
	/// The exception thrown when the total IV sweep point count is out of its range.
	/// </summary>
	public class IvSweepMonitoringTotalOutOfRangeException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the IvSweepMonitoringTotalOutOfRangeException class.
		/// </summary>
		/// <param name="min">Smallest allowed total.</param>
		/// <param name="max">Largest allowed total.</param>
		public IvSweepMonitoringTotalOutOfRangeException(int min, int max)
			: base("Total sweep point count must be from " + min + " to " + max + ".")
		{
			Minimum = min;
			Maximum = max;
		}

		/// <summary>
		/// Gets the smallest allowed total.
		/// </summary>
		public int Minimum { get; private set; }

		/// <summary>
		/// Gets the largest allowed total.
		/// </summary>
		public int Maximum { get; private set; }
	}
}
