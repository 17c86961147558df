/*
 * Backs the lens distortion page, which works with two distortion-compensation requests: on/off
 * and the value. These serve as the page's request lists and also, copied once in the constructor,
 * as its real-time request list. Loading clears a real-time execution flag and sets it true again
 * only after queued dispatcher work at background priority; unloading clears it. A refresh
 * re-reads camera info unless a real command is already running, then runs the load steps again.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class LensDistortionPageViewModel : BaseViewModel
    {
        #region VMProperty

        private bool isRealTimeCmdExecute;
        public bool IsRealTimeCmdExecute
        {
            get { return isRealTimeCmdExecute; }
            set
            {
                isRealTimeCmdExecute = value;
                OnPropertyChanged("IsRealTimeCmdExecute");
            }
        }

        private string lensDistortionTitleLabel;
        public string LensDistortionTitleLabel
        {
            get { return lensDistortionTitleLabel; }
            set
            {
                lensDistortionTitleLabel = value;
                OnPropertyChanged("LensDistortionTitleLabel");
            }
        }

        private List<CgiReqT> realTimeGetCgiList;
        public List<CgiReqT> RealTimeGetCgiList
        {
            get { return realTimeGetCgiList; }
            set
            {
                realTimeGetCgiList = value;
                OnPropertyChanged("RealTimeGetCgiList");
            }
        }

        #endregion VMProperty

        /// <summary>
        /// The single source for every request list here; each getter returns a new copy, so
        /// callers can change the result without touching this list.
        /// </summary>
        private List<CgiReqT> cgiReqCheckList = new List<CgiReqT>
        {
            CgiReqT.DistCompOnOff,
            CgiReqT.DistComp
        };

        public LensDistortionPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            // Captured once at construction, so RealTimeGetCgiList holds its own copy of the two
            // check-list requests.
            RealTimeGetCgiList = GetShowPageCgiList();
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            return new List<CgiReqT>(cgiReqCheckList);
        }

        /// <summary>
        /// The page's requests, which the main window's search finds under this page.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>(cgiReqCheckList);
        }

        public override void InitCommandByPage()
        {
        }

        public override void SetWindowRange(object obj)
        {
            SetViewWidth(304);
            SetViewHeight(300);
        }

        public override void InitInfoByCameraData(string mac)
        {
            IsRealTimeCmdExecute = false;
            // False then true so the last assignment is always a change to true.
            IsAllModify = false;
            IsAllModify = true;

            // Background priority queues the flag change behind pending dispatcher work of higher
            // priority, so real-time execution turns back on only after that work has been
            // handled.
            Application.Current.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    IsRealTimeCmdExecute = true;
                }),
                System.Windows.Threading.DispatcherPriority.Background);
        }

        public override void RefreshPageDataBefore()
        {
            // HttpRes stays "200" while a real command is executing, since no camera read happens
            // then; otherwise it takes the third element of the InitCameraInfo result, converted
            // to a string.
            HttpRes = "200";

            if (!EnlargeThumbnailViewModel.IsRealCommandExecute())
            {
                var result = InitCameraInfo(GetMacAddress(), false);
                HttpRes = Convert.ToString(result[2]);
            }
        }

        public override void RefreshPageDataAfter()
        {
            // Re-runs the load steps, which clear the real-time flag and queue it to turn on
            // again.
            InitInfoByCameraData(GetMacAddress());
        }

        public override void UnLoadedProcessByPage(object obj)
        {
            IsRealTimeCmdExecute = false;
        }

        public override void InitLanguageByPage()
        {
            LensDistortionTitleLabel = CommonFunc.GetLanguageStr(62550);
        }

        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            // Collapsing after the base call keeps the settings button hidden on this page,
            // whatever the base set it to.
            vm.SettingBtnVisibility = Visibility.Collapsed;
        }
    }
}
