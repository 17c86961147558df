/*
 * Declares the choice lists for SD recording: the Pre_num and Post_num counts, the recording mode,
 * the stream to record, the recording pattern, and the Remain_notice level. Every member carries
 * an Enum attribute with four parts: the text key for the choice, a number, the bitwise OR of the
 * camera types that offer it, and one CgiReqT request. All members of the same enum share that
 * request. A member's integer value is its position in its list, and in most of these enums that
 * differs from its text key, so the key can't be taken from the integer alone.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Here the integer value equals the text key, from 0 to 5. SdRecNumPre_0 uses number 60503,
    /// the same number as ScheFunc_0, SdReccodecT.off and SdrecptnT.full, while members 1 to 5 use
    /// 61470 to 61474.
    /// </summary>
    public enum SdRecNumPreT : int
    {
        [Enum("0", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Pre_num
        }
        )]
        SdRecNumPre_0 = 0,
        [Enum("1", 61470, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Pre_num
        }
        )]
        SdRecNumPre_1 = 1,
        [Enum("2", 61471, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Pre_num
        }
        )]
        SdRecNumPre_2 = 2,
        [Enum("3", 61472, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Pre_num
        }
        )]
        SdRecNumPre_3 = 3,
        [Enum("4", 61473, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Pre_num
        }
        )]
        SdRecNumPre_4 = 4,
        [Enum("5", 61474, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Pre_num
        }
        )]
        SdRecNumPre_5 = 5,
    }

    /// <summary>
    /// The values are positions 0 to 10, while the text keys are the counts 10 to 3000; for
    /// example, SdRecNum_100 is 4 and its key is "100". The numbers run from 61478 to 61488 in the
    /// same order.
    /// </summary>
    public enum SdRecNumT : int
    {
        /// <summary>
        /// SdRecNum_10 is value 0, the default for a field of this type, so an unset field stands
        /// for the key "10".
        /// </summary>
        [Enum("10", 61478, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_10 = 0,
        [Enum("20", 61479, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_20 = 1,
        [Enum("30", 61480, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_30 = 2,
        [Enum("50", 61481, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_50 = 3,
        [Enum("100", 61482, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_100 = 4,
        [Enum("200", 61483, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_200 = 5,
        [Enum("300", 61484, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_300 = 6,
        [Enum("500", 61485, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_500 = 7,
        [Enum("1000", 61486, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_1000 = 8,
        [Enum("2000", 61487, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_2000 = 9,
        [Enum("3000", 61488, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Post_num
        }
        )]
        SdRecNum_3000 = 10,
    }

    /// <summary>
    /// The ftp mode, value 0, is offered only on AI_X_Camera, while the other three modes list all
    /// four camera types. Their numbers are 61425 for ftp, then 61431 to 61433.
    /// </summary>
    public enum SdRecT : int
    {
        [Enum("ftp", 61425, CameraTypeT.AI_X_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_mode
        }
        )]
        ftp = 0,
        [Enum("alm", 61431, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_mode
        }
        )]
        alm = 1,
        [Enum("local", 61432, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_mode
        }
        )]
        local = 2,
        [Enum("sdrec", 61433, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_mode
        }
        )]
        sdrec = 3
    }

    /// <summary>
    /// jpeg, jpeg_2, h264_3 and h264_4 leave Next_Multi_Camera out of their camera types. Of these
    /// streams, only off, h264_1 and h264_2 list that type.
    /// </summary>
    public enum SdReccodecT : int
    {
        [Enum("off", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_target
        }
        )]
        off = 0,
        [Enum("jpeg", 60518, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_target
        }
        )]
        jpeg = 1,
        [Enum("jpeg_2", 60519, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_target
        }
        )]
        jpeg_2 = 2,
        /// <summary>
        /// The h264 numbers, 60514 to 60517, come before the jpeg numbers, 60518 and 60519, even
        /// though the jpeg members have lower values.
        /// </summary>
        [Enum("h264_1", 60514, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_target
        }
        )]
        h264_1 = 3,
        [Enum("h264_2", 60515, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_target
        }
        )]
        h264_2 = 4,
        [Enum("h264_3", 60516, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_target
        }
        )]
        h264_3 = 5,
        [Enum("h264_4", 60517, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_target
        }
        )]
        h264_4 = 6
    }

    /// <summary>
    /// There are two patterns, full as 0 and repeat as 1, with consecutive numbers 60503 and 60504.
    /// </summary>
    public enum SdrecptnT : int
    {
        [Enum("full", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_ptn
        }
        )]
        full = 0,
        [Enum("repeat", 60504, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Sdrec_ptn
        }
        )]
        repeat = 1
    }

    /// <summary>
    /// The levels are listed from largest to smallest: the text keys fall through 50, 20, 10, 5 and
    /// 2 while the values rise from 0 to 4, so a higher value means a smaller key. The numbers run
    /// from 61411 to 61415.
    /// </summary>
    public enum SdremNoticeT : int
    {
        [Enum("50", 61411, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Remain_notice
        }
        )]
        SdremNotice_50 = 0,
        [Enum("20", 61412, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Remain_notice
        }
        )]
        SdremNotice_20 = 1,
        [Enum("10", 61413, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Remain_notice
        }
        )]
        SdremNotice_10 = 2,
        [Enum("5", 61414, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Remain_notice
        }
        )]
        SdremNotice_5 = 3,
        [Enum("2", 61415, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[]
        {
            CgiReqT.Remain_notice
        }
        )]
        SdremNotice_2 = 4
    }
}
