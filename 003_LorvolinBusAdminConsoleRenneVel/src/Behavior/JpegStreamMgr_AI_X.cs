/*
 * Abstract base for the AI-family stream managers that the factory creates per resolution. It
 * holds no fields, and most overrides return a fixed answer for the whole family. ChangeResolution
 * rebuilds a resolution combo box. It gathers rules from the current image mode, other settings
 * and camera capability, hands them to an inherited per-stream fill routine, binds the result and
 * then restores the previous choice. GetSmartCodingShowList builds the smart-coding options from
 * encode type, frame priority and privacy-guard targets. Subclasses implement GetMaxFpsByRules and
 * use Get15FpsOr12Point5FpsByFps as the value they cap with.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public abstract class JpegStreamMgr_AI_X : JpegStreamMgr, IJpegStreamMgr
    {
        /// <summary>
        /// Each resolution subclass supplies its own frame-rate cap. Every selection argument is
        /// optional, so implementations must handle null for values that were not read.
        /// </summary>
        public abstract double? GetMaxFpsByRules(ImageModeInfoBase imageModeInfo,
            StreamFlagT? streamFlag = null, H264SizeT? stream2Size = null, H264SizeT? stream4Size = null,
            EnableT? h264 = null, H264NRFrameRateT? h264NRFrameRate = null);

        #region Jpeg 
        /// <summary>
        /// Rebuilds the items of targetComboBoxElement for the given stream and then restores its
        /// selection. The rule flags come out of GetResolutionRuleByOtherView, and the allowed
        /// sizes come from CameraCapabilityInfo for this MAC, stream, encode type and image mode.
        /// Both are passed into a stream-specific fill routine that populates the empty enum list
        /// and dictionaries declared here.
        /// </summary>
        public void ChangeResolution(ComboBoxElement targetComboBoxElement, StreamFlagT stream, ImageModeT selectedImageMode, EncodeTypeT selectedEncodeType, List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            var jpeg2ResolutionList = CommonResource.GetEnumAttributeByType(typeof(H264SizeT));
            var jpeg1ResolutionDict = new Dictionary<int, EnumAttribute>();
            var jpeg2ResolutionDict = new Dictionary<int, string>();
            var resolutionEnumList = new List<string>();

            var cb = targetComboBoxElement.GetComboBoxControl();
            // Null when the box has no selection; in that case the selection is left unset after
            // the new items are bound.
            var h264SelctedItem = cb.SelectedValue != null ? (H264SizeT?)cb.SelectedValue : null;
            var currentStreamInfo = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(selectedImageMode);
            GetResolutionRuleByOtherView(
                targetComboBoxElement.MacAddress, currentStreamInfo, out var isDisableByPtz, out var isDisableBySmartCodingAi,
                out var isJpeg2Visibility, out var prvTargetStreamGetData);

            var resolutionRules = CameraCapabilityInfo.Instance.GetImageSizeList(targetComboBoxElement.MacAddress, stream, selectedEncodeType, currentStreamInfo);
            var initialValue = H264SizeT.H264Size_1920x1080;

            switch (stream)
            {
                case StreamFlagT.JPEG:
                    Jpeg1ResolutionProcess(currentStreamInfo, h264SizeComboBoxElementList, isDisableByPtz, isDisableBySmartCodingAi, 
                        isJpeg2Visibility, prvTargetStreamGetData, jpeg2ResolutionList, resolutionRules, resolutionEnumList, jpeg1ResolutionDict, jpeg2ResolutionDict);
                    initialValue = H264SizeT.H264Size_1920x1080;
                    break;
                case StreamFlagT.JPEG2:
                    Jpeg2ResolutionProcess(currentStreamInfo, h264SizeComboBoxElementList, jpeg2ResolutionList, resolutionEnumList, jpeg1ResolutionDict, jpeg2ResolutionDict);
                    initialValue = H264SizeT.H264Size_640x360;
                    // The JPEG2 box is collapsed when the flag from GetResolutionRuleByOtherView
                    // is true, and shown when it is false.
                    targetComboBoxElement.Visibility = isJpeg2Visibility ? Visibility.Collapsed : Visibility.Visible;
                    break;
                case StreamFlagT.Stream1:
                case StreamFlagT.Stream2:
                case StreamFlagT.Stream3:
                case StreamFlagT.Stream4:
                    // All four H.264 streams share one routine. The current selection is passed by
                    // ref, so that routine can replace it or clear it before it is reapplied
                    // below.
                    StreamResolutionProcess(targetComboBoxElement, stream, currentStreamInfo, h264SizeComboBoxElementList, isDisableByPtz, isDisableBySmartCodingAi,
                        isJpeg2Visibility, prvTargetStreamGetData, jpeg2ResolutionList, resolutionRules, resolutionEnumList, jpeg1ResolutionDict, jpeg2ResolutionDict, ref h264SelctedItem);
                    initialValue = H264SizeT.H264Size_1920x1080;
                    break;
                default:
                    initialValue = H264SizeT.H264Size_1920x1080;
                    break;
            }

            // Whatever the stream, the box binds to jpeg2ResolutionDict, which holds integer keys
            // and display strings. This works only because each fill routine writes its entries
            // into that dictionary.
            cb.ItemsSource = jpeg2ResolutionDict;
            if (h264SelctedItem != null)
            {
                // The earlier choice goes through GetDefaultSelectValue together with the freshly
                // built lists, so the final selection is resolved against the new items rather
                // than set directly.
                cb.SelectedValue = GetDefaultSelectValue(h264SelctedItem ?? initialValue, resolutionEnumList, jpeg1ResolutionDict, targetComboBoxElement.MacAddress, currentStreamInfo);
            }
        }

        /// <summary>
        /// Returns a new single-entry map that ties resolution-driven auto change to the stream
        /// passed in.
        /// </summary>
        public Dictionary<JpegStreamChangedFuncT, StreamFlagT> GetAutoChangedByResolution(StreamFlagT stream)
        {
            var autoChangeFuncStreamByResolution = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
            {
                { JpegStreamChangedFuncT.AutoChangeByStreamResolution, stream }
            };
            return autoChangeFuncStreamByResolution;
        }

        /// <summary>
        /// Acts only when dic carries a SMART_FACE value; otherwise it returns false and leaves
        /// isChangedMenu as it was. The message is shown only when smart face moves from
        /// SmartFaceCoding_0 to another value. The menu flag is set whenever the value crosses
        /// SmartFaceCoding_0 in either direction. Example: old 0 to new non-zero gives true and
        /// true; old non-zero to new 0 gives false and true; non-zero to a different non-zero gives
        /// false and false.
        /// </summary>
        public bool IsShowViqsStatusChangedMsg(Dictionary<CgiReqT, int> dic, string mac, ref bool isChangedMenu)
        {
            var isShowViqsStatusChangedMsg = false;

            if (dic != null && dic.ContainsKey(CgiReqT.SMART_FACE))
            {
                // The old value is read from stored camera data for this MAC, and the new one is
                // cast from the requested int.
                var smart_face_old = CameraInfo.Instance.GetCameraDataByCgiReq<SmartFaceCodingT>(mac, CgiReqT.SMART_FACE);
                var smart_face_new = (SmartFaceCodingT)dic[CgiReqT.SMART_FACE];

                isShowViqsStatusChangedMsg =
                    smart_face_old == SmartFaceCodingT.SmartFaceCoding_0 &&
                    !smart_face_new.Equals(SmartFaceCodingT.SmartFaceCoding_0);

                isChangedMenu = isShowViqsStatusChangedMsg ||
                               (!smart_face_old.Equals(SmartFaceCodingT.SmartFaceCoding_0) &&
                                smart_face_new == SmartFaceCodingT.SmartFaceCoding_0);
            }
            return isShowViqsStatusChangedMsg;
        }

        public override int? GetJpeg2ResolutionForJpeg1(List<ComboBoxElement> h264SizeComboBoxElementList,
            bool isPrivacyCardEnable)
        {
            // While the privacy card is enabled, no JPEG2 value is returned for JPEG1; otherwise
            // the value comes from the current size combo boxes.
            return isPrivacyCardEnable ? (int?)null : (int?)GetJpeg2ResolutionValue(h264SizeComboBoxElementList);
        }

        public override bool IsJpegResolutionByStream(bool isPrivacyCardEnable)
        {
            // The argument is ignored, and the answer is true for every AI model.
            return true;
        }

        public override bool IsDDNSMiemasuByAiVmd()
        {
            // True only when the AI VMD function is installed on the current camera model.
            return CameraInfoModelMgr.Instance.GetCameraModelInfo()
                .IsInstallByFuncId(FunctionIDT.AiVmdApp);
        }
        #endregion
        public override bool IsStream3Except1280()
        {
            return false;
        }

        public override List<H264FpriorityT> GetNotSupportFprioritySdSameStream()
        {
            // A new list with the same two frame priorities is built on every call.
            return new List<H264FpriorityT> { H264FpriorityT.H264Fpriority_2, H264FpriorityT.H264Fpriority_4 };
        }

        /// <summary>
        /// The result is empty whenever isSameStream is true. With EncodeType_2 and Fpriority_4 the
        /// result is 0, 1_AI, 2_AI and 4_AI, plus 5_AI under the privacy condition below. With
        /// EncodeType_2 and any other priority it is 0 and 4_AI. With other encode types,
        /// Fpriority_4 gives 0, 1_AI and 2_AI and every other priority gives an empty list. Items
        /// are returned in the order they are added.
        /// </summary>
        public override List<SmartCodingT> GetSmartCodingShowList(string mac, 
            StreamFlagT stream, ImageModeT selectedImageMode, 
            EncodeTypeT selectedEncodeType, H264FpriorityT selectedFpriority, 
            bool isSameStream)
        {
            var smartCodingShowList = new List<SmartCodingT>();
            if (!isSameStream)
            {
                if (selectedEncodeType == EncodeTypeT.EncodeType_2)
                {
                    if (selectedFpriority == H264FpriorityT.H264Fpriority_4)
                    {
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_0);
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_1_AI);
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_2_AI);
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_4_AI);

                        var isPrivacyCardEnable = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(selectedImageMode).IsPrivacyCardEnable(mac);
                        var prvTargetStreamGetData = CameraInfo.Instance
                           .GetCameraDataByCgiReq<PrvTargetStreamT>(mac, CgiReqT.prvgrd_targetStream);
                        // When no privacy target stream is stored, the list is empty, so 5_AI is
                        // still offered.
                        var prvTargetStreamList = prvTargetStreamGetData.HasValue
                           ? prvTargetStreamGetData.Value.ConventToStreamFlag()
                           : new List<StreamFlagT>();

                        // 5_AI is dropped only when the privacy card is enabled and this stream is
                        // one of its target streams.
                        if (!isPrivacyCardEnable || !prvTargetStreamList.Contains(stream))
                        {
                            smartCodingShowList.Add(SmartCodingT.SmartCoding_5_AI);
                        }
                    }
                    else
                    {
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_0);
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_4_AI);
                    }
                }
                else
                {
                    if (selectedFpriority == H264FpriorityT.H264Fpriority_4)
                    {
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_0);
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_1_AI);
                        smartCodingShowList.Add(SmartCodingT.SmartCoding_2_AI);
                    }
                }
            }

            return smartCodingShowList;
        }

        public override bool IsStreamExists(StreamFlagT stream)
        {
            // Every stream is reported as existing for this family.
            return true;
        }

        #region FPS
        /// <summary>
        /// Uses the NR frame rate member for 30 when the image runs at Fps_30, and the member for
        /// 25 for any other rate. It returns that member's attribute value converted to a double.
        /// </summary>
        public double Get15FpsOr12Point5FpsByFps(ImageFpsT imageFps)
        {
            var fps = imageFps == ImageFpsT.Fps_30 ? H264NRFrameRateT.H264NRFrameRate_30 : H264NRFrameRateT.H264NRFrameRate_25;
            return CommonResource.GetEnumAttributeByField(fps).Value.ToDoubleValue(true);
        }
        #endregion
        public bool IsSmartCodingChangedForImageRotate()
        {
            // A constant false for every AI model.
            return false;
        }
        public bool IsViqsChangedForImageRotate()
        {
            return false;
        }
    }
}
