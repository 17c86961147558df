/*
 * Builds and applies the parameter sets used when a JPEG or H.264 stream setting changes on a
 * GridElement. For a change function and stream, GetJpegStreamOperationParam reads a configured
 * table of Type-keyed dictionaries. It resolves CGI request codes in them into elements from
 * m_ElementBaseList, or into the enum value of a combo box's selection. The AutoChange methods
 * then unpack such a dictionary by type key and pass its parts to the JpegStreamMgr singleton.
 * Both sides depend on the same type keys, such as StreamFlagT, ImageModeT, EncodeTypeT, H264SizeT
 * and ComboBoxElement.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Converts;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Jpeg Stream Changed Behavior
    /// </summary>
    public partial class JpegStreamChangedBehavior : Behavior<GridElement>
    {
        /// <summary>
        /// Get the element by CgiReq
        /// </summary>
        /// <typeparam name="T">Element Type</typeparam>
        /// <param name="cgiReq">CGI Request value</param>
        /// <returns>Element instance</returns>
        private T GetElementByCgiReq<T>(CgiReqT cgiReq) where T : ElementBase
        {
            T item = null;

            // Returns null when the list is missing or no element has this CgiReq. The match is
            // searched twice, once by Any and once by FirstOrDefault.
            if (m_ElementBaseList != null && m_ElementBaseList.Any(m => m.CgiReq == cgiReq))
            {
                // The `as T` cast means that if the first element with this CgiReq is not a T, the
                // result is null, even when a later element would fit.
                item = m_ElementBaseList.FirstOrDefault(m => m.CgiReq == cgiReq) as T;
            }

            return item;
        }

        /// <summary>
        /// Get the selected item by CgiReq
        /// </summary>
        /// <param name="cgiReq">CGI Request value</param>
        /// <returns>Selected item</returns>
        private object GetComboBoxSelectedItemByCgiReq(CgiReqT cgiReq)
        {
            object obj = null;

            // With no enum type registered for this CgiReq, the selection cannot be typed, so the
            // method returns null.
            Type enumType = CommonResource.GetEnumTypeByCgiReq(cgiReq);
            
            if (enumType != null)
            {
                // Null also results when no ComboBoxBase has this CgiReq, or when nothing is
                // selected.
                var comboBoxBase = this.GetElementByCgiReq<ComboBoxBase>(cgiReq);

                if (comboBoxBase != null)
                {
                    if (comboBoxBase.SelectedItem.HasValue)
                    {
                        //// Enum型オブジェクトに変換
                        obj = Enum.ToObject(enumType, comboBoxBase.SelectedItem.Value.Key);
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Gets parameters for all streams
        /// </summary>
        /// <param name="getChangeForAllStream">Function to get the parameter of the stream</param>
        private List<Dictionary<Type, object>> GetAllStream(
            Func<StreamFlagT, int?, List<Dictionary<Type, object>>> getChangeForAllStream)
        {
            List<Dictionary<Type, object>> retList = new List<Dictionary<Type, object>>();
            // Steps through each enum value from Stream1 to Stream4 in ascending order and appends
            // every result in that order. Null is always passed as the int argument.
            for (StreamFlagT streamFlag = StreamFlagT.Stream1; streamFlag <= StreamFlagT.Stream4; streamFlag++)
            {
                retList.AddRange(getChangeForAllStream(streamFlag, null));
            }
            return retList;
        }

        /// <summary>
        /// Get the operation parameter that should be implemented when change the UI event
        /// </summary>
        /// <param name="func">Execution function </param>
        /// <param name="streamFlag">Stream index</param>
        /// <returns>Operation Parameter</returns>
        private List<Dictionary<Type, object>> GetJpegStreamOperationParam(
            JpegStreamChangedFuncT func, StreamFlagT streamFlag)
        {
            List<Dictionary<Type, object>> retList = new List<Dictionary<Type, object>>();

            // An unknown function, or a stream with no entry for it, gives an empty list rather
            // than null.
            if (JpegStreamChangedParamDic.ContainsKey(func))
            {
                var dic = JpegStreamChangedParamDic[func];

                #region -- Extract variable --

                if (dic.ContainsKey(streamFlag))
                {
                    var paramList = dic[streamFlag];
                    // When this is true, the per-entry check on whether a stream exists is skipped
                    // entirely.
                    var streamMap = ConvertUtil.IsStream3AndStream4Exists();

                    foreach (var param in paramList)
                    {
                        // An entry tagged with a camera type that the current camera model does
                        // not support stops the whole loop. That entry and every later entry in
                        // the list are dropped, while entries already added are kept.
                        if (param.ContainsKey(typeof(CameraTypeT)))
                        {
                            CameraTypeT cameraType = (CameraTypeT)param[typeof(CameraTypeT)];

                            if (!CameraInfoModelMgr.Instance.GetCameraModelInfo().IsSupportByCameraType(cameraType))
                            {
                                break;
                            }
                        }

                        if (!streamMap)
                        {
                            // Only entries that carry a StreamFlagT are checked, and only when
                            // Stream3 and Stream4 are not both present. Such an entry is skipped
                            // alone and the loop continues.
                            if (param.ContainsKey(typeof(StreamFlagT)))
                            {
                                StreamFlagT flag = (StreamFlagT)param[typeof(StreamFlagT)];

                                // Skip the parameter when the target stream does not exist.
                                if (!JpegStreamMgr.Instance.IsStreamExists(flag))
                                {
                                    continue;
                                }
                            }
                        }

                        // Builds a new dictionary so the configured table is never modified. Every
                        // key is copied and only the value is resolved.
                        Dictionary<Type, object> obj = new Dictionary<Type, object>();

                        foreach (var it in param)
                        {
                            object value;

                            // The key-type tests come before the value-type tests. A
                            // ComboBoxElement key holding a CgiReqT therefore becomes the element
                            // itself, not the enum value of its selection.
                            if (it.Key == typeof(ComboBoxElement))
                            {
                                var comboBoxElement = this.GetElementByCgiReq<ComboBoxElement>((CgiReqT)it.Value);

                                value = comboBoxElement;
                            }
                            else if (it.Key == typeof(KbpsTextBoxElement))
                            {
                                var kbpsTextBoxElement = this.GetElementByCgiReq<KbpsTextBoxElement>((CgiReqT)it.Value);

                                value = kbpsTextBoxElement;
                            }
                            else if (it.Key == typeof(TextBoxElement))
                            {
                                // For this key the value must be a List<CgiReqT>. Requests with no
                                // matching element add null entries, so the list keeps the same
                                // length and order.
                                List<CgiReqT> cgiReqList = (List<CgiReqT>)it.Value;
                                List<TextBoxElement> tbElemList = new List<TextBoxElement>();

                                foreach(var cgiReq in cgiReqList)
                                {
                                    tbElemList.Add(this.GetElementByCgiReq<TextBoxElement>(cgiReq));
                                }

                                value = tbElemList;
                            }
                            else if (it.Value is CgiReqT)
                            {
                                value = GetComboBoxSelectedItemByCgiReq((CgiReqT)it.Value);
                            }
                            else if (it.Value is List<CgiReqT>)
                            {
                                List<CgiReqT> cgiReqList = (List<CgiReqT>)it.Value;
                                List<ComboBoxElement> retElem = new List<ComboBoxElement>();
                                foreach(var cgiReq in cgiReqList)
                                {
                                    retElem.Add(this.GetElementByCgiReq<ComboBoxElement>(cgiReq));
                                }

                                value = retElem;
                            }
                            else
                            {
                                // Values that are not request codes, such as the StreamFlagT or
                                // CameraTypeT tags, pass through unchanged.
                                value = it.Value;
                            }

                            obj.Add(it.Key, value);
                        }

                        retList.Add(obj);
                    }
                }

                #endregion

            }

            return retList;
        }

        /// <summary>
        /// Whether the specified item has been selected
        /// </summary>
        /// <param name="comboBoxElement">Extended combobox</param>
        /// <param name="itemEnumIndex">Index value to be determined</param>
        /// <returns>True: Selected</returns>
        private bool IsItemSelected(ComboBoxElement comboBoxElement, int itemEnumIndex)
        {
            // The pattern test fails both when SelectedItem is null and when it holds something
            // other than a KeyValuePair<int, string>. Either case counts as not selected.
            if (comboBoxElement == null || !(comboBoxElement.SelectedItem is KeyValuePair<int, string> kv))
            {
                return false;
            }

            // Compares only the key. For example, a selected pair with key 2 matches an
            // itemEnumIndex of 2 whatever its display text is.
            return kv.Key == itemEnumIndex;
        }

        /// <summary>
        /// Set the visibility for port settings
        /// </summary>
        /// <param name="textBoxElementList">Port setting collection</param>
        /// <param name="uniVisibility">UNI-CAST visibility</param>
        /// <param name="uniAudioVisibility">UNI-CAST(Audio)visibility</param>
        /// <param name="mlVisibility">MULTI-CAST visibility</param>
        private void SetTextBoxElementVisibility(List<TextBoxElement> textBoxElementList,
            Visibility uniVisibility, Visibility uniAudioVisibility, Visibility mlVisibility)
        {
            // Each element is matched on its CgiReq across all four streams' port requests.
            // Elements with any other CgiReq keep their current visibility.
            foreach (var elem in textBoxElementList)
            {
                switch (elem.CgiReq)
                {
                    // Unicast ports take uniVisibility.
                    case CgiReqT.H264UNIPORT:
                    case CgiReqT.H264UNIPORT_2:
                    case CgiReqT.H264UNIPORT_3:
                    case CgiReqT.H264UNIPORT_4:
                        elem.Visibility = uniVisibility;
                        break;
                    // The second unicast port of each stream takes uniAudioVisibility.
                    case CgiReqT.H264UNIPORT2:
                    case CgiReqT.H264UNIPORT2_2:
                    case CgiReqT.H264UNIPORT2_3:
                    case CgiReqT.H264UNIPORT2_4:
                        elem.Visibility = uniAudioVisibility;
                        break;
                    // Multicast address, port and TTL for each stream all take mlVisibility.
                    case CgiReqT.H264MLADD:
                    case CgiReqT.H264MLPORT:
                    case CgiReqT.H264MLTTL:
                    case CgiReqT.H264MLADD_2:
                    case CgiReqT.H264MLPORT_2:
                    case CgiReqT.H264MLTTL_2:
                    case CgiReqT.H264MLADD_3:
                    case CgiReqT.H264MLPORT_3:
                    case CgiReqT.H264MLTTL_3:
                    case CgiReqT.H264MLADD_4:
                    case CgiReqT.H264MLPORT_4:
                    case CgiReqT.H264MLTTL_4:
                        elem.Visibility = mlVisibility;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the search condition by the resolution when an automatic conversion operation is performed
        /// </summary>
        /// <param name="stream">Stream Index</param>
        /// <returns>Search Criteria</returns>
        private Dictionary<JpegStreamChangedFuncT, StreamFlagT> GetAutoChangedByResolution(StreamFlagT stream)
        {
            // Delegates directly to the stream manager, so the behavior keeps no state of its own
            // for this lookup.
            return JpegStreamMgr.Instance.GetAutoChangedByResolution(stream);
        }

        /// <summary>
        ///  Automatic conversion size process
        /// </summary>
        /// <param name="behavior">JpegStreamBehavior instance</param>
        /// <param name="paramDic">Handling Parameters</param>
        private static void AutoChangeResolution(JpegStreamChangedBehavior behavior,
            Dictionary<Type, object> paramDic)
        {
            // The static form takes the behavior as an argument and forwards to the instance
            // overload. A null behavior makes the call do nothing.
            behavior?.AutoChangeResolution(paramDic);
        }

        /// <summary>
        /// Automatic conversion size process
        /// </summary>
        /// <param name="paramDic">Handling Parameters</param>
        private void AutoChangeResolution(Dictionary<Type, object> paramDic)
        {
            // All five keys are required. If any key is missing, the method returns without
            // changing anything and reports nothing.
            if (paramDic == null
                || !paramDic.ContainsKey(typeof(StreamFlagT))
                || !paramDic.ContainsKey(typeof(ImageModeT))
                || !paramDic.ContainsKey(typeof(EncodeTypeT))
                || !paramDic.ContainsKey(typeof(H264SizeT))
                || !paramDic.ContainsKey(typeof(ComboBoxElement)))
            {
                return;
            }
            var stream = (StreamFlagT)paramDic[typeof(StreamFlagT)];
            var imageMode = (ImageModeT)paramDic[typeof(ImageModeT)];
            var encodeType = (EncodeTypeT)paramDic[typeof(EncodeTypeT)];
            // The H264SizeT value is expected to be the List<ComboBoxElement> produced from a list
            // of request codes in GetJpegStreamOperationParam.
            var h264SizeElementList = (List<ComboBoxElement>)paramDic[typeof(H264SizeT)];
            var elem = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            // A missing target combo box skips the change, even though the key itself was present.
            if (elem != null)
            {
                JpegStreamMgr.Instance.ChangeResolution(elem, stream,
                    imageMode, encodeType, h264SizeElementList);
            }
        }

        /// <summary>
        /// Automatic conversion frame processing
        /// </summary>
        /// <param name="behavior">JpegStreamBehavior instance</param>
        /// <param name="paramDic">Conversion parameter</param>
        private static void AutoChangeFps(JpegStreamChangedBehavior behavior,
            Dictionary<Type, object> paramDic)
        {
            // Forwards to the instance overload. A null behavior makes the call do nothing.
            behavior?.AutoChangeFps(paramDic);
        }

        /// <summary>
        /// Automatic conversion frame process
        /// </summary>
        /// <param name="paramDic">conversion parameter</param>
        private void AutoChangeFps(Dictionary<Type, object> paramDic)
        {
            // Unlike AutoChangeResolution, H264SizeT is optional here, because Stream1 does not
            // need it and Streams 2 to 4 fall back to nulls without it.
            if (paramDic == null
                || !paramDic.ContainsKey(typeof(StreamFlagT))
                || !paramDic.ContainsKey(typeof(ImageModeT))
                || !paramDic.ContainsKey(typeof(EncodeTypeT))
                || !paramDic.ContainsKey(typeof(ComboBoxElement)))
            {
                return;
            }

            var stream = (StreamFlagT)paramDic[typeof(StreamFlagT)];
            var imageMode = (ImageModeT)paramDic[typeof(ImageModeT)];
            var encodeType = (EncodeTypeT)paramDic[typeof(EncodeTypeT)];
            var elem = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            ComboBoxElement enableElem = null;
            ComboBoxElement frameRateElem = null;
            List<ComboBoxElement> H264SizeElementList = null;
            // Stream1 passes only the size list, and the enable and frame-rate elements stay null.
            // Any stream value outside Stream1 to Stream4 leaves all three as null.
            switch (stream)
            {
                case StreamFlagT.Stream1:
                    H264SizeElementList = paramDic.ContainsKey(typeof(H264SizeT))
                        ? paramDic[typeof(H264SizeT)] as List<ComboBoxElement>
                        : null;
                    break;
                case StreamFlagT.Stream2:
                case StreamFlagT.Stream3:
                case StreamFlagT.Stream4:
                    // All three of H264SizeT, EnableT and H264NRFrameRateT must be present. If
                    // even one is missing, all three arguments become null together rather than
                    // partly filled.
                    bool nrFrameRateIsEnable = paramDic.ContainsKey(typeof(H264SizeT))
                         && paramDic.ContainsKey(typeof(EnableT))
                         && paramDic.ContainsKey(typeof(H264NRFrameRateT));
                    // Only the first combo box of the EnableT list and of the H264NRFrameRateT
                    // list is used.
                    enableElem = nrFrameRateIsEnable ? (paramDic[typeof(EnableT)] as List<ComboBoxElement>)[0] : null;
                    frameRateElem = nrFrameRateIsEnable ? (paramDic[typeof(H264NRFrameRateT)] as List<ComboBoxElement>)[0] : null;
                    H264SizeElementList = nrFrameRateIsEnable ? paramDic[typeof(H264SizeT)] as List<ComboBoxElement> : null;
                    break;
            }

            // The manager is called only when there is a target combo box, matching the rule in
            // AutoChangeResolution.
            if (elem != null)
            {
                JpegStreamMgr.Instance.ChangeStreamFps(elem, stream, imageMode, encodeType, enableElem, frameRateElem,
                    H264SizeElementList);
            }
        }

        /// <summary>
        /// Automatic conversion band width handling
        /// </summary>
        /// <param name="behavior">JpegStreamBehavior instance</param>
        /// <param name="paramDic">Conversion parameters</param>
        private static void AutoChangeBandWidth(JpegStreamChangedBehavior behavior,
            Dictionary<Type, object> paramDic)
        {
            // Forwards the same parameter dictionary to the instance overload. A null behavior
            // makes the call do nothing.
            behavior?.AutoChangeBandWidth(paramDic);
        }
    }
}
