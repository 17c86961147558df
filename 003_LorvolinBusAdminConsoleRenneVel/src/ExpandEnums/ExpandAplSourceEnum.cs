namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums
{
    /// <summary>
    /// APLアプリ種別
    /// </summary>
    public enum ExpandAplSourceEnum
    {
        /// <summary>
        /// 人物検知
        /// </summary>
        AIPeopleDetection,

        /// <summary>
        /// 車両検知
        /// </summary>
        AIVehicleDetection,

        /// <summary>
        /// 顔検知
        /// </summary>
        AIFaceDetection
    }
}
