using System;

namespace Zalvotia.Ics.Uwb.Records.Ctos
{
    /// <summary>
    /// Pairs a position record with a first and last time, for the span a tag was seen.
    /// </summary>
    [Serializable]
    public class UwbRecordLastCto
    {
        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime FirstTime { get; set; }

        /// <summary>
        /// 最后时间
        /// </summary>
        public DateTime LastTime { get; set; }

        /// <summary>
        /// 定位记录
        /// </summary>
        public Dtos.UwbRecordDto Record { get; set; }
    }
}
