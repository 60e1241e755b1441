using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// SweepScale defines measurement scales.
	/// </summary>
	public class SweepScale
	{
		/// <summary>
		/// Represents linear scale.
		/// </summary>
		public static readonly Series Linear;
        
		/// <summary>
		/// Represents log10 scale.
		/// </summary>
		public static readonly Series Log10;
        
		/// <summary>
		/// Represents log25 scale.
		/// </summary>
		public static readonly Series Log25;
        
		/// <summary>
		/// Represents log50 scale.
		/// </summary>
		public static readonly Series Log50;

		/// <summary>
		/// Represents sweep scale set.
		/// </summary>
		public static readonly SeriesSet Set;
        
		/// <summary>
		/// Represents linear scale.
		/// </summary>
		public static readonly SeriesSet LinearSet;

		/// <summary>
		/// Represents log10, log25 and log50 scales.
		/// </summary>
		public static readonly SeriesSet LogSet;

		/// <summary>
		/// Creates the built-in sweep scales.
		/// </summary>
		static SweepScale()
		{
			// Fields are assigned inside the array initializer, so Set and the subsets share the
			// same instances.
			Series[] scales = new Series[]
			{
				Linear = new LinearSeries(),
				Log10 = new Decadal10Series(),
				Log25 = new Decadal25Series(),
				Log50 = new Decadal50Series()
			};
			// Set keeps the order Linear, Log10, Log25, Log50, and FindInSet searches it in that
			// order.
			Set = new SeriesSet(scales);
			LinearSet = new SeriesSet(new Series[] { Linear });
			LogSet = new SeriesSet(new Series[]
			{
				Log10, Log25, Log50
			});
		}

		/// <summary>
		/// Find a SweepScale item equals to the string.
		/// </summary>
		/// <param name="value">String representation of a SweepScale item.</param>
		/// <returns>A SweepScale item if found, null if not found.</returns>
		public static Series FindInSet(string value)
		{
			for (int idxAt = 0; idxAt < Set.Count; ++idxAt)
			{
				// Matches the exact names "LINEAR", "LOG10" and so on; no match gives null.
				if (Set[idxAt].ToString() == value)
					return Set[idxAt];
			}
			return null;
		}
	}
}
