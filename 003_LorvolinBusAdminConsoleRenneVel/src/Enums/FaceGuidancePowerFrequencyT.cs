using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //FaceGuidancePowerFrequency
    public enum FaceGuidancePowerFrequencyT
    {
        //タイトル：50[Hz]
        [Enum("50", 82755, (CameraTypeT.All_Camera))]
        FaceGuidancePowerFrequency_50,

        //タイトル：60[Hz]
        [Enum("60", 82756, (CameraTypeT.All_Camera))]
        FaceGuidancePowerFrequency_60,
    }
}
