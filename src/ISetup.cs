/*
 * Declares one setup member, ThrowOnErrorNoClear, which takes and returns nothing.
 */
namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {
    public interface ISetup {
        void ThrowOnErrorNoClear();
    }
}
