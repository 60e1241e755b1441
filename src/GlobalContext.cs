/*
 * Holds one process-wide ISetupContext in static members. The static constructor seeds it with a
 * NullSetupContext, Context reads it, and PresetGlobal replaces it after a null check.
 */
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// 環境情報アクセッサ
	/// </summary>
	public abstract class GlobalContext
	{
		/// <summary>
		/// 静的生成子
		/// </summary>
		static GlobalContext()
		{
			context = new NullSetupContext();
		}

		/// <summary>
		/// 現在の環境情報を参照する
		/// </summary>
		public static ISetupContext Context
		{
			get { return context; }
		}

		/// <summary>
		/// 環境情報を設定する
		/// </summary>
		/// <param name="value">設定する環境情報</param>
		/// <returns>設定された環境情報</returns>
		public static ISetupContext PresetGlobal(ISetupContext value)
		{
			// Verify.NotNull runs before the assignment, so a value it rejects never replaces the
			// current context.
			return context = Verify.NotNull(value);
		}

		// 保持された環境情報
		private static ISetupContext context;
	}
}
