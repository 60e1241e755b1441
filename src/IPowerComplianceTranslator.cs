/*
 * Declares the translation of a power compliance value for a given SMU into a full-scale qualified
 * double.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {
    public interface IPowerComplianceTranslator {
        FullScaleQualifiedDouble Translate(ISmuDescriptor smuDscr, double value);
    }
}
