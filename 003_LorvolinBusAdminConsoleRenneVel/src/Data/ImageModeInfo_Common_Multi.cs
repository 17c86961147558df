/*
 * Extends the common image mode with an optional camera channel for multi-channel cameras. Its
 * name always includes the frame rate, never the ratio, and adds a quad or stitch tag taken from
 * the channel. It also classifies modes as quad or panorama by fixed lists of ImageMode values and
 * gives an upper frame-rate limit for the multi-view stream screen. It also widens the set of
 * frame rates at which a 16:9 mode asks CameraInfo about rotation.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Text;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// 共通画像モード情報【マルチチャネル用】
    /// </summary>
    public class ImageModeInfo_Common_Multi : ImageModeInfo_Common
    {
        #region property
        /// <summary>
        /// カメラ番号
        /// ・ストリーム対象外（ch1, ch2, ch3, ch4）
        /// ・ストリーム対象のみ（マルチビュー、クワッドビュー）
        /// </summary>
        public CameraChannelNoT? CameraChannelNo { get; set; }
        #endregion

        public ImageModeInfo_Common_Multi(
            ImageModeT imageMode,
            ImageRatioT imageRatio,
            ImageSelectT imageSelect,
            ImageFpsT imageFps,
            CameraChannelNoT? cameraChannelNo = null)
            : base(imageMode, imageRatio, imageSelect, imageFps)
        {
            // Null leaves the channel unset, so the name gets no channel tag.
            CameraChannelNo = cameraChannelNo;
        }

        #region method
        /// <summary>
        /// 画像モード情報を文字列として取得
        /// </summary>
        /// <param name="obj">パラメーター</param>
        /// <returns>画像モード情報の文字列</returns>
        public override string GetImageModeInfoToStr(object obj)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(this, typeof(ImageSelectT)));

            sb.Append("_");
            // Unlike the base class, the fps part is always appended; "fps" is stripped from it
            // only for Select_8, and the selection description is left untouched.
            sb.Append(GetFpsByImageSelect(ImageSelect == ImageSelectT.Select_8));

            if (CameraChannelNo != null)
            {
                CameraChannelNoT cameraChannelNo = (CameraChannelNoT)CameraChannelNo;
                switch (cameraChannelNo)
                {
                    case CameraChannelNoT.Quad:
                        /// クワッドビュー
                        sb.Append("_quad");
                        break;
                    case CameraChannelNoT.Stitch:
                        /// スティッチ
                        sb.Append("_stitch");
                        break;

                    case CameraChannelNoT.Ch1:
                    case CameraChannelNoT.Ch2:
                    case CameraChannelNoT.Ch3:
                    case CameraChannelNoT.Ch4:
                    // Single channels and Multi add nothing, so their names match the form without
                    // a channel.
                    case CameraChannelNoT.Multi:
                    default:
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// クワッド表示画像比率時の判定
        /// </summary>
        /// <returns>クワッド表示画像比率時であればtrue、以外はfalseを返却</returns>
        public override bool IsQuadMode()
        {
            // The quad and panorama lists share no mode, so a mode can be one, the other or
            // neither.
            return ((ImageMode == ImageModeT.ImageMode_40) ||
                    (ImageMode == ImageModeT.ImageMode_41) ||
                    (ImageMode == ImageModeT.ImageMode_46) ||
                    (ImageMode == ImageModeT.ImageMode_47) ||
                    (ImageMode == ImageModeT.ImageMode_50) ||
                    (ImageMode == ImageModeT.ImageMode_51));
        }

        /// <summary>
        /// パノラマ　ビュー画像比率時の判定
        /// </summary>
        /// <returns>パノラマ　ビュー画像比率時であればtrue、以外はfalseを返却</returns>
        public override bool IsPanoramaMode()
        {
            return ((ImageMode == ImageModeT.ImageMode_38) ||
                    (ImageMode == ImageModeT.ImageMode_39) ||
                    (ImageMode == ImageModeT.ImageMode_44) ||
                    (ImageMode == ImageModeT.ImageMode_45) ||
                    (ImageMode == ImageModeT.ImageMode_48) ||
                    (ImageMode == ImageModeT.ImageMode_49));
        }

        /// <summary>
        /// フレームレートによる上限fpsを返却（STREAM管理画面マルチ表示専用）
        /// </summary>
        /// <returns>上限値</returns>
        public override double GetUpperLimitFps()
        {
            double ret = 0;
            // Each listed rate maps to its own limit constant, and 30 fps gives 15; any other
            // rate, such as 50 fps, leaves the result at 0.
            switch (ImageFps)
            {
                case ImageFpsT.Fps_12Point5:
                    ret = UpperLimitFps_6Point25;
                    break;
                case ImageFpsT.Fps_15:
                    ret = UpperLimitFps_7Point5;
                    break;
                case ImageFpsT.Fps_25:
                    ret = UpperLimitFps_12Point5;
                    break;
                case ImageFpsT.Fps_30:
                    ret = 15;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 90 / 270度のカメラかどうかを判定
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <returns></returns>
        public override bool IsImageRotate90And270(string mac)
        {
            bool result = false;
            // Adds 15 and 50 fps to the base class's 25 and 30, so more 16:9 modes defer to
            // CameraInfo.
            if ((ImageRatio == ImageRatioT.Ratio16_9) &&
                ((ImageFps == ImageFpsT.Fps_25) || (ImageFps == ImageFpsT.Fps_30) ||
                (ImageFps == ImageFpsT.Fps_50) || (ImageFps == ImageFpsT.Fps_15)))
            {
                result = CameraInfo.Instance.IsImageRotate90And270(mac);
            }
            return result;
        }
        #endregion
    }
}
