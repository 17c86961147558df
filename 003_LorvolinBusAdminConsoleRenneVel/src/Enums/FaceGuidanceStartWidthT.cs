using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //FaceGuidanceStartWidth
    public enum FaceGuidanceStartWidthT
    {
        //タイトル：50
        [Enum("50", 82743, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_50,

        //タイトル：60
        [Enum("60", 82663, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_60,

        //タイトル：70
        [Enum("70", 82664, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_70,

        //タイトル：80
        [Enum("80", 82665, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_80,

        //タイトル：90
        [Enum("90", 82666, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_90,

        //タイトル：100
        [Enum("100", 82667, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_100,

        //タイトル：110
        [Enum("110", 82668, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_110,

        //タイトル：120
        [Enum("120", 82669, (CameraTypeT.All_Camera))]
        FaceGuidanceStartWidth_120,
    }
}
