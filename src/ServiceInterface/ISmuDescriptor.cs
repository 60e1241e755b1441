namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface
{
    /// <summary>
    /// Describes an SMU; signature only.
    /// </summary>
    public interface ISmuDescriptor
    {
    }
}
