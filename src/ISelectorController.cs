/*
 * Declares control of a selector: activating, inactivating and clearing it, switching a selector
 * channel to its SMU or Aux path, binding a channel to a unit as SMU-fixed or Aux-based, and
 * listing SMU descriptors, with an availability flag.
 */
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
    public interface ISelectorController
    {
        void Activate();
        void Inactivate();
        void Clear();
        void SwitchToSmu(SelectorChannel ch);
        void SwitchToAux(SelectorChannel ch);
        void SetSmuFixedFor(SelectorChannel ch, IResourceDescriptor unit);
        void SetAuxBasedFor(SelectorChannel ch, IResourceDescriptor unit);

        ResourceDescriptorSet GetSmuDscrs();

        bool Available { get; }
    }
}
