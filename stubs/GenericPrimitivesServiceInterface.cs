// Stand-in for the generic primitives service interface of the larger program: resource
// descriptors and the matrix setup context contract.
using System.Collections.ObjectModel;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    /// <summary>
    /// Describes an instrument resource; its text is its ToString().
    /// </summary>
    public interface IResourceDescriptor
    {
    }

	/// <summary>
	/// A resource descriptor made from its name.
	/// </summary>
	public class ResourceDescriptor : IResourceDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the ResourceDescriptor class.
		/// </summary>
		public ResourceDescriptor(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Returns the resource name.
		/// </summary>
		public override string ToString()
		{
			return name;
		}

		private readonly string name;
	}

	/// <summary>
	/// A set of resource descriptors.
	/// </summary>
	public class ResourceDescriptorSet : Collection<IResourceDescriptor>
	{
	}

    /// <summary>
    /// The matrix part of a setup context.
    /// </summary>
    public interface IMatrixSetupContext
    {
    }
}
