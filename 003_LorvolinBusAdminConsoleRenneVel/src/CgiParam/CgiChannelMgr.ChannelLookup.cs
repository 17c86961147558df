/*
 * Translates CGI requests and their SetParam/GetParam strings between the Ch1 form and the form
 * for another camera channel (Ch2, Ch-All and so on). The channel comes from the caller or, when
 * omitted, from the connected camera model held by CameraInfoModelMgr. Forward lookups go through
 * m_CgiChannelNoCgiReqDic (Ch1 request → channel → request), and each falls back to its input when
 * no entry matches. MakeManageDic walks that same dictionary to fill six dictionaries: per-channel
 * SetParam/GetParam tables, request-to-channel and request-to-Ch1 maps, and reverse Ch-N-to-Ch1
 * param maps, all of which stay empty for single-channel models.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary> Channel管理クラス静的メンバ部
    /// </summary>
    /// <remarks>Ch2~、Ch-All等、Ch1以外のCGIコマンドの管理クラス
    /// 設定クラス名、設定メソッド名は、Ch1管理クラスと統一した
    /// </remarks>
    public static partial class CgiChannelMgr
    {
        /// <summary>指定したチャンネルのモデルに対応したCgiParamModelを返す
        /// </summary>
        /// <param name="channel1CgiReq">Ch1 CgiReq</param>
        /// <param name="currentChannel">チャンネル</param>
        /// <returns>Param</returns>
        public static CgiParamModel GetCgiParamModelByChannel1AndModel(CgiReqT channel1CgiReq, CameraChannelNoT? currentChannel = null)
        {
            // Channel番号を変換する
            return CgiParamMgr.GetCgiParamModelByIndex(GetCgiReqByChannel1AndModel(channel1CgiReq, currentChannel));
        }

        /// <summary>指定したチャンネルのモデルに対応したCgiRequestを返す
        /// </summary>
        /// <param name="channel1CgiReq">Ch1 CgiReq</param>
        /// <param name="currentChannel">チャンネル</param>
        /// <returns>Param</returns>
        public static CgiReqT GetCgiReqByChannel1AndModel(CgiReqT channel1CgiReq, CameraChannelNoT? currentChannel = null)
        {
            //CGIコマンド
            CgiReqT rtnCgiReq = channel1CgiReq;

            //チャンネル
            CameraChannelNoT channel = CameraChannelNoT.Undefined;

            //引数で指定がない場合、接続モデルのチャンネル
            if (!currentChannel.HasValue) { channel = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo; }
            else { channel = currentChannel.Value; }

            // Unlike GetCgiReqByChannel1, this variant folds the two multi-lens channels onto CH1
            // before the lookup, so a multi-lens model uses the CH1 entry of the table.
            switch (channel)//接続モデルのチャンネル
            {
                // With no known channel the input request comes back as is, and the dictionary is
                // never touched.
                case CameraChannelNoT.Undefined:
                {
                    //未定義の場合は変換しない
                    return rtnCgiReq;
                }
                // Either multi-lens value is rewritten to CH1 and then falls through to the
                // lookup; for example, LensCamCh2 and request R look up [R][CH1].
                case CameraChannelNoT.LensCamCh1: //多重レンズ
                case CameraChannelNoT.LensCamCh2: //多重レンズ
                {
                    //多重レンズの場合はCh1として扱う
                    channel = CameraChannelNoT.CH1;
                    break;
                }
                // Every other channel, CH1 included, is looked up unchanged.
                default:
                    break;
            }
            // The do/while(false) acts only as a block that break can leave early, so each failed
            // key check skips straight to the return.
            do
            {
                //Cgiコマンドの辞書判定
                if (!m_CgiChannelNoCgiReqDic.ContainsKey(channel1CgiReq))
                {
                    // R has no channel variants, so R itself is returned.
                    break;
                }

                //変換チャンネルの辞書判定
                if (!m_CgiChannelNoCgiReqDic[channel1CgiReq].ContainsKey(channel))
                {
                    // R has variants, but none for this channel, so R itself is returned.
                    break;
                }

                //指示したCgiコマンドをCh2,ChAll等に変換
                rtnCgiReq = m_CgiChannelNoCgiReqDic[channel1CgiReq][channel];
            }
            while (false);

            // This is the mapped request, or the original Ch1 request if either key check failed.
            return rtnCgiReq;
        }

        /// <summary>指定したチャンネルに対応したCgiParamModelを返す
        /// </summary>
        /// <param name="channel1CgiReq">Ch1 CgiReq</param>
        /// <param name="currentChannel">チャンネル</param>
        /// <returns>Param</returns>
        public static CgiParamModel GetCgiParamModelByChannel1(CgiReqT channel1CgiReq, CameraChannelNoT? currentChannel = null)
        {
            // Channel番号を変換する
            return CgiParamMgr.GetCgiParamModelByIndex(GetCgiReqByChannel1(channel1CgiReq, currentChannel));
        }

        /// <summary>指定したチャンネルに対応したCgiRequestを返す
        /// </summary>
        /// <param name="channel1CgiReq">Ch1 CgiReq</param>
        /// <param name="currentChannel">チャンネル</param>
        /// <returns>Param</returns>
        public static CgiReqT GetCgiReqByChannel1(CgiReqT channel1CgiReq, CameraChannelNoT? currentChannel = null)
        {
            //CGIコマンド
            CgiReqT rtnCgiReq = channel1CgiReq;

            //チャンネル
            CameraChannelNoT channel = CameraChannelNoT.Undefined;

            //引数で指定がない場合、接続モデルのチャンネル
            if (!currentChannel.HasValue) { channel = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo; }
            else { channel = currentChannel.Value; }

            // Undefined is checked first, and && short-circuits, so the inner indexer runs only
            // after both keys are confirmed and cannot throw.
            if ((channel != CameraChannelNoT.Undefined) &&
                m_CgiChannelNoCgiReqDic.ContainsKey(channel1CgiReq) && 
                m_CgiChannelNoCgiReqDic[channel1CgiReq].ContainsKey(channel))
            {//辞書取得できる場合
                // There is no multi-lens folding here; LensCamCh1 finds an entry only if the table
                // has one keyed by that exact value.
                rtnCgiReq = m_CgiChannelNoCgiReqDic[channel1CgiReq][channel];
            }
            // Falls back to the Ch1 request whenever any of the three conditions fails.
            return rtnCgiReq;
        }

        /// <summary>Ch2以降のCgiRequestに対応したCh1のCgiRequestを返す
        /// </summary>
        /// <param name="channelnCgiReq">Chn CgiReq</param>
        /// <returns>Param</returns>
        public static CgiReqT GetCgiReq1ByChannelN(CgiReqT channelnCgiReq)
        {
            //CGIコマンド
            CgiReqT rtnCgiReq = channelnCgiReq;

            //辞書取得できる場合
            if (CgiReqNCgiReq1Dic.ContainsKey(channelnCgiReq))
            {
                //chnのコマンドをch1のコマンドに変更する
                rtnCgiReq = CgiReqNCgiReq1Dic[channelnCgiReq];
            }

            // Requests with no Ch1 counterpart, such as Ch1 requests themselves, pass through
            // unchanged.
            return rtnCgiReq;
        }

        /// <summary>CgiRequestが指定したチャンネルのものかを返す
        /// </summary>
        /// <param name="cgiReq">CgiReq</param>
        /// <param name="channelNo">チャンネル</param>
        /// <returns>判定結果</returns>
        public static bool IsChannelCgiReqByChannel(CgiReqT cgiReq, CameraChannelNoT? channelNo = null)
        {
            //チャンネル
            CameraChannelNoT channel = CameraChannelNoT.Undefined;

            //引数で指定がない場合、接続モデルのチャンネル
            if (!channelNo.HasValue) { channel = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo; }
            else { channel = channelNo.Value; }

            // Channel番号を変換する
            return GetChannelNoByCgiReq(cgiReq) == channel;
        }

        /// <summary>CgiRequestのチャンネルを返す
        /// </summary>
        /// <param name="cgiReq">CgiReq</param>
        /// <returns>チャンネル</returns>
        public static CameraChannelNoT GetChannelNoByCgiReq(CgiReqT cgiReq)
        {
            //チャンネル
            CameraChannelNoT channel = CameraChannelNoT.CH1;

            // ContainsKey guards the indexer, so an unknown request does not throw.
            if (CgiReqChannelNoDic.ContainsKey(cgiReq))
            {
                channel = CgiReqChannelNoDic[cgiReq];
            }
            // Any request missing from the map counts as CH1, so IsChannelCgiReqByChannel returns
            // true for every unmapped request when asked about CH1.
            return channel;
        }

        /// <summary>GetParamの値を指定したチャンネルのモデルにして返す
        /// </summary>
        /// <param name="getParamChannel1">Ch1 Get Param</param>
        /// <returns>Param</returns>
        public static string GetChannelNGetParamByChannel1(string getParamChannel1)
        {
            //Ch1のgetparam
            string rstString = getParamChannel1;

            //チャンネルn getparam判定
            if (GetParamByChannelNo.ContainsKey(getParamChannel1))
            {
                //接続したモデルのチャンネル
                CameraChannelNoT channel = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo;

                //変換対象getparamのチャンネル判定
                if (GetParamByChannelNo[getParamChannel1].ContainsKey(channel))
                {
                    //多重接続対応管理辞書から変換する
                    rstString = GetParamByChannelNo[getParamChannel1][channel];
                }
            }

            // The input string is returned when either the param or the connected model's channel
            // has no entry; this method has no channel argument and always uses the connected
            // model.
            return rstString;
        }

        /// <summary>
        /// This is the reverse of GetChannelNGetParamByChannel1: a channel-N GetParam string
        /// becomes its Ch1 string by a single dictionary lookup, with no channel check.
        /// </summary>
        public static string GetChannel1GetParamByChannelN(string getParamChannelN)
        {
            //GetParam 
            string retstring = getParamChannelN;

            //チャンネルn getparam判定
            if (GetParamNoByGetParam1Dic.ContainsKey(getParamChannelN))
            {
                //辞書から変換する
                retstring = GetParamNoByGetParam1Dic[getParamChannelN];
            }

            // An unmapped string, including one that is already Ch1, comes back unchanged.
            return retstring;
        }

        /// <summary>SetParamの値を指定したチャンネルのモデルにして返す
        /// </summary>
        /// <param name="setParamChannel1">Ch1 Set Param</param>
        /// <returns>Param</returns>
        /// <remarks>SetParamByChannelNo.ContainsKey(KEY_NAME)が必要</remarks>
        public static string GetChannelNSetParamByChannel1(string setParamChannel1)
        {
            //Ch1のSetparam
            string rstString = setParamChannel1;

            //チャンネルn setparam判定
            if (SetParamByChannelNo.ContainsKey(setParamChannel1))
            {
                //接続したモデルのチャンネル
                CameraChannelNoT channel = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo;

                //変換対象setparamのチャンネル判定
                if (SetParamByChannelNo[setParamChannel1].ContainsKey(channel))
                {
                    //多重接続対応管理辞書から変換する
                    rstString = SetParamByChannelNo[setParamChannel1][channel];
                }
            }

            // As with GetParam, the channel always comes from the connected model, and an
            // unmatched param or channel returns the input.
            return rstString;
        }

        /// <summary>
        /// This is the reverse of GetChannelNSetParamByChannel1: a channel-N SetParam string
        /// becomes its Ch1 string, or the input comes back when it is not mapped.
        /// </summary>
        public static string GetChannel1SetParamByChannelNo(string setParamChannelN)
        {
            //Chnのsetparam
            string rstString = setParamChannelN;

            //チャンネルn Setparam判定
            if (SetParamNoBySetParam1Dic.ContainsKey(setParamChannelN))
            {
                //辞書から変換する
                rstString = SetParamNoBySetParam1Dic[setParamChannelN];
            }

            // The input is returned unchanged when it has no Ch1 mapping.
            return rstString;
        }

        /// <summary>指定したチャンネル以外のチャンネルを示すCgiReqリストを返す</summary>
        /// <param name="channelCgi1">Channel判定用CgiReq</param>
        /// <returns>Cgiリスト</returns>
        public static List<CgiReqT> GetCgiChannelListExceptChannel1(CgiReqT channelCgi1)
        {
            // RemoveList is applied with the given request to the list of all variants registered
            // for it.
            return GetCgiChannelListByChannel1(channelCgi1).RemoveList(channelCgi1);
        }

        /// <summary>指定したチャンネルを示すCgiReqリストを返す</summary>
        /// <param name="channelCgi1">Channel判定用CgiReq</param>
        /// <returns>Cgiリスト</returns>
        public static List<CgiReqT> GetCgiChannelListByChannel1(CgiReqT channelCgi1)
        {
            // The indexer is not guarded, so a request that is not a key throws
            // KeyNotFoundException. List order follows the inner dictionary's enumeration.
            return m_CgiChannelNoCgiReqDic[channelCgi1].Values.ToList();
        }

        /// <summary>
        /// 辞書を作成
        /// </summary>
        private static void MakeManageDic()
        {
            // 辞書を作成
            s_SetParamByChannelNo = new Dictionary<string, Dictionary<CameraChannelNoT, string>>();
            // Every call replaces all six dictionaries, so entries from an earlier call are
            // dropped rather than merged.
            s_GetParamByChannelNo = new Dictionary<string, Dictionary<CameraChannelNoT, string>>();
            s_CgiReqChannelNo = new Dictionary<CgiReqT, CameraChannelNoT>();
            s_CgiReqNoByCgiReq1Dic = new Dictionary<CgiReqT, CgiReqT>();
            s_SetParamNoBySetParam1Dic = new Dictionary<string, string>();
            s_GetParamNoByGetParam1Dic = new Dictionary<string, string>();

            // 多重チャンネル以降のチャンネルが存在する
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            { 
                // These locals are reassigned on each iteration below. The model named
                // setCmdToChannel1Model holds the channel-N request's model, and
                // getCmdToChannel1Model holds the Ch1 request's model.
                Dictionary<CameraChannelNoT, string> setCmdToEachChannelNoDic = null;
                Dictionary<CameraChannelNoT, string> getCmdToEachChannelNoDic = null;
                CgiParamModel setCmdToChannel1Model = null;
                CgiParamModel getCmdToChannel1Model = null;

                // Each entry pairs a Ch1 request (Key) with its per-channel requests (Value), for
                // example K → {CH2: R2, ChAll: RA}.
                foreach (KeyValuePair<CgiReqT, Dictionary<CameraChannelNoT, CgiReqT>> item in m_CgiChannelNoCgiReqDic)
                {
                    // This fetches the Ch1 model once per entry; its SetParam/GetParam strings
                    // become the outer keys and the reverse-map targets.
                    getCmdToChannel1Model = CgiParamMgr.GetCgiParamModelByIndex(item.Key);

                    // 辞書インスタンスを作成
                    setCmdToEachChannelNoDic = new Dictionary<CameraChannelNoT, string>();
                    getCmdToEachChannelNoDic = new Dictionary<CameraChannelNoT, string>();

                    // For the example, this loop runs for CH2 → R2 and for ChAll → RA.
                    foreach (var chNoCgiIndexVal in item.Value)
                    {
                        // This fetches the channel-N model, whose param strings are the
                        // per-channel values.
                        setCmdToChannel1Model = CgiParamMgr.GetCgiParamModelByIndex(chNoCgiIndexVal.Value);

                        // SetParam値に対するチャンネル番号と値の辞書
                        //  チャンネル番号と対応したAPIコマンド
                        setCmdToEachChannelNoDic.AddOrUpdate(chNoCgiIndexVal.Key, setCmdToChannel1Model.SetParam);

                        // GetParam値に対するチャンネル番号と値の辞書
                        //  チャンネル番号と対応したAPIコマンド
                        getCmdToEachChannelNoDic.AddOrUpdate(chNoCgiIndexVal.Key, setCmdToChannel1Model.GetParam);

                        // CgiReq辞書を作成
                        s_CgiReqChannelNo.Add(chNoCgiIndexVal.Value, chNoCgiIndexVal.Key);
                        // Dictionary.Add is used for these two maps, so the same channel-N request
                        // listed under two entries (or twice) throws ArgumentException. The param
                        // maps below use AddOrUpdate instead.
                        s_CgiReqNoByCgiReq1Dic.Add(chNoCgiIndexVal.Value, item.Key);

                        // Ch1 Param辞書を作成
                        s_SetParamNoBySetParam1Dic.AddOrUpdate(setCmdToChannel1Model.SetParam, getCmdToChannel1Model.SetParam);
                        // This builds the reverse maps, e.g. R2's SetParam → K's SetParam, read
                        // back by the Ch-N-to-Ch1 param conversions.
                        s_GetParamNoByGetParam1Dic.AddOrUpdate(setCmdToChannel1Model.GetParam, getCmdToChannel1Model.GetParam);
                    }

                    // This stores the per-channel table under K's param strings, e.g.
                    // [K.SetParam][CH2] = R2.SetParam. A later entry with the same Ch1 param
                    // string replaces the earlier table.
                    s_SetParamByChannelNo.AddOrUpdate(getCmdToChannel1Model.SetParam, setCmdToEachChannelNoDic);
                    s_GetParamByChannelNo.AddOrUpdate(getCmdToChannel1Model.GetParam, getCmdToEachChannelNoDic);
                }
            }
        }
    }
}
