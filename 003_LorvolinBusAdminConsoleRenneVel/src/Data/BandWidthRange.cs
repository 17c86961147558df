/*
 * Looks up the allowed H.264 bitrate range for a set of video and recording settings on the
 * current camera. GetBandWidthRange builds a BandWidthRange key from the settings and scans
 * m_BandWidthRangeList with IsEquals. The key's constructor stamps it with the current camera
 * model's type. The first matching entry's Min/Max bitrate enums are turned into integers; when
 * nothing matches, the range falls back to the SelH264Bwc_64 to SelH264Bwc_24576 bounds.
 * BandWidthRange serves both as a table entry, built with the nine-argument constructor, and as
 * the lookup key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public partial class BandWidthRangeMgr
    {
        public static Tuple<int, int> GetBandWidthRange(
            H264FpriorityT h264Fpriority,
            H264SizeT h264Size,
            SmartCodingT gopCtrl,
            EnableT isMode,
            EnableT isAudioCodec,
            SdRecT sdRecoderMode)
        {
            // Fallback bounds, used when no table entry matches: the attribute Value of the
            // SelH264Bwc_64 and SelH264Bwc_24576 members, converted to int.
            int minSelH264Bwc = ((CommonResource.GetEnumAttributeByField(SelH264BwcT.SelH264Bwc_64).Value)).ToTypeDef<int>(0);
            int maxSelH264Bwc = ((CommonResource.GetEnumAttributeByField(SelH264BwcT.SelH264Bwc_24576).Value)).ToTypeDef<int>(0);

            BandWidthRange selectBandWidth = new BandWidthRange(h264Fpriority, h264Size, gopCtrl,
                isMode, isAudioCodec, sdRecoderMode);

            // m_BandWidthRangeList (BandWidthRangeMgr.cs) starts empty, so the fallback is returned
            // until it is filled. Entries are matched with IsEquals rather than Equals, so the camera model is
            // checked as well as the settings.
            if (m_BandWidthRangeList.Any(b => b.IsEquals(selectBandWidth)))
            {
                // Only the first match is used, so when several entries match, list order decides
                // the range.
                var bandWidthRange = m_BandWidthRangeList.FirstOrDefault(b => b.IsEquals(selectBandWidth));
                minSelH264Bwc = ((CommonResource.GetEnumAttributeByField(bandWidthRange.MinSelH264Bwc).Value)).ToTypeDef<int>(0);
                maxSelH264Bwc = ((CommonResource.GetEnumAttributeByField(bandWidthRange.MaxSelH264Bwc).Value)).ToTypeDef<int>(0);
            }

            // Item1 is the minimum bitrate and Item2 the maximum.
            return new Tuple<int, int>(minSelH264Bwc, maxSelH264Bwc);
        }
    }

    /// <summary>
    /// ビットレートのデフォルト値指定
    /// </summary>
    /// <remarks>デフォルト値は下記CGIで取得した値を確認の上、作成する。
    /// ・映像Default取得CGI
    /// ・画質設定4個目以降取得CGI
    /// ・音声Default取得CGI
    /// </remarks>
    public class BandWidthRange
    {
        public H264FpriorityT H264Fpriority { get; set; }
        public H264SizeT H264Size { get; set; }
        public SmartCodingT GopCtrl { get; set; }
        public EnableT IsMode { get; set; }
        public EnableT IsAudioCodec { get; set; }
        public SdRecT SdRecoderMode { get; set; }
        public SelH264BwcT MinSelH264Bwc { get; set; }
        public SelH264BwcT MaxSelH264Bwc { get; set; }
        public CameraTypeT CameraType { get; set; }

        /// <summary>
        /// Matches only when both objects' CameraType include every flag of the current camera
        /// model's type, and the priority, size, GOP, mode and SD recording settings are equal. The
        /// audio codec setting must also be equal when IsMode is Off; with IsMode On it is ignored.
        /// The Min/Max bitrates are not compared. Because of HasFlag, one table entry whose
        /// CameraType combines several model flags can serve all of those models.
        /// </summary>
        public bool IsEquals(object obj)
        {
            if (obj is BandWidthRange)
            {
                var bandWidthRange = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                var comparator = (BandWidthRange)obj;
                // With no current camera model info nothing matches, so GetBandWidthRange returns
                // its fallback bounds.
                if (bandWidthRange == null || !comparator.CameraType.HasFlag(bandWidthRange.CameraType) || !CameraType.HasFlag(bandWidthRange.CameraType))
                {
                    return false;
                }
                else if (comparator.H264Fpriority == H264Fpriority
                    && comparator.H264Size == H264Size
                    && comparator.GopCtrl == GopCtrl
                    && comparator.IsMode == IsMode
                    && ((comparator.IsMode == EnableT.On) || (comparator.IsAudioCodec == IsAudioCodec))
                    && comparator.SdRecoderMode == SdRecoderMode)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Parameterless form, leaving every property at its enum default.
        /// </summary>
        public BandWidthRange()
        {

        }

        /// <summary>
        /// Table-entry form: the camera type flags the entry applies to, the settings it matches,
        /// and its bitrate bounds.
        /// </summary>
        public BandWidthRange(CameraTypeT cameraType, H264FpriorityT h264Fpriority, H264SizeT h264Size, SmartCodingT gopCtrl,
            EnableT isMode, EnableT isAudioCodec, SdRecT sdRecoderMode, SelH264BwcT minSelH264Bwc, SelH264BwcT maxSelH264Bwc)
        {
            this.CameraType = cameraType;
            this.H264Fpriority = h264Fpriority;
            this.H264Size = h264Size;
            this.GopCtrl = gopCtrl;
            this.IsMode = isMode;
            this.IsAudioCodec = isAudioCodec;
            this.SdRecoderMode = sdRecoderMode;
            this.MinSelH264Bwc = minSelH264Bwc;
            this.MaxSelH264Bwc = maxSelH264Bwc;
        }

        /// <summary>
        /// Lookup-key form: CameraType comes from the current camera model, or stays at its default
        /// when no model info is available. The bitrate bounds are left unset because IsEquals
        /// ignores them.
        /// </summary>
        public BandWidthRange(H264FpriorityT h264Fpriority, H264SizeT h264Size, SmartCodingT gopCtrl,
            EnableT isMode, EnableT isAudioCodec, SdRecT sdRecoderMode)
        {
            var bandWidthRange = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            if (bandWidthRange != null)
            {
                this.CameraType = bandWidthRange.CameraType;
            }
            this.H264Fpriority = h264Fpriority;
            this.H264Size = h264Size;
            this.GopCtrl = gopCtrl;
            this.IsMode = isMode;
            this.IsAudioCodec = isAudioCodec;
            this.SdRecoderMode = sdRecoderMode;
        }
    }
}
