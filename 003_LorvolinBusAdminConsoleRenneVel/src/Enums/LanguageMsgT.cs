namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Text ids named by their number (LS_nnnnn = nnnnn).
    /// Plain int constants: the code passes them where an int text id is read.
    /// </summary>
    public static class LanguageMsgT
    {
        public const int LS_60549 = Common.LanConsts.Common_Popup_ImageLimit;
        public const int LS_60550 = Common.LanConsts.Common_Popup_ImageNotBmp;
        public const int LS_60551 = Common.LanConsts.Common_Popup_ImageSize;
        public const int LS_60560 = Common.LanConsts.Common_Popup_Communicating;
        public const int LS_61069 = Common.LanConsts.Basic_Popup_Check_ImageFileName;
        public const int LS_61601 = Common.LanConsts.Overlay_Overlay;
        public const int LS_61604 = Common.LanConsts.Overlay_ImageSelection_Tip;
        public const int LS_61605 = Common.LanConsts.Overlay_Position;
        public const int LS_61606 = Common.LanConsts.Overlay_Position_Tip;
        public const int LS_61617 = Common.LanConsts.Overlay_ColorSelection;
    }
}
