/*
 * Service choices whose attributed members tie a string to the DDNS request. The strings run in
 * the order "0", "2", "6", "3", "4" while the numeric values run from 0 to 4, so a value gives a
 * position in the list and not the string.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Ddns Service
    /// </summary>
    public enum DdnsServiceT
    {
        [Enum("0", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.DDNS })]
        DdnsService_0 = 0,
        [Enum("2", 63711, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.DDNS })]
        DdnsService_2 = 1,
        /// <summary>
        /// Here the string "6" sits at value 2, ahead of "3" and "4", so sorting the members by
        /// their string would reorder them.
        /// </summary>
        [Enum("6", 63712, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.DDNS })]
        DdnsService_6 = 2,
        [Enum("3", 63713, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.DDNS })]
        DdnsService_3 = 3,
        [Enum("4", 63714, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera
                   | CameraTypeT.High_S_Camera,
                   new CgiReqT[] { CgiReqT.DDNS })]
        DdnsService_4 = 4,
        // Names the code uses besides the members above
        DdnsService488ne = 5,
        /// <summary>
        /// This member and the one before it carry no Enum attribute. Its value, 6, matches neither
        /// the 1 in its name nor any attributed string.
        /// </summary>
        DdnsService_1 = 6
    }
}
