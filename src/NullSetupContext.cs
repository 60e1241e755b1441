/*
 * Default context that GlobalContext starts with. Every getter builds a new empty or offline
 * object on each call; Cuio gives a NullControlUnitIO, whose online check throws, and BuildProc
 * does nothing.
 */
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// 例外を引き起こすためだけの環境情報
	/// </summary>
	public class NullSetupContext : ISetupContext
	{
		/// <summary>
		/// 何も返さないCUIO
		/// </summary>
		public IControlUnitIO Cuio
		{
			get
			{
				// A new instance per read, so two reads never return the same object.
				return new NullControlUnitIO();
			}
		}
		/// <summary>
		/// 空のマトリックス
		/// </summary>
		public IMatrixSetupContext Matrix
		{
			get
			{
				return new MatrixSetupContext(new MatrixConfiguration());
			}
		}

		/// <summary>
		/// 空のリソースセットを返却する
		/// </summary>
		/// <returns>空のリソースディスクリプタセット</returns>
		public ResourceDescriptorSet GetResourceDescriptors()
		{
			return new ResourceDescriptorSet();
		}

		/// <summary>
		/// プロ＆使いの定義ファイルの更新案内：抑制
		/// </summary>
		public void BuildProc()
		{ }
	}
}
