/*
 * Backs a graphics page built on the zoom base class. It holds display labels, a description
 * width, and pan, tilt and long-press state. It picks its texts by camera model and shows the
 * settings button only when the camera capability lookup reports support. Callers set the pan and
 * tilt values and the long-press flag through the overrides. These values are read back when a
 * long-press pan or tilt action is forwarded to the base NotifyExecute.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class ExZoomOrFocusPageViewModel : ExZoomAndZoomBase
    {
        #region VMProperty

        private string exOpticalDescriptionLabel;
        public string ExOpticalDescriptionLabel
        {
            get { return exOpticalDescriptionLabel; }
            set
            {
                exOpticalDescriptionLabel = value;
                OnPropertyChanged("ExOpticalDescriptionLabel");
            }
        }

        private string backFocusCardHeader;
        public string BackFocusCardHeader
        {
            get { return backFocusCardHeader; }
            set
            {
                backFocusCardHeader = value;
                OnPropertyChanged("BackFocusCardHeader");
            }
        }

        private double exOpticalZoomDescriptionWidth;
        public double EXOpticalZoomDescriptionWidth
        {
            get { return exOpticalZoomDescriptionWidth; }
            set
            {
                exOpticalZoomDescriptionWidth = value;
                OnPropertyChanged("EXOpticalZoomDescriptionWidth");
            }
        }

        /// <summary>
        /// Pan and tilt positions that callers write and that are read back through GetPanValue,
        /// GetTiltValue and the long-press NotifyExecute call.
        /// </summary>
        private Int32 panValue;
        public Int32 PanValue
        {
            get { return panValue; }
            set
            {
                panValue = value;
                OnPropertyChanged("PanValue");
            }
        }

        private Int32 tiltValue;
        public Int32 TiltValue
        {
            get { return tiltValue; }
            set
            {
                tiltValue = value;
                OnPropertyChanged("TiltValue");
            }
        }

        /// <summary>
        /// Set through SetPanTiltLongPressStatus and passed on only with the long-press pan or tilt
        /// process type.
        /// </summary>
        private Boolean isLongPressStatus;
        public Boolean IsLongPressStatus
        {
            get { return isLongPressStatus; }
            set
            {
                isLongPressStatus = value;
                OnPropertyChanged("IsLongPressStatus");
            }
        }

        #endregion VMProperty

        public ExZoomOrFocusPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        public override bool IsGraphicsPage()
        {
            // Returns true unconditionally, so every instance reports itself as a graphics page.
            return true;
        }

        public override void CloseDrawGraphicsByCloseArearShow()
        {
            DrawGraphicsHelper.CloseDrawGraphics(EnlargeThumbnailViewModel);
        }

        public override void SetWindowRange(object obj)
        {
            // The page size is fixed at 304 by 830, and the description keeps a 20-unit margin, so
            // with ViewWidth at 304 its width becomes 284.
            SetViewWidth(304);
            SetViewHeight(830);
            EXOpticalZoomDescriptionWidth = ViewWidth - 20;
        }

        public override void InitInfoByCameraData(string mac)
        {
            // The settings button is visible only when the capability lookup for this camera's MAC
            // address reports support; otherwise it is collapsed.
            var ret = CameraCapabilityInfo.Instance.IsPtzAbfSupport(GetMacAddress());
            EnlargeThumbnailViewModel.SettingBtnVisibility = ret ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            // Setting false before true makes the final assignment a change from false to true,
            // whatever the previous value was.
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();

            // The camera model decides which language strings fill the first card header, setting
            // label and tip; in both branches the header and label share one string.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                CardFstHeaderTitle = CommonFunc.GetLanguageStr(60106);
                SettingItemFstLabel = CommonFunc.GetLanguageStr(60106);
                SettingItemFstTip = CommonFunc.GetLanguageStr(62335);
            }
            else
            {
                CardFstHeaderTitle = CommonFunc.GetLanguageStr(62319);
                SettingItemFstLabel = CommonFunc.GetLanguageStr(62319);
                SettingItemFstTip = CommonFunc.GetLanguageStr(62330);
            }

            ExOpticalDescriptionLabel = CommonFunc.GetLanguageStr(62322);
            BackFocusCardHeader = CommonFunc.GetLanguageStr(62323);
        }

        public override System.Collections.Generic.List<CgiReqT> GetCgiReqAllList()
        {
            return new System.Collections.Generic.List<CgiReqT>() { CgiReqT.Cl_bw_EX };
        }

        public override System.Collections.Generic.List<CgiReqT> GetShowPageCgiList()
        {
            // Copies the page's own check list first and then appends the base list, so this
            // page's requests come first and the field itself is never handed out.
            var retList = new System.Collections.Generic.List<CgiReqT>(m_CgiReqCheckList);
            retList.AddRange(base.GetShowPageCgiList());
            return retList;
        }

        /// <summary>
        /// An empty override means the base version never runs, so changing zoom rectangle
        /// visibility does nothing on this page.
        /// </summary>
        public override void SetZoomRectVisibility(bool isAreaShow)
        {
        }

        public override void NotifyExecuteByProcessType(ZoomFocusProcessTypeT param)
        {
            // Only the long-press pan or tilt type carries the long-press flag, the pan and tilt
            // values and the AddPanAndTiltAction callback; the return keeps the one-argument call
            // below from also running for it.
            if (param == ZoomFocusProcessTypeT.ExcuteLongPressPanOrTilt)
            {
                NotifyExecute(param,
                    IsLongPressStatus,
                    PanValue,
                    TiltValue,
                    new Action(AddPanAndTiltAction));
                return;
            }
            NotifyExecute(param);
        }

        public override void SetPanTiltLongPressStatus(bool isLongPressStatus)
        {
            IsLongPressStatus = isLongPressStatus;
        }

        public override int GetTiltValue()
        {
            return TiltValue;
        }

        public override int GetPanValue()
        {
            return PanValue;
        }
    }
}
