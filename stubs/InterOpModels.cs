// Stand-in for the interop models module of the larger program: the remoting base class and
// the common configuration folder.
using System;

namespace Agilent.B1500.InterOpModels
{
	/// <summary>
	/// Base class of objects passed by reference across application boundaries.
	/// </summary>
	public abstract class AutoMarshalByRefObject : MarshalByRefObject
	{
	}

	/// <summary>
	/// Locates the configuration folders shared by the modules.
	/// </summary>
	public static class ServiceConfigurationDirectory
	{
		/// <summary>
		/// Gets the common configuration folder: the one named by the environment variable
		/// COMMON_CONFIG_DIR when it is set, else the common application data folder.
		/// </summary>
		public static string GetCommonConfigDirectory()
		{
			string path = Environment.GetEnvironmentVariable("COMMON_CONFIG_DIR");
			return string.IsNullOrEmpty(path)
				? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
				: path;
		}
	}
}
