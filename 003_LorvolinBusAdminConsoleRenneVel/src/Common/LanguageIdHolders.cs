using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    // Wording-id holders the setting elements (Control/) name. Written from their
    // callers. Where the id is part of the name (ID_60534, E060534) it is that id; where LanConsts
    // has the same text (the elements' error line 60534 Common_CanNotSet, the range check, manual
    // time setting) it points there; the others are not in the first commit and are -1, which
    // GetLanguageStr shows as no text.

    public enum ID_TEXT
    {
        ID_60534 = 60534,
        ID_62619 = 62619,
    }

    public enum LangID
    {
        E060534 = 60534,
    }

    public enum LanguageEnumT
    {
        LeaveThisPageMsg = -1,
        AllDay = -1,
    }

    public enum LangAdvExpansionCameraSetting
    {
        Error_Message = LanConsts.Common_CanNotSet,
        Error_Message2 = -1,
    }

    public enum LangCameraSetting
    {
        SendSettingButton = -1,
        SendSettingSucceed = -1,
    }

    public enum LangCommon
    {
        StatusSending = -1,
    }

    public static class WarningMessageIndex
    {
        public const int ValueRangeOverError = LanConsts.Common_RangeCheck;
    }

    public static class Constant
    {
        public static class ResourceErrorStrID
        {
            public const int ERROR_3001 = -1;
        }

        public static class ResourceStrID
        {
            public const int LANGUAGE_SI_202 = -1;
            public const int LANGUAGE_PF_REFRESH = -1;
            public const int LANGUAGE_PF_MANUALSET = LanConsts.DateTimeNTP_ManualSetting;
        }

        /// <summary>
        /// Keys of the time-display list: 12-hour, then 24-hour.
        /// </summary>
        public enum Is24Hours
        {
            Hours12 = 0,
            Hours24 = 1,
        }

        public static class CgiReqType
        {
            /// <summary>An element bound to no camera request.</summary>
            public const CgiReqT Empty = CgiReqT.None;
        }
    }
}
