/*
 * Aspect ratios with underscore codes for AI_360Degree_Camera, listed under ImageRatio1 and
 * ImageRatio2, with 0 in place of an R entry on every member.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ImageModeRatioT
    {
        [Enum("1_1", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImageRatio1, CgiReqT.ImageRatio2)] ImageModeRatio_1_1,
        [Enum("4_3", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImageRatio1, CgiReqT.ImageRatio2)] ImageModeRatio_4_3,
        [Enum("16_9", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImageRatio1, CgiReqT.ImageRatio2)] ImageModeRatio_16_9,
    }
}
