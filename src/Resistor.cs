using Agilent.B1500.DataModels;
using InteropModels = Agilent.B1500.InterOpModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Provides various functionalities related to the resistor.
	/// </summary>
	public class Resistor
	{
		/// <summary>
		/// Provides built-in item that represents 0 ohm resistor.
		/// </summary>
		public static readonly IDescriptor R0Ohm;

		/// <summary>
		/// Provides built-in item that represents 1M ohm resistor.
		/// </summary>
		public static readonly IDescriptor R1MOhm;

		/// <summary>
		/// Provides built-in item that represents the built-in resistor set.
		/// </summary>
		public static readonly IDescriptorSet Set;

		/// <summary>
		/// Provides built-in item that represents the 0 ohm resistor only.
		/// </summary>
		public static readonly IDescriptorSet SetR0Ohm;

		/// <summary>
		/// Creates a new built-in item of resistor descriptor set.
		/// </summary>
		static Resistor()
		{
			// R0Ohm and R1MOhm are assigned inside the Add calls, so the static fields and the set
			// hold the same instances.
			DescriptorSet set = new DescriptorSet();
			set.Add(R0Ohm = new Descriptor("NONE"));
			set.Add(R1MOhm = new Descriptor("1MOHM"));
			Set = set;

			// This set shares the R0Ohm instance with Set, so a lookup in either set finds the
			// same object.
			DescriptorSet setR0Ohm = new DescriptorSet();
			setR0Ohm.Add(R0Ohm);
			SetR0Ohm = setR0Ohm;
		}

		/// <summary>
		/// 指定された文字列と一致するリソースディスクリプタを見つける
		/// </summary>
		/// <param name="value">リソースディスクリプタの文字列</param>
		/// <returns>リソースディスクリプタオブジェクト、見つからなければ null を返す</returns>
		public static IDescriptor FindInSet(string value)
		{
			// A case-sensitive match on the descriptor text such as "1MOHM". No match or a null
			// value returns null.
			for (int idxAt = 0; idxAt < Set.Count; ++idxAt)
			{
				if (Set[idxAt].ToString() == value)
					return Set[idxAt];
			}
			return null;
		}
	}
}
