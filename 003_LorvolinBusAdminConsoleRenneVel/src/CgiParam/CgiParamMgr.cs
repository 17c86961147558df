/*
 * Supplies the CGI parameter definitions for the connected camera type, keyed by CgiReqT. The
 * table is built on first access through CgiParamModelDic: GetCgiParamData reads the camera type,
 * picks the matching per-type controller and takes its dictionary, or an empty one for unlisted
 * types. The public lookups then search that cached table by request key, by SET parameter string
 * or by GET parameter string. They return null or false when nothing matches.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// 各カメラ種別用のCgiパラメータ情報管理を実施する
    /// </summary>
    public static partial class CgiParamMgr
    {
        /// <summary>
        /// Builds the table on the first read and hands back the same instance afterwards, so the
        /// camera type reported at that moment decides the contents. There is no locking, so two
        /// threads reading it first at the same time may each build a table.
        /// </summary>
        static Dictionary<CgiReqT, CgiParamModel> CgiParamModelDic
        {
            get
            {
                if (m_CgiParamModelDic == null)
                {
                    m_CgiParamModelDic = GetCgiParamData();
                }
                return m_CgiParamModelDic;
            }
        }

        static Dictionary<CgiReqT, CgiParamModel> m_CgiParamModelDic;

        /// <summary>
        /// CGIパラメーターを取得する
        /// </summary>
        /// <param name="index"></param>
        public static CgiParamModel GetCgiParamModelByIndex(CgiReqT index)
        {
            CgiParamModel cgiParamModel;

            // When the key is absent the result is null, so callers must null-check before use.
            if(!CgiParamModelDic.TryGetValue(index, out cgiParamModel))
            {
                cgiParamModel = null;
            }
            return cgiParamModel;
        }

        /// <summary>
        /// パラメータ入力上限・下限情報を取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static InputLimitModel GetInputLimitModelByIndex(CgiReqT index)
        {
            CgiParamModel cgiParamModel;

            // This also handles a key that is present but mapped to null, returning null rather
            // than dereferencing it.
            if (!CgiParamModelDic.TryGetValue(index, out cgiParamModel) || cgiParamModel == null)
            {
                return null;
            }
            return cgiParamModel.InputLimitModel;
        }

        /// <summary>
        /// SETパラメータにより、CgiParamModel情報を取得する
        /// </summary>
        /// <param name="setParam"></param>
        /// <returns></returns>
        public static CgiParamModel GetCgiParamModelBySetParam(string setParam)
        {
            CgiParamModel cgiParam = null;
            // Entries with a null model or an empty SetParam are skipped, and the comparison is
            // case-sensitive. If several entries share a SetParam, the first one in dictionary
            // enumeration order is returned. The Any check followed by Where scans the table twice
            // for a hit.
            if (CgiParamModelDic.Any(m => m.Value != null && !string.IsNullOrEmpty(m.Value.SetParam) && m.Value.SetParam.Equals(setParam)))
            {
                cgiParam = CgiParamModelDic.Where(m => m.Value != null && !string.IsNullOrEmpty(m.Value.SetParam) && m.Value.SetParam.Equals(setParam)).FirstOrDefault().Value;
            }
            return cgiParam;
        }

        /// <summary>
        /// Cgiを支持するかどうかを返す
        /// </summary>
        /// <param name="cgi"></param>
        /// <returns></returns>
        public static bool IsCgiSupport(CgiReqT cgi)
        {
            return CgiParamModelDic != null && CgiParamModelDic.ContainsKey(cgi);
        }

        /// <summary>
        /// 指定のGET用パラメータ文字列を支持するかどうかを確認する
        /// </summary>
        /// <param name="paramStr"></param>
        /// <returns></returns>
        public static bool IsParamStringSupport(string paramStr)
        {
            // Matches on GetParam rather than SetParam, using the same rules for skipping null
            // models and empty strings.
            return CgiParamModelDic != null && CgiParamModelDic.Any(v => v.Value != null && !string.IsNullOrEmpty(v.Value.GetParam) && v.Value.GetParam.Equals(paramStr));
        }

        /// <summary>
        /// カメラ種別ごとに設定内容を取得する
        /// </summary>
        /// <returns></returns>
        static Dictionary<CgiReqT, CgiParamModel> GetCgiParamData()
        {
            CameraTypeT type = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraType;

            CgiParamModelCtrlBase cgiParamModelCtrl = null;
            // Each listed camera type maps to its own controller class; any other value leaves the
            // controller null.
            switch (type)
            {
                case CameraTypeT.Next_S_Camera:
                    cgiParamModelCtrl = new CgiParamModelCtrl_Next_S();
                    break;
                case CameraTypeT.AI_X_Camera:
                    cgiParamModelCtrl = new CgiParamModelCtrl_AI_X();
                    break;
                case CameraTypeT.AI_360Degree_Camera:
                    cgiParamModelCtrl = new CgiParamModelCtrl_AI_360Degree();
                    break;
                case CameraTypeT.IPROmini_AI_Camera:
                    cgiParamModelCtrl = new CgiParamModelCtrl_IPROmini_AI();
                    break;
                case CameraTypeT.Next_Multi_Camera:
                    cgiParamModelCtrl = new CgiParamModelCtrl_Next_Multi();
                    break;
                case CameraTypeT.High_S_Camera:
                    cgiParamModelCtrl = new CgiParamModelCtrl_High_S();
                    break;
            }

            // An unlisted type yields an empty table, so every lookup then reports unsupported or
            // returns null instead of throwing.
            if (cgiParamModelCtrl != null)
            {
                return cgiParamModelCtrl.GetCgiParamModelDic();
            }
            return new Dictionary<CgiReqT, CgiParamModel>();
        }

    }
}
