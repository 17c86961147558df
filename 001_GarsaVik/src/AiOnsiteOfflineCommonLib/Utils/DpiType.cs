namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    /// <summary>
    /// クライアント理専用
    /// </summary>
    public enum DpiType
    {
        /// <summary>
        /// 有効DPPI
        /// </summary>
        Effective = 0,
        /// <summary>
        /// 角DPPI
        /// </summary>
        Angular = 1,
        /// <summary>
        /// 生データDPPI
        /// </summary>
        Raw = 2,
    }
}
