using Agilent.B1500.DataModels;
using InteropModels = Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Abstract sweep stoppage judgement method.
	/// </summary>
	public class SweepStopCriterion
	{
		/// <summary>
		/// Provides built-in item that represents none stop criterion.
		/// </summary>
		public static readonly IDescriptor None;

		/// <summary>
		/// Provides built-in item that represents stop at any abnormal status.
		/// </summary>
		public static readonly IDescriptor StopAnyAbnormal;

		/// <summary>
		/// Provides built-in item that represents skip at any abnormal status.
		/// </summary>
		public static readonly IDescriptor SkipAnyAbnormal;

		/// <summary>
		/// Provides built-in item that represents the built-in sweep stop creteria set.
		/// </summary>
		public static readonly IDescriptorSet Set;

		/// <summary>
		/// Provides built-in item that represents the iv sweep stop creteria set.
		/// </summary>
		public static readonly IDescriptorSet PowerCompliantSet;

		/// <summary>
		/// Creates a new sweep stop criteria descriptor.
		/// </summary>
		static SweepStopCriterion()
		{
			DescriptorSet set = new DescriptorSet();
			set.Add(None = new Descriptor("CONTINUE AT ANY"));
			set.Add(StopAnyAbnormal = new Descriptor("STOP AT ANY ABNORMAL"));
			set.Add(SkipAnyAbnormal = new Descriptor("SKIP AT ANY ABNORMAL"));
			Set = set;

			// Leaves out None, so this set offers only the stopping and skipping choices.
			DescriptorSet powerCompliantSet = new DescriptorSet();
			powerCompliantSet.Add(StopAnyAbnormal);
			powerCompliantSet.Add(SkipAnyAbnormal);
			PowerCompliantSet = powerCompliantSet;
		}

		/// <summary>
		/// 指定された文字列と一致するリソースディスクリプタを見つける
		/// </summary>
		/// <param name="value">リソースディスクリプタの文字列</param>
		/// <returns>リソースディスクリプタオブジェクト、見つからなければ null を返す</returns>
		public static IDescriptor FindInSet(string value)
		{
			// Exact text match, such as "STOP AT ANY ABNORMAL"; no match gives null.
			for (int idxAt = 0; idxAt < Set.Count; ++idxAt)
			{
				if (Set[idxAt].ToString() == value)
					return Set[idxAt];
			}
			return null;
		}
	}
}
