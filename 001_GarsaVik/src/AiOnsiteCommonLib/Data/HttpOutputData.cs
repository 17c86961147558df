/*
 * Holds the result of an HTTP call. ResStatusCode starts as OK and InfoData as an empty list, so a
 * caller sees success with no entries unless the request code overwrites them; ResCode stays null
 * until set.
 */
using GarsaVik.AiOnsiteCommonLib.Enum;
using System.Collections.Generic;
using System.Net;

namespace GarsaVik.AiOnsiteCommonLib.Data
{
    public class HttpOutputData
    {
        /// <summary>
        /// 応答ステータス
        /// </summary>
        public HttpStatusCode ResStatusCode { get; set; }

        /// <summary>
        /// 検査・登録機の応答コード
        /// </summary>
        public string ResCode { get; set; }

        public List<MachineInfoData> InfoData { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public HttpOutputData()
        {
            this.ResStatusCode = HttpStatusCode.OK;
            this.InfoData = new List<MachineInfoData>();
        }
    }
}
