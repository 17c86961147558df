/*
 * Two image frame rates, with codes "25" and "30", for AI_360Degree_Camera only and listed under
 * the IMAGEFPS request.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ImageModeFpsT
    {
        [Enum("25", R.Str_ImageModeFSPS25, CameraTypeT.AI_360Degree_Camera, CgiReqT.IMAGEFPS)] ImageModeFps_25,
        [Enum("30", R.Str_ImageModeFSPS30, CameraTypeT.AI_360Degree_Camera, CgiReqT.IMAGEFPS)] ImageModeFps_30,
    }
}
