/*
 * Lists five loitering-time choices, texts 10 to 120, each for All_Camera with the loitering_time
 * and loitering_time_360Degree requests. A member's value is its position, so
 * LoiteringTimeSetup_60 is 3. The second attribute numbers skip from 80118 to 80121, so they
 * cannot be computed from the value.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum LoiteringTimeSetupT
    {
        [Common.Enum("10", 80118, CameraTypeT.All_Camera, CgiReqT.loitering_time, CgiReqT.loitering_time_360Degree)]
        LoiteringTimeSetup_10 = 0,

        [Common.Enum("20", 80121, CameraTypeT.All_Camera, CgiReqT.loitering_time, CgiReqT.loitering_time_360Degree)]
        LoiteringTimeSetup_20,

        [Common.Enum("30", 80122, CameraTypeT.All_Camera, CgiReqT.loitering_time, CgiReqT.loitering_time_360Degree)]
        LoiteringTimeSetup_30,

        [Common.Enum("60", 80123, CameraTypeT.All_Camera, CgiReqT.loitering_time, CgiReqT.loitering_time_360Degree)]
        LoiteringTimeSetup_60,

        [Common.Enum("120", 80124, CameraTypeT.All_Camera, CgiReqT.loitering_time, CgiReqT.loitering_time_360Degree)]
        LoiteringTimeSetup_120,
    }
}
