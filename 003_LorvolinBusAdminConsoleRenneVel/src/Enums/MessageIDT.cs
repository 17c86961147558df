namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Message text ids named by their number (X_nnnnn = nnnnn).
    /// Plain int constants: the code passes them where an int text id is read.
    /// </summary>
    public static class MessageIDT
    {
        public const int CONFIRM_60602 = Common.LanConsts.Common_Popup_Msg_IsNeedDeleteWarning;
        public const int CONFIRM_62182 = Common.LanConsts.ImageQuality_RestoreThumbnailMessage;
        public const int INFO_62184 = Common.LanConsts.ImageQuality_Popup_ImageFailed;
        public const int INFO_62185 = Common.LanConsts.ImageQuality_Popup_EncryptFailed;
        public const int INFO_62186 = Common.LanConsts.ImageQuality_Popup_SettingFailed;
        public const int SEARCH_60910 = Common.LanConsts.Main_NotFound;
    }
}
