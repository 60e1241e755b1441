using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface
{
	/// <summary>
	/// The exception thrown when a datum name is already used.
	/// </summary>
	public class DuplicateDataNameException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the DuplicateDataNameException class.
		/// </summary>
		/// <param name="name">The datum name that is already used.</param>
		public DuplicateDataNameException(string name)
			: base("Datum name is already used: " + name)
		{
		}
	}
}
