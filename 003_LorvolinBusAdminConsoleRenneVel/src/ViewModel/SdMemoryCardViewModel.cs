using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// SD memory card page: reads its parameters from the camera when the page opens and writes the changed ones with
    /// the set button (BaseViewModel)
    /// </summary>
    public class SdMemoryCardViewModel : BaseViewModel
    {
        public SdMemoryCardViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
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
                CgiReqT.Sd,
                CgiReqT.Sdrec_mode,
                CgiReqT.Sdrec_ptn,
                CgiReqT.Sdrec_target,
                CgiReqT.Sd_interval,
                CgiReqT.Sd_filename,
            };
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            return new List<CgiReqT>(m_CgiReqCheckList);
        }
    }
}
