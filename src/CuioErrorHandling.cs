using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Error handling utility class for every implementation of the IControUnitIO interface.
	/// </summary>
	public class CuioErrorHandling : IDisposable
	{
		/// <summary>
		/// 生成子を初期化する
		/// </summary>
		/// <param name="cuio">オブジェクトの参照</param>
		public CuioErrorHandling(IControlUnitIO cuio)
			: this(cuio, null)
		{

		}

		/// <summary>
		/// 生成子を初期化する
		/// </summary>
		/// <param name="cuio">オブジェクトの参照</param>
		public CuioErrorHandling(IControlUnitIO cuio, EventHandler handler)
		{
			// The cuio is kept so that Dispose can detach the same handler instance it attached.
			this.cuio = Verify.NotNull(cuio);
			// A null handler becomes a no-op handler, so subscribing and unsubscribing still run
			// on a real delegate.
			this.handler = handler == null ? new EventHandler(InstanceFallback) : handler;
			this.cuio.ErrorOccurred += this.handler;
		}

		/// <summary>
		/// 消滅子を初期化する
		/// </summary>
		~CuioErrorHandling()
		{
			// The finalizer passes false and so never touches cuio, which may already have been
			// finalized.
			this.Dispose(false);
		}

		#region IDispose関連
		/// <summary>
		/// オブジェクトを破棄する
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}

		/// <summary>
		/// Unsubscribing happens only when disposing is true; without Dispose, cuio keeps this
		/// handler alive.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// 終了処理を実行 : 参照解除
				this.cuio.ErrorOccurred -= this.handler;
			}
		}
		#endregion IDispose関連

		private readonly IControlUnitIO cuio;
		private readonly EventHandler handler;

		// デフォルト実装（何もしない）
		private void InstanceFallback(object sender, EventArgs args)
		{ }
	}
}
