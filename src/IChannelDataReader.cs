/*
 * Declares a reader of channel data: its datum descriptors, a data-ended flag that can be cleared,
 * and timed reads into flat or jagged buffers from an offset.
 */
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives {
    public interface IChannelDataReader {

        IDatumDescriptorSet DatumDscrs { get; }

        bool DataEnded { get; }

        DatumDescriptorSet CloneDatumDscrs();

        void ClearDataEnded();

        int Read(int timeout, IQualifiedDouble[] buffer, int offset);
        int Read(int timeout, IQualifiedDouble[][] buffer, int offset);
    }
}
