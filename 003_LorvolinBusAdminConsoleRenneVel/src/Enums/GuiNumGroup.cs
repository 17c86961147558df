/*
 * Declares the enums for scene settings: the five scene-file numbers, and the choices for IR
 * condition, scene flag, place, speed and target. Each scene-file member carries an Enum attribute
 * with four parts: a text key, a number, the bitwise OR of the camera types it applies to, and the
 * CgiReqT requests it goes with. The choice enums tag their real members with a BaseEnum number
 * only. In those enums 0 is a DefaultErrorValue member with no attribute, so a field of these
 * types left at its default of 0 reads as that member and not as a real choice.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Gui Number Code List
    /// </summary>
    public enum SceneFileT : int
    {
        /// <summary>
        /// The text key equals the member's integer value, and the number rises by one from each
        /// member to the next, from 62169 here to 62173 for SceneFile_4. All five members list the
        /// same camera types and the same read and set requests for the four channels.
        /// </summary>
        [Enum("0", 62169, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Scene_File_Read,
            CgiReqT.Scene_File_Read_CH2,
            CgiReqT.Scene_File_Read_CH3,
            CgiReqT.Scene_File_Read_CH4,
            CgiReqT.Scene_File_Set,
            CgiReqT.Scene_File_Set_CH2,
            CgiReqT.Scene_File_Set_CH3,
            CgiReqT.Scene_File_Set_CH4
        })]
        SceneFile_0 = 0,
        [Enum("1", 62170, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Scene_File_Read,
            CgiReqT.Scene_File_Read_CH2,
            CgiReqT.Scene_File_Read_CH3,
            CgiReqT.Scene_File_Read_CH4,
            CgiReqT.Scene_File_Set,
            CgiReqT.Scene_File_Set_CH2,
            CgiReqT.Scene_File_Set_CH3,
            CgiReqT.Scene_File_Set_CH4
        })]
        SceneFile_1 = 1,
        [Enum("2", 62171, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Scene_File_Read,
            CgiReqT.Scene_File_Read_CH2,
            CgiReqT.Scene_File_Read_CH3,
            CgiReqT.Scene_File_Read_CH4,
            CgiReqT.Scene_File_Set,
            CgiReqT.Scene_File_Set_CH2,
            CgiReqT.Scene_File_Set_CH3,
            CgiReqT.Scene_File_Set_CH4
        })]
        SceneFile_2 = 2,
        [Enum("3", 62172, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Scene_File_Read,
            CgiReqT.Scene_File_Read_CH2,
            CgiReqT.Scene_File_Read_CH3,
            CgiReqT.Scene_File_Read_CH4,
            CgiReqT.Scene_File_Set,
            CgiReqT.Scene_File_Set_CH2,
            CgiReqT.Scene_File_Set_CH3,
            CgiReqT.Scene_File_Set_CH4
        })]
        SceneFile_3 = 3,
        /// <summary>
        /// SceneFile_4 is the last member and the highest value. A new scene file would need its
        /// own key, number and request list in the same form as the ones above.
        /// </summary>
        [Enum("4", 62173, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Scene_File_Read,
            CgiReqT.Scene_File_Read_CH2,
            CgiReqT.Scene_File_Read_CH3,
            CgiReqT.Scene_File_Read_CH4,
            CgiReqT.Scene_File_Set,
            CgiReqT.Scene_File_Set_CH2,
            CgiReqT.Scene_File_Set_CH3,
            CgiReqT.Scene_File_Set_CH4
        })]
        SceneFile_4 = 4
    }

    /// <summary>
    /// Scene IR Conditions List
    /// </summary>
    public enum SceneIRConditionsT : int
    {
        /// <summary>
        /// Carries no BaseEnum attribute, unlike the three real conditions, and is the value of
        /// default(SceneIRConditionsT).
        /// </summary>
        DefaultErrorValue = 0,
        [BaseEnum(62014)]
        BuiltInIR = 1,
        [BaseEnum(62015)]
        ExternalIR = 2,
        [BaseEnum(62016)]
        NoIR = 3,
    }

    /// <summary>
    /// Scene Param Flag List
    /// </summary>
    public enum SceneParamFlagT : int
    {
        /// <summary>
        /// No member of this enum has an attribute, unlike the other choice enums in this file. 0,
        /// 1 and 2 are its only named values.
        /// </summary>
        Default = 0,
        ImageQualityBoostOn = 1,
        ContrastBoostOn = 2,
    }

    /// <summary>
    /// Scene Place List
    /// </summary>
    public enum ScenePlaceT : int
    {
        DefaultErrorValue = 0,
        /// <summary>
        /// The BaseEnum numbers run from 62006 to 62008 in member order, while the member values
        /// run from 1 to 3.
        /// </summary>
        [BaseEnum(62006)]
        Indoor50Hz = 1,
        [BaseEnum(62007)]
        Indoor60Hz = 2,
        [BaseEnum(62008)]
        Outdoor = 3
    }

    /// <summary>
    /// Scene Speed List
    /// </summary>
    public enum SceneSpeedT : int
    {
        DefaultErrorValue = 0,
        /// <summary>
        /// As in the other choice enums, the real members start at 1 and each carries one BaseEnum
        /// number.
        /// </summary>
        [BaseEnum(62018)]
        Morethan50 = 1,
        [BaseEnum(62019)]
        Lessthan50 = 2
    }

    /// <summary>
    /// Scene Target List
    /// </summary>
    public enum SceneTargetT : int
    {
        DefaultErrorValue = 0,
        /// <summary>
        /// Human is 1 and Car is 2, with numbers 62003 and 62004. Casting any other nonzero int to
        /// SceneTargetT gives an unnamed value.
        /// </summary>
        [BaseEnum(62003)]
        Human = 1,
        [BaseEnum(62004)]
        Car = 2,
    }
}
