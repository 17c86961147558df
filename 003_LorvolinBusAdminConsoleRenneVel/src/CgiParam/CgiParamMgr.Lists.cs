/*
 * Derives the list of unsupported requests for the AI 360-degree camera from that model's
 * parameter table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public static partial class CgiParamMgr
    {
        private static List<CgiReqT?> s_V2_3NotSupportCgiList;

        /// <summary>
        /// The requests the AI 360-degree camera does not support: those its parameter table
        /// (CgiParamModelCtrl_AI_360Degree) leaves out.
        /// </summary>
        public static List<CgiReqT?> V2_3NotSupportCgiList
        {
            get
            {
                if (s_V2_3NotSupportCgiList == null)
                {
                    var supported = new CgiParamModelCtrl_AI_360Degree().GetCgiParamModelDic();
                    // The table builder skips NULL and None, so both are always in this list; the
                    // list is built once and then reused.
                    s_V2_3NotSupportCgiList = Enum.GetValues(typeof(CgiReqT)).Cast<CgiReqT>()
                        .Where(c => !supported.ContainsKey(c)).Select(c => (CgiReqT?)c).ToList();
                }
                return s_V2_3NotSupportCgiList;
            }
        }
    }
}
