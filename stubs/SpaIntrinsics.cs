// Stand-in for the analyzer's intrinsics module of the larger program: only the type that
// ISelectorController names.
namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics
{
	/// <summary>
	/// A selector channel; signature only.
	/// </summary>
	public class SelectorChannel
	{
	}
}
