/*
 * Holds one record as a plain object of settable properties: device and tag strings, state and
 * power bytes, integer X and Y, three timestamps and a client identifier.
 */
using System;

namespace Zalvotia.Ics.Uwb.Records.Dtos
{
    public class UwbRecordEto
    {
        public string DeviceNo { get; set; }

        public string Tag { get; set; }

        public byte State { get; set; }

        public byte Power { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public DateTime RecordTime { get; set; }

        public DateTime ServerTime { get; set; }

        public DateTime TripTime { get; set; }

        public Guid ClientId { get; set; }

        /// <summary>
        /// Nullable, unlike ClientId, so a record may have no employee.
        /// </summary>
        public Guid? EmployeeId { get; set; }
    }
}
