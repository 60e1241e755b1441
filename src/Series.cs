using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Series instrument item class.
	/// </summary>
	/// <remarks>
	/// You have to define SeriesSet which has SweepScale item and change
	/// correspecting instruments. Please refer the kind of SweepScale item.
	/// </remarks>
	public abstract class Series : AutoMarshalByRefObject,
		IDescriptor, IComparable, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the Series class.
		/// This is a protected constructor.
		/// </summary>
		protected Series()
		{
		}

		/// <summary>
		/// Implements read only function. Name of Series.
		/// </summary>
		public string Name
		{
			// Identity is the name alone: Equals, GetHashCode, CompareTo and ToString all use
			// GetName, so subclasses need unique names.
			get { return GetName(); }
		}

		/// <summary>
		/// Implements read only function. Description for Series.
		/// </summary>
		public string Description
		{
			get { return GetDescription(); }
		}

		/// <summary>
		/// Implements read only function. Tag character for Series name.
		/// </summary>
		public string Tag
		{
			// Tag is always null for every series.
			get { return null; }
		}

		/// <summary>
		/// Provides the name of Series.
		/// </summary>
		protected abstract string GetName();

		/// <summary>
		/// Provides descriptor data for Series.
		/// </summary>
		protected virtual string GetDescription()
		{
			return string.Empty;
		}

		#region IDescriptor methods.

		/// <summary>
		/// Implements ICloneable interface method. Returns this instance itself.
		/// </summary>
		/// <returns>An instance of Series class.</returns>
		public object Clone()
		{
			// Instances are treated as immutable singletons, so Clone returns the same object.
			return this;
		}

		/// <summary>
		/// Implements IComparable.CompareTo method.
		/// </summary>
		/// <param name="obj">An instance of Series class.</param>
		/// <returns>Result of comparing the names, +1 if obj is null.</returns>
		/// <exception cref="ArgumentException">Argument is not a Series.</exception>
		public int CompareTo(object obj)
		{
			try
			{
				// The cast is done before the null test, so null gives +1 and a non-Series object
				// throws ArgumentException.
				Series series = (Series)obj;
				return series == null
					? +1 : GetName().CompareTo(series.GetName());
			}
			catch (InvalidCastException)
			{
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Determines whether the specified object has the same name.
		/// </summary>
		/// <returns>True if the names are equal.</returns>
		public override bool Equals(object obj)
		{
			// Mismatched types are reported as unequal rather than thrown.
			try { return CompareTo(obj) == 0; }
			catch { return false; }
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode()
		{
			return GetName().GetHashCode();
		}

		/// <summary>
		/// Returns the string representation of the value of this instance.
		/// </summary>
		/// <returns>A string containing the string representation of the value 
		/// of this instance.</returns>
		public override string ToString()
		{
			return GetName();
		}
		#endregion
	}
}
