using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// SlowShutter item defines
    /// </summary>
    public enum SlowShutterT
    {
        /// <summary>
        /// 1/10,000
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_10000",
            SystemResourceID.IDS_STRING62078,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_10000 = 0,

        /// <summary>
        /// 1/4,000
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_4000",
            SystemResourceID.IDS_STRING62079,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_4000 = 1,

        /// <summary>
        /// 1/2,000
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_2000",
            SystemResourceID.IDS_STRING62080,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_2000 = 2,

        /// <summary>
        /// 1/1,000
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_1000",
            SystemResourceID.IDS_STRING62081,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_1000 = 3,

        /// <summary>
        /// 1/500
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_500",
            SystemResourceID.IDS_STRING62082,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_500 = 4,

        /// <summary>
        /// 1/250
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_250",
            SystemResourceID.IDS_STRING62083,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_250 = 5,

        /// <summary>
        /// 1/120
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_120",
            SystemResourceID.IDS_STRING62084,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_120 = 6,

        /// <summary>
        /// 1/100
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_100",
            SystemResourceID.IDS_STRING62085,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_100 = 7,

        /// <summary>
        /// 2/120
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "2_120",
            SystemResourceID.IDS_STRING62086,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_2_120 = 8,

        /// <summary>
        /// 2/100
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "2_100",
            SystemResourceID.IDS_STRING62087,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_2_100 = 9,

        /// <summary>
        /// 3/120
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "3_120",
            SystemResourceID.IDS_STRING62088,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_3_120 = 10,

        /// <summary>
        /// 3/100
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "3_100",
            SystemResourceID.IDS_STRING62089,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_3_100 = 11,

        /// <summary>
        /// 1/30
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_30",
            SystemResourceID.IDS_STRING62090,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_30 = 12,

        /// <summary>
        /// 1/15
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_15",
            SystemResourceID.IDS_STRING62091,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_15 = 13,

        /// <summary>
        /// 1/7.5
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_7.5",
            SystemResourceID.IDS_STRING62092,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_7point5 = 14,

        /// <summary>
        /// 1/5
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_5",
            SystemResourceID.IDS_STRING62093,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_5 = 15,

        /// <summary>
        /// 1/3
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_3",
            SystemResourceID.IDS_STRING62094,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_3 = 16,

        /// <summary>
        /// 1/50
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_50",
            SystemResourceID.IDS_STRING62095,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_50 = 17,

        /// <summary>
        /// 1/25
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1_25",
            SystemResourceID.IDS_STRING62096,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_1_25 = 18,

        /// <summary>
        /// 2/25
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "2_25",
            SystemResourceID.IDS_STRING62097,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_2_25 = 19,

        /// <summary>
        /// 4/25
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "4_25",
            SystemResourceID.IDS_STRING62098,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_4_25 = 20,

        /// <summary>
        /// 6/25
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "6_25",
            SystemResourceID.IDS_STRING62099,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_6_25 = 21,

        /// <summary>
        /// 10/25
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "10_25",
            SystemResourceID.IDS_STRING62100,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_10_25 = 22,

        /// <summary>
        /// 16/25
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "16_25",
            SystemResourceID.IDS_STRING62101,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_16_25 = 23,

        /// <summary>
        /// 2/30
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "2_30",
            SystemResourceID.IDS_STRING62102,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_2_30 = 24,

        /// <summary>
        /// 4/30
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "4_30",
            SystemResourceID.IDS_STRING62103,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_4_30 = 25,

        /// <summary>
        /// 6/30
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "6_30",
            SystemResourceID.IDS_STRING62104,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_6_30 = 26,

        /// <summary>
        /// 10/30
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "10_30",
            SystemResourceID.IDS_STRING62105,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_10_30 = 27,

        /// <summary>
        /// 16/30
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "16_30",
            SystemResourceID.IDS_STRING62106,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.Slowshutter, CgiReqT.Slowshutter_CH2, CgiReqT.Slowshutter_CH3, CgiReqT.Slowshutter_CH4 })]
        SlowShutter_16_30 = 28,
    }
}
