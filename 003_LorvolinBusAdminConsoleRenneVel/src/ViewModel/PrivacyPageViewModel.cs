/*
 * Names eight privacy area requests for BaseViewModel to read and write. The page's read list is a
 * fresh copy of the base check list, and opening the page resets IsAllModify.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Privacy zone page: reads its parameters from the camera when the page opens and writes the changed ones with
    /// the set button (BaseViewModel)
    /// </summary>
    public class PrivacyPageViewModel : BaseViewModel
    {
        public PrivacyPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        public override void InitInfoByCameraData(string mac)
        {
            // Setting false first means the next line always changes IsAllModify from false to
            // true, even when it was already true.
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void InitCommandByPage()
        {
        }

        public override List<CgiReqT> GetCgiReqAllList()
        {
            // PrvAreaMode1 to PrvAreaMode8. A new list is built on every call, so a caller may
            // change it freely.
            return new List<CgiReqT>
            {
                CgiReqT.PrvAreaMode1,
                CgiReqT.PrvAreaMode2,
                CgiReqT.PrvAreaMode3,
                CgiReqT.PrvAreaMode4,
                CgiReqT.PrvAreaMode5,
                CgiReqT.PrvAreaMode6,
                CgiReqT.PrvAreaMode7,
                CgiReqT.PrvAreaMode8,
            };
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // A new list on each call, so a caller that adds or removes requests leaves
            // m_CgiReqCheckList as it was.
            return new List<CgiReqT>(m_CgiReqCheckList);
        }
    }
}
