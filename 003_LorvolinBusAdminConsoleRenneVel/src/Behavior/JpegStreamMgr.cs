/*
 * Builds the choices for per-stream image size, JPEG size, frame rate, Fpriority and smart-coding
 * combo boxes from camera state, with subclasses adding model-specific rules through the abstract
 * members. Callers first collect the rotation, DDNS and privacy-card flags with
 * GetResolutionRuleByOtherView. They then pass those flags, plus output collections, to
 * Jpeg1ResolutionProcess, Jpeg2ResolutionProcess or StreamResolutionProcess. Each of these picks a
 * fixed size or an exclusion list and sends every candidate through H264SizeProcess, which fills
 * canUseValueList, canUsedEnumAttributeDic and canUseItemSource together. GetDefaultSelectValue
 * and the Change methods then rebuild a box's items and keep its old selection, or replace it when
 * it is no longer offered.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public abstract class JpegStreamMgr
    {
        /// <summary>
        /// Sizes that are removed from the choices when the image is rotated 90 or 270 degrees or
        /// is in panorama or quad mode. Jpeg1ResolutionProcess hands this shared list on directly
        /// as the exclusion list, so it must not be changed.
        /// </summary>
        public static readonly List<H264SizeT> Fixed_H264Size_320 = new List<H264SizeT>()
        {
            H264SizeT.H264Size_320x240,
            H264SizeT.H264Size_320x180
        };

        /// <summary>
        /// Sizes that StreamResolutionProcess removes from Stream3 when the privacy card targets
        /// streams 2 and 4 and IsStream3Except1280 is true.
        /// </summary>
        public static readonly List<H264SizeT> Fixed_H264Size_1280 = new List<H264SizeT>()
        {
            H264SizeT.H264Size_1280x960,
            H264SizeT.H264Size_1280x720
        };

        /// <summary>
        /// Holds the instance that the factory returns on first access. Every later call to
        /// Instance reuses it.
        /// </summary>
        private static IJpegStreamMgr m_Instance = null;

        public static IJpegStreamMgr Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = JpegStreamMgrFactory.CreateJpegStreamMgr();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Looks up the element whose CgiReq matches, in either a single ComboBoxElement or a list
        /// of them, and turns that element's selected key into the enum T. It returns default(T)
        /// when nothing matches, when obj is some other type, or when the selected item is not a
        /// KeyValuePair&lt;int, String&gt;. For example, a list holding elements for H264SIZE_2 and
        /// H264SIZE_4, queried with H264SIZE_4, yields the H264SIZE_4 element's selected key as T.
        /// </summary>
        public T GetSelectItemByCgiReq<T>(object obj, CgiReqT cgiReq) where T : struct
        {
            T defaultSelectedValue = default(T);
            ComboBoxElement c = null;
            if (obj is List<ComboBoxElement>)
            {
                List<ComboBoxElement> comboBoxElementList = obj as List<ComboBoxElement>;
                if (comboBoxElementList != null && comboBoxElementList.Any(e => e.CgiReq == cgiReq))
                {
                    c = comboBoxElementList.FirstOrDefault(e => e.CgiReq == cgiReq);
                }
            }
            else if (obj is ComboBoxElement)
            {
                c = obj as ComboBoxElement;
                // A single element for a different request is treated the same as no match.
                if (c.CgiReq != cgiReq)
                {
                    c = null;
                }
            }

            if (c != null)
            {
                if (c.SelectedItem is KeyValuePair<int, String>)
                {
                    defaultSelectedValue = (T)Enum.ToObject(typeof(T), ((KeyValuePair<int, String>)c.SelectedItem).Key);
                }
            }
            return defaultSelectedValue;
        }

        /// <summary>
        /// Gathers the flags that the resolution processes need. The DDNS flag is true only when
        /// the camera reports DdnsService_6, so a missing (null) DDNS value gives false. The
        /// privacy-card target is read only when the card is enabled; otherwise it is
        /// PrvTargetStream_0.
        /// </summary>
        public void GetResolutionRuleByOtherView(string mac, ImageModeInfoBase info, out bool isRotation90Or270, 
                                                 out bool isDDNSMiemasu, out bool isPrivacyCardEnable, out PrvTargetStreamT? privacyCardStreamTarget)
        {
            isRotation90Or270 = info.IsImageRotate90And270(mac);

            DdnsServiceT? ddnsServiceT = CameraInfo.Instance.GetCameraDataByCgiReq<DdnsServiceT>(mac, CgiReqT.DDNS);
            isDDNSMiemasu = ddnsServiceT == DdnsServiceT.DdnsService_6;

            isPrivacyCardEnable = info.IsPrivacyCardEnable(mac);
            privacyCardStreamTarget = isPrivacyCardEnable ?
                CameraInfo.Instance.GetCameraDataByCgiReq<PrvTargetStreamT>(mac, CgiReqT.prvgrd_targetStream)
                : PrvTargetStreamT.PrvTargetStream_0;
        }

        /// <summary>
        /// Fills the JPEG1 size choices. The DDNS case comes first and yields a single fixed size.
        /// Otherwise, a privacy-card target gives a list of CGI requests whose stream sizes are
        /// skipped, while rotation or panorama/quad mode gives a list of 320-wide sizes to exclude;
        /// the privacy case takes precedence. The subclass then decides whether the choices come
        /// from the other streams' selected sizes or from the capability list filtered by aspect
        /// ratio.
        /// </summary>
        public void Jpeg1ResolutionProcess(ImageModeInfoBase info, List<ComboBoxElement> h264SizeComboBoxElementList,
                                           bool isRotation90Or270, bool isDDNSMiemasu, bool isPrivacyCardEnable, PrvTargetStreamT? privacyCardStreamTarget,
                                           Dictionary<int, EnumAttribute> allEnumAttributeDic, List<string> capabilityList, List<string> canUseValueList,
                                           Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, Dictionary<int, string> canUseItemSource)
        {
            List<CgiReqT> inValidCgiList = null;
            List<H264SizeT> inValidH264SizeList = null;

            // A privacy card with no known target is treated as disabled, so the cast of
            // privacyCardStreamTarget further down never unboxes null.
            isPrivacyCardEnable = isPrivacyCardEnable && privacyCardStreamTarget != null;
            // This check returns true only when the DDNS flag is set, the privacy card is off, and
            // IsDDNSMiemasuByAiVmd is false.
            if (IsDDNSMiemasu(isDDNSMiemasu, isPrivacyCardEnable))
            {
                H264SizeT h264SizeT = GetJpegH264SizeByDDNS();

                FixedH264SizeProcess(h264SizeT, info, allEnumAttributeDic, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);

                return;
            }
            if (isPrivacyCardEnable)
            {
                inValidCgiList = ((PrvTargetStreamT)privacyCardStreamTarget).ConventToCgiReqList();
            }
            else if (isRotation90Or270 || info.IsPanoramaOrQuadMode())
            {
                inValidH264SizeList = Fixed_H264Size_320;
            }

            // Passes whether a CGI exclusion list was built, which is true only on the
            // privacy-card path.
            if (IsJpegResolutionByStream(inValidCgiList != null))
            {
                Jpeg1H264SizeListProcess(h264SizeComboBoxElementList, isPrivacyCardEnable, inValidCgiList, inValidH264SizeList,
                                        allEnumAttributeDic, capabilityList, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
            }
            else
            {
                H264SizeByCapability(info, inValidH264SizeList, allEnumAttributeDic, capabilityList, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
            }
        }

        public abstract int? GetJpeg2ResolutionForJpeg1(List<ComboBoxElement> h264SizeComboBoxElementList, bool isPrivacyCardEnable);
        public abstract bool IsJpegResolutionByStream(bool isPrivacyCardEnable);
        public abstract bool IsDDNSMiemasuByAiVmd();

        /// <summary>
        /// Fills the JPEG2 choices with exactly one size. When IsJpeg2Resolution1280 is true, that
        /// size is worked out from the stream sizes by GetJpeg2ResolutionValue; otherwise it is
        /// 320x180.
        /// </summary>
        public void Jpeg2ResolutionProcess(ImageModeInfoBase info, List<ComboBoxElement> h264SizeComboBoxElementList,
                                           Dictionary<int, EnumAttribute> allEnumAttributeDic, List<string> canUseValueList,
                                           Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, Dictionary<int, string> canUseItemSource)
        {
            H264SizeT h264SizeT = IsJpeg2Resolution1280() ? GetJpeg2ResolutionValue(h264SizeComboBoxElementList) : H264SizeT.H264Size_320x180;
            FixedH264SizeProcess(h264SizeT, info, allEnumAttributeDic, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
        }

        /// <summary>
        /// The size used for JPEG1 in the DDNS case. Subclasses can override it; the default is
        /// 320x180.
        /// </summary>
        public virtual H264SizeT GetJpegH264SizeByDDNS()
        {
            return H264SizeT.H264Size_320x180;
        }

        /// <summary>
        /// Fills the size choices for one H.264 stream and sets whether its box is enabled. In the
        /// DDNS case, Stream4 is fixed at 320x180, and Stream3 is fixed at 640x360 when
        /// IsStream3ResolutionFixed is true. Every other stream falls through to capability
        /// filtering, where all exclusion rules that apply are added together into one list.
        /// </summary>
        public void StreamResolutionProcess(ComboBoxElement targetComboBoxElement, StreamFlagT stream, ImageModeInfoBase info, List<ComboBoxElement> h264SizeComboBoxElementList,
                                          bool isRotation90Or270, bool isDDNSMiemasu, bool isPrivacyCardEnable, PrvTargetStreamT? privacyCardStreamTarget,
                                          Dictionary<int, EnumAttribute> allEnumAttributeDic, List<string> capabilityList, List<string> canUseValueList,
                                          Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, Dictionary<int, string> canUseItemSource, ref H264SizeT? selectedImageSize)
        {
            if (IsDDNSMiemasu(isDDNSMiemasu, isPrivacyCardEnable && privacyCardStreamTarget != null))
            {
                if (stream == StreamFlagT.Stream4)
                {
                    FixedH264SizeProcess(H264SizeT.H264Size_320x180, info, allEnumAttributeDic, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
                    return;
                }
                else if (stream == StreamFlagT.Stream3 && IsStream3ResolutionFixed())
                {
                    FixedH264SizeProcess(H264SizeT.H264Size_640x360, info, allEnumAttributeDic, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
                    return;
                }
            }

            // A new list is used here so that AddRange never changes the shared static lists.
            List<H264SizeT> inValidH264SizeList = new List<H264SizeT>();
            if (isRotation90Or270 || info.IsPanoramaOrQuadMode())
            {
                inValidH264SizeList.AddRange(Fixed_H264Size_320);
            }

            // GetValueOrDefault is safe here because a null target already makes the enabled
            // argument false.
            if (stream == StreamFlagT.Stream3 && IsPrivacyCardStream2AndStream4(isPrivacyCardEnable && privacyCardStreamTarget != null, privacyCardStreamTarget.GetValueOrDefault()) && IsStream3Except1280())
            {
                inValidH264SizeList.AddRange(Fixed_H264Size_1280);
            }

            if (stream == StreamFlagT.Stream2 && IsStream2MaxResolutionChanged())
            {
                // Only Stream2 takes exclusions that depend on the current Stream1 selection, and
                // only when the subclass reports that Stream2's maximum resolution has changed.
                inValidH264SizeList.AddRange(GetInValidH264SizeForStream2ByStream1(h264SizeComboBoxElementList));
            }

            H264SizeByCapability(info, inValidH264SizeList, allEnumAttributeDic, capabilityList, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);

            // When the privacy card targets streams 2 and 4, the Stream2 and Stream4 boxes are
            // locked. Their selected size is then forced to the key currently selected in the
            // first element of h264SizeComboBoxElementList.
            if (IsPrivacyCardStream2AndStream4(isPrivacyCardEnable && privacyCardStreamTarget != null, privacyCardStreamTarget.GetValueOrDefault()))
            {
                targetComboBoxElement.IsEnabled = stream != StreamFlagT.Stream2 && stream != StreamFlagT.Stream4;

                if (!targetComboBoxElement.IsEnabled && h264SizeComboBoxElementList != null)
                {
                    ComboBoxElement c = h264SizeComboBoxElementList[0];
                    selectedImageSize = (H264SizeT)((KeyValuePair<int, string>)c.SelectedItem).Key;
                }
            }
            else
            {
                targetComboBoxElement.IsEnabled = true;
            }
        }

        private bool IsPrivacyCardStream2AndStream4(bool isPrivacyCardEnable, PrvTargetStreamT privacyCardStreamTarget)
        {
            return isPrivacyCardEnable && privacyCardStreamTarget == PrvTargetStreamT.PrvTargetStream_2_4;
        }

        /// <summary>
        /// Returns the DDNS flag, but clears it when the privacy card is active or the subclass
        /// reports IsDDNSMiemasuByAiVmd. For example, (true, false) with AiVmd false gives true,
        /// and (true, true) gives false.
        /// </summary>
        private bool IsDDNSMiemasu(bool isDDNSMiemasu, bool isPrivacyCardEnable)
        {
            if (isDDNSMiemasu && (isPrivacyCardEnable || IsDDNSMiemasuByAiVmd()))
            {
                return false;
            }
            return isDDNSMiemasu;
        }

        /// <summary>
        /// Offers every known size that has the same aspect ratio as the current image mode, after
        /// exclusion and capability filtering. Sizes are added in the order they appear in
        /// allEnumAttributeDic.
        /// </summary>
        public void H264SizeByCapability(ImageModeInfoBase info, List<H264SizeT> inValidH264SizeList, Dictionary<int, EnumAttribute> allEnumAttributeDic, List<string> capabilityList,
                                         List<string> canUseValueList, Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, Dictionary<int, string> canUseItemSource)
        {
            foreach (var kv in allEnumAttributeDic)
            {
                if (ImageModeInfoMgrBase.Instance.IsSameRatio((H264SizeT)kv.Key, ImageModeInfoMgrBase.Instance.GetTargetImageRatio(info)))
                {
                    H264SizeProcess(kv.Key, inValidH264SizeList, capabilityList, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
                }
            }
        }

        /// <summary>
        /// Adds one candidate size to all three output collections at once, so they stay aligned by
        /// key. It accepts either a KeyValuePair or a boxed int; a non-null int? also boxes to int,
        /// which is why the JPEG2 value from Jpeg1H264SizeListProcess is accepted. A candidate is
        /// added only if canUseItemSource is non-null, does not already hold the key, the key is
        /// not in inValidH264SizeList, and its attribute Value is in capabilityList. A null
        /// inValidH264SizeList or capabilityList means that filter is skipped. Because duplicate
        /// keys are skipped, Dictionary.Add cannot throw here.
        /// </summary>
        private void H264SizeProcess(object obj, List<H264SizeT> inValidH264SizeList, List<string> capabilityList,
                                        List<string> canUseValueList, Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, Dictionary<int, string> canUseItemSource)
        {
            int key;
            EnumAttribute enumAttribute = null;
            if (obj is KeyValuePair<int, EnumAttribute>)
            {
                var kv = (KeyValuePair<int, EnumAttribute>)obj;
                key = kv.Key;
                enumAttribute = kv.Value;
            }
            else if (obj is int)
            {
                key = (int)obj;
                enumAttribute = CommonResource.GetEnumAttributeByField((H264SizeT)key);
            }
            else
            {
                return;
            }
            if (enumAttribute != null)
            {
                if (canUseItemSource != null && !canUseItemSource.ContainsKey(key))
                {
                    if (inValidH264SizeList == null || !inValidH264SizeList.Contains((H264SizeT)key))
                    {
                        if (capabilityList == null || capabilityList.Contains(enumAttribute.Value))
                        {
                            canUseValueList.Add(enumAttribute.Value);
                            canUsedEnumAttributeDic.AddOrUpdate(key, enumAttribute);
                            canUseItemSource.Add(key, CommonFunc.GetLanguageStr(enumAttribute.LanId));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Offers the sizes currently selected on each stream, skipping streams whose CGI request
        /// is in inValidCgiList. It then adds the subclass's JPEG2-derived size, if any, with no
        /// exclusion or capability filter.
        /// </summary>
        private void Jpeg1H264SizeListProcess(List<ComboBoxElement> h264SizeComboBoxElementList, bool isPrivacyCardEnable, List<CgiReqT> inValidCgiList, List<H264SizeT> inValidH264SizeList,
                                        Dictionary<int, EnumAttribute> allEnumAttributeDic, List<string> capabilityList, List<string> canUseValueList,
                                        Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, Dictionary<int, string> canUseItemSource)
        {
            foreach (var h264Sie in h264SizeComboBoxElementList)
            {
                if (h264Sie.SelectedItem is KeyValuePair<int, string>)
                {
                    if (inValidCgiList == null || !inValidCgiList.Contains(h264Sie.CgiReq))
                    {
                        H264SizeProcess(((KeyValuePair<int, string>)h264Sie.SelectedItem).Key, inValidH264SizeList, capabilityList, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
                    }
                }
            }

            int? jpeg2Resolution = GetJpeg2ResolutionForJpeg1(h264SizeComboBoxElementList, isPrivacyCardEnable);
            if (jpeg2Resolution != null)
            {
                H264SizeProcess(jpeg2Resolution, null, null, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
            }
        }

        /// <summary>
        /// Offers a single size. The size is first mapped through GetRealSizeBySameSize for the
        /// current image mode, and nothing is added if the result is not in allEnumAttributeDic.
        /// Capability and exclusion filters are bypassed by passing null, so the fixed size is
        /// offered even when the capability list leaves it out.
        /// </summary>
        public void FixedH264SizeProcess(H264SizeT size, ImageModeInfoBase info, Dictionary<int, EnumAttribute> allEnumAttributeDic,
                                         List<string> canUseValueList, Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, Dictionary<int, string> canUseItemSource)
        {
            size = ImageModeInfoMgrBase.Instance.GetRealSizeBySameSize(size, info, allEnumAttributeDic);
            if (allEnumAttributeDic != null && allEnumAttributeDic.Any(k => k.Key == (int)size))
            {
                KeyValuePair<int, EnumAttribute> kv = allEnumAttributeDic.FirstOrDefault(k => k.Key == (int)size);
                H264SizeProcess(kv.Key, null, null, canUseValueList, canUsedEnumAttributeDic, canUseItemSource);
            }
        }

        /// <summary>
        /// Picks the JPEG2 size from the selected sizes of the other streams. The default is
        /// 640x360, which is also returned when the list is null.
        /// </summary>
        public H264SizeT GetJpeg2ResolutionValue(List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            H264SizeT jpeg2Resolution = H264SizeT.H264Size_640x360;
            if (h264SizeComboBoxElementList != null)
            {
                H264SizeT jpeg_2M_Resolution = H264SizeT.H264Size_1920x1080;
                H264SizeT jpeg_2M_With_WLSV_Resolution = H264SizeT.H264Size_1280x720;

                H264SizeT jpeg_other_Resolution = H264SizeT.H264Size_320x180;
                H264SizeT jpeg_other_With_WLSV_Resolution = H264SizeT.H264Size_320x180;
                H264SizeT jpeg_other_With_SLSV_Resolution = H264SizeT.H264Size_1280x720;

                H264SizeT? jpeg1Size = null;
                H264SizeT? jpeg2Size = null;
                H264SizeT? jpeg4Size = null;
                foreach (var h264Size in h264SizeComboBoxElementList)
                {
                    if (h264Size.SelectedItem is KeyValuePair<int, string>)
                    {
                        switch (h264Size.CgiReq)
                        {
                            // The H264SIZE_2 and _4 requests are read into jpeg2Size and
                            // jpeg4Size, H264SIZE_3 is not used, and the remaining stream size
                            // (Stream1) is read into jpeg1Size.
                            case CgiReqT.H264SIZE_2:
                                jpeg2Size = (H264SizeT)((KeyValuePair<int, string>)h264Size.SelectedItem).Key;
                                break;
                            case CgiReqT.H264SIZE_3:
                                break;
                            case CgiReqT.H264SIZE_4:
                                jpeg4Size = (H264SizeT)((KeyValuePair<int, string>)h264Size.SelectedItem).Key;
                                break;
                            default:
                                jpeg1Size = (H264SizeT)((KeyValuePair<int, string>)h264Size.SelectedItem).Key;
                                break;
                        }
                    }
                }

                // 1280x720 is returned only when Stream1 is 1920x1080 and the pair (stream2,
                // stream4) is either (1280x720, 320x180) or (320x180, 1280x720). For example,
                // 1920x1080, 320x180 and 1280x720 match the second pair and give 1280x720, while
                // 1920x1080, 640x360 and 320x180 leave the default 640x360. A null value, from a
                // missing stream, never equals a size, so any missing stream keeps the default.
                if (jpeg_2M_Resolution == jpeg1Size
                    && ((jpeg_2M_With_WLSV_Resolution == jpeg2Size && jpeg_other_With_WLSV_Resolution == jpeg4Size)
                        || (jpeg_other_Resolution == jpeg2Size && jpeg_other_With_SLSV_Resolution == jpeg4Size)))
                {
                    jpeg2Resolution = H264SizeT.H264Size_1280x720;
                }
            }
            return jpeg2Resolution;
        }

        /// <summary>
        /// Keeps the old selection if its key is still offered; otherwise it moves to the closest
        /// offered value, comparing the numeric attribute strings. For H264SizeT, the closest value
        /// is read as a width and turned back into a size using the image mode's aspect ratio. Any
        /// other type looks up the key whose attribute Value matches exactly; if none matches,
        /// FirstOrDefault gives key 0.
        /// </summary>
        public int GetDefaultSelectValue<T>(T oldSelectedValue, List<string> canUseValueList, Dictionary<int, EnumAttribute> canUsedEnumAttributeDic, string mac = "", ImageModeInfoBase info = null) where T : struct
        {
            int selectedValue = Convert.ToInt32(oldSelectedValue);
            string enumValue = CommonResource.GetEnumAttributeByField(oldSelectedValue).Value;
            if (!canUsedEnumAttributeDic.ContainsKey(selectedValue))
            {
                string strClosest = CommonFunc.GetClosestValue(canUseValueList, enumValue.ToTypeDef<int>());
                if (typeof(T) == typeof(H264SizeT))
                {
                    selectedValue = (int)ImageModeInfoMgrBase.Instance.GetH264SizeByWidth(strClosest.ToTypeDef<int>(), ImageModeInfoMgrBase.Instance.GetTargetImageRatio(info));
                }
                else
                {
                    selectedValue = canUsedEnumAttributeDic.FirstOrDefault(p => p.Value.Value == strClosest).Key;
                }
            }
            return selectedValue;
        }

        /// <summary>
        /// Rebuilds the frame-rate choices from the subclass's list for this stream and encode
        /// type. The current selection is read before ItemsSource is replaced so that it can be
        /// restored afterwards. Stream1's key is read as a LiveIntT and other streams' keys as an
        /// H264NRFrameRateT, and the comparison uses the attribute Value string. If the old rate is
        /// no longer offered, the nearest rate by numeric value is chosen instead.
        /// </summary>
        public void ChangeStreamFps(ComboBoxElement targetComboBoxElement, StreamFlagT stream, ImageModeT selectedImageMode,
                                    EncodeTypeT selectedEncodeType, ComboBoxElement h264ComboBoxElement, ComboBoxElement h264NRFrameRateComboBoxElement, List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            var targetComboBox = targetComboBoxElement.GetComboBoxControl();
            int? selectedValue = targetComboBox.SelectedValue != null ? (int?)targetComboBox.SelectedValue : null;
            var imageModeInfo = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(selectedImageMode);
            var jpegStreamFpsDic = GetJpegStreamFps(imageModeInfo, stream, selectedEncodeType, h264ComboBoxElement, h264NRFrameRateComboBoxElement, h264SizeComboBoxElementList);

            Dictionary<int, string> canUseItemSource = new Dictionary<int, string>();
            List<string> canUseFps = new List<string>();
            foreach (var kv in jpegStreamFpsDic)
            {
                canUseItemSource.Add(kv.Key, CommonFunc.GetLanguageStr(kv.Value.LanId));
                canUseFps.Add(kv.Value.Value);

            }
            targetComboBox.ItemsSource = canUseItemSource;
            if (selectedValue != null)
            {
                string selectedFrameRateStr;
                if (stream == StreamFlagT.Stream1)
                {
                    LiveIntT liveIntT = (LiveIntT)((int)selectedValue);
                    selectedFrameRateStr = CommonResource.GetEnumAttributeByField(liveIntT).Value;
                }
                else
                {
                    H264NRFrameRateT h264NRFrameRateValue = (H264NRFrameRateT)((int)selectedValue);
                    selectedFrameRateStr = CommonResource.GetEnumAttributeByField(h264NRFrameRateValue).Value;
                }

                int selectedKey = (int)selectedValue;
                if (!jpegStreamFpsDic.Any(p => p.Value.Value == selectedFrameRateStr))
                {
                    string strClosest = CommonFunc.GetClosestValue(canUseFps, selectedFrameRateStr.ToDoubleValue());
                    // If no rate string equals the closest one, FirstOrDefault yields key 0.
                    selectedKey = jpegStreamFpsDic.FirstOrDefault(p => p.Value.Value == strClosest).Key;
                }
                targetComboBox.SelectedValue = selectedKey;
            }
        }

        /// <summary>
        /// Rebuilds the Fpriority choices. Values named by GetNotSupportFprioritySdSameStream are
        /// removed only when the SD recording codec matches this stream. If the previous selection
        /// was removed, selection falls back to key 0.
        /// </summary>
        public void ChangeFpriority(ComboBoxElement targetComboBoxElement, StreamFlagT stream)
        {
            var targetComboBox = targetComboBoxElement.GetComboBoxControl();
            int? selectedValue = targetComboBox.SelectedValue != null ? (int?)targetComboBox.SelectedValue : null;

            var enumInfo = CommonResource.GetEnumAttributeByType(typeof(H264FpriorityT));
            List<H264FpriorityT> notSupportFprioritySdSameStream = new List<H264FpriorityT>();
            bool isSelectedSameSdRecCodec = CameraInfo.Instance.IsSelectedSdReccodecSameByStreamFlag(targetComboBoxElement.MacAddress, stream);
            notSupportFprioritySdSameStream = GetNotSupportFprioritySdSameStream();

            Dictionary<int, string> canUseItemSource = new Dictionary<int, string>();
            foreach (var kv in enumInfo)
            {
                if (!isSelectedSameSdRecCodec || !notSupportFprioritySdSameStream.Contains((H264FpriorityT)kv.Key))
                {
                    canUseItemSource.Add(kv.Key, CommonFunc.GetLanguageStr(kv.Value.LanId));
                }
            }

            targetComboBox.ItemsSource = canUseItemSource;
            if (selectedValue != null)
            {
                int key = canUseItemSource.ContainsKey((int)selectedValue) ? (int)selectedValue : 0;
                targetComboBox.SelectedValue = key;
            }
        }

        public abstract List<H264FpriorityT> GetNotSupportFprioritySdSameStream();

        /// <summary>
        /// Rebuilds the smart-coding choices from the subclass's list. If that list is empty, the
        /// box is hidden but still holds Disable as its only item, so it keeps a valid value.
        /// Otherwise the box is shown and its items follow the enum's order. If the previous
        /// selection is gone, key 0 is selected.
        /// </summary>
        public void ChangeStreamGop(ComboBoxElement targetComboBoxElement, StreamFlagT stream, ImageModeT selectedImageMode,
                                    EncodeTypeT selectedEncodeType, H264FpriorityT selectedFpriority, bool isSameStream)
        {
            List<SmartCodingT> smartCodingList = GetSmartCodingShowList(targetComboBoxElement.MacAddress, stream, selectedImageMode, selectedEncodeType, selectedFpriority, isSameStream);

            ComboBox targetComboBox = targetComboBoxElement.GetComboBoxControl();
            int? selectedValue = targetComboBox.SelectedValue != null ? (int?)targetComboBox.SelectedValue : null;

            Dictionary<int, EnumAttribute> enumInfo = CommonResource.GetEnumAttributeByType(typeof(SmartCodingT));
            Dictionary<int, String> canUseItemSource = new Dictionary<int, string>();
            if (smartCodingList.Count == 0)
            {
                targetComboBoxElement.Visibility = Visibility.Collapsed;
                var kv = enumInfo.FirstOrDefault(p => p.Key == (int)SmartCodingT.Disable);
                canUseItemSource.Add(kv.Key, CommonFunc.GetLanguageStr(kv.Value.LanId));
            }
            else
            {
                targetComboBoxElement.Visibility = Visibility.Visible;
                foreach (var kv in enumInfo)
                {
                    if (smartCodingList.Contains((SmartCodingT)kv.Key))
                    {
                        canUseItemSource.Add(kv.Key, CommonFunc.GetLanguageStr(kv.Value.LanId));
                    }
                }
            }
            targetComboBox.ItemsSource = canUseItemSource;
            if (selectedValue != null)
            {
                int key = canUseItemSource.ContainsKey((int)selectedValue) ? (int)selectedValue : 0;
                targetComboBox.SelectedValue = key;
            }
        }

        public abstract List<SmartCodingT> GetSmartCodingShowList(string mac, StreamFlagT stream, ImageModeT selectedImageMode,
                                    EncodeTypeT selectedEncodeType, H264FpriorityT selectedFpriority, bool isSameStream);

        public abstract bool IsStreamExists(StreamFlagT stream);
        public abstract bool IsStream2MaxResolutionChanged();
        public abstract List<H264SizeT> GetInValidH264SizeForStream2ByStream1(List<ComboBoxElement> h264SizeComboBoxElementList);
        public abstract bool IsStream3ResolutionFixed();
        public abstract bool IsStream3Except1280();
        public abstract Dictionary<int, EnumAttribute> GetJpegStreamFps(ImageModeInfoBase info, StreamFlagT streamFlag, EncodeTypeT selectedEncodeType,
                                                                       ComboBoxElement h264ComboBoxElement, ComboBoxElement h264NRFrameRateComboBoxElement, List<ComboBoxElement> h264SizeComboBoxElementList);
        public abstract bool IsJpeg2Resolution1280();

    }
}
