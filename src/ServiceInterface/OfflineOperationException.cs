using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface
{
	/// <summary>
	/// The exception thrown when an online operation is tried while offline.
	/// </summary>
	public class OfflineOperationException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the OfflineOperationException class.
		/// </summary>
		public OfflineOperationException()
			: base("The control unit is offline.")
		{
		}
	}
}
