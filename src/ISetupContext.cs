/*
 * Declares a setup context that supplies a control unit IO, a matrix setup context and resource
 * descriptors, plus a BuildProc step.
 */
using Agilent.B1500.Instrumentation.Models.AgB220xA.Primitives;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
    public interface ISetupContext
    {
        IControlUnitIO Cuio { get; }
        IMatrixSetupContext Matrix { get; }

        ResourceDescriptorSet GetResourceDescriptors();

        void BuildProc();
    }
}
