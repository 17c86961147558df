/*
 * Body heights in centimetres from 100 to 2000, declared as thirty-eight members in ascending
 * order. Common.Enum tags each one with the height as text, a number, All_Camera and an empty
 * CgiReqT array, so no request is listed. Implicit values rise with the height, so comparing two
 * members orders them by height. The integer value is still only an index and never the height
 * itself.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum FaceGuidanceBodyHeightCmT
    {
        /// <summary>
        /// Ordinal 0 with text "100"; read the height from the text or the name, not from the
        /// integer value.
        /// </summary>
        [Common.Enum("100", 82670, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_100,
        [Common.Enum("110", 82671, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_110,
        [Common.Enum("120", 82672, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_120,
        [Common.Enum("130", 82673, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_130,
        [Common.Enum("140", 82674, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_140,
        /// <summary>
        /// The steps shrink from 10 to 5 here: 140 is followed by 145, and 5 cm steps go on up to
        /// 200. FaceGuidanceBodyHeightCm_145 has ordinal 5.
        /// </summary>
        [Common.Enum("145", 82675, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_145,
        [Common.Enum("150", 82676, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_150,
        [Common.Enum("155", 82677, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_155,
        [Common.Enum("160", 82678, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_160,
        [Common.Enum("165", 82679, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_165,
        [Common.Enum("170", 82680, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_170,
        [Common.Enum("175", 82681, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_175,
        [Common.Enum("180", 82682, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_180,
        [Common.Enum("185", 82683, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_185,
        [Common.Enum("190", 82684, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_190,
        [Common.Enum("195", 82685, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_195,
        [Common.Enum("200", 82686, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_200,
        /// <summary>
        /// Back to 10 cm steps after 200, running through 260.
        /// </summary>
        [Common.Enum("210", 82687, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_210,
        [Common.Enum("220", 82688, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_220,
        [Common.Enum("230", 82689, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_230,
        [Common.Enum("240", 82690, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_240,
        [Common.Enum("250", 82691, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_250,
        [Common.Enum("260", 82692, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_260,
        /// <summary>
        /// From here the gaps widen: 20 up to 300, 50 up to 400, then 100 up to 1000.
        /// </summary>
        [Common.Enum("280", 82693, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_280,
        [Common.Enum("300", 82694, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_300,
        [Common.Enum("350", 82695, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_350,
        /// <summary>
        /// Inserting a height anywhere in the middle shifts the ordinals of every later member,
        /// because the values are implicit.
        /// </summary>
        [Common.Enum("400", 82696, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_400,
        [Common.Enum("500", 82697, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_500,
        [Common.Enum("600", 82698, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_600,
        [Common.Enum("700", 82699, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_700,
        [Common.Enum("800", 82700, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_800,
        [Common.Enum("900", 82701, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_900,
        [Common.Enum("1000", 82702, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_1000,
        /// <summary>
        /// The numbers ran consecutively from 82670 at 100 to 82702 at 1000 and resume at 82744
        /// here, so no single fixed offset turns an ordinal into its number.
        /// </summary>
        [Common.Enum("1200", 82744, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_1200,
        [Common.Enum("1400", 82745, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_1400,
        [Common.Enum("1600", 82746, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_1600,
        [Common.Enum("1800", 82747, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_1800,
        /// <summary>
        /// The last member has ordinal 37; the 200 cm steps from 1200 end at this upper bound of
        /// 2000.
        /// </summary>
        [Common.Enum("2000", 82748, CameraTypeT.All_Camera, new CgiReqT[] { })]
        FaceGuidanceBodyHeightCm_2000,
    }
}
