using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Uwb.Records.Dtos
{
    /// <summary>
    /// UWB记录DTO
    /// </summary>
    [Serializable]
    public class UwbRecordDto : EntityDto<Guid>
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
        /// 表动状态
        /// </summary>
        public byte State { get; set; }

        /// <summary>
        /// 电池电量
        /// </summary>
        public byte Power { get; set; }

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

        /// <summary>
        /// 客户端Id
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// 分机点Id
        /// </summary>
        public Guid NodeId { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid? EmployeeId { get; set; }
    }
}
