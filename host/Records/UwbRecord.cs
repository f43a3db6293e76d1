/*
 * Entity of one position reading in UwbRecords. It ties a device number and tag to X and Y at
 * RecordTime, and to a client, node and optional employee. State and Power are bytes.
 */
using System;

namespace Zalvotia.Ics.Uwb.Records
{
    /// <summary>
    /// UWB定位记录, written by the readings' producer outside this project.
    /// </summary>
    public class UwbRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public string DeviceNo { get; set; }

        public string Tag { get; set; }

        public byte State { get; set; }

        public byte Power { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public DateTime RecordTime { get; set; }

        public Guid ClientId { get; set; }

        public Guid NodeId { get; set; }

        public Guid? EmployeeId { get; set; }
    }
}
