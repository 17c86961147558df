/*
 * Caches a graph's point data and selected mask cells together with the conditions they were built
 * for. Those conditions are the H.264 size, the graph width and height, the camera's image
 * rotation read by CGI request, and its channel number. A caller checks EqualsByData before
 * reusing the cache; it re-reads rotation and channel from the camera, so the cache goes stale
 * when either changes. Clear drops the cached state, and the getters hand out new lists so callers
 * cannot change the cached ones.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    using System.Collections.Generic;

    using Lorvolin.Bus.AdminConsole.AcWpfControl;
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
    using Lorvolin.Bus.AdminConsole.RenneVel.Model;

    public class GraphData
    {
        /// <summary>
        /// 1フレームで修正できる最小の変化量
        /// </summary>
        private const int MIN_DELTA = 1;
        private List<PointData> m_PointDataList;
        private List< KeyValuePair<MaskAreaRowT, MaskAreaColumnT>> m_SelectedMaskRowColumnList;

        private ImageRotationT? m_GraphImageRotation = null;
        private H264SizeT? m_GraphH264Size = null;
        private double? m_GraphWidth = null;
        private double? m_GraphHeight = null;

        private CameraChannelNoT m_CameraChannelNo = CameraChannelNoT.ChannelNo1;

        public GraphData(List<PointData> pointDataList, List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>> selectedMaskRowColumnList, H264SizeT graphH264Size, double graphWidth, double graphHeight)
        {
            m_PointDataList = pointDataList;
            m_GraphH264Size = graphH264Size;
            m_GraphWidth = graphWidth;
            m_GraphHeight = graphHeight;
            m_SelectedMaskRowColumnList = selectedMaskRowColumnList;
            // If the rotation request below fails, the error is logged and m_GraphImageRotation
            // stays null, so EqualsByData never reports a match for this instance.
            m_CameraChannelNo = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo;
            try
            {
                var mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
                this.m_GraphImageRotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(
                    mac,
                    CgiReqT.IMAGE_ROTATION);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLogError(ex, "");
            }
        }

        /// <summary>
        /// After Clear, every EqualsByData call returns false and both getters return empty lists;
        /// m_CameraChannelNo is kept.
        /// </summary>
        public void Clear()
        {
            m_PointDataList = null;
            m_GraphImageRotation = null;
            m_GraphH264Size = null;
            m_GraphWidth = null;
            m_GraphHeight = null;
            m_SelectedMaskRowColumnList = null;
        }

        public bool EqualsByData(H264SizeT graphH264Size, double graphWidth, double graphHeight)
        {
            // Any missing field, including a rotation that could not be read, makes the result
            // false.
            bool ret = m_PointDataList != null && m_GraphImageRotation != null &&
                m_GraphH264Size != null && m_GraphWidth != null && m_GraphHeight != null;
            ret = ret && m_GraphH264Size == graphH264Size;
            // Dimensions match within MIN_DELTA: a stored width of 640.0 matches 640.6 (difference
            // 0.6) but not 641.0 (difference 1, not below 1).
            ret = ret && Math.Abs(m_GraphWidth.Value - graphWidth) < MIN_DELTA;
            ret = ret && Math.Abs(m_GraphHeight.Value - graphHeight) < MIN_DELTA;
            // If reading the rotation or channel throws, the error is logged and the result stays
            // as computed from the size checks above.
            try
            {
                var mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
                var rotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(
                mac,
                CgiReqT.IMAGE_ROTATION);
                ret = ret && (m_GraphImageRotation == rotation);
                ret = ret && m_CameraChannelNo == CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLogError(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// グラフの複製を返す。  保持しているグラフを使わないのは、複製後にマスク位置操作が行われないようにするため。
        /// </summary>
        public List<PointData> GetPointData()
        {
            if (m_PointDataList != null)
            {
                return new List<PointData>(m_PointDataList);
            }
            return new List<PointData>();
        }

        /// <summary>
        /// Returns a new list, or an empty one after Clear, so callers may add or remove items
        /// without touching the cached list.
        /// </summary>
        public List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>> GetSelectedMaskRowColumnList()
        {
            if (m_SelectedMaskRowColumnList != null)
            {
                return new List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>>(m_SelectedMaskRowColumnList);
            }

            return new List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>>();
        }
    }
}
