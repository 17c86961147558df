/*
 * Defines two live-volume modes, pc (0) and camera (1), whose attributes carry matching texts, the
 * numbers 62670 and 62671, and the Live_volume_mode request for the same four camera types.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum LiveVolModeT
    {
        [Common.Enum("pc", 62670,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.Live_volume_mode)]
        pc = 0,

        [Common.Enum("camera", 62671,
                CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.Live_volume_mode)]
        camera,
    }
}
