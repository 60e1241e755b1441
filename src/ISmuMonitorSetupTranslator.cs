/*
 * Declares the translation of Im and Vm range strings into descriptors.
 */
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {
    public interface ISmuMonitorSetupTranslator {
        IDescriptor TranslateImRange(string value);
        IDescriptor TranslateVmRange(string value);
    }
}
