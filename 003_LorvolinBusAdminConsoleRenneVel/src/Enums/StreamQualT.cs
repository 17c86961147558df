/*
 * Lists stream quality choices under two schemes. The words low, normal and fine sit at values 0
 * to 2, and StreamQual_0 to StreamQual_9 carry digit strings at values 3 to 12. All thirteen
 * attributed members share the same four camera flags and the same six requests: LIVEQUAL1280,
 * LIVEQUAL640 and STREAM_QUAL to STREAM_QUAL_4. The request alone therefore does not say which
 * scheme a value belongs to. Two further names at the end reuse the values of normal and fine.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum StreamQualT
    {
		/// <summary>
		/// The strings of low, normal and fine equal their member names. Because normal and fine
		/// also have second names, Enum.ToString on values 1 and 2 may return those instead of the
		/// attribute text.
		/// </summary>
		[Enum("low", (int)ResourceT.STR_LOW, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
        low,
		[Enum("normal", (int)ResourceT.STR_NORMAL, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
        normal,
		[Enum("fine", (int)ResourceT.STR_FINE, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
        fine,
		/// <summary>
		/// The numeric value and the string differ by three: StreamQual_0 is value 3 with string
		/// "0", and StreamQual_9 is value 12 with string "9". Casting the digit in a string to
		/// StreamQualT therefore gives another member; (StreamQualT)2 is fine, not StreamQual_2.
		/// </summary>
		[Enum("0", (int)ResourceT.STR_BR_0, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_0,
		[Enum("1", (int)ResourceT.STR_BR_1, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_1,
		[Enum("2", (int)ResourceT.STR_BR_2, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_2,
		[Enum("3", (int)ResourceT.STR_BR_3, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_3,
		[Enum("4", (int)ResourceT.STR_BR_4, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_4,
		[Enum("5", (int)ResourceT.STR_BR_5, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_5,
		[Enum("6", (int)ResourceT.STR_BR_6, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_6,
		[Enum("7", (int)ResourceT.STR_BR_7, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_7,
		[Enum("8", (int)ResourceT.STR_BR_8, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_8,
		/// <summary>
		/// StreamQual_9 holds the last implicit value, 12. The names below reuse 1 and 2, so a
		/// member appended after StreamQual_9 would take 13 without a clash.
		/// </summary>
		[Enum("9", (int)ResourceT.STR_BR_9, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.LIVEQUAL1280, CgiReqT.LIVEQUAL640, CgiReqT.STREAM_QUAL, CgiReqT.STREAM_QUAL_2, CgiReqT.STREAM_QUAL_3, CgiReqT.STREAM_QUAL_4 })]
		StreamQual_9,
		// Names the code uses besides the members above
		標準 = normal,
		/// <summary>
		/// 標準 and 高画質 equal normal (1) and fine (2), so each of those values has two names, and
		/// Enum.Parse on either spelling gives the same value.
		/// </summary>
		高画質 = fine
}
}
