using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Implements step mode string data.
	/// </summary>
	public class SamplingStepMode
	{
		/// <summary>
		/// Provides built-in item that represents sequential mode.
		/// </summary>
		public static readonly IDescriptor Sequential;

		/// <summary>
		/// Provides built-in item that represents simultaneous mode.
		/// </summary>
		public static readonly IDescriptor Simultaneous;

		/// <summary>
		/// Provides built-in item that represents the built-in step mode set.
		/// </summary>
		public static readonly IDescriptorSet Set;

		/// <summary>
		/// Creates a new built-in item of step mode descriptor set.
		/// </summary>
		static SamplingStepMode()
		{
			DescriptorSet set = new DescriptorSet();
			// Fields are assigned within the Add calls, so they are the same objects that
			// FindInSet returns.
			set.Add(Sequential = new Descriptor("SEQUENTIAL"));
			set.Add(Simultaneous = new Descriptor("SIMULTANEOUS"));
			Set = set;
		}

		/// <summary>
		/// 指定された文字列と一致するリソースディスクリプタを見つける
		/// </summary>
		/// <param name="value">リソースディスクリプタの文字列</param>
		/// <returns>リソースディスクリプタオブジェクト、見つからなければ null を返す</returns>
		public static IDescriptor FindInSet(string value)
		{
			// Exact, case-sensitive text match; unknown strings give null instead of an exception.
			for (int idxAt = 0; idxAt < Set.Count; ++idxAt)
			{
				if (Set[idxAt].ToString() == value)
					return Set[idxAt];
			}
			return null;
		}
	}
}
