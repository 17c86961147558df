using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// JPEG stream page: reads its parameters from the camera when the page opens and writes the changed ones with
    /// the set button (BaseViewModel)
    /// </summary>
    public class StreamJPEGPageViewModel : BaseViewModel
    {
        public StreamJPEGPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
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
                CgiReqT.ENCODE_TYPE,
                CgiReqT.ENCODE_TYPE_2,
            };
        }

        /// <summary>
        /// The requests read when the page opens: a copy of m_CgiReqCheckList, so callers cannot change it
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            return new List<CgiReqT>(m_CgiReqCheckList);
        }
    }
}
