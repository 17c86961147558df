/*
 * Defines the H.264 bandwidth choices that can be selected, one member per choice, with values 0
 * to 31 in the same ascending order as their numeric text tokens and Free last at 31. Each member
 * carries the same four-part attribute: the text token, a system resource string ID, a camera-type
 * mask, and the four CgiReqT requests it applies to (SelH264BWC and its _2, _3 and _4 forms). Most
 * entries use All_Camera. From 5120 upward, entries whose value is not a multiple of 2048 (for
 * example 5120, 7168 and 9216) use a narrower mask built from Next_S, AI_X, AI_360Degree,
 * IPROmini_AI and High_S. From 17408 to 23552, only the multiples of 4096 (20480 and 24576) keep
 * All_Camera. Code that filters choices by camera type therefore gets a sparser list for cameras
 * outside that mask.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// SelH264BWC item defines
    /// </summary>
    public enum SelH264BwcT
    {
        /// <summary>
        /// 64
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "64",
            SystemResourceID.IDS_STRING61843,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_64 = 0,

        /// <summary>
        /// 128
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "128",
            SystemResourceID.IDS_STRING61844,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_128 = 1,

        /// <summary>
        /// 256
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "256",
            SystemResourceID.IDS_STRING61845,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_256 = 2,

        /// <summary>
        /// 384
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "384",
            SystemResourceID.IDS_STRING61846,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_384 = 3,

        /// <summary>
        /// 512
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "512",
            SystemResourceID.IDS_STRING61847,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_512 = 4,

        /// <summary>
        /// 768
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "768",
            SystemResourceID.IDS_STRING61848,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_768 = 5,

        /// <summary>
        /// 1024
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1024",
            SystemResourceID.IDS_STRING61849,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_1024 = 6,

        /// <summary>
        /// 1536
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "1536",
            SystemResourceID.IDS_STRING61850,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_1536 = 7,

        /// <summary>
        /// 2048
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "2048",
            SystemResourceID.IDS_STRING61851,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_2048 = 8,

        /// <summary>
        /// 3072
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "3072",
            SystemResourceID.IDS_STRING61852,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_3072 = 9,

        /// <summary>
        /// 4096
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "4096",
            SystemResourceID.IDS_STRING61853,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_4096 = 10,

        /// <summary>
        /// 5120
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "5120",
            SystemResourceID.IDS_STRING61854,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_5120 = 11,

        /// <summary>
        /// 6144
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "6144",
            SystemResourceID.IDS_STRING61855,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_6144 = 12,

        /// <summary>
        /// 7168
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "7168",
            SystemResourceID.IDS_STRING61856,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_7168 = 13,

        /// <summary>
        /// 8192
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "8192",
            SystemResourceID.IDS_STRING61857,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_8192 = 14,

        /// <summary>
        /// 9216
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "9216",
            SystemResourceID.IDS_STRING61858,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_9126 = 15,

        /// <summary>
        /// 10240
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "10240",
            SystemResourceID.IDS_STRING61859,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_10240 = 16,

        /// <summary>
        /// 11264
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "11264",
            SystemResourceID.IDS_STRING61860,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_11264 = 17,

        /// <summary>
        /// 12288
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "12288",
            SystemResourceID.IDS_STRING61861,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_12288 = 18,

        /// <summary>
        /// 13312
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "13312",
            SystemResourceID.IDS_STRING61862,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_13312 = 19,

        /// <summary>
        /// 14336
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "14336",
            SystemResourceID.IDS_STRING61863,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_14336 = 20,

        /// <summary>
        /// 15360
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "15360",
            SystemResourceID.IDS_STRING61864,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_15360 = 21,

        /// <summary>
        /// 16384
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "16384",
            SystemResourceID.IDS_STRING61865,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_16384 = 22,

        /// <summary>
        /// 17408
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "17408",
            SystemResourceID.IDS_STRING61866,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_17408 = 23,

        /// <summary>
        /// 18432
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "18432",
            SystemResourceID.IDS_STRING61867,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_18432 = 24,

        /// <summary>
        /// 19456
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "19456",
            SystemResourceID.IDS_STRING61868,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_19456 = 25,

        /// <summary>
        /// 20480
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "20480",
            SystemResourceID.IDS_STRING61869,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_20480 = 26,

        /// <summary>
        /// 21504
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "21504",
            SystemResourceID.IDS_STRING61870,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_21504 = 27,

        /// <summary>
        /// 22528
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "22528",
            SystemResourceID.IDS_STRING61871,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_22528 = 28,

        /// <summary>
        /// 23552
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "23552",
            SystemResourceID.IDS_STRING61872,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_23552 = 29,

        /// <summary>
        /// 24576
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "24576",
            SystemResourceID.IDS_STRING61873,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        SelH264Bwc_24576 = 30,

        /// <summary>
        /// Free
        /// </summary>
        [Lorvolin.Bus.AdminConsole.RenneVel.Common.Enum(
            "Free",
            SystemResourceID.IDS_STRING61874,
            CameraTypeT.All_Camera,
            new[] { CgiReqT.SelH264BWC, CgiReqT.SelH264BWC_2, CgiReqT.SelH264BWC_3, CgiReqT.SelH264BWC_4 })]
        Free = 31,
        // Names the code uses besides the members above
        OFF = Free,
        /// <summary>
        /// OFF and this name are aliases with the same value 31 as Free, so parsing any of the
        /// three names gives the same value. Converting 31 back to a name is not guaranteed to
        /// return Free, because .NET does not say which name it picks when several share a value.
        /// The Enum attribute is declared only on the Free field, so reflection that reads the
        /// attribute from the OFF field or from this field finds none.
        /// </summary>
        選択なし = Free
    }
}
