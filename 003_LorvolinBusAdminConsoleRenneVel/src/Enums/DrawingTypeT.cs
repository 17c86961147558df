using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawingTypeT
    {
        /// <summary>
        /// The attribute pairs the string code with a numeric ID and applies it to all camera
        /// types.
        /// </summary>
        [Enum("0", 80203, CameraTypeT.All_Camera)] DrawingType_Det_Area = 0 ,
        [Enum("1", 85402, CameraTypeT.All_Camera)] DrawingType_Det_Line = 1
    }
}
