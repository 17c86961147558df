/*
 * Describes one 360-degree image mode by its selection, image pattern and layout, with two image
 * ratios derived from the pattern in the constructor. The pattern serves as its key and equality
 * test, and GetImageModeInfoToStr builds a name from resource descriptions looked up through
 * ImageModeInfoMgrBase. For the fisheye combination patterns, a stream flag can add a second part
 * to the name that names a related pattern. These modes never report a 90 or 270 degree rotation.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Text;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// 360度画像モード情報【360度画像モード】用
    /// </summary>
    public class ImageModeInfo_360Degree : ImageModeInfoBase
    {
        #region property
        /// <summary>
        /// パターン
        /// </summary>
        public ImagePatternT ImagePattern { get; set; }

        /// <summary>
        /// レイアウト
        /// </summary>
        public LayoutT Layout { get; set; }

        /// <summary>
        /// 画像比率１
        /// </summary>
        public ImageRatioT ImageRatio1 { get; set; }

        /// <summary>
        /// 画像比率２
        /// </summary>
        public ImageRatioT ImageRatio2 { get; set; }
        #endregion

        public ImageModeInfo_360Degree(ImageSelectT select, ImagePatternT imagePattern, LayoutT layout)
        {
            ImageSelect = select;
            ImagePattern = imagePattern;
            Layout = layout;
            // Fisheye combination patterns get 1:1 as the first ratio and the other view's ratio
            // second, e.g. Ceiling_FishEye_4_PTZ gives 1:1 and 4:3; single-view patterns get the
            // same ratio twice, e.g. Wall_Panorama gives 16:9 and 16:9.
            switch (ImagePattern)
            {
                case ImagePatternT.Ceiling_FishEye_Double_Panorama:
                case ImagePatternT.Wall_FishEye_Panorama:
                    ImageRatio1 = ImageRatioT.Ratio1_1;
                    ImageRatio2 = ImageRatioT.Ratio16_9;
                    break;
                case ImagePatternT.Ceiling_FishEye_4_PTZ:
                    ImageRatio1 = ImageRatioT.Ratio1_1;
                    ImageRatio2 = ImageRatioT.Ratio4_3;
                    break;
                case ImagePatternT.Ceiling_Double_Panorama:
                case ImagePatternT.Wall_Panorama:
                    ImageRatio1 = ImageRatioT.Ratio16_9;
                    ImageRatio2 = ImageRatioT.Ratio16_9;
                    break;
                case ImagePatternT.Ceiling_4_PTZ:
                case ImagePatternT.Ceiling_1_PTZ:
                case ImagePatternT.Ceiling_4_Stream:
                case ImagePatternT.Wall_4_PTZ:
                case ImagePatternT.Wall_1_PTZ:
                    ImageRatio1 = ImageRatioT.Ratio4_3;
                    ImageRatio2 = ImageRatioT.Ratio4_3;
                    break;
                case ImagePatternT.CeilingAndWall_FishEye:
                // CeilingAndWall_FishEye and any pattern not listed above fall back to 1:1 for
                // both ratios.
                default:
                    ImageRatio1 = ImageRatioT.Ratio1_1;
                    ImageRatio2 = ImageRatioT.Ratio1_1;
                    break;
            }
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
            // Only these four patterns are prefixed with the selection description and an
            // underscore. Ceiling_4_Stream gets the prefix but never a suffix, because
            // AppendLastImageModeStr checks only the other three.
            switch (ImagePattern)
            {
                case ImagePatternT.Ceiling_FishEye_Double_Panorama:
                case ImagePatternT.Ceiling_FishEye_4_PTZ:
                case ImagePatternT.Ceiling_4_Stream:
                case ImagePatternT.Wall_FishEye_Panorama:
                    sb.Append(ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(this, typeof(ImageSelectT)));
                    sb.Append("_");
                    break;
            }

            sb.Append(ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(this, typeof(ImagePatternT)));
            // Appended last, so any suffix follows the pattern part, e.g.
            // "<select>_<pattern>.<other pattern>".
            sb.Append(AppendLastImageModeStr(obj));
            return sb.ToString();
        }

        /// <summary>
        /// 最後添付すべき画像モード情報の文字列を取得
        /// </summary>
        /// <param name="obj">　パラメーター</param>
        /// <returns>　最後添付すべき画像モード情報</returns>
        private string AppendLastImageModeStr(object obj)
        {
            if ((obj is StreamFlagT))
            {
                /// パノラマの採用
                StreamFlagT flag = (StreamFlagT)obj;
                // Any other flag, or a parameter that is not a StreamFlagT, adds no suffix.
                if (flag == StreamFlagT.None || flag == StreamFlagT.JPEG2)
                {
                    /// 画角比率：天井フィッシュアイ + 壁面パノラマ
                    /// 画角比率：壁面フィッシュアイ + 壁面パノラマ
                    if (ImagePattern == ImagePatternT.Ceiling_FishEye_Double_Panorama ||
                        ImagePattern == ImagePatternT.Ceiling_FishEye_4_PTZ ||
                        ImagePattern == ImagePatternT.Wall_FishEye_Panorama)
                    {
                        // With flag None the suffix names the plain fisheye pattern; with JPEG2 it
                        // names the non-fisheye counterpart, for example Ceiling_FishEye_4_PTZ
                        // becomes Ceiling_4_PTZ and Wall_FishEye_Panorama becomes Wall_Panorama.
                        ImagePatternT pattern = ImagePatternT.CeilingAndWall_FishEye;
                        if (flag == StreamFlagT.JPEG2)
                        {
                            /// 画角比率：天井フィッシュアイ + 壁面パノラマ
                            /// 画角比率：天井フィッシュアイ + 天井４分割
                            if (ImagePattern == ImagePatternT.Ceiling_FishEye_4_PTZ)
                            {
                                pattern = ImagePatternT.Ceiling_4_PTZ;
                            }
                            else if (ImagePattern == ImagePatternT.Ceiling_FishEye_Double_Panorama)
                            {
                                pattern = ImagePatternT.Ceiling_Double_Panorama;
                            }
                            /// 画角比率：壁面フィッシュアイ + 壁面パノラマ
                            /// 画角比率：壁面フィッシュアイ + 壁面４分割
                            else if (ImagePattern == ImagePatternT.Wall_FishEye_Panorama)
                            {
                                pattern = ImagePatternT.Wall_Panorama;
                            }
                        }

                        // The registered info for the chosen pattern is looked up so its
                        // description comes from the same mapping as the main name; a dot
                        // separates it from the rest.
                        ImageModeInfo_360Degree info = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(pattern) as ImageModeInfo_360Degree;
                        return '.' + ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(info, typeof(ImagePatternT));
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 画像モードマネージャが登録しているすべての画像モード情報とパラメータが同じであるか比較
        /// </summary>
        /// <param name="obj">パラメータ</param>
        /// <returns>　比較結果</returns>
        public override bool IsEquals(object obj)
        {
            bool result = false;
            // Only an ImagePatternT parameter can match; anything else, including a string,
            // returns false.
            if (obj is ImagePatternT)
            {
                ImagePatternT select = (ImagePatternT)obj;
                result = (ImagePattern == select);
            }

            return result;
        }

        /// <summary>
        /// 画像モード情報と画像モードマネージャが登録しているすべての画像モード情報の画像モードのキーを取得する
        /// </summary>
        /// <returns>画像モードのキー</returns>
        public override object GetImageModeKey()
        {
            return ImagePattern;
        }

        /// <summary>
        /// 90 / 270度のカメラかどうかを判定
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <returns></returns>
        public override bool IsImageRotate90And270(string mac)
        {
            // Always false for 360-degree modes, whatever the MAC.
            return false;
        }
        #endregion
    }
}
