/*
 * Three day settings, t1, t2 and off, which take 0, 1 and 2 by declaration order. Common.Enum tags
 * each one with its text, a number, All_Camera and the same thirty-five CgiReqT requests. Those
 * requests are the seven entries MON through SUN for each of EXT1 to EXT5.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Day Format
    /// </summary>
    public enum ExtDayT
    {
        /// <summary>
        /// The text "t1" equals the member name, and the list runs from EXT1_MON through EXT5_SUN
        /// in day order within each EXTn block.
        /// </summary>
        [Common.Enum("t1", 81212, CameraTypeT.All_Camera, CgiReqT.EXT1_MON, CgiReqT.EXT1_TUE, CgiReqT.EXT1_WED, CgiReqT.EXT1_THU, CgiReqT.EXT1_FRI, CgiReqT.EXT1_SAT, CgiReqT.EXT1_SUN, CgiReqT.EXT2_MON, CgiReqT.EXT2_TUE, CgiReqT.EXT2_WED, CgiReqT.EXT2_THU, CgiReqT.EXT2_FRI, CgiReqT.EXT2_SAT, CgiReqT.EXT2_SUN, CgiReqT.EXT3_MON, CgiReqT.EXT3_TUE, CgiReqT.EXT3_WED, CgiReqT.EXT3_THU, CgiReqT.EXT3_FRI, CgiReqT.EXT3_SAT, CgiReqT.EXT3_SUN, CgiReqT.EXT4_MON, CgiReqT.EXT4_TUE, CgiReqT.EXT4_WED, CgiReqT.EXT4_THU, CgiReqT.EXT4_FRI, CgiReqT.EXT4_SAT, CgiReqT.EXT4_SUN, CgiReqT.EXT5_MON, CgiReqT.EXT5_TUE, CgiReqT.EXT5_WED, CgiReqT.EXT5_THU, CgiReqT.EXT5_FRI, CgiReqT.EXT5_SAT, CgiReqT.EXT5_SUN)]
        t1,//Monday to Sunady

        /// <summary>
        /// The request list matches t1's; only the text and the number differ, so a change to one
        /// list has to be copied to all three.
        /// </summary>
        [Common.Enum("t2", 81213, CameraTypeT.All_Camera, CgiReqT.EXT1_MON, CgiReqT.EXT1_TUE, CgiReqT.EXT1_WED, CgiReqT.EXT1_THU, CgiReqT.EXT1_FRI, CgiReqT.EXT1_SAT, CgiReqT.EXT1_SUN, CgiReqT.EXT2_MON, CgiReqT.EXT2_TUE, CgiReqT.EXT2_WED, CgiReqT.EXT2_THU, CgiReqT.EXT2_FRI, CgiReqT.EXT2_SAT, CgiReqT.EXT2_SUN, CgiReqT.EXT3_MON, CgiReqT.EXT3_TUE, CgiReqT.EXT3_WED, CgiReqT.EXT3_THU, CgiReqT.EXT3_FRI, CgiReqT.EXT3_SAT, CgiReqT.EXT3_SUN, CgiReqT.EXT4_MON, CgiReqT.EXT4_TUE, CgiReqT.EXT4_WED, CgiReqT.EXT4_THU, CgiReqT.EXT4_FRI, CgiReqT.EXT4_SAT, CgiReqT.EXT4_SUN, CgiReqT.EXT5_MON, CgiReqT.EXT5_TUE, CgiReqT.EXT5_WED, CgiReqT.EXT5_THU, CgiReqT.EXT5_FRI, CgiReqT.EXT5_SAT, CgiReqT.EXT5_SUN)]
        t2,//Monday to Friday

        /// <summary>
        /// Unlike t1 and t2, whose numbers 81212 and 81213 are adjacent, off uses 60503; its text
        /// "off" matches the member name.
        /// </summary>
        [Common.Enum("off", 60503, CameraTypeT.All_Camera, CgiReqT.EXT1_MON, CgiReqT.EXT1_TUE, CgiReqT.EXT1_WED, CgiReqT.EXT1_THU, CgiReqT.EXT1_FRI, CgiReqT.EXT1_SAT, CgiReqT.EXT1_SUN, CgiReqT.EXT2_MON, CgiReqT.EXT2_TUE, CgiReqT.EXT2_WED, CgiReqT.EXT2_THU, CgiReqT.EXT2_FRI, CgiReqT.EXT2_SAT, CgiReqT.EXT2_SUN, CgiReqT.EXT3_MON, CgiReqT.EXT3_TUE, CgiReqT.EXT3_WED, CgiReqT.EXT3_THU, CgiReqT.EXT3_FRI, CgiReqT.EXT3_SAT, CgiReqT.EXT3_SUN, CgiReqT.EXT4_MON, CgiReqT.EXT4_TUE, CgiReqT.EXT4_WED, CgiReqT.EXT4_THU, CgiReqT.EXT4_FRI, CgiReqT.EXT4_SAT, CgiReqT.EXT4_SUN, CgiReqT.EXT5_MON, CgiReqT.EXT5_TUE, CgiReqT.EXT5_WED, CgiReqT.EXT5_THU, CgiReqT.EXT5_FRI, CgiReqT.EXT5_SAT, CgiReqT.EXT5_SUN)]
        off,//Switch off
        
    }
}
