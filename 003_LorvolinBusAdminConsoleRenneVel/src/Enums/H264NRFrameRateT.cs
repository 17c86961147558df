/*
 * Lists seventeen rate choices from "1" to "60" in ascending order, each valid on All_Camera with
 * the same four H264NRFRAMERATE request keys. Underlying values run 0 to 16 in declaration order,
 * and the second attribute number is 61824 plus that value, so H264NRFrameRate_12point5 is 10 with
 * 61834. Names spell the decimal point as "point" because an identifier cannot contain a dot.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //H264NRFrameRate
    public enum H264NRFrameRateT
    {
        /// <summary>
        /// Value 0 and number 61824. Whole rates keep strings with no decimal part, so this one is
        /// "1", not "1.0".
        /// </summary>
        [Enum("1", 61824, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_1,

        [Enum("3", 61825, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_3,

        /// <summary>
        /// "3.1" sits between "3" and "4.2". Inserting a new rate in the middle to keep the order
        /// ascending shifts the implicit value of every member below it.
        /// </summary>
        [Enum("3.1", 61826, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_3point1,

        [Enum("4.2", 61827, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_4point2,

        [Enum("5", 61828, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_5,

        /// <summary>
        /// The two-decimal string "6.25" gives the name 6point25, with value 5.
        /// </summary>
        [Enum("6.25", 61829, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_6point25,

        [Enum("7.5", 61830, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_7point5,

        [Enum("8.3", 61831, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_8point3,

        [Enum("10", 61832, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_10,

        [Enum("12", 61833, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_12,

        /// <summary>
        /// 12 and 12.5 are separate members, values 9 and 10, told apart only by the string and by
        /// "point5" in the name.
        /// </summary>
        [Enum("12.5", 61834, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_12point5,

        [Enum("15", 61835, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_15,

        [Enum("20", 61836, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_20,

        [Enum("25", 61837, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_25,

        [Enum("30", 61838, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_30,

        /// <summary>
        /// Together with 60 below, these are the two highest rates; 60 is the last member, with
        /// value 16 and number 61840.
        /// </summary>
        [Enum("50", 61839, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_50,

        [Enum("60", 61840, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264NRFRAMERATE, CgiReqT.H264NRFRAMERATE_2, CgiReqT.H264NRFRAMERATE_3, CgiReqT.H264NRFRAMERATE_4 })]
        H264NRFrameRate_60,
    }
}
