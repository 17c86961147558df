using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Represents a collection of possible values for recording pre-alarm time.
    /// </summary>
    public enum PreAlmTimeT
    {
        #region Time
        /// <summary>
        /// Pre Recording time of 0 seconds.
        /// </summary>
        [Enum("0", tStrID: 60503, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_0,
        /// <summary>
        /// Pre Recording time of 1 seconds.
        /// </summary>
        [Enum("1", tStrID: 61494, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_1,
        /// <summary>
        /// Pre Recording time of 2 seconds.
        /// </summary>
        [Enum("2", tStrID: 61495, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_2,
        /// <summary>
        /// Pre Recording time of 3 seconds.
        /// </summary>
        [Enum("3", tStrID: 61496, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_3,
        /// <summary>
        /// Pre Recording time of 4 seconds.
        /// </summary>
        [Enum("4", tStrID: 61497, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_4,
        /// <summary>
        /// Pre Recording time of 5 seconds.
        /// </summary>
        [Enum("5", tStrID: 61498, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_5,
        /// <summary>
        /// Pre Recording time of 8 seconds.
        /// </summary>
        [Enum("8", tStrID: 61499, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_8,
        /// <summary>
        /// Pre Recording time of 10 seconds.
        /// </summary>
        [Enum("10", tStrID: 61500, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_10,
        /// <summary>
        /// Pre Recording time of 15 seconds.
        /// </summary>
        [Enum("15", tStrID: 61501, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_15,
        /// <summary>
        /// Pre Recording time of 20 seconds.
        /// </summary>
        [Enum("20", tStrID: 61502, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_20,
        /// <summary>
        /// Pre Recording time of 25 seconds.
        /// </summary>
        [Enum("25", tStrID: 61503, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_25,
        /// <summary>
        /// Pre Recording time of 30 seconds.
        /// </summary>
        [Enum("30", tStrID: 61504, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_30,
        /// <summary>
        /// Pre Recording time of 40 seconds.
        /// </summary>
        [Enum("40", tStrID: 61505, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_40,
        /// <summary>
        /// Pre Recording time of 50 seconds.
        /// </summary>
        [Enum("50", tStrID: 61506, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_50,
        /// <summary>
        /// Pre Recording time of 60 seconds.
        /// </summary>
        [Enum("60", tStrID: 61507, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_60,
        /// <summary>
        /// Pre Recording time of 90 seconds.
        /// </summary>
        [Enum("90", tStrID: 61508, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_90,
        /// <summary>
        /// Pre Recording time of 120 seconds.
        /// </summary>
        [Enum("120", tStrID: 61509, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Alm_rec_time_pre })]
        PreAlmTime_120,
        #endregion
    }
}
