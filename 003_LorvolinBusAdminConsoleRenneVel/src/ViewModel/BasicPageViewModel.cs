/*
 * View model for a camera settings page that covers title, OSD, LED, audio monitor, monitor output
 * and image rotation. It lists the CGI requests the page works with, fills its labels and the OSD
 * style choices from language ids, and checks the pending parameter list before it goes to the
 * camera. Stored camera values come from CameraInfo.Instance, keyed by GetMacAddress(). An image
 * rotation change decides whether PsAPI must restart. After the base camera load, models for which
 * IsNextMultiCamera() holds also query the installed application list, and that can turn the load
 * result into an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public sealed class BasicPageViewModel : BaseViewModel
    {

        private string _viewTextLabel;
        public string ViewTextLabel
        {
            get
            {
                return _viewTextLabel;
            }
            set
            {
                _viewTextLabel = value;
                // The setter raises the change notification on every assignment, even when the new
                // value equals the old one. The other properties here do the same.
                OnPropertyChanged("ViewTextLabel");
            }
        }

        private string _basicTitleLabel;
        public string BasicTitleLabel
        {
            get
            {
                return _basicTitleLabel;
            }
            set
            {
                _basicTitleLabel = value;
                OnPropertyChanged("BasicTitleLabel");
            }
        }

        private string _osdStyleToolTip;

        public string OsdStyleToolTip
        {
            get
            {
                return _osdStyleToolTip;
            }
            set
            {
                _osdStyleToolTip = value;
                OnPropertyChanged("OsdStyleToolTip");
            }
        }

        /// <summary>
        /// Keys are the integer keys of the OsdStyleT attributes and values are localized display
        /// texts. InitLanguageByPage replaces the whole dictionary, so bindings see one change per
        /// language refresh.
        /// </summary>
        private Dictionary<int, string> _osdStyleDic;
        public Dictionary<int, string> OsdStyleDic
        {
            get
            {
                return _osdStyleDic;
            }
            set
            {
                _osdStyleDic = value;
                OnPropertyChanged("OsdStyleDic");
            }
        }

        public bool IsNoInstallApplication
        {
            get { return isNoInstallApplication; }
            set
            {
                isNoInstallApplication = value;
                OnPropertyChanged("IsNoInstallApplication");
            }
        }
        /// <summary>
        /// Starts as true. InitCameraInfo changes it only for multi-camera models, and only when
        /// the application list request returns a success code.
        /// </summary>
        private bool isNoInstallApplication = true;

        public BasicPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        /// <summary>
        /// コマンド初期化
        /// </summary>
        public override void InitCommandByPage()
        {

        }

        /// <summary>
        /// ウィンドウサイズ設定
        /// </summary>
        /// <param name="obj">ページメニュー</param>
        public override void SetWindowRange(object obj)
        {
            // The page uses a fixed 304 x 830 view, whatever menu object is passed.
            SetViewWidth(304d);
            SetViewHeight(830d);
        }

        /// <summary>
        /// カメラ情報初期化
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        public override void InitInfoByCameraData(string mac)
        {
            // The value ends as true. Passing through false first makes it change twice, instead
            // of being assigned the value it may already hold.
            IsAllModify = false;
            IsAllModify = true;
        }

        /// <summary>
        /// 全てのCGIリクエストを取得
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // A new list is built on each call, so a caller may change it without affecting later
            // calls.
            return new List<CgiReqT>()
            {
                CgiReqT.LANGUAGE,
                CgiReqT.CAMTITLE,
                CgiReqT.OSDSTYLE,
                CgiReqT.OSDSIZE,
                CgiReqT.BRIGHTNESSDISP,
                CgiReqT.IMAGE_ROTATION,
                CgiReqT.LED,
                CgiReqT.AUDIO_MONITOR,
                CgiReqT.MONITOROUT,
                CgiReqT.OSDNAMEDISP,
                CgiReqT.OSDNAME,
                CgiReqT.OSDNAME2,
                CgiReqT.CAMIDPOSI,
            };
        }

        /// <summary>
        /// PsAPI再起動が必要かどうか
        /// </summary>
        /// <param name="postData">送信データ</param>
        /// <param name="isRestore">リストアかどうか</param>
        public override bool IsRestartPsAPI(List<CgiParamModel> postData, bool isRestore)
        {
            // Only IMAGE_ROTATION can require a restart. Entries for other requests never set the
            // flag, whatever their values are.
            var isRestart = false;
            var oldValue = string.Empty;
            foreach (var temp in postData)
            {
                // The stored value is looked up for every entry, but it is compared only for the
                // rotation entry. Example: stored "0" and posted "180" are not Equal, so the
                // result is true.
                oldValue = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), temp.CgiReq);

                // A null SetValue means nothing is being set for this request, so it never counts
                // as a change.
                if (temp.CgiReq == CgiReqT.IMAGE_ROTATION && temp.SetValue != null && !temp.SetValue.Equals(oldValue))
                {
                    isRestart = true;
                    // The first rotation change decides the result, so the rest of the list is not
                    // scanned.
                    break;
                }
            }
            return isRestart;
        }

        /// <summary>
        /// カメラに送信が出来るかどうか
        /// </summary>
        /// <param name="setToCameraCgiParamModelList">カメラに送信CGIパラメータ</param>
        /// <returns>カメラに送信が出来るかどうか</returns>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // A null or empty list always passes. The name check runs first, and if it fails, its
            // message is shown and the rotation prompt is never reached.
            if (setToCameraCgiParamModelList != null && setToCameraCgiParamModelList.Count > 0)
            {
                if (!CheckName1AndName2(setToCameraCgiParamModelList))
                {
                    return false;
                }

                if (!CheckImageRotation(setToCameraCgiParamModelList))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// オブジェクトの値と指定値を比較する
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="val">比較する値</param>
        /// <returns>比較結果</returns>
        private bool IsEquals(object obj, object val)
        {
            var result = false;

            // Returns true only when obj is a List<AudioT> and val holds an AudioT found in it.
            // Any other pair of types gives false, for example a list {A, B} compared with B gives
            // true.
            if (obj is List<AudioT>)
            {
                var listObject = (List<AudioT>)obj;

                if (val is AudioT?)
                {
                    if (((AudioT?)val).HasValue)
                    {
                        result = listObject.Contains(((AudioT?)val).Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 語言を初期化
        /// </summary>
        public override void InitLanguageByPage()
        {
            // The base labels are set first, then this page's own texts, fetched by language id.
            base.InitLanguageByPage();

            BasicTitleLabel = CommonFunc.GetLanguageStr(61000);

            OsdStyleToolTip = CommonFunc.GetLanguageStr(61040);

            // Each OsdStyleT entry keeps its key, and its LanId is turned into display text in the
            // current language.
            var dataDic = CommonResource.GetEnumAttributeByType(typeof(OsdStyleT));
            var showDic = new Dictionary<int, string>();
            foreach (var temp in dataDic)
            {
                showDic.Add(temp.Key, CommonFunc.GetLanguageStr(temp.Value.LanId));
            }
            OsdStyleDic = showDic;
            ViewTextLabel = CommonFunc.GetLanguageStr(61001);
        }

        /// <summary>
        /// 現在のページの表示に必要なCGI
        /// </summary>
        /// <returns>現在のページの表示に必要なCGI</returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // The list starts as a copy of m_CgiReqCheckList, so the base list is not changed. The
            // extra requests are appended after the copy, and any already in the base list appear
            // twice.
            var list = new List<CgiReqT>(m_CgiReqCheckList)
            {
                CgiReqT.DDNS,
                CgiReqT.OSDPOSI,
                CgiReqT.Audio,
                CgiReqT.Overlay,
                CgiReqT.H264,
                CgiReqT.H264_2,
                CgiReqT.H264_3,
                CgiReqT.H264_4,
                CgiReqT.SMART_VIQS,
                CgiReqT.SMART_PSKIP,
                CgiReqT.SMARTCODING,
                CgiReqT.SMARTCODING_2,
                CgiReqT.Auto_adjust
            };

            return list;
        }

        /// <summary>
        /// カメラ変更
        /// </summary>
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // The displayed camera title is refreshed only when the base processing succeeds. It
            // is read from the stored CAMTITLE after the base call returns.
            var result = base.CameraModifyResultProcess(httpRes,setToCameraCgiParamModelList);
            if (result)
            {
                EnlargeThumbnailViewModel.SetDispCameraInfo(CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.CAMTITLE));
            }
            return result;
        }

        /// <summary>
        /// カメラ情報取得
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        public override object[] InitCameraInfo(string mac, bool isGetCapabilityInfo = false)
        {
            // The result slots are treated as flag, message and code. When the flag is false the
            // load counts as successful. Overwriting slots 1 and 2 assumes the array has at least
            // three elements.
            var base_result = base.InitCameraInfo(mac, isGetCapabilityInfo);
            if (base_result!=null && base_result.Length>0 && base_result[0]!=null)
            {
                // Equals on the boxed element matches only a boolean false, so an element of any
                // other type skips the application check.
                if (base_result[0].Equals(false))
                {
                    if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
                    {
                        // The code starts as "200" and is passed by ref, so GetApplicationListData
                        // can replace it with the real response code.
                        var responseCode = "200";
                        var appList = PageSwitch.GetApplicationListData(GetMacAddress(), ref responseCode);

                        if (!HttpHelper.IsResponseCode(responseCode))
                        {
                            // A failed application list request turns a successful load into an
                            // error result, with a message built from the response code.
                            base_result[0] = true;
                            base_result[1] = CommonFunc.GetErrorMsg<HttpStatusCodeT>(responseCode);
                            base_result[2] = responseCode;
                        }
                        else
                        {
                            // An empty application list sets IsNoInstallApplication to true, and
                            // any entry sets it to false.
                            IsNoInstallApplication = appList.Count == 0;
                        }
                    }
                }
            }


            return base_result;
        }

        /// <summary>
        /// 名称1/2がチェックする
        /// </summary>
        private bool CheckName1AndName2(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            var name1IsNeedSendToCamera = false;
            var name2IsNeedSendToCamera = false;

            // Only the first entry for each name with a non-null value is considered. Entries with
            // null values are ignored.
            var reName1 = setToCameraCgiParamModelList.FirstOrDefault(item => item.CgiReq == CgiReqT.OSDNAME && item.SetValue != null);
            var reName2 = setToCameraCgiParamModelList.FirstOrDefault(item => item.CgiReq == CgiReqT.OSDNAME2 && item.SetValue != null);

            var isClearName1 = false;
            var isClearName2 = false;

            if (reName1 != null)
            {
                // A value whose text is null or empty counts as clearing the name.
                isClearName1 = string.IsNullOrEmpty(reName1.SetValue.ToString());
                name1IsNeedSendToCamera = IsNeedSendToCamera(reName1);
            }

            if (reName2 != null)
            {
                isClearName2 = string.IsNullOrEmpty(reName2.SetValue.ToString());
                name2IsNeedSendToCamera = IsNeedSendToCamera(reName2);
            }

            // Submission is blocked only when both names are being sent, name 1 is cleared and
            // name 2 is not. Example: OSDNAME "" with OSDNAME2 "Gate" is blocked, while both "" or
            // both non-empty pass.
            if (name1IsNeedSendToCamera && name2IsNeedSendToCamera && isClearName1 && !isClearName2)
            {
                CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object>()
                                                { 61070 }, MessageIconT.Info);
                // After the information message is shown, the method returns false so that nothing
                // is sent.
                return false;
            }

            return true;
        }


        /// <summary>
        /// 画像反転をチェック
        /// </summary>
        private bool CheckImageRotation(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            var reqNames = new List<CgiReqT>
                                              {
                                                  CgiReqT.IMAGE_ROTATION,
                                              };

            // The base decides whether the rotation entry needs checking at all. When it does not,
            // the method returns true without a prompt.
            if (IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, reqNames))
            {
                var reImageRotation = setToCameraCgiParamModelList.FirstOrDefault(item => item.CgiReq == CgiReqT.IMAGE_ROTATION && item.SetValue != null);

                if (reImageRotation != null)
                {
                    var reIsOldHorizontalOrNot = false;
                    var reIsNewHorizontalOrNot = false;

                    // The parameter model works only as a gate. If none is registered for the
                    // request, the rotation change passes without a prompt.
                    var reCgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(reImageRotation.CgiReq);

                    if (reCgiParamModel != null)
                    {
                        var cameraSetValue = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), reImageRotation.CgiReq);

                        // True when the stored value equals the attribute value of 0 or 180
                        // degrees. A stored value matching none of the four rotations leaves it
                        // false.
                        if (CommonResource.GetEnumAttributeByField(ImageRotationT.ImageRotation_0).Value.Equals(cameraSetValue)
                            || CommonResource.GetEnumAttributeByField(ImageRotationT.ImageRotation_180).Value.Equals(cameraSetValue))
                        {
                            reIsOldHorizontalOrNot = true;
                        }

                        // True when the posted value is the attribute value of 90 or 270 degrees.
                        if (CommonResource.GetEnumAttributeByField(ImageRotationT.ImageRotation_90).Value.Equals(reImageRotation.SetValue)
                            || CommonResource.GetEnumAttributeByField(ImageRotationT.ImageRotation_270).Value.Equals(reImageRotation.SetValue))
                        {
                            reIsNewHorizontalOrNot = true;
                        }

                        // A prompt appears when the rotation moves between the 0/180 group and the
                        // 90/270 group. Example: stored 0 to 90 gives true/true and prompts, 90 to
                        // 0 gives false/false and prompts, while 0 to 180 or 90 to 270 passes
                        // silently.
                        if ((reIsOldHorizontalOrNot && reIsNewHorizontalOrNot) || (!reIsOldHorizontalOrNot && !reIsNewHorizontalOrNot))
                        {
                            var listMsgId = new List<object>
                                                {
                                                    60613,
                                                    60610,
                                                    60606
                                                };

                            // Multi-camera models get one more message id added to the combined
                            // prompt.
                            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
                            {
                                listMsgId.Add(60601);
                            }

                            var foo_result = CommonFunc.ShowMessageWindow(GetEnlargeThumbnailViewMode().EnlargeWindow,
                                                    listMsgId, MessageBoxButton.OKCancel, MessageIconT.Info);

                            // Only OK lets the submission go on. Cancel, or any other result,
                            // stops it.
                            return foo_result == MessageBoxResult.OK;
                        }
                    }

                }
            }

            // Every path that shows no prompt lets the submission go ahead.
            return true;
        }
    }
}
