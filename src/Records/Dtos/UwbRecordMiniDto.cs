using System;

namespace Zalvotia.Ics.Uwb.Records.Dtos
{
    /// <summary>
    /// UWB记录迷你DTO
    /// </summary>
    [Serializable]
    public class UwbRecordMiniDto
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 标签地址
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 坐标X
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// 坐标Y
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime RecordTime { get; set; }
    }
}
