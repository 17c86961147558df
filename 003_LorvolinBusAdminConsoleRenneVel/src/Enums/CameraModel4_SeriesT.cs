namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// カメラ型番4文字目:カメラシリーズ の列挙型
    /// </summary>
    public enum CameraModel4_SeriesT
    {
        /// <summary>
        /// 規定値
        /// </summary>
        Defalut = 0,

        /// <summary>
        /// X
        /// </summary>
        X = 1,

        /// <summary>
        /// S
        /// </summary>
        S = 2,

        /// <summary>
        /// U
        /// </summary>
        U = 3,

        /// <summary>
        /// V
        /// </summary>
        V = 4
    }
}
