/*
 * Describes a common, non-360 image mode by its mode, ratio, selection and frame rate, with the
 * mode serving as its key and equality test. GetImageModeInfoToStr builds a name from resource
 * descriptions, adding ratio and frame-rate parts only when they differ from 4:3 and 30 fps, while
 * the system-link selection Select_8 uses the frame rate alone. The rotation check asks CameraInfo
 * only for 16:9 modes at 25 or 30 fps.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// 共通画像モード情報
    /// </summary>
    public class ImageModeInfo_Common : ImageModeInfoBase
    {
        #region property
        /// <summary>
        /// 画像モード
        /// ・1枚
        /// ・2枚
        /// ・３枚
        /// ・４枚
        /// ・4分割
        /// </summary>
        public ImageModeT ImageMode { get; set; }

        /// <summary>
        /// 画像比率
        /// ・1枚
        /// ・2枚
        /// ・３枚
        /// ・４枚
        /// ・4分割
        /// </summary>
        public ImageRatioT ImageRatio { get; set; }
        #endregion

        public ImageModeInfo_Common(ImageModeT imageMode, ImageRatioT imageRatio, ImageSelectT imageSelect, ImageFpsT imageFps)
        {
            ImageMode = imageMode;
            ImageRatio = imageRatio;
            ImageSelect = imageSelect;
            ImageFps = imageFps;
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
            // For Select_8 the ratio is left out and the frame rate is always appended.
            if (ImageSelect == ImageSelectT.Select_8)
            {
                /// 【システム連携モード】の場合、画像比ではなく、フレームレートとMagic Squareの有無のみ区別出来た方がいい
                sb.Append("_");
                sb.Append(ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(this, typeof(ImageFpsT)));
                // Replace runs on the whole builder, so "fps" is also removed from the selection
                // description, not just from the frame-rate part.
                sb.Replace("fps", string.Empty);
            }
            else
            {
                /// 画像比
                if (!ImageRatio.Equals(ImageRatioT.Ratio4_3))
                {
                    sb.Append("_r");
                    sb.Append(ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(this, typeof(ImageRatioT)));
                }

                /// フレームレート
                if (!ImageFps.Equals(ImageFpsT.Fps_30))
                {
                    sb.Append("_");
                    sb.Append(ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(this, typeof(ImageFpsT)));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 画像モードマネージャが登録しているすべての画像モード情報とパラメータが同じであるか比較
        /// </summary>
        /// <param name="obj">パラメータ</param>
        /// <returns>　比較結果</returns>
        public override bool IsEquals(object obj)
        {
            // 文字列タイプで比較する場合
            if ((obj is string))
            {
                string strSearch = obj as string;
                string myStr = this.ToString();
                // A null or empty search string never matches.
                return !string.IsNullOrEmpty(strSearch) && strSearch.Equals(myStr);
            }
            // 画像モードタイプで比較する場合
            else if ((obj is ImageModeT))
            {
                return ((ImageModeT)obj) == this.ImageMode;
            }

            return false;
        }

        /// <summary>
        /// 画像モード情報と画像モードマネージャが登録しているすべての画像モード情報の画像モードのキーを取得する
        /// </summary>
        /// <returns>画像モードのキー</returns>
        public override object GetImageModeKey()
        {
            return ImageMode;
        }

        /// <summary>
        /// 90 / 270度のカメラかどうかを判定
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <returns></returns>
        public override bool IsImageRotate90And270(string mac)
        {
            bool result = false;
            // Any other ratio or frame rate returns false without asking CameraInfo.
            if ((ImageRatio == ImageRatioT.Ratio16_9) &&
                ((ImageFps == ImageFpsT.Fps_25) || (ImageFps == ImageFpsT.Fps_30)))
            {
                result = CameraInfo.Instance.IsImageRotate90And270(mac);
            }
            return result;
        }

        /// <summary>
        /// システム連携モードの場合、送信間隔（FPS）エリアのリソースキーを取得
        /// </summary>
        /// <param name="isReplaceFps">fpsを文字列から消すかどうか。デフォルト値：false　（消さない）</param>
        /// <returns>送信間隔（FPS）エリアのリソースキー</returns>
        /// <remarks>H.264以外（JPEG）の場合、Magic Squareモードが選択できず、「1:システム連携（テキスト側制御）」になり、フレームレートも50/60fpsのままなので、そちらのリソースキーを取得できるように対応</remarks>
        public string GetFpsByImageSelect(bool isReplaceFps)
        {
            string resourceKey = ImageModeInfoMgrBase.Instance.GetDescriptionByInfo(this, typeof(ImageFpsT));
            if (isReplaceFps)
            {
                // Replace is case-sensitive, so only a lowercase "fps" is removed.
                resourceKey = resourceKey.Replace("fps", string.Empty);
            }

            return resourceKey;
        }
        #endregion
    }
}
