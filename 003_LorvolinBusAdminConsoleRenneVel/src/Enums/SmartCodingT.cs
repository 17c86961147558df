/*
 * Lists the smart coding choices, each tagged with an Enum attribute that pairs it with a string,
 * a ResourceT id, the CameraTypeT flags it applies to (combined with bitwise OR) and the four
 * requests SMARTCODING to SMARTCODING_4. The plain members and the _AI members reuse the strings
 * "1", "2", "4" and "5" with different resources. The two groups name disjoint camera flags, so a
 * string together with a camera type picks out one member. The names after the attributed members
 * carry no attribute.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum SmartCodingT
    {
		/// <summary>
		/// SmartCoding_0 is the only member whose flags reach into both groups, yet it leaves out
		/// AI_360Degree_Camera, which the _AI members include.
		/// </summary>
		[Enum("0", (int)ResourceT.STR_OFF, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_0,
		[Enum("1", (int)ResourceT.STR_SCDAREA_2, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_1,
		[Enum("2", (int)ResourceT.STR_SCDAREA_3, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_2,
		/// <summary>
		/// No member carries the string "3". SmartCoding_4 sits at implicit value 3, so from here
		/// on a member's numeric value is not its string.
		/// </summary>
		[Enum("4", (int)ResourceT.STR_SCDAREA_4, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_4,
		[Enum("5", (int)ResourceT.STR_SCDAREA_5, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_5,
		[Enum("1", (int)ResourceT.STR_AI_SCDAREA_1, CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_1_AI,
		[Enum("2", (int)ResourceT.STR_AI_SCDAREA_2, CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_2_AI,
		[Enum("4", (int)ResourceT.STR_AI_SCDAREA_3, CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_4_AI,
		[Enum("5", (int)ResourceT.STR_AI_SCDAREA_4, CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.SMARTCODING, CgiReqT.SMARTCODING_2, CgiReqT.SMARTCODING_3, CgiReqT.SMARTCODING_4 })]
		SmartCoding_5_AI,
		// Names the code uses besides the members above
		Off = SmartCoding_0,
		/// <summary>
		/// Off and Disable share value 0 with SmartCoding_0, so Enum.ToString or GetName on 0 may
		/// return any of the three names.
		/// </summary>
		Disable = SmartCoding_0,
		/// <summary>
		/// The implicit values run from 0 to 8, ending at SmartCoding_5_AI, so the explicit values
		/// start at 9. A new attributed member added above would take 9 and collide with
		/// Stationary.
		/// </summary>
		Stationary = 9,
		Moving_normal = 10,
		Moving_incl_vp = 11,
		Motion = 12,
		Wait = 13,
		Walk = 14,
		Wave = 15,
		VehicleLicence = 16,
		ProtectArea = 17
}
}
