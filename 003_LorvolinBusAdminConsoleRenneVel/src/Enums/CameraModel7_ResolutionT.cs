namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// カメラ型番7文字目:解像度 の列挙型
    /// </summary>
    public enum CameraModel7_ResolutionT
    {
        /// <summary>
        /// 解像度HD
        /// </summary>
        ResolutionHD = 1,

        /// <summary>
        /// 解像度FHD
        /// </summary>
        ResolutionFHD = 3,

        /// <summary>
        /// 解像度4M
        /// </summary>
        Resolution4M = 4,

        /// <summary>
        /// 解像度5M
        /// </summary>
        Resolution5M = 5,

        /// <summary>
        /// 解像度4K/9M/12M
        /// </summary>
        Resolution4K_9M_12M = 7,

        /// <summary>
        /// 解像度6K/24M
        /// </summary>
        Resolution6K_24M = 8
    }
}
