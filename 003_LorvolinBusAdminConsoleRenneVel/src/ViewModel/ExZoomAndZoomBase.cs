using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Common part of the zoom/focus pages (ZoomOrFocus, ExZoomOrFocus): the card texts, the area display
    /// switch, the page's refresh actions and the zoom / focus / pan-tilt commands, which are built as
    /// ZoomCommandModel (ZoomOrFocusCommandExecuteHelper) and written to the camera with setdata.
    /// </summary>
    public abstract class ExZoomAndZoomBase : BaseViewModel
    {
        protected ExZoomAndZoomBase(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #region Property
        /// <summary>
        /// Actions the page registers for a refresh type (slider enabled, area toggle, area size)
        /// </summary>
        public Dictionary<ZoomFocusRefreshTypeT, Action<bool>> ZoomFocusRefreshActionDic { get; } = new Dictionary<ZoomFocusRefreshTypeT, Action<bool>>();

        private string cardFstHeaderTitle;
        public string CardFstHeaderTitle
        {
            get { return cardFstHeaderTitle; }
            set
            {
                cardFstHeaderTitle = value;
                OnPropertyChanged("CardFstHeaderTitle");
            }
        }

        private string settingItemFstLabel;
        public string SettingItemFstLabel
        {
            get { return settingItemFstLabel; }
            set
            {
                settingItemFstLabel = value;
                OnPropertyChanged("SettingItemFstLabel");
            }
        }

        private string settingItemFstTip;
        public string SettingItemFstTip
        {
            get { return settingItemFstTip; }
            set
            {
                settingItemFstTip = value;
                OnPropertyChanged("SettingItemFstTip");
            }
        }

        private bool isAreaShow;
        /// <summary>
        /// Area display switch; the zoom rectangle shows only while it is off
        /// </summary>
        public bool IsAreaShow
        {
            get { return isAreaShow; }
            set
            {
                isAreaShow = value;
                SetZoomRectVisibility(value);
                OnPropertyChanged("IsAreaShow");
            }
        }

        /// <summary>
        /// Zoom / focus button command; the parameter is a ZoomFocusProcessTypeT (or its name)
        /// </summary>
        public DelegateCommand ZoomFocusCommand { get; set; }

        /// <summary>
        /// Area display toggle command; the parameter is the toggle state
        /// </summary>
        public DelegateCommand AreaShowCommand { get; set; }

        /// <summary>
        /// Joystick pad press: long-press state on, the pointer's pan and tilt sent; they stand while the pad is held
        /// </summary>
        public DelegateCommand PanTiltLongPressCommand { get; set; }

        /// <summary>
        /// Joystick release: long-press state off, pan 0 and tilt 0 sent, which ends the press
        /// </summary>
        public DelegateCommand PanTiltMouseUpCommand { get; set; }
        #endregion

        #region Abstract
        public abstract void SetZoomRectVisibility(bool isAreaShow);

        public abstract void NotifyExecuteByProcessType(ZoomFocusProcessTypeT param);

        public abstract void SetPanTiltLongPressStatus(bool isLongPressStatus);

        public abstract int GetTiltValue();

        public abstract int GetPanValue();

        public abstract void CloseDrawGraphicsByCloseArearShow();
        #endregion

        public override void InitCommandByPage()
        {
            ZoomFocusCommand = new DelegateCommand(ZoomFocusCommandExecute);
            AreaShowCommand = new DelegateCommand(AreaShowCommandExecute);
            PanTiltLongPressCommand = new DelegateCommand(o => PanTiltExecute(true, GetPanValue(), GetTiltValue()));
            PanTiltMouseUpCommand = new DelegateCommand(o => PanTiltExecute(false, 0, 0));
        }

        /// <summary>
        /// Runs the page's action registered for the refresh type
        /// </summary>
        public void RefreshZoomFocus(ZoomFocusRefreshTypeT type, bool value)
        {
            if (ZoomFocusRefreshActionDic.ContainsKey(type))
            {
                ZoomFocusRefreshActionDic[type](value);
            }
        }

        /// <summary>
        /// Builds the command model of the process type from the values and sends it to the camera
        /// </summary>
        /// <returns>HTTP result code ("200" when sent), null when nothing was sent</returns>
        public string NotifyExecute(ZoomFocusProcessTypeT processType, params object[] values)
        {
            string httpRes = null;
            try
            {
                ZoomCommandModel model = ZoomCommandPostData.CreateModel(processType, values);
                Dictionary<string, string> postData = ZoomCommandPostData.Get(model);
                if (postData != null)
                {
                    httpRes = HttpHelper.HttpPost(GetMacAddress(), "setdata", postData)[0];
                }
                if (model is PanAndTiltModel panAndTilt)
                {
                    panAndTilt.AfterAction?.Invoke();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return httpRes;
        }

        /// <summary>
        /// After a pan/tilt step: the area display and zoom rectangle follow the switch again
        /// </summary>
        protected void AddPanAndTiltAction()
        {
            SetZoomRectVisibility(IsAreaShow);
        }

        /// <summary>
        /// Sets the joystick's long-press state and sends the pan/tilt request with it
        /// </summary>
        private void PanTiltExecute(bool isLongPress, int panValue, int tiltValue)
        {
            SetPanTiltLongPressStatus(isLongPress);
            NotifyExecute(ZoomFocusProcessTypeT.ExZoomFocusPanAndTilt, isLongPress, panValue, tiltValue, new Action(AddPanAndTiltAction));
        }

        private void ZoomFocusCommandExecute(object param)
        {
            if (param is ZoomFocusProcessTypeT processType)
            {
                NotifyExecuteByProcessType(processType);
            }
            else if (param != null && Enum.TryParse(param.ToString(), out ZoomFocusProcessTypeT parsed))
            {
                NotifyExecuteByProcessType(parsed);
            }
        }

        private void AreaShowCommandExecute(object param)
        {
            bool isShow = param is bool b && b;
            IsAreaShow = isShow;
            RefreshZoomFocus(ZoomFocusRefreshTypeT.ToggleCheckedChanged, isShow);
            if (!isShow)
            {
                CloseDrawGraphicsByCloseArearShow();
            }
        }
    }
}
