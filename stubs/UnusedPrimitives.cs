// Stand-in: another module's primitives namespace, which ISetupContext.cs imports but takes
// nothing from. A namespace with no type is not seen from another assembly, so it holds one
// internal placeholder.
namespace Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives
{
	/// <summary>
	/// Placeholder that makes the namespace exist; nothing uses it.
	/// </summary>
	internal class NamespacePlaceholder
	{
	}
}
