/*
 * Keeps one graph data set per CGI request type and tracks which request is active, so every read
 * and write acts on the active request's entry. Callers set the active request with
 * SetActiveCgiReq first. IsPointExists then tells whether the stored entry already matches the
 * current H.264 size and graph dimensions, AddGraphData replaces the entry, and the getters read
 * it back. When the active request is None, all of these calls do nothing and the getters return
 * empty lists. One instance is shared through Instance, and the private constructor prevents any
 * other.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
	/// パーティクル用座標割合データ格納マネージャー
	/// </summary>
	public class GraphDataMgr
    {
        #region 【変数】
        private Dictionary<CgiReqT, GraphData> m_GraphDataDic = new Dictionary<CgiReqT, GraphData>();
        /// <summary>
        /// Until SetActiveCgiReq is called, this holds the enum's default value.
        /// </summary>
        private CgiReqT m_ActiveCgiReq;
        #endregion

        #region 【プロパティ】
        /// <summary>
        /// シングルトン確保
        /// </summary>
        public static GraphDataMgr Instance
        {
            get { return instance; }
        }

        private static readonly GraphDataMgr instance = new GraphDataMgr();
        #endregion


        #region コンストラクタ
        /// <summary>
        /// グラフデータ格納マネージャーのインスタンスを初期化します
        /// </summary>
        private GraphDataMgr()
        { }
        #endregion


        #region PUBLICメソッド
        /// <summary>
        /// アクティブなCGIリクエストのグラフデータを初期化する(クリア)
        /// </summary>
        /// <remarks>CGIリクエストがNone場合は省略</remarks>
        public void ClearGraphDataByCgiReq()
        {
            // The entry is cleared in place rather than removed, so ContainsKey stays true and the
            // getters keep reading that now-cleared object.
            if (m_ActiveCgiReq != CgiReqT.None)
            {
                if ((m_GraphDataDic.ContainsKey(m_ActiveCgiReq) == true) &&
                    (m_GraphDataDic[m_ActiveCgiReq] != null))
                {
                    m_GraphDataDic[m_ActiveCgiReq].Clear();
                }
            }
        }

        /// <summary>
        /// アクティブなCGIリクエストのグラフデータを追加する
        /// </summary>
        /// <param name="dataList">グラフデータリスト</param>
        /// <param name="selectedMaskRowColumnList">選択されたマスクエリアの行列リスト</param>
        /// <param name="graphH264Size">グラフで採用されているH.264サイズ</param>
        /// <param name="graphWidth">グラフの横幅</param>
        /// <param name="graphHeight">グラフの縦幅</param>
        /// <remarks>CGIリクエストがNone場合は省略</remarks>
        public void AddGraphData(List<PointData> dataList, List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>> selectedMaskRowColumnList, H264SizeT graphH264Size, double graphWidth, double graphHeight)
        {
            if (m_ActiveCgiReq != CgiReqT.None)
            {
                // The indexer assignment replaces any previous entry for the active request
                // instead of merging new points into it.
                m_GraphDataDic[m_ActiveCgiReq] = new GraphData(dataList, selectedMaskRowColumnList, graphH264Size, graphWidth, graphHeight);
            }
        }

        /// <summary>
        /// アクティブなCGIリクエストの情報をすでに保持しているか比較(AddGraphData呼び出し前に実施する想定)
        /// </summary>
        /// <param name="graphH264Size">グラフで採用されているH.264サイズ</param>
        /// <param name="graphWidth">グラフの横幅</param>
        /// <param name="graphHeight">グラフの縦幅</param>
        /// <returns>比較結果</returns>
        /// <remarks>CGIリクエストがNone場合は省略</remarks>
        public bool IsPointExists(H264SizeT graphH264Size, double graphWidth, double graphHeight)
        {
            // Returns false when there is no active request or nothing is stored, so a missing
            // entry reads as data not already held.
            if ((m_ActiveCgiReq != CgiReqT.None) &&
                (m_GraphDataDic.ContainsKey(m_ActiveCgiReq) == true) &&
                (m_GraphDataDic[m_ActiveCgiReq] != null))
            {
                return m_GraphDataDic[m_ActiveCgiReq].EqualsByData(graphH264Size, graphWidth, graphHeight);
            }

            return false;
        }

        /// <summary>
        /// アクティブなCGIリクエストのグラフデータを取得
        /// </summary>
        /// <returns>グラフデータ</returns>
        /// <remarks>CGIリクエストがNone場合は省略</remarks>
        public List<PointData> GetGraphDataByCgiReq()
        {
            if (m_ActiveCgiReq != CgiReqT.None)
            {
                if (m_GraphDataDic.ContainsKey(m_ActiveCgiReq) == true)
                {
                    return m_GraphDataDic[m_ActiveCgiReq].GetPointData();
                }
            }

            // A fresh empty list is returned instead of null when nothing is stored, so the result
            // can be iterated directly.
            return new List<PointData>();
        }

        /// <summary>
        /// アクティブなCGIリクエストの選択されたマスクエリアの行列リストを取得
        /// </summary>
        /// <returns>選択されたマスクエリアの行列リスト</returns>
        /// <remarks>CGIリクエストがNone場合は省略</remarks>
        public List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>> GetSelectedMaskRowColumnList()
        {
            if (m_ActiveCgiReq != CgiReqT.None)
            {
                if (m_GraphDataDic.ContainsKey(m_ActiveCgiReq) == true)
                {
                    return m_GraphDataDic[m_ActiveCgiReq].GetSelectedMaskRowColumnList();
                }
            }
            return new List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>>();
        }

        /// <summary>
        /// アクティブなCGIリクエストを設定
        /// </summary>
        /// <param name="cgiReq">CGIリクエスト</param>
        public void SetActiveCgiReq(CgiReqT cgiReq)
        {
            // No validation is done; None is accepted and makes the other methods skip their work.
            m_ActiveCgiReq = cgiReq;
        }

        /// <summary>
        /// アクティブなCGIリクエストを取得
        /// </summary>
        /// <returns>　CGIリクエスト</returns>
        public CgiReqT GetActiveCgiReq()
        {
            return m_ActiveCgiReq;
        }
        #endregion
    }
}
