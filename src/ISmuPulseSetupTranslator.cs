/*
 * Declares the translation of pulse period and duration values into full-scale qualified doubles.
 */
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {
    public interface ISmuPulseSetupTranslator {
        FullScaleQualifiedDouble TranslatePeriod(double value);
        FullScaleQualifiedDouble TranslateDuration(double value);
    }
}
