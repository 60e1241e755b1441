// Stand-in for the generic primitives service interface of the larger program: resource
// descriptors and the matrix setup context contract.
using System.Collections.ObjectModel;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    /// <summary>
    /// Describes an instrument resource; its text is its ToString().
    /// </summary>
    public interface IResourceDescriptor
    {
    }

	/// <summary>
	/// A resource descriptor made from its name, which ToString() gives.
	/// </summary>
	public class ResourceDescriptor : Descriptor, IResourceDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the ResourceDescriptor class.
		/// </summary>
		public ResourceDescriptor(string name)
			: base(name)
		{
		}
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
