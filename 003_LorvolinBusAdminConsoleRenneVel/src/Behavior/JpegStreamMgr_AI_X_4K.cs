/*
 * Handles the 4K AI camera. Three capability flags are fixed to true, and the Stream2 sizes that
 * must be excluded are derived from the first size combo box. GetJpegStreamFps reads the current
 * H.264, NR frame rate and Stream2/Stream4 size selections. It passes them to GetMaxFpsByRules,
 * and the cap it returns limits the frame-rate list that ImageModeInfoMgrBase builds. The cap
 * checks run in order, and the first rule that matches decides the result.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class JpegStreamMgr_AI_X_4K : JpegStreamMgr_AI_X, IJpegStreamMgr
    {
        private static readonly List<FunctionIDT> FpsMax30FuncAppList = new List<FunctionIDT>
        {
            FunctionIDT.AiVmdApp,
            FunctionIDT.AiPrivacyGuard
        };

        /// <summary>
        /// Returns an empty list when the list is null or its first box has no key/value selection.
        /// A non-null list must contain at least one element, because only element 0 is inspected.
        /// A selected key of 7 excludes 3840x2160, and any other key excludes 2560x1440.
        /// </summary>
        public override List<H264SizeT> GetInValidH264SizeForStream2ByStream1(List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            if (h264SizeComboBoxElementList != null)
            {
                var cb = h264SizeComboBoxElementList[0];
                if (cb.SelectedItem.HasValue && cb.SelectedItem.Value is KeyValuePair<int, string>)
                {
                    if (cb.SelectedItem.Value.Key == 7)
                    {
                        return new List<H264SizeT> { H264SizeT.H264Size_3840x2160 };
                    }
                    return new List<H264SizeT> { H264SizeT.H264Size_2560x1440 };
                }
            }

            return new List<H264SizeT>();
        }

        public override bool IsStream3ResolutionFixed()
        {
            return true;
        }

        public override bool IsStream2MaxResolutionChanged()
        {
            return true;
        }

        public override bool IsJpeg2Resolution1280()
        {
            return true;
        }
        #region Jpeg

        public override Dictionary<int, EnumAttribute> GetJpegStreamFps(ImageModeInfoBase info, StreamFlagT streamFlag, EncodeTypeT selectedEncodeType, ComboBoxElement h264ComboBoxElement, ComboBoxElement h264NRFrameRateComboBoxElement, List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            // Each selection is looked up by CGI request, so the order of the combo boxes passed
            // in does not matter here.
            EnableT h264 = GetSelectItemByCgiReq<EnableT>(
               h264ComboBoxElement, CgiReqT.H264);
            H264NRFrameRateT h264NRFrameRate = GetSelectItemByCgiReq<H264NRFrameRateT>(
               h264NRFrameRateComboBoxElement, CgiReqT.H264NRFRAMERATE);
            H264SizeT stream2Size = GetSelectItemByCgiReq<H264SizeT>(
               h264SizeComboBoxElementList, CgiReqT.H264SIZE_2);
            H264SizeT stream4Size = GetSelectItemByCgiReq<H264SizeT>(
               h264SizeComboBoxElementList, CgiReqT.H264SIZE_4);
            return ImageModeInfoMgrBase.Instance.GetFrameRateByFps(
                info, streamFlag, selectedEncodeType,
                GetMaxFpsByRules(
                   info, streamFlag, stream2Size, stream4Size,
                   h264, h264NRFrameRate));
        }

        /// <summary>
        /// Jpeg規則、優先順：ImageRotate -> PrivacyCard -> Stream2,4 ->Stream1
        /// </summary>
        public override double? GetMaxFpsByRules(ImageModeInfoBase imageModeInfo, 
            StreamFlagT? streamFlag = null, H264SizeT? stream2Size = null, H264SizeT? stream4Size = null,
            EnableT? h264 = null, H264NRFrameRateT? h264NRFrameRate = null)
        {
            var cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();

            // Rotation by 90 or 270 degrees, or an enabled privacy card, caps the rate no matter
            // which stream or sizes are given.
            if (imageModeInfo.IsImageRotate90And270(cameraInfo.MacAddress) || 
                imageModeInfo.IsPrivacyCardEnable(cameraInfo.MacAddress))
            {
                return Get15FpsOr12Point5FpsByFps(imageModeInfo.ImageFps);
            }

            // A null streamFlag also passes the JPEG check, because a nullable value compares
            // unequal to JPEG. For example, Stream2 with stream2Size 2560x1440 is capped, while
            // JPEG with the same size goes on to the later checks.
            if (streamFlag != StreamFlagT.JPEG &&
               (stream2Size == H264SizeT.H264Size_2560x1440 || 
                stream2Size == H264SizeT.H264Size_3840x2160 ||
                stream4Size == H264SizeT.H264Size_1280x720))
            {
                return Get15FpsOr12Point5FpsByFps(imageModeInfo.ImageFps);
            }
            
            // A null h264 never equals On, so this cap needs an explicit selection; it also never
            // applies to JPEG or Stream1.
            if (streamFlag != StreamFlagT.JPEG &&
                streamFlag != StreamFlagT.Stream1 &&
                h264 == EnableT.On &&
               (h264NRFrameRate == H264NRFrameRateT.H264NRFrameRate_20 ||
                h264NRFrameRate == H264NRFrameRateT.H264NRFrameRate_25 || 
                h264NRFrameRate == H264NRFrameRateT.H264NRFrameRate_30))
            {
                return Get15FpsOr12Point5FpsByFps(imageModeInfo.ImageFps);
            }

            // Null means no cap, and GetFrameRateByFps receives it unchanged.
            return null;
        }
        #endregion
    }
}
