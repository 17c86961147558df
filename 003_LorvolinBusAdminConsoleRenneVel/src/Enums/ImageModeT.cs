/*
 * Lists image modes with their code strings, R entries and the camera types each mode is tagged
 * for, all under the IMG_MODE request. The codes skip numbers: 0, 1, 2, 4, 5, 8, 11, 12, 18 to 22,
 * 24 to 30, 35, 36 and 38 to 53. As a result, the 38 members' implicit values 0 to 37 drift away
 * from their codes, and only the code string matches the number in each name.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// For example, ImageMode_4 has value 3 but code "4", and ImageMode_53 has value 37, so casting
    /// a member to int does not give its code.
    /// </summary>
    public enum ImageModeT
    {
        /// <summary>
        /// Codes 0, 1, 2, 5, 8, 18, 19, 20, 22 and 24 are tagged for Next_S_Camera and
        /// IPROmini_AI_Camera only, while codes 4 and 21 also add AI_X_Camera.
        /// </summary>
        [Enum("0", R.ImageModeT_0, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_0,
        [Enum("1", R.ImageModeT_1, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_1,
        [Enum("2", R.ImageModeT_2, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_2,
        [Enum("4", R.ImageModeT_4, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_4,
        [Enum("5", R.ImageModeT_5, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_5,
        [Enum("8", R.ImageModeT_8, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_8,
        /// <summary>
        /// Codes 11, 25, 28 and 30 are shared by AI_X_Camera and High_S_Camera, while 26, 29, 52
        /// and 53 belong to High_S_Camera alone.
        /// </summary>
        [Enum("11", R.ImageModeT_11, (CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_11,
        /// <summary>
        /// Next_Multi_Camera alone uses code 12, then 27, 35, 36 and the run from 38 to 51.
        /// </summary>
        [Enum("12", R.ImageModeT_12, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_12,
        [Enum("18", R.ImageModeT_18, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_18,
        [Enum("19", R.ImageModeT_19, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_19,
        [Enum("20", R.ImageModeT_20, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_20,
        [Enum("21", R.ImageModeT_21, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_21,
        [Enum("22", R.ImageModeT_22, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_22,
        [Enum("24", R.ImageModeT_24, (CameraTypeT.Next_S_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.IMG_MODE)] ImageMode_24,
        [Enum("25", R.ImageModeT_25, (CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_25,
        [Enum("26", R.ImageModeT_26, (CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_26,
        [Enum("27", R.ImageModeT_27, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_27,
        [Enum("28", R.ImageModeT_28, (CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_28,
        [Enum("29", R.ImageModeT_29, (CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_29,
        [Enum("30", R.ImageModeT_30, (CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_30,        
        [Enum("35", R.ImageModeT_35, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_35,
        [Enum("36", R.ImageModeT_36, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_36,
        /// <summary>
        /// There is no code 37, so ImageMode_38 follows ImageMode_36 and takes value 22.
        /// </summary>
        [Enum("38", R.ImageModeT_38, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_38,
        [Enum("39", R.ImageModeT_39, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_39,
        [Enum("40", R.ImageModeT_40, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_40,
        [Enum("41", R.ImageModeT_41, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_41,
        [Enum("42", R.ImageModeT_42, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_42,
        [Enum("43", R.ImageModeT_43, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_43,
        [Enum("44", R.ImageModeT_44, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_44,
        [Enum("45", R.ImageModeT_45, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_45,
        [Enum("46", R.ImageModeT_46, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_46,
        [Enum("47", R.ImageModeT_47, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_47,
        [Enum("48", R.ImageModeT_48, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_48,
        [Enum("49", R.ImageModeT_49, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_49,
        [Enum("50", R.ImageModeT_50, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_50,
        [Enum("51", R.ImageModeT_51, (CameraTypeT.Next_Multi_Camera), CgiReqT.IMG_MODE)] ImageMode_51,
        /// <summary>
        /// The last two members, codes 52 and 53, go back to High_S_Camera, and no member of this
        /// enum is tagged for AI_360Degree_Camera.
        /// </summary>
        [Enum("52", R.ImageModeT_52, (CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_52,
        [Enum("53", R.ImageModeT_53, (CameraTypeT.High_S_Camera), CgiReqT.IMG_MODE)] ImageMode_53,
    }
}
