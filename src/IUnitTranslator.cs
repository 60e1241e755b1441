/*
 * Declares the translation of a unit string into a resource descriptor.
 */
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {
    public interface IUnitTranslator {
        ResourceDescriptor Translate(string value);
    }
}
