/*
 * A camera-model variant of JpegStreamMgr that fills stream resolution pulldowns, picks which
 * SmartCoding choices to offer, caps frame rates under a privacy-guard rule and flags
 * SMART_VIQS/SMART_PSKIP changes. ChangeResolution gathers the image-mode info, the camera's
 * supported sizes and the rules derived from other views, then hands one set of collections to a
 * per-stream helper and binds the result to the combobox. GetJpegStreamFps runs
 * GetMaxFpsByRules(info, …), which asks IsMaxFpsRuleExists first and then takes its cap from the
 * bool overload. Most other members return fixed values for this model.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;


namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Overrides that return constants fix this model's answers, such as Stream3 leaving out 1280,
    /// every stream being shown, and no Stream2 sizes being ruled out by Stream1.
    /// </summary>
    public class JpegStreamMgr_Next_S : JpegStreamMgr, IJpegStreamMgr
    {
        /// <summary>
        /// 機種别画質解像度変更処理
        /// </summary>
        /// <param name="targetComboBoxElement">解像度プルダウン</param>
        /// <param name="stream">ストリーム</param>
        /// <param name="selectedImageMode">画質モード</param>
        /// <param name="selectedEncodeType">暗号化種類</param>
        /// <param name="h264SizeComboBoxElementList">全てのストリームのサイズプルダウンリスト</param>
        public void ChangeResolution(ComboBoxElement targetComboBoxElement, StreamFlagT stream, ImageModeT selectedImageMode, EncodeTypeT selectedEncodeType, List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            //解像度プルダウン
            var h264SizeDic = CommonResource.GetEnumAttributeByType(typeof(H264SizeT));
            // The per-stream helper fills these three collections. targetResolutionDic becomes the
            // pulldown's ItemsSource, and targetResolutionList with targetDic are passed to
            // GetDefaultSelectValue to pick the selection.
            var targetDic = new Dictionary<int, EnumAttribute>();
            var targetResolutionDic = new Dictionary<int, string>();
            var targetResolutionList = new List<string>();
            var targetCombobox = targetComboBoxElement.GetComboBoxControl();
            // The current selection is read before ItemsSource is replaced so it can be restored
            // afterwards. It is null when nothing is selected yet, and then no selection is set at
            // the end.
            var currentH264Size = targetCombobox.SelectedValue != null ? (H264SizeT?)targetCombobox.SelectedValue : null;
            //画質モード
            var info = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(selectedImageMode) as ImageModeInfo_Common;
            // The "as" cast gives null for any image-mode info that is not ImageModeInfo_Common.
            // In that case the method returns before the pulldown is touched, so its old items and
            // selection stay.
            if (info == null)
            {
                return;
            }
            //IPROPSAPIから取得
            var cgiSize = CameraCapabilityInfo.Instance.GetImageSizeList(targetComboBoxElement.MacAddress, stream, selectedEncodeType, info);
            //解像度表示ルール(privacyGuard, aiVmd, Stream1の値によって表示ルール変更)
            GetResolutionRuleByOtherView(targetComboBoxElement.MacAddress, info, out bool isPrivacyCardEnable, out bool is64Image, out bool isStream2Unsupport, out PrvTargetStreamT? targetStream);
            //スストリーム別処理
            switch (stream)
            {
                // Only the JPEG stream gets the full set of rules: privacy card state, 64-image
                // flag, Stream2 support, target stream and the camera's size list.
                case StreamFlagT.JPEG:
                    Jpeg1ResolutionProcess(info, h264SizeComboBoxElementList, isPrivacyCardEnable, is64Image, isStream2Unsupport, targetStream, h264SizeDic, cgiSize, targetResolutionList, targetDic, targetResolutionDic);
                    break;
                // JPEG2 builds its list without the camera size list or the privacy rules. Its
                // pulldown is collapsed, not emptied, when Stream2 is unsupported.
                case StreamFlagT.JPEG2:
                    Jpeg2ResolutionProcess(info, h264SizeComboBoxElementList, h264SizeDic, targetResolutionList, targetDic, targetResolutionDic);
                    //Visible
                    targetComboBoxElement.Visibility = isStream2Unsupport ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                    break;
                // Stream1–Stream4 pass currentH264Size by ref, so the helper can replace the value
                // that gets selected below. A stream value not listed here leaves the collections
                // empty, and the pulldown is bound to an empty dictionary.
                case StreamFlagT.Stream1:
                case StreamFlagT.Stream2:
                case StreamFlagT.Stream3:
                case StreamFlagT.Stream4:
                    StreamResolutionProcess(targetComboBoxElement, stream, info, h264SizeComboBoxElementList, isPrivacyCardEnable, is64Image, isStream2Unsupport, targetStream, h264SizeDic, cgiSize, targetResolutionList, targetDic, targetResolutionDic, ref currentH264Size);
                    break;
            }
            //プルダウンに反映
            targetCombobox.ItemsSource = targetResolutionDic;
            //選択値表示
            if (currentH264Size != null)
            {
                // The earlier size is passed to GetDefaultSelectValue with the newly built lists,
                // so the chosen value can differ from the old one when that size is no longer
                // offered.
                targetCombobox.SelectedValue = GetDefaultSelectValue(currentH264Size.Value, targetResolutionList, targetDic, targetComboBoxElement.MacAddress, info);
            }
        }

        /// <summary>
        /// ストリームと解像度に対する自動変更のEnum値を返す
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <returns>変更Enum値</returns>
        public virtual Dictionary<JpegStreamChangedFuncT, StreamFlagT> GetAutoChangedByResolution(StreamFlagT stream)
        {
            //プライバシーガード
            return new Dictionary<JpegStreamChangedFuncT, StreamFlagT>{ { JpegStreamChangedFuncT.AutoByPrivacyGuard, stream } };
        }

        /// <summary>
        /// プライバシーガードのstream変更とスマートビューイキ取得の状態の組み合わせチェック
        /// </summary>
        /// <param name="dic">変更内容一覧</param>
        /// <param name="mac">カメラのMACアドレス</param>
        /// <param name="isChangedMenu">メニュ再読み込みフラグ</param>
        /// <returns>警告ダイアログ表示フラグ</returns>
        public bool IsShowViqsStatusChangedMsg(Dictionary<CgiReqT, int> dic, string mac, ref bool isChangedMenu)
        {
            // The returned flag is true only when a setting turns on from off. isChangedMenu
            // reports any toggle. When dic is null, false is returned and isChangedMenu keeps the
            // caller's value.
            bool isViqsChanged = false;
            if (dic != null)
            {
                //SMART_VIQS : [ORG] OFF(0)→ON(1)
                //  dic [NEW] OFF(0)→ON(1)/ON(1)→OFF(0)
                if (dic.ContainsKey(CgiReqT.SMART_VIQS))
                {
                    // Example: the camera holds SmartViqsFace_0 and dic asks for 1, so both flags
                    // become true. The camera holds 1 and dic asks for 0, so only isChangedMenu is
                    // true. Both are nonzero, so both are false. This assignment overwrites the
                    // caller's isChangedMenu whenever SMART_VIQS is present.
                    var viqsFace = CameraInfo.Instance.GetCameraDataByCgiReq<SmartViqsFaceT>(mac, CgiReqT.SMART_VIQS);
                    var viqsFaceDic = (SmartViqsFaceT)dic[CgiReqT.SMART_VIQS];
                    isViqsChanged = viqsFace == SmartViqsFaceT.SmartViqsFace_0 && viqsFaceDic != 0; //② SMART_VIQS : [ORG] OFF(0)→ON(1)                                                                                                               
                    isChangedMenu = isViqsChanged || (!viqsFace.Equals(SmartViqsFaceT.SmartViqsFace_0) && viqsFaceDic == SmartViqsFaceT.SmartViqsFace_0); //① SMART_VIQS : [ORG] ON(1)→OFF(0)
                }

                //SMART_PSKIP : [ORG] OFF(0)→ON(1)
                //  dic [NEW] OFF(1)→ON(0)/ON(0)→OFF(1)
                if(dic.ContainsKey(CgiReqT.SMART_PSKIP))
                {
                    var smartPskip = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(mac, CgiReqT.SMART_PSKIP);
                    var smartPskipDic = (EnableT)dic[CgiReqT.SMART_PSKIP];
                    // && binds tighter than ||, so the result is the earlier VIQS result OR
                    // (Off→On for SMART_PSKIP).
                    isViqsChanged = isViqsChanged || smartPskip == EnableT.Off && smartPskipDic == EnableT.On; //① SMART_PSKIP : [ORG] OFF(0)→ON(1)　
                    // | binds tighter than ||, so this reads (isChangedMenu | isViqsChanged) ||
                    // value differs. Unlike the VIQS block it keeps an earlier true, and any
                    // difference between camera and requested PSKIP values sets the menu flag.
                    isChangedMenu = isChangedMenu | isViqsChanged || !(smartPskip == smartPskipDic); //② SMART_PSKIP : [ORG] ON(1)→OFF(0)
                }
            }
            return isViqsChanged;
        }

        /// <summary>
        /// ルールに基づいたFPS値を返す
        /// </summary>
        /// <param name="imageModeInfo">画像モード</param>
        /// <param name="streamFlag">ストリーム</param>
        /// <param name="stream2Size">ストリーム2の解像度</param>
        /// <param name="stream4Size">ストリーム4の解像度</param>
        /// <param name="h264">H264,MJPEG(true:H264)</param>
        /// <param name="h264NRFrameRate">H264NRフレームレート</param>
        /// <returns>fps値</returns>
        public double? GetMaxFpsByRules(ImageModeInfoBase imageModeInfo, StreamFlagT? streamFlag = null, H264SizeT? stream2Size = null, H264SizeT? stream4Size = null, EnableT? h264 = null, H264NRFrameRateT? h264NRFrameRate = null)
        {
            //仕様で最大FPSのルールがあるか判断
            if (!this.IsMaxFpsRuleExists(imageModeInfo, streamFlag))
            {
                // A null result means there is no cap. IsMaxFpsRuleExists is true for every stream
                // except JPEG, a null streamFlag included, when the privacy card is enabled for
                // the current camera model's MAC. It reads that MAC from CameraInfoModelMgr rather
                // than from a parameter.
                return null;
            }

            //最大FpsEnumキー値を返す
            var fpsAttr = CommonResource.GetEnumAttributeByField(this.GetMaxFpsByRules(imageModeInfo.ImageFps == ImageFpsT.Fps_30));
            // The cap enum comes from whether the image mode runs at Fps_30. Its enum attribute's
            // Value string is converted to the double handed to the frame-rate lookup.
            return (fpsAttr.Value).ToDoubleValue(true);
        }

        /// <summary>
        /// 最大H264NRFrameRate値を返す
        /// </summary>
        /// <param name="isFpsEqual30">fps値がTrueの場合</param>
        /// <returns>H264NRFrameRate値</returns>
        public virtual H264NRFrameRateT GetMaxFpsByRules(bool isFpsEqual30)
        {
            // Only two caps exist: H264NRFrameRate_10 for a 30 fps image mode and
            // H264NRFrameRate_8point3 for any other fps.
            return isFpsEqual30 ? H264NRFrameRateT.H264NRFrameRate_10 : H264NRFrameRateT.H264NRFrameRate_8point3;
        }

        /// <summary>
        /// 最大KPS値の仕様があるか判断
        /// </summary>
        /// <param name="imageModeInfo">画像モード</param>
        /// <param name="streamFlag">ストリーム</param>
        /// <returns>仕様があるかbool値</returns>
        public virtual bool IsMaxFpsRuleExists(ImageModeInfoBase imageModeInfo, StreamFlagT? streamFlag)
        {
            //仕様で最大FPSが2種類存在する場合にtrue
            return streamFlag != StreamFlagT.JPEG && imageModeInfo.IsPrivacyCardEnable(CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress);
        }

        /// <summary>
        /// SmartCoding項目が画像反転によって変更されたら、何かの処理が必要だと示す
        /// </summary>
        /// <returns>falseで処理不要と通知</returns>
        public virtual bool IsSmartCodingChangedForImageRotate()
        {
            // This model needs no SmartCoding rework after image rotation.
            return false;
        }

        /// <summary>
        /// VIQS項目が画像反転によって変更されたら、何かの処理が必要だと示す
        /// </summary>
        /// <returns>falseで処理不要と通知</returns>
        public virtual bool IsViqsChangedForImageRotate()
        {
            // This model needs no VIQS rework after image rotation.
            return false;
        }

        /// <summary>
        /// プライバシーガードONの場合、Jpeg2の最大解像度を決定する
        /// </summary>
        /// <param name="h264SizeComboBoxElementList">全てのストリームのサイズプルダウンリスト</param>
        /// <param name="isPrivacyCardEnable">プライバシーガードの状態(true:ON, false:OFF)</param>
        /// <returns>Jpeg2の特定の表示解像度インデックスを返し、無条件で1280表示の場合はnull(H264Size_Undefined)を返す</returns>
        public override int? GetJpeg2ResolutionForJpeg1(List<ComboBoxElement> h264SizeComboBoxElementList, bool isPrivacyCardEnable)
        {
            //無条件の場合は、null返却
            return null;
        }

        /// <summary>
        /// jpeg解像度はStreamの値に影響されるかフラグを返す
        /// </summary>
        /// <param name="isPrivacyCardEnable">プライバシーガードの状態(true:ON, false:OFF)</param>
        /// <returns>影響されないならtrue返却</returns>
        public override bool IsJpegResolutionByStream(bool isPrivacyCardEnable)
        {
            //プライバシーガード=ON固定
            return isPrivacyCardEnable;
        }

        /// <summary>
        /// DDNSの[みえまーす!]ボタンTooltip テキストを返す
        /// </summary>
        /// <returns>bool値(True:Tooltip表示)</returns>
        public override bool IsDDNSMiemasuByAiVmd()
        {
            // The DDNS button tooltip is never shown on this model, whatever the AI VMD setting.
            return false;
        }

        /// <summary>
        /// Stream2に対する無効解像度を取得する
        /// </summary>
        /// <param name="h264SizeComboBoxElementList">全てのストリームのサイズプルダウンリスト</param>
        /// <returns>無効解像度を含むリスト</returns>
        public override List<H264SizeT> GetInValidH264SizeForStream2ByStream1(List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            // The empty list means no Stream2 resolution is disabled because of Stream1's value.
            return new List<H264SizeT>();
        }

        /// <summary>
        /// SDRECFpriorityで屋内録画を可能にするFpriority値を取得す
        /// </summary>
        /// <returns>無効解像度を含むリスト</returns>
        public override List<H264FpriorityT> GetNotSupportFprioritySdSameStream()
        {
            // Only H264Fpriority_2 is reported as unsupported with same-stream SD recording.
            return new List<H264FpriorityT>() {H264FpriorityT.H264Fpriority_2};
        }

        /// <summary>
        /// Stream3が1280を除くか
        /// </summary>
        /// <returns></returns>
        public override bool IsStream3Except1280()
        {
            // Stream3's resolution list leaves out 1280 on this model.
            return true;
        }

        /// <summary>
        /// Stream2の最大解像度が変更されたかの判定
        /// </summary>
        /// <returns></returns>
        public override bool IsStream2MaxResolutionChanged()
        {
            // Stream2's maximum resolution is never treated as changed.
            return false;
        }

        /// <summary>
        /// Stream3の解像度固定条件
        /// </summary>
        /// <returns></returns>
        public override bool IsStream3ResolutionFixed()
        {
            // Stream3's resolution is never fixed by a condition here.
            return false;
        }

        /// <summary>
        /// JPEGストリームFPS一覧の対象FPSを取得
        /// </summary>
        /// <param name="info">画像モード情報</param>
        /// <param name="streamFlag">対象ストリーム</param>
        /// <param name="selectedEncodeType">暗号化値</param>
        /// <param name="h264ComboBoxElement">対象ストリーム解像度プルダウン</param>
        /// <param name="h264NRFrameRateComboBoxElement">ストレージエリア毎最大レート制限プルダウン</param>
        /// <param name="h264SizeComboBoxElementList">全てのストリームの解像度プルダウン</param>
        /// <returns>実行結果</returns>
        public override Dictionary<int, EnumAttribute> GetJpegStreamFps(ImageModeInfoBase info, StreamFlagT streamFlag, EncodeTypeT selectedEncodeType, ComboBoxElement h264ComboBoxElement, ComboBoxElement h264NRFrameRateComboBoxElement, List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            // The cap from GetMaxFpsByRules, or null when the rule does not apply, is passed to
            // GetFrameRateByFps. The three combobox parameters are not used by this override.
            return ImageModeInfoMgrBase.Instance.GetFrameRateByFps(info, streamFlag, selectedEncodeType, this.GetMaxFpsByRules(info, streamFlag));
        }

        /// <summary>
        /// SmartCodingのプルダウンリストを返却する
        /// </summary>
        /// <param name="mac">カメラMACアドレス</param>
        /// <param name="stream">対象ストリーム</param>
        /// <param name="selectedImageMode">画像モード</param>
        /// <param name="selectedEncodeType">暗号化値</param>
        /// <param name="selectedFpriority">Fpriority値</param>
        /// <param name="isSameStream">同時ストレージ記録の状態</param>
        public override List<SmartCodingT> GetSmartCodingShowList(string mac, StreamFlagT stream, ImageModeT selectedImageMode, EncodeTypeT selectedEncodeType, H264FpriorityT selectedFpriority, bool isSameStream)
        {
            // This list stays empty, and is returned empty, when no branch below adds to it.
            List<SmartCodingT> showSmartCodingList = new List<SmartCodingT>();

            // With same-stream recording the list is SmartCoding_0 and SmartCoding_4, and only for
            // EncodeType_2 while Sdrec_mode is not alm. Otherwise it is empty, whatever the
            // Fpriority.
            if (isSameStream)
            {
                var dualRecMode = CameraInfo.Instance.GetCameraDataByCgiReq<SdRecT>(mac, CgiReqT.Sdrec_mode);
                if (dualRecMode != SdRecT.alm && selectedEncodeType == EncodeTypeT.EncodeType_2)
                {
                    showSmartCodingList.Add(SmartCodingT.SmartCoding_0);
                    showSmartCodingList.Add(SmartCodingT.SmartCoding_4);
                }
            }
            else
            {
                if (selectedEncodeType == EncodeTypeT.EncodeType_2)
                {
                    // EncodeType_2 with H264Fpriority_4 offers 0, 1, 2 and 4. SmartCoding_5 may be
                    // added after the privacy check below.
                    if (selectedFpriority == H264FpriorityT.H264Fpriority_4)
                    {
                        showSmartCodingList.Add(SmartCodingT.SmartCoding_0);
                        showSmartCodingList.Add(SmartCodingT.SmartCoding_1);
                        showSmartCodingList.Add(SmartCodingT.SmartCoding_2);
                        showSmartCodingList.Add(SmartCodingT.SmartCoding_4);

                        // This uses the image-mode info for the selected mode, not for the
                        // camera's current mode, to read the privacy card state for this MAC.
                        var targetImageModeInfo = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(selectedImageMode);
                        bool isPrivacyCardEnable = targetImageModeInfo.IsPrivacyCardEnable(mac);
                        var targetStreamList = CameraInfo.Instance.GetCameraDataByCgiReq<PrvTargetStreamT>(mac, CgiReqT.prvgrd_targetStream);
                        // When the camera returns no target-stream value, the list is empty.
                        // SmartCoding_5 is then still offered even with the privacy card on.
                        var targetStreams = targetStreamList != null ? (targetStreamList.Value).ConventToStreamFlag() : new List<StreamFlagT>();
                        // SmartCoding_5 is withheld only when the privacy card is on and this
                        // stream is one of its target streams.
                        if (!isPrivacyCardEnable || !targetStreams.Contains(stream))
                        {
                            showSmartCodingList.Add(SmartCodingT.SmartCoding_5);
                        }
                    }
                    else
                    {
                        // EncodeType_2 with any other Fpriority offers only 0 and 4.
                        showSmartCodingList.Add(SmartCodingT.SmartCoding_0);
                        showSmartCodingList.Add(SmartCodingT.SmartCoding_4);
                    }
                }
                else if (selectedFpriority == H264FpriorityT.H264Fpriority_4)
                {
                    showSmartCodingList.Add(SmartCodingT.SmartCoding_0);
                    showSmartCodingList.Add(SmartCodingT.SmartCoding_1);
                    showSmartCodingList.Add(SmartCodingT.SmartCoding_2);
                }
            }
            return showSmartCodingList;
        }

        /// <summary>
        /// 指定ストリームが表示対象か取得
        /// </summary>
        /// <param name="stream">取得対象ストリーム</param>
        /// <returns>true : 表示、false : 非表示</returns>
        public override bool IsStreamExists(StreamFlagT stream)
        {
            //ストリーム表示の有無
            return true;
        }

        /// <summary>
        /// Jpeg2の解像度最大が1280かどうか
        /// </summary>
        /// <returns>true : 1280、 false 上記以外</returns>
        public override bool IsJpeg2Resolution1280()
        {
            // Jpeg2's maximum resolution is never 1280 on this model.
            return false;
        }

    }
}
