using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// カメラ設置高さのid列挙型
    /// </summary>
    public enum CamLayoutT
    {
        /// <summary>
        /// 25m
        /// </summary>
        [Common.Enum("25", StringResourceIds.CamLayout_25, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_25,
        /// <summary>
        /// 26m
        /// </summary>
        [Common.Enum("26", StringResourceIds.CamLayout_26, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_26,
        /// <summary>
        /// 27m
        /// </summary>
        [Common.Enum("27", StringResourceIds.CamLayout_27, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_27,
        /// <summary>
        /// 28m
        /// </summary>
        [Common.Enum("28", StringResourceIds.CamLayout_28, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_28,
        /// <summary>
        /// 29m
        /// </summary>
        [Common.Enum("29", StringResourceIds.CamLayout_29, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_29,
        /// <summary>
        /// 30m
        /// </summary>
        [Common.Enum("30", StringResourceIds.CamLayout_30, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_30,
        /// <summary>
        /// 31m
        /// </summary>
        [Common.Enum("31", StringResourceIds.CamLayout_31, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_31,
        /// <summary>
        /// 32m
        /// </summary>
        [Common.Enum("32", StringResourceIds.CamLayout_32, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_32,
        /// <summary>
        /// 33m
        /// </summary>
        [Common.Enum("33", StringResourceIds.CamLayout_33, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_33,
        /// <summary>
        /// 34m
        /// </summary>
        [Common.Enum("34", StringResourceIds.CamLayout_34, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_34,
        /// <summary>
        /// 35m
        /// </summary>
        [Common.Enum("35", StringResourceIds.CamLayout_35, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_35,
        /// <summary>
        /// 36m
        /// </summary>
        [Common.Enum("36", StringResourceIds.CamLayout_36, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_36,
        /// <summary>
        /// 37m
        /// </summary>
        [Common.Enum("37", StringResourceIds.CamLayout_37, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_37,
        /// <summary>
        /// 38m
        /// </summary>
        [Common.Enum("38", StringResourceIds.CamLayout_38, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_38,
        /// <summary>
        /// 39m
        /// </summary>
        [Common.Enum("39", StringResourceIds.CamLayout_39, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_39,
        /// <summary>
        /// 40m
        /// </summary>
        [Common.Enum("40", StringResourceIds.CamLayout_40, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_40,
        /// <summary>
        /// 41m
        /// </summary>
        [Common.Enum("41", StringResourceIds.CamLayout_41, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_41,
        /// <summary>
        /// 42m
        /// </summary>
        [Common.Enum("42", StringResourceIds.CamLayout_42, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_42,
        /// <summary>
        /// 43m
        /// </summary>
        [Common.Enum("43", StringResourceIds.CamLayout_43, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_43,
        /// <summary>
        /// 44m
        /// </summary>
        [Common.Enum("44", StringResourceIds.CamLayout_44, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_44,
        /// <summary>
        /// 45m
        /// </summary>
        [Common.Enum("45", StringResourceIds.CamLayout_45, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_45,
        /// <summary>
        /// 46m
        /// </summary>
        [Common.Enum("46", StringResourceIds.CamLayout_46, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_46,
        /// <summary>
        /// 47m
        /// </summary>
        [Common.Enum("47", StringResourceIds.CamLayout_47, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_47,
        /// <summary>
        /// 48m
        /// </summary>
        [Common.Enum("48", StringResourceIds.CamLayout_48, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_48,
        /// <summary>
        /// 49m
        /// </summary>
        [Common.Enum("49", StringResourceIds.CamLayout_49, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_49,
        /// <summary>
        /// 50m以上
        /// </summary>
        [Common.Enum("50", StringResourceIds.CamLayout_50, CameraTypeT.AI_360Degree_Camera, new[] { CgiReqT.CameraHeight })]
        CamLayout_50,
    }
}
