namespace Zalvotia.Ics.Uwb.Enums
{
    /// <summary>
    /// 分机点类型
    /// </summary>
    public enum UwbClientNodeType
    {
        /// <summary>
        /// 设备
        /// </summary>
        Device = 0,

        /// <summary>
        /// 模拟
        /// </summary>
        Simulate = 1
    }
}
