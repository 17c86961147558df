/*
 * Overrides the H.264 ON check for multi-channel cameras. Only an H.264 channel 1 request is
 * checked, and it defers to CameraInfo to see whether any multi-view setting for the MAC is on.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// 共通画像モード情報マネージャのデータ（複数チャンネル対応）
    /// </summary>
    public class ImageModeInfoMgr_Common_Multi : ImageModeInfoMgr_Common
    {
        #region H.264 ON判定
        /// <summary>
        /// H.264 ch1のCGIリクエストで、マルチ表示のいずれかがONであるか判定
        /// </summary>
        /// <param name="mac">MAC</param>
        /// <param name="cgiReq">CGIリクエスト</param>
        /// <returns>比較結果</returns>
        public override bool IsAtLeastOneH264EqualsOn(string mac, CgiReqT cgiReq)
        {
            // Any other request returns false without consulting camera info.
            if (cgiReq.IsH264Channel1Cgi())
            {
                // マルチ表示の場合
                return CameraInfo.Instance.IsAtLeastOneMultiEqualsOn(mac, cgiReq);
            }
            else
            {
                return false;
            }
        }
        #endregion
    }

}
