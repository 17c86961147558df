/*
 * Holds static lookup tables that map CGI request types and parameter strings to camera channel
 * numbers and per-channel CGI values. Each table is read through a private read-only property
 * whose getter calls MakeManageDic when its backing field is still null, then returns that field.
 * Code in the class should read these properties rather than the raw fields, so that the tables
 * get built on first use.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel.Utility;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// チャンネルごとにリクエストしたいCGIを保持するためのクラス
    /// </summary>
    public static partial class CgiChannelMgr
    {
        /// <summary>
        /// These backing fields start as null, which the getters below treat as meaning that the
        /// table has not yet been built.
        /// </summary>
        private static Dictionary<CgiReqT, CameraChannelNoT> s_CgiReqChannelNo = null;
        private static Dictionary<CgiReqT, CgiReqT> s_CgiReqNoByCgiReq1Dic = null;
        private static Dictionary<string, Dictionary<CameraChannelNoT, string>> s_SetParamByChannelNo = null;
        private static Dictionary<string, Dictionary<CameraChannelNoT, string>> s_GetParamByChannelNo = null;
        private static Dictionary<string, string> s_SetParamNoBySetParam1Dic = null; 
        private static Dictionary<string, string> s_GetParamNoByGetParam1Dic = null;
        /// <summary>
        /// Unlike the fields above, this table has no lazy property. As a static reference field
        /// with no initializer, it also starts as null.
        /// </summary>
        private static Dictionary<CgiReqT, Dictionary<CameraChannelNoT, CgiReqT>> m_CgiChannelNoCgiReqDic;

        /// <summary>
        /// key:CGIの種類、value:CGIのカメラ毎のチャンネル数
        /// </summary>
        private static Dictionary<CgiReqT, CameraChannelNoT> CgiReqChannelNoDic
        {
            get
            {
                // Each getter checks only its own field, so MakeManageDic runs again on any access
                // while this field is null, even if other tables were already built.
                if (s_CgiReqChannelNo == null)
                {
                    MakeManageDic();
                }

                // Returns the field as it stands after the call, so the property yields null if
                // MakeManageDic leaves this field unset.
                return s_CgiReqChannelNo;
            }
        }

        /// <summary>
        /// key:CGIの種類、value:CGIの種類（OthersのCGIリクエストタイプが登録されている。）
        /// </summary>
        private static Dictionary<CgiReqT, CgiReqT> CgiReqNCgiReq1Dic
        {
            get
            {
                if (s_CgiReqNoByCgiReq1Dic == null)
                {
                    MakeManageDic();
                }
                return s_CgiReqNoByCgiReq1Dic;
            }
        }


        /// <summary>
        /// key:セットパラメータ値、value:（key:チャンネル番号、value:CGIパラメータ）
        /// </summary>
        private static Dictionary<string, Dictionary<CameraChannelNoT, string>> SetParamByChannelNo
        {
            get
            {
                if (s_SetParamByChannelNo == null)
                {
                    MakeManageDic();
                }
                return s_SetParamByChannelNo;
            }
        }

        /// <summary>
        /// key:ゲットパラメータ値、value:（key:チャンネル番号、value:CGIパラメータ）
        /// </summary>
        private static Dictionary<string, Dictionary<CameraChannelNoT, string>> GetParamByChannelNo
        {
            get
            {
                if (s_GetParamByChannelNo == null)
                {
                    MakeManageDic();
                }
                return s_GetParamByChannelNo;
            }
        }

        /// <summary>
        /// セットパラメータのkey指定→CGIパラメータ1の値を返す
        /// </summary>
        private static Dictionary<string, string> SetParamNoBySetParam1Dic
        {
            get
            {
                // The set and get parameter tables use separate fields, so each is null-checked on
                // its own.
                if (s_SetParamNoBySetParam1Dic == null)
                {
                    MakeManageDic();
                }
                return s_SetParamNoBySetParam1Dic;
            }
        }

        /// <summary>
        /// ゲットパラメータ約key指定→CGIパラメータ1の値を返す
        /// </summary>
        private static Dictionary<string, string> GetParamNoByGetParam1Dic
        {
            get
            {
                if (s_GetParamNoByGetParam1Dic == null)
                {
                    MakeManageDic();
                }
                return s_GetParamNoByGetParam1Dic;
            }
        }
    }
}
