/*
 * Entity of a simulated node in UwbClientNodeSimulates. IsEnabled is false on a new object, and
 * the byte fields Node, BeatTime and BeatTimeRandom hold 0 to 255. The app service sets both time
 * fields from local time.
 */
using System;

namespace Zalvotia.Ics.Uwb.Clients
{
    /// <summary>
    /// UWB模拟分机点
    /// </summary>
    public class UwbClientNodeSimulate
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        public string DeviceNo { get; set; }

        public byte Node { get; set; }

        public byte BeatTime { get; set; }

        public byte BeatTimeRandom { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public bool IsReverse { get; set; }

        public int BasePile { get; set; }

        public int CurrentPile { get; set; }

        public string Remark { get; set; }

        public bool IsEnabled { get; set; }

        public DateTime CreationTime { get; set; }

        public DateTime? LastModificationTime { get; set; }
    }
}
