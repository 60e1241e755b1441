using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Provides simplified exception throwing methods.
	/// </summary>
	/// <threadsafety instance="false" />
	internal class Throw
	{
		/// <summary>
		/// Throws an ArgumentNullException if the input object is null.
		/// </summary>
		/// <param name="obj">An object to be checked for null.</param>
		/// <exception cref="System.ArgumentNullException">Input object is null.</exception>
		public static void ForNull(object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// Throws an ArgumentNullException if the input array contains a null element.
		/// </summary>
		/// <param name="objs">An array to be checked for any null element.</param>
		/// <exception cref="System.ArgumentNullException">Input array contains a null element.</exception>
		public static void ForNullArgs(params object[] objs)
		{
			// A null array passes without error; only null elements are rejected.
			if (objs == null)
				return;
			foreach (object obj in objs)
			{
				ForNull(obj);
			}
		}

		/// <summary>
		/// Throws an ArgumentException if the input array contains a null element.
		/// </summary>
		/// <param name="array">An array to be checked for any null element.</param>
		/// <exception cref="System.ArgumentNullException">Input array is null.</exception>
		/// <exception cref="System.ArgumentException">Input array contains a null element.</exception>
		public static void ForNullItem(Array array)
		{
			// Unlike ForNullArgs, a null array throws ArgumentNullException, and a null element
			// throws ArgumentException instead.
			ForNull(array);
			foreach (object item in array)
			{
				if (item == null)
				{
					throw new ArgumentException();
				}
			}
		}
	}
}
