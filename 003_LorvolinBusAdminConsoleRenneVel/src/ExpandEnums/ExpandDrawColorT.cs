namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums
{
    /// <summary>
    /// 描画色タイプ
    /// </summary>
    public enum ExpandDrawColorT
    {
        /// <summary>
        /// ffffff
        /// </summary>
        [System.ComponentModel.Description("16777215")]
        C_ffffff = 0,

        /// <summary>
        /// 006ebe
        /// </summary>
        [System.ComponentModel.Description("16711680")]
        C_006ebe = 1,

        /// <summary>
        /// 10a54c
        /// </summary>
        [System.ComponentModel.Description("65280")]
        C_10a54c = 2,

        /// <summary>
        /// fe0600
        /// </summary>
        [System.ComponentModel.Description("255")]
        C_fe0600 = 3,

        /// <summary>
        /// ffeb3b
        /// </summary>
        [System.ComponentModel.Description("3927039")]
        C_ffeb3b = 4,

        /// <summary>
        /// 29b6f6
        /// </summary>
        [System.ComponentModel.Description("16168489")]
        C_29b6f6 = 5,

        /// <summary>
        /// 512da8
        /// </summary>
        [System.ComponentModel.Description("5320104")]
        C_512da8 = 6,

        /// <summary>
        /// ea80fc
        /// </summary>
        [System.ComponentModel.Description("15368444")]
        C_ea80fc = 7,
    }
}
