/*
 * Picks the stream manager for the camera model that CameraInfoModelMgr currently reports, first
 * by camera family and then, for the AI and High-S families, by resolution. The family checks run
 * in a fixed order, so a model that matches more than one family check gets the first match.
 * Callers get null when no family matches, or when an AI or High-S camera reports a resolution
 * with no case below.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class JpegStreamMgrFactory
    {
        public static IJpegStreamMgr CreateJpegStreamMgr()
        {
            // Stays null unless one of the branches below assigns it, and that null is what gets
            // returned.
            IJpegStreamMgr ret = null;
            var cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();

            if (cameraInfo.IsNextCamera())
            {
                ret = new JpegStreamMgr_Next_S();
            }
            else if (cameraInfo.IsAICamera())
            {
                // Only FHD, 4K_9M_12M and 5M produce a manager for AI cameras; any other
                // resolution falls out of the switch with ret still null.
                switch (cameraInfo.CameraModel.Resolution)
                {
                    case CameraModel7_ResolutionT.ResolutionFHD:
                        ret = new JpegStreamMgr_AI_X_FullHD();
                        break;
                    case CameraModel7_ResolutionT.Resolution4K_9M_12M:
                        ret = new JpegStreamMgr_AI_X_4K();
                        break;
                    case CameraModel7_ResolutionT.Resolution5M:
                        ret = new JpegStreamMgr_AI_X_5M();
                        break;
                }
            }
            else if (cameraInfo.IsNextMultiCamera())
            {
                ret = new JpegStreamMgr_Next_Multi();
            }
            else if (cameraInfo.IsHighSCamera())
            {
                // High-S cameras map three resolutions: 5M, 6K_24M and 4K_9M_12M. Any other value
                // leaves ret null.
                switch (cameraInfo.CameraModel.Resolution)
                {
                    case CameraModel7_ResolutionT.Resolution5M:
                        ret = new JpegStreamMgr_High_S_5M();
                        break;
                    case CameraModel7_ResolutionT.Resolution6K_24M:
                        ret = new JpegStreamMgr_High_S_6M();
                        break;
                    case CameraModel7_ResolutionT.Resolution4K_9M_12M:
                        ret = new JpegStreamMgr_High_S_4K();
                        break;
                }
            }

            return ret;
        }
    }
}
