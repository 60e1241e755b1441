/*
 * Stands in for a control unit IO that is never online. Both events accept and drop subscribers
 * without storing them, so nothing is ever raised, and AssertOnline always throws
 * OfflineOperationException.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	public class NullControlUnitIO : IControlUnitIO
	{
		#region イベント領域
		/// <summary>
		/// 障害発生イベント
		/// </summary>
		public event EventHandler ErrorOccurred
		{
			add
			{ }
			remove
			{ }
		}
		/// <summary>
		/// 未処理障害イベント
		/// </summary>
		public event EventHandler ErrorUnhandled
		{
			add
			{ }
			remove
			{ }
		}
		#endregion

		/// <summary>
		/// オンラインチェック
		/// オフライン中であれば、例外スローする
		/// </summary>
		/// <exception cref="OfflineOperationException">オフライン中である</exception>
		public void AssertOnline()
		{
			// Unconditional, so every online check fails.
			throw new OfflineOperationException();
		}
	}
}
