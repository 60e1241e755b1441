using System;
using System.IO;
using InteropModels = Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Provides functionality to helps write the SpaVisaResourceName file.
	/// </summary>
	/// <threadsafety instance="false" />
	public class SpaVisaResourceNameWriter 
	{
		/// <summary>
		/// Constructs an instance of this class.
		/// </summary>
		public SpaVisaResourceNameWriter() { }

		/// <summary>
		/// Lets safe write.
		/// </summary>
		/// <param name="interfaceName">InterfaceName</param>
		/// <param name="deviceAddress">DeviceAddress</param>
		public void Write(string interfaceName, int deviceAddress)
		{
			// "INSTR" is the default session type, giving text such as "GPIB0::17::INSTR".
			Write(interfaceName, deviceAddress, "INSTR");
		}

		/// <summary>
		/// Lets safe write.
		/// </summary>
		/// <param name="interfaceName">InterfaceName</param>
		/// <param name="deviceAddress">DeviceAddress</param>
		/// <param name="sessionType">Session type</param>
		public void Write(string interfaceName, int deviceAddress, string sessionType)
		{
			try
			{
				// Each write replaces the whole file. IO failures are swallowed so that callers
				// never see an exception.
				WriteString(interfaceName + "::" + deviceAddress + "::" + sessionType);
			}
			catch { /* Nothing to default. */ }
		}

		/// <summary>
		/// Lets safe write.
		/// </summary>
		/// <param name="interfaceName">InterfaceName</param>
		/// <param name="interfaceParam">InterfaceParameter</param>
		public void Write(string interfaceName, string interfaceParam)
		{
			Write(interfaceName, interfaceParam, "INSTR");
		}

		/// <summary>
		/// Lets safe write.
		/// </summary>
		/// <param name="interfaceName">InterfaceName</param>
		/// <param name="interfaceParam">InterfaceParameter</param>
		/// <param name="sessionType">Session type</param>
		public void Write(string interfaceName, string interfaceParam, string sessionType)
		{
			try
			{
				WriteString(interfaceName + "::" + interfaceParam + "::" + sessionType);
			}
			catch { /* Nothing to default. */ }
		}
		/// <summary>
		/// Lets safe write.
		/// </summary>
		/// <param name="visaAddress">VisaAddress</param>
		public void Write(string visaAddress)
		{
			try
			{
				// The address is written as given, with no check of its format.
				WriteString(visaAddress);
			}
			catch { /* Nothing to default. */ }
		}

		/// <summary>
		/// Lets clear writte data.
		/// </summary>
		public void Clear()
		{
			try
			{
				// Clearing leaves a file holding only a line break; the file is not deleted.
				WriteString(string.Empty);
			}
			catch { /* Nothing to default. */ }
		}

		/// <summary>
		/// Creates the Proc folder if it is missing and opens the file anew each time; using closes
		/// it even on a failure.
		/// </summary>
		private static void WriteString(string value)
		{
			// String value write to the common configuration directory
			string path = InteropModels.ServiceConfigurationDirectory.GetCommonConfigDirectory();
			path = Path.Combine(path, "Proc");
			Directory.CreateDirectory(path);
			using (StreamWriter writer = new StreamWriter(
				Path.Combine(path, fileName), false))
			{
				writer.WriteLine(value);
			}
		}

		// Aggregator file name.
		private static readonly string fileName = "SpaVisaResourceName";
	}
}
