/*
 * Carries the data for a picture quality adjustment POST: a map of string parameters and the list
 * of CGI request types involved.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// 画質調整POST処理のデータを格納するクラス
    /// </summary>
    public class PictureQualityAdjustmentInfo
    {
        /// <summary>
        /// パラメータ
        /// </summary>
        public Dictionary<string, string> Dic { get; set; }

        /// <summary>
        /// リクエストの種別
        /// </summary>
        public List<CgiReqT> ParamList { get; set; }

        /// <summary>
        /// Both collections start empty, not null.
        /// </summary>
        public PictureQualityAdjustmentInfo()
        {
            Dic = new Dictionary<string, string>();
            ParamList = new List<CgiReqT>();
        }
    }
}
