/*
 * Declares a set that exposes a unit translator and an SMU monitor setup translator together.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {
    public interface IParameterTranslatorSet {
        IUnitTranslator Unit { get; }
        ISmuMonitorSetupTranslator SmuMonitorSetup { get; }
    }
}
