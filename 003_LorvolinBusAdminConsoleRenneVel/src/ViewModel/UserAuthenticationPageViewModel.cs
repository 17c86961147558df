using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// User authentication page: reads its parameters from the camera when the page opens and writes the changed ones with
    /// the set button (BaseViewModel)
    /// </summary>
    public class UserAuthenticationPageViewModel : BaseViewModel
    {
        public UserAuthenticationPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        public override void InitInfoByCameraData(string mac)
        {
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void InitCommandByPage()
        {
        }

        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.UserAuth,
            };
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // The user name is read for the page, but no element hands it in on set
            // (IsNotSetToCameraByCgiReq), so it stays out of the check list.
            return new List<CgiReqT>(m_CgiReqCheckList)
            {
                CgiReqT.UserName,
            };
        }
    }
}
