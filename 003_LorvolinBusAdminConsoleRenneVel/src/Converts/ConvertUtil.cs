using Lorvolin.Bus.AdminConsole.RenneVel.Behavior;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    /// <summary>
    /// Questions about the current camera that the converters, behaviours and pages share. Each one
    /// asks the camera model of CameraInfoModelMgr's current camera. Written from its
    /// callers.
    /// </summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// True for a multi-sensor (NEXT multi) camera.
        /// </summary>
        public static bool IsNextMultiCamera()
        {
            return CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera();
        }

        /// <summary>
        /// The zoom/focus kind of the current camera model.
        /// </summary>
        public static ZoomTypeT GetZoomType()
        {
            return CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraModel.GetZoomType();
        }

        /// <summary>
        /// True when the current camera model is an indoor box camera.
        /// </summary>
        public static bool IsIndoorBox()
        {
            return CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraModel.IsInnerBox();
        }

        /// <summary>
        /// True when the current camera has both stream 3 and stream 4.
        /// </summary>
        public static bool IsStream3AndStream4Exists()
        {
            return JpegStreamMgr.Instance.IsStreamExists(StreamFlagT.Stream3)
                && JpegStreamMgr.Instance.IsStreamExists(StreamFlagT.Stream4);
        }
    }
}
