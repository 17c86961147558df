/*
 * Backs an enlarged single-image view of the thumbnail selected in an EnlargeThumbnailViewModel.
 * The constructor hands that view model to the base, then InitInfoByCameraData copies the selected
 * thumbnail's bitmap and records its size. The window title is built from the thumbnail's
 * date-time string and the IP address the parent view model returns. InitLanguageByPage fills the
 * label texts and a five-entry scene file list and selects entry 0. Each bound property raises a
 * change notification on every assignment.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// サムネイルViewModel
    /// </summary>
    public class ImageOneupViewModel : WindowBaseViewModel
    {
        #region フィールド
        /// <summary>
        /// SceneFileラベル
        /// </summary>
        private string txtLabel = null;

        /// <summary>
        /// SceneFileラベル
        /// </summary>
        private string sceneFileLabel = null;

        /// <summary>
        /// Scene File初期化
        /// </summary>
        private Dictionary<int, string> sceneFileDic = null;

        /// <summary>
        /// Scene File
        /// </summary>
        private int sceneFile;

        /// <summary>
        /// サムネイルフレーム
        /// </summary>
        private BitmapSource imageOneup = null;

        /// <summary>
        /// サムネイルフレームタイトル
        /// </summary>
        private string imageTitle = null;

        /// <summary>
        /// 画面Top位置
        /// </summary>
        private double m_viewTop;

        /// <summary>
        /// 画面Left位置
        /// </summary>
        private double m_viewLeft;

        /// <summary>
        /// 画面のHeight
        /// </summary>
        private double imageHeight = 9;

        /// <summary>
        /// 画面のWidth
        /// </summary>
        private double imageWidth = 16;
        #endregion フィールド

        #region プロパティ設定

        /// <summary>
        /// SceneFileラベル
        /// </summary>
        public string TxtLabel
        {
            // Like every property here, the setter stores the value and notifies the view
            // unconditionally.
            get { return this.txtLabel; }
            set
            {
                this.txtLabel = value;
                this.OnPropertyChanged(nameof(this.TxtLabel));
            }
        }

        /// <summary>
        /// SceneFileラベル
        /// </summary>
        public string SceneFileLabel
        {
            get { return this.sceneFileLabel; }
            set
            {
                this.sceneFileLabel = value;
                this.OnPropertyChanged(nameof(this.SceneFileLabel));
            }
        }

        /// <summary>
        /// Scene File設定
        /// </summary>
        public Dictionary<int, string> SceneFileDic
        {
            get { return this.sceneFileDic; }
            set
            {
                this.sceneFileDic = value;
                this.OnPropertyChanged(nameof(this.SceneFileDic));
            }
        }

        /// <summary>
        /// Scene File状態
        /// </summary>
        public int SceneFile
        {
            get { return this.sceneFile; }
            set
            {
                this.sceneFile = value;
                this.OnPropertyChanged(nameof(this.SceneFile));
            }
        }

        /// <summary>
        /// サムネイルフレーム
        /// </summary>
        public BitmapSource ImageOneup
        {
            get { return this.imageOneup; }
            set
            {
                this.imageOneup = value;
                this.OnPropertyChanged(nameof(this.ImageOneup));
            }
        }

        /// <summary>
        /// サムネイルフレームタイトル
        /// </summary>
        public string ImageTitle
        {
            get { return this.imageTitle; }
            set
            {
                this.imageTitle = value;
                this.OnPropertyChanged(nameof(this.ImageTitle));
            }
        }

        /// <summary>
        /// Gets Сets the position y of the view.
        /// </summary>
        public double ViewTop
        {
            get { return this.m_viewTop; }
            set
            {
                this.m_viewTop = value;
                this.OnPropertyChanged(nameof(this.ViewTop));
            }
        }

        /// <summary>
        /// Gets Сets the position x of the view.
        /// </summary>
        public double ViewLeft
        {
            get { return this.m_viewLeft; }
            set
            {
                this.m_viewLeft = value;
                this.OnPropertyChanged(nameof(this.ViewLeft));
            }
        }
        #endregion プロパティ設定

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// Constructor
        /// </summary>
        public ImageOneupViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel)
            : base(enlargeThumbnailViewModel)
        {
            // Runs before ImageTitle is set and reads the selected thumbnail through the base's
            // EnlargeThumbnailViewModel property, which must already be in place once the base
            // constructor returns.
            this.InitInfoByCameraData(enlargeThumbnailViewModel.MacAddress);
            // Joins the two values with " / ", e.g. "X" and "Y" give "X / Y".
            this.ImageTitle = enlargeThumbnailViewModel.SelectedThumbnailModel.ImgDateTimeStr + " / " + enlargeThumbnailViewModel.GetIpAddress();
        }
        #endregion コンストラクタ・デストラク

        #region パブリックメソッド

        /// <summary>
        /// カメラ情報を基づいて画面を初期化する
        /// </summary>
        /// <param name="mac">mac</param>
        public override void InitInfoByCameraData(string mac)
        {
            // The cast with as yields null when DispImage.Source is some other ImageSource type.
            // The Height read on the next line therefore requires the selected thumbnail's source
            // to be a bitmap.
            this.ImageOneup = this.EnlargeThumbnailViewModel.SelectedThumbnailModel.DispImage.Source as BitmapSource;
            // BitmapSource Height and Width are in device-independent units (1/96 inch). They
            // replace the fields' initial values.
            this.imageHeight = this.ImageOneup.Height;
            this.imageWidth = this.ImageOneup.Width;
        }

        /// <summary>
        /// 言語設定
        /// </summary>
        public override void InitLanguageByPage()
        {
            // 画像表示領域では言語文字の表示はないので空文字をセットする
            this.TxtLabel = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M500);
            this.SceneFileLabel = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M500);

            // Scene File選択範囲初期化
            Dictionary<int, string> sceneFileDic = new Dictionary<int, string>();
            // Keys 0 through 4 are distinct, so Add never meets a duplicate. The dictionary is
            // assigned in one step after all five entries exist, so the view gets one notification
            // rather than one per entry.
            sceneFileDic.Add(0, CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M500));/* なし */
            sceneFileDic.Add(1, CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M500));
            sceneFileDic.Add(2, CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M500));
            sceneFileDic.Add(3, CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M500));
            sceneFileDic.Add(4, CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M500)); /* 変更 */
            // SceneFile is set after the list is assigned, so key 0 already exists in SceneFileDic
            // when the view reads the selection.
            this.SceneFileDic = sceneFileDic;

            // 画像表示領域では"なし"を初期表示する
            this.SceneFile = 0;
        }

        /// <summary>
        /// Current Tab Item is setting page(映像設定/記録設定/ライブ画面設定/システム設定)
        /// </summary>
        public override bool IsSettingPage() => false;
        #endregion パブリックメソッド

    }
}
