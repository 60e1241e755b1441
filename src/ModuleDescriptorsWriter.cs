using System;
using System.IO;

using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using InteropModels = Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Provides implementation for the 'ModuleDescriptors' reporting functionality.
	/// </summary>
	/// <threadsafety instance="false" />
	public class ModuleDescriptorsWriter : IDisposable
	{
		/// <summary>
		/// Constructs an instance of this class.
		/// </summary>
		public ModuleDescriptorsWriter()
		{
			string path = InteropModels.ServiceConfigurationDirectory.GetCommonConfigDirectory();
			path = Path.Combine(path, "Proc");
			try
			{
				Directory.CreateDirectory(path);
				// false overwrites the file, so each writer starts a fresh list.
				writer = new StreamWriter(Path.Combine(path, fileName), false);
			}
			catch { writer = null; }
		}

		/// <summary>
		/// Aggregates module description.
		/// </summary>
		/// <param name="dscr">An IResourceDescriptor object.</param>
		/// <param name="channelNumber">Channel number.</param>
		public void Append(IResourceDescriptor dscr, int channelNumber)
		{
			if (writer == null) return;
			// One line per module as "descriptor, channel". Write errors are ignored so that
			// reporting never stops setup.
			try { writer.WriteLine("{0}, {1}", dscr.ToString(), channelNumber); }
			catch { /* Nothing to default. */ }
		}

		/// <summary>
		/// Closes the file.
		/// </summary>
		public void Dispose()
		{
			// Dispose does nothing when the file could not be opened.
			if (writer != null)
			{
				try { writer.Close(); }
				catch { /* Nothing to default. */ }
			}
		}

		// Aggregator file name.
		private static readonly string fileName = "ModuleDescriptors";
		// Temporary file writer
		private readonly StreamWriter writer;
	}
}
