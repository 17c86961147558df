/*
 * View model for the Privacy Guard settings page, covering the privacy target, the target stream
 * and the mask method. Choosing a target shows or hides the rest of the settings. Choosing a
 * stream fills ResolutionTxt with that stream's codec and size, read from the camera data. Before
 * a submit, IsCanSubmitToCamera checks that the chosen stream's encoder is on and asks for
 * confirmation when Privacy Guard is being switched on. IsRestartPsAPI reports a restart when any
 * of the three settings differs from the value the camera data holds.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using Lorvolin.Bus.AdminConsole.RenneVel.Data;
    using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
    using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

    /// <summary>
    /// Privacy Guardviewmodel。
    /// </summary>
    public class PrivacyGuardPageViewModel : BaseViewModel
    {
        #region Field

        /// <summary>
        /// 2025/01/24 Privacy Guard TitleLabel。
        /// </summary>
        private string privacyGuardTitleLabel;
        /// <summary>
        /// 2025/01/24 Privacy Guard 是否展示。
        /// </summary> 
        private Visibility privacyGuardVisibility;

        /// <summary>
        /// 2025/01/24 privacy target Selected值。
        /// </summary>
        private KeyValuePair<int, string>? privacyTargetSelectItem;
        /// <summary>
        /// 2025/01/24 target stream Selected值。
        /// </summary>
        private KeyValuePair<int, string>? targetStreamSelectItem;
        /// <summary>
        /// 2025/01/24 Resolution Txt值。
        /// </summary>
        private string resolutionTxt;

        #endregion

        #region Property

        /// <summary>
        /// 获取或设置Privacy Guard Label。
        /// </summary>
        public string PrivacyGuardTitleLabel
        {
            get
            {
                return this.privacyGuardTitleLabel;
            }

            set
            {
                this.privacyGuardTitleLabel = value;
                this.OnPropertyChanged("PrivacyGuardTitleLabel");
            }
        }

        /// <summary>
        /// 获取或设置Privacy Guard 是否展示。
        /// </summary>
        public Visibility PrivacyGuardVisibility
        {
            get
            {
                return privacyGuardVisibility;
            }
            set
            {
                privacyGuardVisibility = value;
                OnPropertyChanged("PrivacyGuardVisibility");
            }
        }

        /// <summary>
        /// 获取或设置privacy target。
        /// </summary>
        public KeyValuePair<int, string>? PrivacyTargetSelectItem
        {
            get
            {
                return privacyTargetSelectItem;
            }

            // SetVisibility runs before the change notice, so the dependent visibility is already
            // updated when listeners react.
            set
            {
                this.privacyTargetSelectItem = value;
                this.SetVisibility();
                this.OnPropertyChanged("PrivacyTargetSelectItem");
            }
        }

        /// <summary>
        /// 获取或设置target stream。
        /// </summary>
        public KeyValuePair<int, string>? TargetStreamSelectItem
        {
            get
            {
                return targetStreamSelectItem;
            }

            // Each new stream choice rebuilds the resolution text from camera data.
            set
            {
                this.targetStreamSelectItem = value;
                this.SetResolutionTxt();
                this.OnPropertyChanged("TargetStreamSelectItem");
            }
        }

        /// <summary>
        /// 获取或设置resolutionTxt。
        /// </summary>
        public string ResolutionTxt
        {
            get
            {
                return resolutionTxt;
            }
            set
            {
                resolutionTxt = value;
                OnPropertyChanged("ResolutionTxt");
            }
        }

        #endregion

        #region 构造

        /// <summary>
        /// 構造函數。
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">EnlargeThumbnailViewModel。</param>
        /// <param name="setUpdateInfo">set标头按钮的状态。</param>
        public PrivacyGuardPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #endregion

        #region Internal methods


        /// <summary>
        /// 判断设定页面被点击按钮后是否需要重新启动ONVIF服务
        /// </summary>
        /// <param name="postData">EnlargeWindow的CgiModel</param>
        /// <param name="isRestore">是否是恢复默认值的的情况</param>
        /// <returns>true:需要重新启动   false:不需要重新启动</returns>
        public override bool IsRestartPsAPI(List<CgiParamModel> postData, bool isRestore)
        {
            // Only the three Privacy Guard settings are checked. The loop stops at the first one
            // whose new value is not null and not equal to the camera's stored value. Models with
            // a null SetValue never cause a restart.
            bool isRestart = false;
            string cameraData = string.Empty; 

            foreach (var cgiModel in postData)
            {
                cameraData = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiModel.CgiReq);
                if (cgiModel.CgiReq == CgiReqT.prvgrd_target || cgiModel.CgiReq == CgiReqT.prvgrd_targetStream || cgiModel.CgiReq == CgiReqT.prvgrd_maskMethod)
                {
                    if (cgiModel.SetValue != null && !cgiModel.SetValue.Equals(cameraData))
                    {
                        isRestart = true;
                        break;
                    }
                }
            }

            return isRestart;
        }

        /// <summary>
        /// The page uses a fixed size of 304 by 830.
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            SetViewWidth(304);
            SetViewHeight(830);
        }

        /// <summary>
        /// 初始化按钮相关信息。
        /// </summary>
        public override void InitCommandByPage()
        {
        }

        /// <summary>
        /// 页面加载后的处理。
        /// </summary>
        /// <param name="obj">Window实例。</param>
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);
        }

        /// <summary>
        /// 根据机器相关信息对页面进行初始化
        /// </summary>
        /// <param name="mac">点击的相机mac地址</param>
        public override void InitInfoByCameraData(string mac)
        {
            // Setting false before true makes the value always pass through a change, even when it
            // was already true.
            this.IsAllModify = false;
            this.IsAllModify = true;
        }

        /// <summary>
        /// 根据机型及语言切换相关信息。
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            // The title comes from the language resource with ID 81000, so it follows the current
            // language.
            PrivacyGuardTitleLabel = CommonFunc.GetLanguageStr(81000);
        }
        /// <summary>
        /// 获取设定界面显示所有cgi
        /// </summary>
        /// <returns>CgiList</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // These are the settings this page sends to the camera.
            List<CgiReqT> cgiReqTList = new List<CgiReqT>
            {
                CgiReqT.prvgrd_target,
                CgiReqT.prvgrd_targetStream,
                CgiReqT.prvgrd_maskMethod
            };

            return cgiReqTList;
        }

        /// <summary>
        /// 获取设定界面显示时对比所有cgi
        /// </summary>
        /// <returns>CgiList</returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Starts from the base check list and adds the image and stream settings, so these
            // values are also compared when the page is shown.
            List<CgiReqT> cgiReqTList = new List<CgiReqT>(m_CgiReqCheckList)
            { CgiReqT.LIVESIZE2,CgiReqT.IMG_MODE,CgiReqT.H264,CgiReqT.H264_2,CgiReqT.H264_3,CgiReqT.H264_4};

            return cgiReqTList;
        }

        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool isCanSet = true;
            // Step one runs only when IsNeedCheckBeforeSubmitToCamera reports that the target
            // stream setting needs checking. With no stream chosen, the step is skipped.
            List<CgiReqT> cgiReqTList = new List<CgiReqT> { CgiReqT.prvgrd_targetStream };
            if (this.IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, cgiReqTList))
            {
                if (TargetStreamSelectItem.HasValue)
                {
                    // Streams 1 to 4 need the matching H264 setting to be On. Stream 5 needs both
                    // H264_2 and H264_4. Any other key, such as stream 0, passes.
                    switch (TargetStreamSelectItem.Value.Key)
                    {
                        case (int)PrvTargetStreamT.PrvTargetStream_1:
                            if (CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(this.GetMacAddress(), CgiReqT.H264) != EnableT.On)
                            {
                                isCanSet = false;
                            }
                            break;
                        case (int)PrvTargetStreamT.PrvTargetStream_2:
                            if (CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(this.GetMacAddress(), CgiReqT.H264_2) != EnableT.On)
                            {
                                isCanSet = false;
                            }
                            break;
                        case (int)PrvTargetStreamT.PrvTargetStream_3:
                            if (CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(this.GetMacAddress(), CgiReqT.H264_3) != EnableT.On)
                            {
                                isCanSet = false;
                            }
                            break;
                        case (int)PrvTargetStreamT.PrvTargetStream_4:
                            if (CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(this.GetMacAddress(), CgiReqT.H264_4) != EnableT.On)
                            {
                                isCanSet = false;
                            }
                            break;
                        case (int)PrvTargetStreamT.PrvTargetStream_5:
                            if (CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(this.GetMacAddress(), CgiReqT.H264_2) != EnableT.On
                                || CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(this.GetMacAddress(), CgiReqT.H264_4) != EnableT.On)
                            {
                                isCanSet = false;
                            }
                            break;
                    }
                    if (!isCanSet)
                    {
                        // The stream-off notice (message 81016) ends the check at once, so the
                        // confirmation below is not shown.
                        CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeThumbnailViewModel.EnlargeWindow,
                           new List<object>() { 81016 }, MessageIconT.Info);
                        return isCanSet;
                    }
                }
            }

            cgiReqTList = new List<CgiReqT> { CgiReqT.prvgrd_target, CgiReqT.prvgrd_targetStream };
            // The confirmation is shown only when the change would switch Privacy Guard from off
            // to on. See IsPrivacyGuardEnable.
            if (this.IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, cgiReqTList) && this.IsPrivacyGuardEnable())
            {
                List<object> msgList = new List<object>();
                msgList.Add(81012);
                // Message 81013 is added only for the two camera model families tested here. The
                // other messages are always shown in this order.
                if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextCamera() ||
                    CameraInfoModelMgr.Instance.GetCameraModelInfo().IsIPROminiAICamera())
                {
                    msgList.Add(81013);
                }
                msgList.Add(81014);
                msgList.Add(81015);
                MessageBoxResult result = CommonFunc.ShowMessageWindow(
                this.EnlargeThumbnailViewModel.EnlargeWindow,
                    msgList, MessageBoxButton.OKCancel, MessageIconT.Info);
                // Cancel, or closing the dialog in any way other than OK, blocks the submit.
                if (result != MessageBoxResult.OK)
                {
                    isCanSet = false;
                }
            }

            return isCanSet;
        }
        /// <summary>
        /// 设定相机时改变负责控件的展示内容
        /// </summary>
        /// <param name="vm">EnlargeThumbnailViewModel</param>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
        }
        #endregion
        #region Private methods

        private void SetVisibility()
        {
            if (PrivacyTargetSelectItem.HasValue)
            {
                // The settings below the target are collapsed only when the target is off. Any
                // other target shows them.
                PrivacyGuardVisibility = (PrivacyTargetSelectItem.Value.Key == Convert.ToInt32(PrvTargetT.off))
                   ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private void SetResolutionTxt()
        {
            if (TargetStreamSelectItem.HasValue)
            {
                // Only streams 1 to 4 have their own encode type and size settings. For example,
                // stream 2 reads ENCODE_TYPE_2 and H264SIZE_2. Stream 5 and any other value give
                // an empty text.
                switch ((PrvTargetStreamT)TargetStreamSelectItem.Value.Key)
                {
                    case PrvTargetStreamT.PrvTargetStream_1:
                        ResolutionTxt = GetCgiString(CgiReqT.ENCODE_TYPE, CgiReqT.H264SIZE);
                        break;
                    case PrvTargetStreamT.PrvTargetStream_2:
                        ResolutionTxt = GetCgiString(CgiReqT.ENCODE_TYPE_2, CgiReqT.H264SIZE_2);
                        break;
                    case PrvTargetStreamT.PrvTargetStream_3:
                        ResolutionTxt = GetCgiString(CgiReqT.ENCODE_TYPE_3, CgiReqT.H264SIZE_3);
                        break;
                    case PrvTargetStreamT.PrvTargetStream_4:
                        ResolutionTxt = GetCgiString(CgiReqT.ENCODE_TYPE_4, CgiReqT.H264SIZE_4);
                        break;
                    default:
                        ResolutionTxt = string.Empty;
                        break;
                }
            }
            else
            {
                ResolutionTxt = string.Empty;
            }
        }

        private string GetCgiString(CgiReqT cgiEncodeType, CgiReqT cgiSize)
        {
            EncodeTypeT? encode = CameraInfo.Instance.GetCameraDataByCgiReq<EncodeTypeT>(this.GetMacAddress(), cgiEncodeType);
            // A missing encode type falls back to the text for EncodeType_1, so the codec part is
            // never empty.
            string codec = CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByField((encode == null) ? EncodeTypeT.EncodeType_1 : encode.Value).LanId);
            string resolution = this.GetResolutionStr(cgiSize);
            // The result has the form "codec/resolution", using GetResolutionStr for the size.
            return codec + "/" + resolution;
        }

        private bool IsPrivacyGuardEnable()
        {
            // True only when the page turns Privacy Guard on, with a target that is not off and a
            // stream that is not 0, while the stored camera values show it off. Edits made while
            // it is already on return false.
            if (PrivacyTargetSelectItem.HasValue && PrivacyTargetSelectItem.Value.Key != Convert.ToInt32(PrvTargetT.off))
            {
                if (TargetStreamSelectItem.HasValue && TargetStreamSelectItem.Value.Key != Convert.ToInt32(PrvTargetStreamT.PrvTargetStream_0))
                {
                    // current privacy target is off, or current privacy target stream is unselected
                    if (CameraInfo.Instance.GetCameraDataByCgiReq<PrvTargetT>(this.GetMacAddress(), CgiReqT.prvgrd_target) == PrvTargetT.off
                        || CameraInfo.Instance.GetCameraDataByCgiReq<PrvTargetStreamT>(this.GetMacAddress(), CgiReqT.prvgrd_targetStream) == PrvTargetStreamT.PrvTargetStream_0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
