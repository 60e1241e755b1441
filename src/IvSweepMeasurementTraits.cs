/*
 * Holds sweep count limits as constants in nested classes, and checks that the primary and
 * secondary sweep counts together stay within the total maximum.
 */
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	public class IvSweepMeasurementTraits
	{
		public class PrimarySweep
		{
			public PrimarySweep()
			{ }
		}

		public class SecondarySweep
		{
			public const int MaxCount = 1001;

			public SecondarySweep()
			{ }
		}

		public class TotalSweepStep
		{
			public const int MaxCount = 128128;

			public TotalSweepStep()
			{ }
		}

		public static void AssertInRange(int primary, int secondary)
		{
			// Example: 128 × 1001 = 128128 passes; 129 × 1001 exceeds it and throws.
			if (primary * secondary > TotalSweepStep.MaxCount)
			{
				throw new IvSweepMonitoringTotalOutOfRangeException(
					1,	TotalSweepStep.MaxCount);
			}
		}
	}
}
