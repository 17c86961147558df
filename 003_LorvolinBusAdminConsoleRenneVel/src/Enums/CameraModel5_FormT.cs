namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// カメラ型番5文字目:形状 の列挙型
    /// </summary>
    public enum CameraModel5_FormT
    {
        /// <summary>
        /// Box（BB含む）
        /// </summary>
        Box = 1,

        /// <summary>
        /// ドーム
        /// </summary>
        Dome = 2,

        /// <summary>
        /// Compactドーム
        /// </summary>
        CompactDome = 3,

        /// <summary>
        /// 360°
        /// </summary>
        Degree = 4,

        /// <summary>
        /// PT(VCC)
        /// </summary>
        PT_VCC = 5,

        /// <summary>
        /// PTZドーム
        /// </summary>
        PTZ_Dome = 6,

        /// <summary>
        /// Miniドーム/Miniキューブ
        /// </summary>
        Mini = 7,

        /// <summary>
        /// Multiドーム/Multiキューブ
        /// </summary>
        Multi = 8
    }
}
