/*
 * Lists the stream resolutions a camera can be set to. Each member carries an Enum attribute with
 * four kinds of argument: a code string, an R entry, a set of camera types joined with bitwise OR,
 * and the CgiReqT requests it is listed under. Members run from the widest size to the narrowest.
 * Every member names the same six requests, LIVESIZE through H264SIZE_4, so the code, the R entry
 * and the camera-type set are the only arguments that vary. The code string holds only the width,
 * so it does not single out one member: "1280" appears on 1280x1280, 1280x960 and 1280x720.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so H264Size_3840x2160 is 0 and
    /// H264Size_320x180 is 22. Inserting or reordering a member shifts every value after it.
    /// </summary>
    public enum H264SizeT
    {
        [Enum("3840", R.H264Size_3840x2160, (CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_3840x2160,
        [Enum("3328", R.H264Size_3328x1872, (CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_3328x1872,
        /// <summary>
        /// 3072x2304 and 3072x1728 both use the code "3072" and differ only in member, R entry and
        /// camera-type set.
        /// </summary>
        [Enum("3072", R.H264Size_3072x2304, (CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_3072x2304,
        [Enum("3072", R.H264Size_3072x1728, (CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_3072x1728,
        /// <summary>
        /// The square sizes 2992x2992, 2192x2192, 1280x1280, 640x640 and 320x320 are each tagged
        /// with AI_360Degree_Camera alone.
        /// </summary>
        [Enum("2992", R.H264Size_2992x2992, (CameraTypeT.AI_360Degree_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_2992x2992,
        [Enum("2688", R.H264Size_2688x1520, (CameraTypeT.Next_Multi_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_2688x1520,
        [Enum("2560", R.H264Size_2560x1920, (CameraTypeT.AI_360Degree_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_2560x1920,
        [Enum("2560", R.H264Size_2560x1440, (CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_2560x1440,
        [Enum("2192", R.H264Size_2192x2192, (CameraTypeT.AI_360Degree_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_2192x2192,
        [Enum("2048", R.H264Size_2048x1536, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_2048x1536,
        /// <summary>
        /// 1920x1080, 1280x720, 640x360 and 320x180 are the only members that use All_Camera
        /// instead of a combination of named types.
        /// </summary>
        [Enum("1920", R.H264Size_1920x1080, (CameraTypeT.All_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_1920x1080,
        [Enum("1600", R.H264Size_1600x1200, (CameraTypeT.AI_360Degree_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_1600x1200,
        [Enum("1280", R.H264Size_1280x1280, (CameraTypeT.AI_360Degree_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_1280x1280,
        [Enum("1280", R.H264Size_1280x960, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_1280x960,
        [Enum("1280", R.H264Size_1280x720, (CameraTypeT.All_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_1280x720,
        [Enum("800", R.H264Size_800x600, (CameraTypeT.AI_360Degree_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_800x600,
        [Enum("640", R.H264Size_640x640, (CameraTypeT.AI_360Degree_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_640x640,
        [Enum("640", R.H264Size_640x480, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_640x480,
        /// <summary>
        /// "640" is shared by three members here, just as "1280" is shared above and "320" below.
        /// </summary>
        [Enum("640", R.H264Size_640x360, (CameraTypeT.All_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_640x360,
        [Enum("400", R.H264Size_400x300, (CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_400x300,
        [Enum("320", R.H264Size_320x320, (CameraTypeT.AI_360Degree_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_320x320,
        [Enum("320", R.H264Size_320x240, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_320x240,
        /// <summary>
        /// This is the last sized member, with value 22. The WXGA name after it reuses value 14
        /// from H264Size_1280x720, so turning 14 back into a name can give either name.
        /// </summary>
        [Enum("320", R.H264Size_320x180, (CameraTypeT.All_Camera), CgiReqT.LIVESIZE, CgiReqT.LIVESIZE2, CgiReqT.H264SIZE, CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_3, CgiReqT.H264SIZE_4)] H264Size_320x180,
        // Names the code uses besides the members above
        WXGA = H264Size_1280x720
    }
}
