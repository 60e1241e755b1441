using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	public class SemiconductorRelayState
	{
		/// <summary>
		/// Provides built-in item that represents default relay state.
		/// </summary>
		public static readonly IDescriptor Default;

		/// <summary>
		/// Provides built-in item that represents PGU open mode.
		/// </summary>
		public static readonly IDescriptor PGOpen;

		/// <summary>
		/// Provides built-in item that represents the built-in relay state set.
		/// </summary>
		public static readonly IDescriptorSet Set;

		/// <summary>
		/// 静的生成子
		/// </summary>
		static SemiconductorRelayState()
		{
			DescriptorSet set = new DescriptorSet();
			// "PGU OPEN" contains a space, so callers must pass the exact text, including the
			// space, to FindInSet.
			set.Add(Default = new Descriptor("DEFAULT"));
			set.Add(PGOpen = new Descriptor("PGU OPEN"));
			Set = set;
		}

		/// <summary>
		/// 指定された文字列と一致するリソースディスクリプタを見つける
		/// </summary>
		/// <param name="value">リソースディスクリプタの文字列</param>
		/// <returns>リソースディスクリプタオブジェクト、見つからなければ null を返す</returns>
		public static IDescriptor FindInSet(string value)
		{
			for (int idxAt = 0; idxAt < Set.Count; ++idxAt)
			{
				if (Set[idxAt].ToString() == value)
					return Set[idxAt];
			}
			return null;
		}

		/// <summary>
		/// 指定されたディスクリプタと文字列表現が一致するディスクリプタを見つける
		/// </summary>
		/// <param name="value">検索するディスクリプタ</param>
		/// <returns>リソースディスクリプタオブジェクト、見つからなければ null を返す</returns>
		public static IDescriptor FindInSet(IDescriptor value)
		{
			for (int idxAt = 0; idxAt < Set.Count; ++idxAt)
			{
				// A null value throws NullReferenceException here; the match is by text, not by
				// reference.
				if (Set[idxAt].ToString() == value.ToString())
					return Set[idxAt];
			}
			return null;
		}
	}
}
