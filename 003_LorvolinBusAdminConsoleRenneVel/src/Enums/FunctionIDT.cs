/*
 * Lists the selectable camera functions. Each attributed member has a string code, a second
 * number, a camera mask made by OR-ing CameraTypeT flags, and the single request key
 * CgiReqT.installid. These members take implicit values 0 to 9 in declaration order. KEEP,
 * NoSetting and OffAppSelecte continue at 10, 11 and 12 with no attribute, so they carry no code,
 * mask or request key.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum FunctionIDT
    {
        /// <summary>
        /// This member has implicit value 0 and string "272". Inserting another attributed member
        /// before KEEP shifts every later member up by one, and the last of them would then collide
        /// with KEEP = 10.
        /// </summary>
        [Enum("272", 81226, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        AiVmdApp,//Video Motion Detector

        /// <summary>
        /// Next_Multi_Camera is left out of this mask, as it is for NumCatchApp and
        /// FaceBestShotOptionApp.
        /// </summary>
        [Enum("273", 81227, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        AiPrivacyGuard,

        [Enum("276", 81228, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        NumCatchApp,

        [Enum("277", 81229, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        MaskNotWornDetection,

        [Enum("278", 81230, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        FaceBestshotApp,

        [Enum("279", 81231, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        HumanBestshotApp,

        [Enum("280", 81232, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        VehicleBestshotApp,

        [Enum("281", 81233, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        CongestionDetection,

        [Enum("284", 81236, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.installid })]
        FaceBestShotOptionApp,

        /// <summary>
        /// This is the only member whose mask is AI_360Degree_Camera alone, and it holds implicit
        /// value 9, the last before KEEP.
        /// </summary>
        [Enum("285", 81237, (CameraTypeT.AI_360Degree_Camera), new CgiReqT[] { CgiReqT.installid })]
        AI360DegreeApp,
        // Names the code uses besides the members above
        KEEP = 10,
        NoSetting = 11,
        OffAppSelecte = 12
    }
}
