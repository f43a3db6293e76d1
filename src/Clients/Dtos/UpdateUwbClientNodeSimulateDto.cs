using System;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    /// <summary>
    /// DeviceNo and Node are absent, so a simulated node's device and position cannot change after
    /// creation.
    /// </summary>
    [Serializable]
    public class UpdateUwbClientNodeSimulateDto
    {
        /// <summary>
        /// 模拟点名称
        /// 别名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 质控频率 (10ms为单位,也就是0.01秒为单位)
        /// </summary>
        public byte BeatTime { get; set; }

        /// <summary>
        /// 心跳随机波动范围（10毫秒，0-254） -1表示不做随机开关,即使填了数值也会忽略 
        /// </summary>
        public byte BeatTimeRandom { get; set; }

        /// <summary>
        /// 起始X坐标
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// 起始Y坐标
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 是否反转 反转即起点为终点,终点为起点
        /// </summary>
        public bool IsReverse { get; set; }

        /// <summary>
        /// 起点里程
        /// </summary>
        public int BasePile { get; set; }

        /// <summary>
        /// 当前经过里程
        /// </summary>
        public int CurrentPile { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
