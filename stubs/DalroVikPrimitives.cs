// Stand-in for the matrix primitives module of the larger program: a matrix setup context that
// keeps the configuration it is given.
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.DalroVik.Primitives
{
	/// <summary>
	/// A matrix configuration; a new one is empty.
	/// </summary>
	public class MatrixConfiguration
	{
	}

	/// <summary>
	/// A matrix setup context over a configuration.
	/// </summary>
	public class MatrixSetupContext : IMatrixSetupContext
	{
		/// <summary>
		/// Initializes a new instance of the MatrixSetupContext class.
		/// </summary>
		public MatrixSetupContext(MatrixConfiguration configuration)
		{
			Configuration = configuration;
		}

		/// <summary>
		/// Gets the configuration.
		/// </summary>
		public MatrixConfiguration Configuration { get; private set; }
	}
}
