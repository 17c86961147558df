using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //FaceGuidanceBodyHeightFt
    public enum FaceGuidanceBodyHeightFtT
    {
        //タイトル：3.0
        [Enum("3.0", 82703, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_3point0,

        //タイトル：3.5
        [Enum("3.5", 82704, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_3point5,

        //タイトル：4.0
        [Enum("4.0", 82705, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_4point0,

        //タイトル：4.2
        [Enum("4.2", 82706, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_4point2,

        //タイトル：4.4
        [Enum("4.4", 82707, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_4point4,

        //タイトル：4.5
        [Enum("4.5", 82708, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_4point5,

        //タイトル：4.6
        [Enum("4.6", 82709, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_4point6,

        //タイトル：4.8
        [Enum("4.8", 82710, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_4point8,

        //タイトル：5.0
        [Enum("5.0", 82711, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_5point0,

        //タイトル：5.2
        [Enum("5.2", 82712, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_5point2,

        //タイトル：5.4
        [Enum("5.4", 82713, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_5point4,

        //タイトル：5.5
        [Enum("5.5", 82714, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_5point5,

        //タイトル：5.6
        [Enum("5.6", 82715, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_5point6,

        //タイトル：5.8
        [Enum("5.8", 82716, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_5point8,

        //タイトル：6.0
        [Enum("6.0", 82717, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_6point0,

        //タイトル：6.2
        [Enum("6.2", 82718, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_6point2,

        //タイトル：6.4
        [Enum("6.4", 82719, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_6point4,

        //タイトル：6.5
        [Enum("6.5", 82720, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_6point5,

        //タイトル：6.6
        [Enum("6.6", 82721, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_6point6,

        //タイトル：6.8
        [Enum("6.8", 82722, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_6point8,

        //タイトル：6.9
        [Enum("6.9", 82723, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_6point9,

        //タイトル：7.0
        [Enum("7.0", 82724, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_7point0,

        //タイトル：7.2
        [Enum("7.2", 82725, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_7point2,

        //タイトル：7.5
        [Enum("7.5", 82726, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_7point5,

        //タイトル：7.9
        [Enum("7.9", 82727, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_7point9,

        //タイトル：8.2
        [Enum("8.2", 82728, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_8point2,

        //タイトル：8.5
        [Enum("8.5", 82729, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_8point5,

        //タイトル：9.2
        [Enum("9.2", 82730, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_9point2,

        //タイトル：9.8
        [Enum("9.8", 82731, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_9point8,

        //タイトル：11.5
        [Enum("11.5", 82732, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_11point5,

        //タイトル：13.1
        [Enum("13.1", 82733, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_13point1,

        //タイトル：16.4
        [Enum("16.4", 82734, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_16point4,

        //タイトル：19.7
        [Enum("19.7", 82735, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_19point7,

        //タイトル：23.0
        [Enum("23.0", 82736, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_23point0,

        //タイトル：26.2
        [Enum("26.2", 82737, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_26point2,

        //タイトル：29.5
        [Enum("29.5", 82738, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_29point5,

        //タイトル：32.8
        [Enum("32.8", 82739, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_32point8,

        //タイトル：39.3
        [Enum("39.3", 82749, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_39point3,

        //タイトル：45.9
        [Enum("45.9", 82750, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_45point9,

        //タイトル：52.5
        [Enum("52.5", 82751, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_52point5,

        //タイトル：59.0
        [Enum("59.0", 82752, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_59point0,

        //タイトル：65.6
        [Enum("65.6", 82753, (CameraTypeT.All_Camera))]
        FaceGuidanceBodyHeightFt_65point6,
    }
}
