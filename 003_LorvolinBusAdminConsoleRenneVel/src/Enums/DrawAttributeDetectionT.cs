/*
 * Collects integer codes for detection and attribute overlays in groups of ten: 11–16, 21–27,
 * 31–33, 41–43 and 51, with 0–2 used for view show and hide commands and -1 as None.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawAttributeDetectionT
    {
        CommonType_AiVMD_AttributeDetection = 11 ,
        CommonType_AiVMD_IntruderDetection = 12 ,
        CommonType_AiVMD_StagnationDetection = 13 ,
        CommonType_AiVMD_DirectionDetection = 14 ,
        CommonType_AiVMD_LineCrossDetection = 15 ,
        CommonType_AiVMD_DetectionTrajectory = 16,
        CommonType_PersonAttributeNotRec = 21 ,
        CommonType_PersonAttribute = 22 ,
        CommonType_VehicleAttributesNotRec = 23 ,
        CommonType_VehicleAttributes = 24 ,
        CommonType_FaceAttributesNotRec = 25 ,
        CommonType_FaceAttributes = 26 ,
        CommonType_Trajectory = 27,
        CommonType_Mask_NotWearing = 31 ,
        CommonType_Mask_Wearing = 32 ,
        CommonType_Mask_Unknown = 33,
        CommonType_Congestion_In_Area = 41 ,
        CommonType_Congestion_Alarm_In_Area = 42 ,
        CommonType_Congestion_Outside_Area = 43,
        CommonType_MovingObjectCount = 51,
        /// <summary>
        /// These view-command values 0–2 share the enum with the detection codes without colliding,
        /// since every detection code is 11 or higher.
        /// </summary>
        IntelligentViewCommand_NotShow = 0 ,
        IntelligentViewCommand_Show = 1 ,
        IntelligentViewCommand_Show_NoCharacter = 2,
        // Names the code uses besides the members above
        None = -1
    }
}
