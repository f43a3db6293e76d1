namespace Zalvotia.Ics.Uwb.Enums
{
    /// <summary>
    /// 模式类型
    /// </summary>
    public enum UwbClientNodeModelType
    {
        /// <summary>
        /// 一维
        /// </summary>
        OneDimensional = 0,

        /// <summary>
        /// 二维
        /// </summary>
        TwoDimensional = 1
    }
}
