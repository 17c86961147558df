using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The direction time setup type.
    /// </summary>
    public enum DirectionTimeSetupT
    {
        /// <summary>
        /// Direction Time Setup Figure 1
        /// </summary>
        [Enum("1", 80113, CameraTypeT.All_Camera,
            CgiReqT.direction_time)]
        DirectionTimeSetup_1,

        /// <summary>
        /// Direction Time Setup Figure 2
        /// </summary>
        [Enum("2", 80114, CameraTypeT.All_Camera,
            CgiReqT.direction_time)]
        DirectionTimeSetup_2,

        /// <summary>
        /// Direction Time Setup Figure 3
        /// </summary>
        [Enum("3", 80115, CameraTypeT.All_Camera,
            CgiReqT.direction_time)]
        DirectionTimeSetup_3,

        /// <summary>
        /// Direction Time Setup 4
        /// </summary>
        [Enum("4", 80116, CameraTypeT.All_Camera,
            CgiReqT.direction_time)]
        DirectionTimeSetup_4,

        /// <summary>
        /// Direction Time Setup 5
        /// </summary>
        [Enum("5", 80117, CameraTypeT.All_Camera,
            CgiReqT.direction_time)]
        DirectionTimeSetup_5,

        /// <summary>
        /// Direction Time Setup 10
        /// </summary>
        [Enum("10", 80118, CameraTypeT.All_Camera,
            CgiReqT.direction_time)]
        DirectionTimeSetup_10
    }
}
