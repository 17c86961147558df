/*
 * Abstract base for a camera image mode, holding the selected resolution and frame rate. It also
 * holds the string tokens, thumbnail sizes and FPS limits that derived classes work with. Derived
 * classes supply the mode's string form, their own comparison through IsEquals and
 * GetImageModeKey, and the 90/270-degree rotation check. They may also override the quad, panorama
 * and FPS-limit queries, whose base versions report false or 0. IsPanoramaOrQuadMode and
 * IsPrivacyCardEnable combine these queries with CameraInfo lookups.
 */
using System;

using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public abstract class ImageModeInfoBase
    {
        #region 定数

        /// <summary>
        /// Aspect-ratio tokens are written as width_height, with an underscore in place of a colon.
        /// </summary>
        public const string STR_IMAGERATIO_1_1 = "1_1";
        public const string STR_IMAGERATIO_4_3 = "4_3";
        public const string STR_IMAGERATIO_16_9 = "16_9";

        public const string STR_IMAGESELECT_1Point3 = "1_3m";
        public const string STR_IMAGESELECT_2 = "2m";
        public const string STR_IMAGESELECT_3 = "3m";
        public const string STR_IMAGESELECT_4 = "2688x1520";
        public const string STR_IMAGESELECT_5 = "5m";
        public const string STR_IMAGESELECT_6 = "3328x1872";
        public const string STR_IMAGESELECT_8 = "8m";
        public const string STR_IMAGESELECT_9 = "9m";

        /// <summary>
        /// FPS tokens spell a decimal point as an underscore, as in 12_5fps for 12.5.
        /// </summary>
        public const string STR_FPS_12Point5 = "12_5fps";
        public const string STR_FPS_15 = "15fps";
        public const string STR_FPS_25 = "25fps";
        public const string STR_FPS_30 = "30fps";
        public const string STR_FPS_50 = "50fps";
        public const string STR_FPS_60 = "60fps";

        public const string STR_FISHEYE = "fisheye";
        public const string STR_WPANORAMA = "wpanorama";
        public const string STR_FISHEYE_WPANORAMA = "fisheye_wpanorama";
        public const string STR_FISHEYE_QUADPTZ = "fisheye_QuadPTZ";
        public const string STR_4STREAM = "4stream";
        public const string STR_QUADPTZ = "QuadPTZ";
        public const string STR_SINGLEPTZ = "SinglePTZ";
        public const string STR_PANORAMA = "panorama";
        public const string STR_FISHEYE_PANORAMA = "fisheye_panorama";
        public const string STR_STITCH = "stitch";
        public const string STR_QUAD = "quad";

        /// <summary>
        /// Thumbnail sizes pair a width with heights for two aspect ratios: 640x360 and 800x450 are
        /// 16:9, while 640x480 and 800x600 are 4:3.
        /// </summary>
        public const int THUMB_WIDE_640 = 640;
        public const int THUMB_HIGH_360 = 360;
        public const int THUMB_HIGH_480 = 480;
        public const int THUMB_WIDE_AIVMD_800 = 800;
        public const int THUMB_HIGH_AIVMD_16_9_450 = 450;
        public const int THUMB_HIGH_AIVMD_4_3_600 = 600;
        public const int THUMB_OFFSET_60 = 60;

        /// <summary>
        /// The 360-degree thumbnail sizes are square, 800x800 and 640x640.
        /// </summary>
        public const int THUMB_WIDE_360DEGREE_800 = 800;
        public const int THUMB_HIGH_360DEGREE_800 = 800;
        public const int THUMB_WIDE_360DEGREE_640 = 640;
        public const int THUMB_HIGH_360DEGREE_640 = 640;
        public const int THUMB_OFFSET_360DEGREE_140 = 140;
        public const int THUMB_OFFSET_360DEGREE_80 = 80;

        /// <summary>
        /// 識別サーバーに流すFPS上限値( 6.25 )
        /// </summary>
        public const double UpperLimitFps_6Point25 = 6.25;
        /// <summary>
        /// 識別サーバーに流すFPS上限値( 7.5 )
        /// </summary>
        public const double UpperLimitFps_7Point5 = 7.5;
        /// <summary>
        /// 識別サーバーに流すFPS上限値( 12.5 )
        /// </summary>
        public const double UpperLimitFps_12Point5 = 12.5;
        /// <summary>
        /// 識別サーバーに流すFPS上限値( 15 )
        /// </summary>
        public const double UpperLimitFps_15 = 15;

        #endregion 定数

        /// <summary>
        /// ImageModeSettingの取得
        /// </summary>
        public abstract string GetImageModeInfoToStr(object obj = null);

        /// <summary>
        /// 個数チェック/サイズ取得では利用していない
        /// </summary>
        public virtual bool IsQuadMode()
        {
            // A base mode is neither quad nor panorama; a derived class overrides this to say
            // otherwise, and IsPanoramaOrQuadMode picks that up.
            return false;
        }

        /// <summary>
        /// 個数チェック/サイズ取得では利用していない
        /// </summary>
        public virtual bool IsPanoramaMode()
        {
            return false;
        }

        /// <summary>
        /// Each derived class decides what counts as the same image mode.
        /// </summary>
        public abstract bool IsEquals(object obj);

        /// <summary>
        /// 比較用キーの取得
        /// </summary>
        /// <remarks>Equals()/GetHashCode()を使わない理由は、2個以上のオブジェクトを比較したいため(どちらも継承されたクラスのメソッドが実行される)</remarks>
        public abstract object GetImageModeKey();

        /// <summary>
        /// (Protected Privacy時に) 指定解像度がProtected Privacyでサポートされているか確認する
        /// </summary>
        public bool IsPrivacyCardEnable(string mac)
        {
            // Both conditions must hold; if the resolution is not supported for AiPrivacyGuard,
            // CameraInfo.IsPrivacyCardEnable is not called.
            return CameraInfo.Instance.IsExpandAppImageSelect(mac, FunctionIDT.AiPrivacyGuard, this)
                && CameraInfo.Instance.IsPrivacyCardEnable(mac);
        }

        /// <summary>
        /// 比較用FPSの取得
        /// </summary>
        public virtual double GetUpperLimitFps()
        {
            // Returns 0 unless a derived class supplies a limit.
            return 0;
        }

        /// <summary>
        /// Get ImageSelect Enum
        /// </summary>
        public ImageSelectT ImageSelect
        {
            // Plain auto-property; the base class only stores the value.
            get; set;
        }

        /// <summary>
        /// Get ImageFps Enum
        /// </summary>
        public ImageFpsT ImageFps
        {
            get; set;
        }

        /// <summary>
        /// 画角回転の取得
        /// </summary>
        public abstract bool IsImageRotate90And270(string mac);

        /// <summary>
        /// Check Quad mode or Panorama Mode
        /// </summary>
        public bool IsPanoramaOrQuadMode()
        {
            // Dispatches to the virtual queries, so the result is true when a derived class
            // overrides either of them to return true.
            return IsPanoramaMode() || IsQuadMode();
        }
    }
}
