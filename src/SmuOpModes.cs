using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Implements source mode string data.
	/// </summary>
	public class SmuOpModes
	{
		/// <summary>
		/// Provides built-in item that represents current source mode.
		/// </summary>
		public static readonly IDescriptor ISourceMode;

		/// <summary>
		/// Provides built-in item that represents voltage source mode.
		/// </summary>
		public static readonly IDescriptor VSourceMode;

		/// <summary>
		/// Provides built-in item that represents the built-in source mode set.
		/// </summary>
		public static readonly IDescriptorSet SourceModes;

		/// <summary>
		/// Creates a new built-in item of source mode descriptor set.
		/// </summary>
		static SmuOpModes()
		{
			DescriptorSet set = new DescriptorSet();
			// "I" and "V" are the exact strings that identify the modes.
			set.Add(ISourceMode = new Descriptor("I"));
			set.Add(VSourceMode = new Descriptor("V"));
			SourceModes = set;
		}
	}
}
