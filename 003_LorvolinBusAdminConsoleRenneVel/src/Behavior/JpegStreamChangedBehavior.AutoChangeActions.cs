/*
 * Rebuilds the option lists of stream-setting combo boxes (bandwidth, quality, refresh time) and
 * toggles RTSP port fields whenever a related setting changes. Each handler receives a dictionary
 * keyed by Type that carries the current selections and the target controls, returns quietly if a
 * required key is missing, then asks the CameraInfo and CameraCapabilityInfo singletons what the
 * camera allows. The combo box ItemsSource is replaced with a Dictionary<int,string> of localized
 * labels, and the previous selection is restored or replaced by a fallback. The previous value is
 * always read before ItemsSource is replaced and applied after it. The static overloads forward to
 * the instance methods only when a behavior is given, and several handlers simply delegate to
 * JpegStreamMgr or to the shared resolution and fps handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public partial class JpegStreamChangedBehavior : System.Windows.Interactivity.Behavior<Control.GridElement>
    {
        /// <summary>
        /// Restricts the bandwidth combo box to the values the camera offers for the chosen stream,
        /// resolution, encoding and frame priority, and clamps the companion kbps text box to the
        /// same range.
        /// </summary>
        private void AutoChangeBandWidth(Dictionary<Type, Object> paramDic)
        {
            // Each required setting must be present as a key; the dictionary can hold only one
            // value per type, so one call describes one stream.
            if (paramDic == null ||
                !paramDic.ContainsKey(typeof(StreamFlagT)) ||
                !paramDic.ContainsKey(typeof(H264SizeT)) ||
                !paramDic.ContainsKey(typeof(H264FpriorityT)) ||
                !paramDic.ContainsKey(typeof(EncodeTypeT)) ||
                !paramDic.ContainsKey(typeof(SmartCodingT)) ||
                !paramDic.ContainsKey(typeof(KbpsTextBoxElement)) ||
                !paramDic.ContainsKey(typeof(ComboBoxElement)))
            {
                return;
            }

            // Direct casts: a value stored under a key of a different runtime type throws
            // InvalidCastException instead of being skipped.
            StreamFlagT fixStreamFlag = (StreamFlagT)paramDic[typeof(StreamFlagT)];
            H264SizeT selectedResolution = (H264SizeT)paramDic[typeof(H264SizeT)];
            H264FpriorityT selectedFpriority = (H264FpriorityT)paramDic[typeof(H264FpriorityT)];
            EncodeTypeT selectedVideoType = (EncodeTypeT)paramDic[typeof(EncodeTypeT)];
            SmartCodingT selectedSmartCoding = (SmartCodingT)paramDic[typeof(SmartCodingT)];
            KbpsTextBoxElement txtBandWidthElement = (KbpsTextBoxElement)paramDic[typeof(KbpsTextBoxElement)];
            // Holds the kbps typed in the text box; it is only used when the combo box shows
            // SelH264BwcT.選択なし.
            string frameRateText = txtBandWidthElement.Text;
            ComboBoxElement cmbBandWidthElement = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            if (cmbBandWidthElement != null)
            {
                // When the stream is not tied to the SD codec setting, mode and audio stay Off and
                // sdRecMode stays null, which makes GetBandWidth keep the capability range.
                bool isSelectedSdReccodecSame = CameraInfo.Instance.IsSelectedSdReccodecSameByStreamFlag(cmbBandWidthElement.MacAddress, fixStreamFlag);
                EnableT modeEnable = EnableT.Off;
                EnableT audioCodecEnable = EnableT.Off;
                SdRecT? sdRecMode = null;
                if (isSelectedSdReccodecSame)
                {
                    //各モードの値を再度HWから取得する。
                    modeEnable = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(cmbBandWidthElement.MacAddress, CgiReqT.Mode, null).GetValueOrDefault();
                    audioCodecEnable = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(cmbBandWidthElement.MacAddress, CgiReqT.Audio_codec, null).GetValueOrDefault();
                    sdRecMode = CameraInfo.Instance.GetCameraDataByCgiReq<SdRecT>(cmbBandWidthElement.MacAddress, CgiReqT.Sdrec_mode, null);
                }

                var cmbWidthElement = cmbBandWidthElement.GetComboBoxControl();
                // Captured before ItemsSource is replaced so the earlier choice can be re-applied
                // against the new item list.
                int? bandWidthSelectedValue = (int?)cmbWidthElement.SelectedValue;

                // Maps each SelH264BwcT key to its attribute; the attribute Value is either "free"
                // or a bandwidth number as text, and LanId gives the display label.
                var selBandWidthTypeDic = CommonResource.GetEnumAttributeByType(typeof(SelH264BwcT));

                // Element 0 of the returned list is the min/max scope array and element 1 is the
                // list of offered values as strings; both are cast directly below.
                var bandWidthList = CameraCapabilityInfo.Instance.GetClientBitList(cmbBandWidthElement.MacAddress, fixStreamFlag, selectedResolution, selectedVideoType, selectedFpriority);
                if (bandWidthList != null)
                {
                    int[] bandWidthScope = (int[])bandWidthList[0];
                    List<string> freeList = (List<string>)bandWidthList[1];
                    //Change bandwidth range according to SD stream GOP setting, when use "Set via SD codec setting"
                    var bandWidthRange = GetBandWidth(bandWidthScope, isSelectedSdReccodecSame, selectedFpriority, selectedResolution, selectedSmartCoding, modeEnable, audioCodecEnable, sdRecMode);

                    // Keys are SelH264BwcT values and values are localized labels; validVaueList
                    // collects only the numeric entries that survived, for clamping below.
                    Dictionary<int, string> dicDataSource = new Dictionary<int, string>();
                    List<int> validVaueList = new List<int>();
                    foreach (KeyValuePair<int, EnumAttribute> value in selBandWidthTypeDic)
                    {
                        // The "free" entry is kept in every case (compared lower-case), while
                        // numeric entries must both be listed by the camera and fall inside the
                        // range; e.g. with range 64–4096, a listed "8192" is dropped and a listed
                        // "1024" is kept.
                        if ("free".Equals(value.Value.Value.ToLower()) ||
                            IsValidBandWidth(value.Value.Value.ToTypeDef(0), freeList.Contains(value.Value.Value), bandWidthRange.Item1, bandWidthRange.Item2))
                        {
                            dicDataSource.Add(value.Key, value.Value.LanId.GetLanguageStr());
                            if (!"free".Equals(value.Value.Value.ToLower()))
                            {
                                validVaueList.Add(value.Value.Value.ToTypeDef(0));
                            }
                        }
                    }

                    cmbWidthElement.ItemsSource = dicDataSource;

                    // Needs at least one numeric option because Min and Max below would throw on
                    // an empty list; with no previous selection the combo box is left as the new
                    // ItemsSource leaves it.
                    if (bandWidthSelectedValue.HasValue && validVaueList.Count > 0)
                    {
                        int selectedFrameRate;
                        // For the SelH264BwcT.選択なし entry the number comes from the text box (empty
                        // text counts as 0); otherwise it is the numeric text of the selected
                        // entry's attribute.
                        if (bandWidthSelectedValue.Value == (int)SelH264BwcT.選択なし)
                        {
                            selectedFrameRate = string.IsNullOrEmpty(frameRateText) ? 0 : frameRateText.ToTypeDef(0);
                        }
                        else
                        {
                            string attrValue = CommonResource.GetEnumAttributeByField((SelH264BwcT)bandWidthSelectedValue.Value).Value;
                            selectedFrameRate = attrValue.ToTypeDef(0);
                        }

                        int minBandWidth = validVaueList.Min();
                        int maxBandWidth = validVaueList.Max();
                        // Example with valid values {512, 1024, 2048}: 1024 is re-selected, 1500
                        // is in range but not offered and falls to SelH264BwcT.選択なし, 4000 becomes
                        // 2048 and 0 becomes 512.
                        if (minBandWidth <= selectedFrameRate && selectedFrameRate <= maxBandWidth)
                        {
                            //Have effective value, find whether it exist
                            if (validVaueList.Contains(selectedFrameRate))
                            {
                                // The value is known to be in validVaueList, so a matching
                                // attribute exists and its key is selected.
                                cmbWidthElement.SelectedValue = selBandWidthTypeDic.FirstOrDefault(p => p.Value.Value.Equals(selectedFrameRate.ToString())).Key;
                            }
                            else
                            {
                                cmbWidthElement.SelectedValue = (int)SelH264BwcT.選択なし;
                            }
                        }
                        else
                        {
                            //Doesn't have effective value ,calculate big one
                            selectedFrameRate = minBandWidth > selectedFrameRate ? minBandWidth : maxBandWidth;
                            // Clamped to the nearest end of the offered values; both ends come
                            // from validVaueList, so a matching attribute key is found.
                            cmbWidthElement.SelectedValue = selBandWidthTypeDic.FirstOrDefault(p => p.Value.Value.Equals(selectedFrameRate.ToString())).Key;
                        }

                    }

                    // Set whenever a capability list was returned, even if the combo box selection
                    // was left alone, so typed values are bounded by the same range used for
                    // filtering.
                    txtBandWidthElement.Minimum = bandWidthRange.Item1;
                    txtBandWidthElement.Maximum = bandWidthRange.Item2;
                }
            }
        }

        /// <summary>
        /// Chooses the bandwidth range in two steps: the camera scope or the fallback fields first,
        /// then the SD recording table when the stream follows the SD codec setting.
        /// </summary>
        private Tuple<int, int> GetBandWidth(int[] scope, bool isSameStream, H264FpriorityT selectedFpriority, H264SizeT selectedResolution, SmartCodingT selectedSmartCoding,
            EnableT isMode, EnableT isAudioCodec, SdRecT? sdRec)
        {
            int minBandWidth, maxBandWidth;
            // The scope is used only when it has exactly SCOPE_LENGTH entries; index 0 is the
            // minimum and index 1 the maximum. A null or wrongly sized scope falls back to
            // m_MinBandWidth and m_MaxBandWidth.
            if (scope != null && scope.Length == SCOPE_LENGTH)
            {
                minBandWidth = scope[0];
                maxBandWidth = scope[1];
            }
            else
            {
                minBandWidth = m_MinBandWidth;
                maxBandWidth = m_MaxBandWidth;
            }

            //Change bandwidth range according to SD stream GOP setting, when use "Set via SD codec setting"
            if (isSameStream && sdRec.HasValue)
            {
                // This range replaces the scope entirely rather than narrowing it, so it can be
                // wider than the camera scope.
                var tpl = BandWidthRangeMgr.GetBandWidthRange(selectedFpriority, selectedResolution, selectedSmartCoding, isMode, isAudioCodec, sdRec.Value);
                minBandWidth = tpl.Item1;
                maxBandWidth = tpl.Item2;
            }

            // Item1 is the minimum and Item2 the maximum, both inclusive for IsValidBandWidth.
            return new Tuple<int, int>(minBandWidth, maxBandWidth);
        }

        /// <summary>
        /// True only when the value is offered by the camera and lies within the inclusive range;
        /// unlisted values are rejected even if in range. Example: 512 with range 256–1024 passes
        /// only when listed.
        /// </summary>
        private bool IsValidBandWidth(int bandWidthValue, bool isExists, int minBandWidth, int maxBandWidth)
        {
            bool isValid = false;
            //Skip invalid value
            if (isExists)
            {
                //m_MinBandWidth and m_MaxBandWidth come from server and mode may get or set them.So need use local to determine current scope.
                isValid = minBandWidth <= bandWidthValue && bandWidthValue <= maxBandWidth;
            }

            return isValid;
        }

        /// <summary>
        /// Static entry point that forwards to the instance handler; a null behavior makes the call
        /// do nothing.
        /// </summary>
        private static void AutoChangeQuality(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeQuality(paramDic);
            }
        }

        /// <summary>
        /// Limits the quality combo box to the StreamQualT entries the camera reports for the
        /// stream, encoding and frame priority.
        /// </summary>
        private void AutoChangeQuality(Dictionary<Type, Object> paramDic)
        {
            if (paramDic == null ||
                !paramDic.ContainsKey(typeof(StreamFlagT)) ||
                !paramDic.ContainsKey(typeof(H264FpriorityT)) ||
                !paramDic.ContainsKey(typeof(EncodeTypeT)) ||
                !paramDic.ContainsKey(typeof(ComboBoxElement)))
            {
                return;
            }

            StreamFlagT fixStreamFlag = (StreamFlagT)paramDic[typeof(StreamFlagT)];
            H264FpriorityT selectedFpriority = (H264FpriorityT)paramDic[typeof(H264FpriorityT)];
            EncodeTypeT selectedVideoType = (EncodeTypeT)paramDic[typeof(EncodeTypeT)];
            ComboBoxElement cmbQualityElement = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            if (cmbQualityElement != null)
            {
                // The selected value is read before ItemsSource is replaced so it can be kept if
                // still offered.
                var cmbWidthElement = cmbQualityElement.GetComboBoxControl();
                int? qualitySelectedValue = (int?)cmbWidthElement.SelectedValue;

                var selBandWidthTypeDic = CommonResource.GetEnumAttributeByType(typeof(StreamQualT));

                var qualityArr = CameraCapabilityInfo.Instance.GetQuality(cmbQualityElement.MacAddress, fixStreamFlag, selectedVideoType, selectedFpriority);
                if (qualityArr != null)
                {
                    // Only element 1, the list of offered quality values as strings, is used here;
                    // each StreamQualT attribute Value is matched against it.
                    List<string> qualityList = (List<string>)qualityArr[1];

                    Dictionary<int, string> dicDataSource = new Dictionary<int, string>();
                    foreach (KeyValuePair<int, EnumAttribute> value in selBandWidthTypeDic)
                    {
                        if (qualityList.Contains(value.Value.Value))
                        {
                            dicDataSource.Add(value.Key, value.Value.LanId.GetLanguageStr());
                        }
                    }
                    cmbWidthElement.ItemsSource = dicDataSource;

                    if (qualitySelectedValue.HasValue)
                    {
                        int currentValue = qualitySelectedValue.Value;
                        // When the previous quality is no longer offered, H264Fpriority_4 falls
                        // back to StreamQualT.標準 and any other frame priority to StreamQualT.高画質;
                        // that fallback is set without checking it against the new list.
                        if (!dicDataSource.ContainsKey(qualitySelectedValue.Value))
                        {
                            currentValue = (selectedFpriority == H264FpriorityT.H264Fpriority_4) ? (int)StreamQualT.標準 : (int)StreamQualT.高画質;
                        }
                        cmbWidthElement.SelectedValue = currentValue;
                    }
                }
            }
        }

        /// <summary>
        /// Static entry point that forwards to the instance handler when a behavior is given.
        /// </summary>
        private static void AutoChangeSmartCoding(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeSmartCoding(paramDic);
            }
        }

        /// <summary>
        /// Needs aspect, encoding and frame priority together with the target combo box, then
        /// passes them and the SD codec flag to JpegStreamMgr.ChangeStreamGop, which does the
        /// actual list update.
        /// </summary>
        private void AutoChangeSmartCoding(Dictionary<Type, Object> paramDic)
        {
            if (paramDic == null ||
                !paramDic.ContainsKey(typeof(StreamFlagT)) ||
                !paramDic.ContainsKey(typeof(ImageModeT)) ||
                !paramDic.ContainsKey(typeof(H264FpriorityT)) ||
                !paramDic.ContainsKey(typeof(EncodeTypeT)) ||
                !paramDic.ContainsKey(typeof(ComboBoxElement)))
            {
                return;
            }

            StreamFlagT fixStreamFlag = (StreamFlagT)paramDic[typeof(StreamFlagT)];
            ImageModeT selectedAspect = (ImageModeT)paramDic[typeof(ImageModeT)];
            EncodeTypeT selectedVideoType = (EncodeTypeT)paramDic[typeof(EncodeTypeT)];
            H264FpriorityT selectedFpriority = (H264FpriorityT)paramDic[typeof(H264FpriorityT)];
            ComboBoxElement cmbBandWidthElement = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            if (cmbBandWidthElement != null)
            {
                bool isSelectedSdReccodecSame = CameraInfo.Instance.IsSelectedSdReccodecSameByStreamFlag(cmbBandWidthElement.MacAddress, fixStreamFlag);
                JpegStreamMgr.Instance.ChangeStreamGop(cmbBandWidthElement, fixStreamFlag, selectedAspect, selectedVideoType, selectedFpriority,
                    isSelectedSdReccodecSame);
            }
        }

        /// <summary>
        /// Static entry point that forwards to the instance handler when a behavior is given.
        /// </summary>
        private static void AutoChangeRefreshTime(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeRefreshTime(paramDic);
            }
        }

        /// <summary>
        /// Rebuilds the refresh-time combo box from the smart coding choice and shows it only for
        /// Stationary.
        /// </summary>
        private void AutoChangeRefreshTime(Dictionary<Type, Object> paramDic)
        {
            if (paramDic == null ||
                !paramDic.ContainsKey(typeof(StreamFlagT)) ||
                !paramDic.ContainsKey(typeof(SmartCodingT)) ||
                !paramDic.ContainsKey(typeof(ComboBoxElement)))
            {
                return;
            }

            StreamFlagT fixStreamFlag = (StreamFlagT)paramDic[typeof(StreamFlagT)];
            SmartCodingT selectedSmartCoding = (SmartCodingT)paramDic[typeof(SmartCodingT)];
            ComboBoxElement cmbRefreshTimeElement = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            if (cmbRefreshTimeElement != null)
            {
                var cmbWidthElement = cmbRefreshTimeElement.GetComboBoxControl();
                int? refreshTimeSelectedValue = (int?)cmbWidthElement.SelectedValue;

                var refreshTimeDic = CommonResource.GetEnumAttributeByType(typeof(H264RintT));
              
                // Filled per smart coding mode below; an empty list leaves the combo box with no
                // items.
                var refreshTimeList = new List<H264RintT>();

                Visibility isShow = Visibility.Collapsed;
                switch (selectedSmartCoding)
                {
                    case SmartCodingT.Stationary:
                        bool isSelectedSdReccodecSame = CameraInfo.Instance.IsSelectedSdReccodecSameByStreamFlag(cmbRefreshTimeElement.MacAddress, fixStreamFlag);
                        // Walks the enum by incrementing it, so every underlying value between
                        // H264Rint_0point2 and H264Rint_8 inclusive is offered; this relies on
                        // those members being consecutive.
                        for (var rateT = H264RintT.H264Rint_0point2; rateT <= H264RintT.H264Rint_8; rateT++)
                        {
                            //If use "Set via SD codec setting"?
                            if (!isSelectedSdReccodecSame || (int)rateT <= (int)H264RintT.H264Rint_2)
                            {
                                // When the stream follows the SD codec setting, only values up to
                                // H264Rint_2 are offered.
                                refreshTimeList.Add(rateT);
                            }
                        }
                        isShow = Visibility.Visible;
                        break;
                    case SmartCodingT.Moving_normal:
                    case SmartCodingT.Moving_incl_vp:
                    case SmartCodingT.Motion:
                    case SmartCodingT.Wait:
                    case SmartCodingT.Walk:
                    case SmartCodingT.Wave:
                    case SmartCodingT.VehicleLicence:
                    case SmartCodingT.ProtectArea:
                        // Moving and analytics modes offer only H264Rint_1, and the combo box
                        // stays collapsed because isShow is not changed here.
                        refreshTimeList.Add(H264RintT.H264Rint_1);
                        break;
                    case SmartCodingT.Off:
                    default:

                        break;
                }

                Dictionary<int, string> dicDataSource = new Dictionary<int, string>();
                foreach (KeyValuePair<int, EnumAttribute> value in refreshTimeDic)
                {
                    // Each attribute key is cast to H264RintT, so entries are kept in the order of
                    // refreshTimeDic, not of refreshTimeList.
                    if (refreshTimeList.Contains((H264RintT)value.Key))
                    {
                        dicDataSource.Add(value.Key, value.Value.LanId.GetLanguageStr());
                    }
                }

                cmbRefreshTimeElement.Visibility = isShow;
                cmbWidthElement.ItemsSource = dicDataSource;

                if (refreshTimeSelectedValue.HasValue)
                {
                    int currentValue;
                    if (dicDataSource.ContainsKey(refreshTimeSelectedValue.Value))
                    {
                        currentValue = refreshTimeSelectedValue.Value;
                    }
                    else
                    {
                        // A previous value missing from the new list becomes H264Rint_4; this
                        // happens even when H264Rint_4 itself was not added, for example in the
                        // Moving modes.
                        currentValue = (int)H264RintT.H264Rint_4;
                    }
                    cmbWidthElement.SelectedValue = currentValue;
                }
            }
        }

        /// <summary>
        /// Static entry point that forwards to the instance handler when a behavior is given.
        /// </summary>
        private static void AutoChangeFpriority(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeFpriority(paramDic);
            }
        }

        /// <summary>
        /// Only checks for a stream flag and a target combo box, then lets
        /// JpegStreamMgr.ChangeFpriority rebuild the frame priority list.
        /// </summary>
        private void AutoChangeFpriority(Dictionary<Type, Object> paramDic)
        {
            if (paramDic == null ||
                !paramDic.ContainsKey(typeof(StreamFlagT)) ||
                !paramDic.ContainsKey(typeof(ComboBoxElement)))
            {
                return;
            }

            StreamFlagT fixStreamFlag = (StreamFlagT)paramDic[typeof(StreamFlagT)];
            ComboBoxElement cmbFpriorityElement = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            if (cmbFpriorityElement != null)
            {
                JpegStreamMgr.Instance.ChangeFpriority(cmbFpriorityElement, fixStreamFlag);
            }
        }

        /// <summary>
        /// Static entry point that forwards to the privacy guard handler when a behavior is given.
        /// </summary>
        private static void AutoByPrivacyGuard(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeByPrivacyGuard(paramDic);
            }
        }

        /// <summary>
        /// A privacy guard change is handled exactly like a resolution change, by running
        /// AutoChangeResolution with the same dictionary.
        /// </summary>
        private void AutoChangeByPrivacyGuard(Dictionary<Type, object> paramDic)
        {
            AutoChangeResolution(paramDic);
        }

        /// <summary>
        /// Static entry point that forwards to the instance handler when a behavior is given.
        /// </summary>
        private static void AutoChangeByStreamResolution(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeByStreamResolution(paramDic);
            }
        }

        /// <summary>
        /// Shares AutoChangeResolution with the privacy guard handler, so both events refresh the
        /// same dependent controls.
        /// </summary>
        private void AutoChangeByStreamResolution(Dictionary<Type, Object> paramDic)
        {
            AutoChangeResolution(paramDic);
        }

        /// <summary>
        /// Static entry point that forwards to the instance handler when a behavior is given.
        /// </summary>
        private static void AutoChangeStreamFps(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeStreamFps(paramDic);
            }
        }

        /// <summary>
        /// Passes the dictionary unchanged to AutoChangeFps.
        /// </summary>
        private void AutoChangeStreamFps(Dictionary<Type, object> paramDic)
        {
            AutoChangeFps(paramDic);
        }

        /// <summary>
        /// Static entry point that forwards to the instance handler when a behavior is given.
        /// </summary>
        private static void AutoChangeByRtspMode(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeByRtspMode(paramDic);
            }
        }

        /// <summary>
        /// Shows the transmission type combo box and the port text boxes according to the RTSP
        /// switch and the selected transmission types.
        /// </summary>
        private void AutoChangeByRtspMode(Dictionary<Type, object> paramDic)
        {
            if (paramDic == null ||
                !paramDic.ContainsKey(typeof(StreamFlagT)) ||
                !paramDic.ContainsKey(typeof(EnableT)) ||
                !paramDic.ContainsKey(typeof(ComboBoxElement)) ||
                !paramDic.ContainsKey(typeof(TextBoxElement)))
            {
                return;
            }

            EnableT enableT = (EnableT)paramDic[typeof(EnableT)];
            ComboBoxElement cmbTransmissionTypeElement = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];
            // Under the TextBoxElement key this handler expects a List<TextBoxElement> holding the
            // port fields, not a single element.
            List<TextBoxElement> txtPortElements = (List<TextBoxElement>)paramDic[typeof(TextBoxElement)];

            // EnableT.Off is the state treated as RTSP here; with any other value every field is
            // collapsed.
            bool isRtsp = enableT == EnableT.Off;
            Visibility isCmbTransmissionTypeShow = isRtsp ? Visibility.Visible : Visibility.Collapsed;
            Visibility isVideoPortShow = isRtsp && IsItemSelected(cmbTransmissionTypeElement, (int)EventMsgT.映像) ? Visibility.Visible : Visibility.Collapsed;
            // The audio port is shown only together with the video port and only when the camera
            // at m_MacAddress supports audio input; it uses the behavior field, not the combo
            // box's MacAddress.
            Visibility isAudioPortShow = isVideoPortShow == Visibility.Visible && CameraCapabilityInfo.Instance.IsAudioInputSupport(m_MacAddress) ? Visibility.Visible : Visibility.Collapsed;
            Visibility isMetadataPortShow = isRtsp && IsItemSelected(cmbTransmissionTypeElement, (int)EventMsgT.メタデータ) ? Visibility.Visible : Visibility.Collapsed;

            cmbTransmissionTypeElement.Visibility = isCmbTransmissionTypeShow;
            // The three visibilities are applied to the port list by SetTextBoxElementVisibility
            // after the combo box itself is shown or hidden.
            SetTextBoxElementVisibility(txtPortElements, isVideoPortShow, isAudioPortShow, isMetadataPortShow);
        }

        /// <summary>
        /// Static entry point that forwards to the transmission type handler; a null behavior makes
        /// the call do nothing.
        /// </summary>
        private static void AutoChangeByTransmissionType(JpegStreamChangedBehavior behavior, Dictionary<Type, Object> paramDic)
        {
            if (behavior != null)
            {
                behavior.AutoChangeByTransmissionType(paramDic);
            }
        }
    }
}
