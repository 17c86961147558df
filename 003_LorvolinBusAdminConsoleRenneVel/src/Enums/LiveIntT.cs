/*
 * Lists the live frame-rate choices, from 0.08 to 30 fps per the summary. Each member's attribute
 * holds the rate as text, a number, four camera types joined into one value, and the single
 * CgiReqT.LIVEINT request. Unlike the line-percent lists, the second argument is non-zero and
 * rises by one per member from 61712, so it equals 61712 plus the member's value. Member names
 * spell the decimal point as "point" because an identifier cannot contain '.', while the text
 * keeps the real decimal form.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 0.08 - 30   fps
    /// Loại thuộc tính: Frame rate
    /// </summary>
    public enum LiveIntT
    {
        /// <summary>
        /// Value 0 has second argument 61712. The four camera types are joined with a bitwise OR so
        /// that one attribute covers all of them. Every member repeats the same combination, so
        /// changing which cameras support live frame rates means editing each attribute.
        /// </summary>
        [Common.Enum("0.08", 61712,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point08 = 0,

        [Common.Enum("0.1", 61713,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point1,

        [Common.Enum("0.17", 61714,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point17,

        [Common.Enum("0.2", 61715,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point2,

        [Common.Enum("0.28", 61716,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point28,

        [Common.Enum("0.33", 61717,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point33,

        [Common.Enum("0.42", 61718,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point42,

        [Common.Enum("0.5", 61719,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_0point5,

        [Common.Enum("1", 61720,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_1,

        [Common.Enum("2", 61721,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_2,

        /// <summary>
        /// As a worked example, LiveInt_2point1 has value 10, text "2.1" and second argument 61712
        /// + 10 = 61722. Neighbouring rates here (2, 2.1, 3, 3.1) differ only after the decimal
        /// point, which the text states directly.
        /// </summary>
        [Common.Enum("2.1", 61722,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_2point1,

        [Common.Enum("3", 61723,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_3,

        [Common.Enum("3.1", 61724,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_3point1,

        [Common.Enum("4.2", 61725,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_4point2,

        [Common.Enum("5", 61726,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_5,

        [Common.Enum("6", 61727,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_6,

        [Common.Enum("8.3", 61728,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_8point3,

        [Common.Enum("10", 61729,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_10,

        [Common.Enum("12", 61730,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_12,

        [Common.Enum("12.5", 61731,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_12point5,

        [Common.Enum("15", 61732,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_15,

        [Common.Enum("25", 61733,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_25,

        /// <summary>
        /// This is the last member, with value 22, text "30" and second argument 61734. Inserting a
        /// rate earlier in the list renumbers the values of all later members, but their literal
        /// second arguments stay unchanged. That breaks the 61712-plus-value pattern unless those
        /// numbers are edited too.
        /// </summary>
        [Common.Enum("30", 61734,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.LIVEINT)]
        LiveInt_30,
    }
}
