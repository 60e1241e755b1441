/*
 * Declares an indexed collection of control unit IO objects that can be added to.
 */
namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
    public interface IControlUnitIOCollection
    {
        void Add(IControlUnitIO cuio);
        IControlUnitIO this[int index] { get; }
    }
}
