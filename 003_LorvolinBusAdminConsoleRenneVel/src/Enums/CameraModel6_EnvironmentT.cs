namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// カメラ型番6文字目:使用環境 の列挙型
    /// </summary>
    public enum CameraModel6_EnvironmentT
    {
        /// <summary>
        /// 屋内設置
        /// </summary>
        InnerDoor = 1,

        /// <summary>
        /// 屋内バンド
        /// </summary>
        InnerDoor_Bandal = 2,

        /// <summary>
        /// 屋外設置
        /// </summary>
        OutDoor = 4,

        /// <summary>
        /// IP66準拠屋外
        /// </summary>
        OutDoor_IP66 = 5,

        /// <summary>
        /// 屋外バンド
        /// </summary>
        OutDoor_Bandal = 6
    }
}
