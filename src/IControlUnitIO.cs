/*
 * Declares a control unit IO contract: an online assertion, plus events for errors that occurred
 * and errors left unhandled.
 */
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {

    public interface IControlUnitIO {
        void AssertOnline();

        event EventHandler ErrorOccurred;
        event EventHandler ErrorUnhandled;
    }
}
