/*
 * Edits an RGB colour held in three separate camera parameters. RGBCgiList names them in red,
 * green, blue order, and red doubles as the element's own CgiReq. Assigning a three-entry list
 * triggers Display, which loads all three values into the text boxes and the preview swatch,
 * keeping the camera's green and blue in fields. The button opens a modal colour picker on the
 * overlay bitmap, and an accepted choice is copied back into the text boxes. Red is sent through
 * GetStringToCameraValue. Green and blue go through GetOtherCgiParam only when they differ from
 * the stored camera values and pass validation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Drawing = System.Drawing;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// ColorSelectElement.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorSelectElement
    {
        /// <summary>
        /// RGBの数と値を比較対象
        /// </summary>
        private const int RgbCount = 3;

        /// <summary>
        /// ButtonTextプロパティ
        /// </summary>
        public static readonly DependencyProperty ButtonTextProperty =
            DependencyProperty.Register("ButtonText", typeof(string), typeof(ColorSelectElement), new PropertyMetadata(string.Empty, SetButtonText));

        /// <summary>
        /// CgiList
        /// </summary>
        public static readonly DependencyProperty CgiListProperty =
            DependencyProperty.Register("RGBCgiList", typeof(List<CgiReqT>), typeof(ColorSelectElement), new PropertyMetadata(default, SetCgiList));

        /// <summary>
        /// ビットマップ表示形式の画像
        /// </summary>
        public static readonly DependencyProperty OverlayBitmapProperty = DependencyProperty.Register("OverlayBitmap", typeof(System.Drawing.Bitmap), typeof(ColorSelectElement), new PropertyMetadata());

        /// <summary>
        /// 拡大表示
        /// </summary>
        public static readonly DependencyProperty EnlargeProperty = DependencyProperty.Register("Enlarge", typeof(EnlargeThumbnail), typeof(ColorSelectElement), new PropertyMetadata());

        /// <summary>
        /// 緑
        /// </summary>
        private byte greenValueByCamera;

        /// <summary>
        /// 青
        /// </summary>
        private byte blueValueByCamera;

        /// <summary>
        /// 緑CGIパラメータモデル
        /// </summary>
        private CgiParamModel greenCgiParamModel;

        /// <summary>
        /// 青CGIパラメータモデル
        /// </summary>
        private CgiParamModel blueCgiParamModel;

        /// <summary>
        /// 色選択コンストラクタ
        /// </summary>
        public ColorSelectElement()
        {
            // The button height scales from a 32-pixel base by the height ratio, so a ratio of 1.5
            // gives 48; there is no tip message for this element.
            InitializeComponent();
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = null;
            errMsgGrid.Visibility = Visibility.Collapsed;
            // Error text comes from language string 60534 and stays hidden until validation shows
            // it.
            txtError.Text = CommonFunc.GetLanguageStr(60534);
            this.btnSelect.Height = 32d * CommonFunc.CalculationHeightScalingRatio();
            this.btnSelect.FontSize = AcCommon.SharedInstance.FontSize14px;
        }

        /// <summary>
        /// Loadedイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void ColorSelectElement_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// ButtonText
        /// </summary>
        public string ButtonText
        {
            get => (string) GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        /// <summary>
        /// ButtonTextプロパティの変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="d">依存関係オブジェクト</param>
        /// <param name="e"> プロパティー変更のデータ</param>
        private static void SetButtonText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColorSelectElement) d).Display(false, false, true);
        }

        /// <summary>
        /// カメラセッティングCGIリストを取得
        /// </summary>
        public List<CgiReqT> RGBCgiList
        {
            get => (List<CgiReqT>) GetValue(CgiListProperty);
            set => SetValue(CgiListProperty, value);
        }

        /// <summary>
        /// CgiListの変化メソッド
        /// </summary>
        /// <param name="d">依存関係オブジェクト</param>
        /// <param name="e">プロパティー変更のデータ</param>
        private static void SetCgiList(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var colorSelectElement = (ColorSelectElement) d;
            // Lists that are null or not exactly three long are ignored, so CgiReq and the values
            // keep their previous state.
            if (colorSelectElement.RGBCgiList != null && colorSelectElement.RGBCgiList.Count == RgbCount)
            {
                //カメラセッティングCGIリストの1は元々のCgiReq
                colorSelectElement.CgiReq = colorSelectElement.RGBCgiList[0];
                // Reloads the three colour values now that the requests are known.
                colorSelectElement.Display(false, true, false);
            }
        }

        /// <summary>
        /// ビットマップ形式の画像
        /// </summary>
        public Drawing.Bitmap OverlayBitmap
        {
            get => (Drawing.Bitmap) GetValue(OverlayBitmapProperty);
            set => SetValue(OverlayBitmapProperty, value);
        }

        /// <summary>
        /// 拡大表示
        /// </summary>
        public EnlargeThumbnail Enlarge
        {
            get => (EnlargeThumbnail) GetValue(EnlargeProperty);
            set => SetValue(EnlargeProperty, value);
        }

        /// <summary>
        /// UI要素表示
        /// </summary>
        /// <param name="isLanguage">テキスト更新フラグ</param>
        /// <param name="isItemSource">機能説明文、プルダウンのアイテム、ヒントメッセージ更新フラグ</param>
        /// <param name="isContent">ボタン表示更新フラグ</param>
        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            try
            {
                if (isLanguage)
                {
                    // The title comes from HintLanguageId, not from a display-text id.
                    txtTitle.Text = CommonFunc.GetLanguageStr(HintLanguageId);
                }

                if (isItemSource && RGBCgiList != null && RGBCgiList.Count == RgbCount)
                {
                    // Red uses Convert.ToByte, which throws for values above 255 or non-numeric
                    // text; the catch below then logs it and skips the rest of the refresh. Green
                    // and blue use TryParse instead, which stores 0 on failure, so a stored "300"
                    // shows as 0.
                    ValueByCamera = Convert.ToByte(GetCameraSettingValue(CgiReq));
                    //RGB CGI値を取得
                    Byte.TryParse(GetCameraSettingValue(RGBCgiList[1]).ToString(), out this.greenValueByCamera);
                    Byte.TryParse(GetCameraSettingValue(RGBCgiList[2]).ToString(), out this.blueValueByCamera);
                    //R値表示
                    txtR.Text = ValueByCamera.ToString();
                    //G値表示
                    txtG.Text = this.greenValueByCamera.ToString();
                    //B値表示
                    txtB.Text = this.blueValueByCamera.ToString();
                    //色表示
                    colorBox.Background = new SolidColorBrush(Color.FromRgb((byte) ValueByCamera, this.greenValueByCamera, this.blueValueByCamera));
                }

                if (isContent)
                {
                    btnSelect.Content = ButtonText;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 画面上の値取得
        /// </summary>
        /// <returns>値</returns>
        public override dynamic GetDispValue()
        {
            // Only red is reported here; green and blue leave through GetOtherCgiParam.
            return this.txtR.Text;
        }

        /// <summary>
        /// 送信データ文字列取得
        /// </summary>
        /// <param name="isReset">リセットフラグ</param>
        /// <returns>送信データ</returns>
        public override string GetStringToCameraValue(bool isReset)
        {
            return txtR.Text;
        }

        /// <summary>
        /// その他のCGIパラメータ取得
        /// </summary>
        /// <returns>CGIパラメータモデルリスト</returns>
        public override List<CgiParamModel> GetOtherCgiParam()
        {
            // The list is created before any lookup. If RGBCgiList is null, the index throws, the
            // exception is logged, and an empty list is returned.
            List<CgiParamModel> cgiParamModelList = null;
            try
            {
                cgiParamModelList = new List<CgiParamModel>();
                this.greenCgiParamModel = CgiParam.CgiParamMgr.GetCgiParamModelByIndex(RGBCgiList[1]);
                this.blueCgiParamModel = CgiParam.CgiParamMgr.GetCgiParamModelByIndex(RGBCgiList[2]);
                //RGB値が更新された場合G/Bを更新する
                if (!this.txtG.Text.Equals(this.greenValueByCamera.ToString()) && ValidationCheck(this.txtG.Text))
                {
                    this.greenCgiParamModel.SetValue = this.txtG.Text;
                }
                else
                {
                    this.greenCgiParamModel.SetValue = null;
                }

                if (!this.txtB.Text.Equals(this.blueValueByCamera.ToString()) && ValidationCheck(this.txtB.Text))
                {
                    this.blueCgiParamModel.SetValue = this.txtB.Text;
                }
                else
                {
                    this.blueCgiParamModel.SetValue = null;
                }

                // Green is always added before blue, and both models are added even when their
                // SetValue is null.
                cgiParamModelList.Add(this.greenCgiParamModel);
                cgiParamModelList.Add(this.blueCgiParamModel);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return cgiParamModelList;
        }

        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var overlayColorSelectWindow = new OverlayColorSelectWindow();
                // Nothing happens without an overlay bitmap. When there is one, Enlarge must also
                // be set, and its DataContext must be an EnlargeThumbnailViewModel, or the cast
                // below throws and is logged.
                if (OverlayBitmap != null && overlayColorSelectWindow != null)
                {
                    var enlargeThumbnailViewModel = (ViewModel.EnlargeThumbnailViewModel) Enlarge.DataContext;
                    overlayColorSelectWindow.FontFamily = Enlarge.FontFamily;
                    overlayColorSelectWindow.FontSize = enlargeThumbnailViewModel.FontSize14px;
                    overlayColorSelectWindow.TitleFontSize20px = enlargeThumbnailViewModel.FontSize20px;
                    overlayColorSelectWindow.m_Bitmap = OverlayBitmap;
                    // Clears any image source left in the picker, so it draws from m_Bitmap; the
                    // picker starts from the camera values, not from edited text.
                    overlayColorSelectWindow.ImageObject.ClearValue(Image.SourceProperty);
                    overlayColorSelectWindow.txtR.Text = ValueByCamera.ToString();
                    overlayColorSelectWindow.txtG.Text = this.greenValueByCamera.ToString();
                    overlayColorSelectWindow.txtB.Text = this.blueValueByCamera.ToString();
                    overlayColorSelectWindow.colorDisplay.Background = new SolidColorBrush(Color.FromRgb((byte) ValueByCamera, this.greenValueByCamera, this.blueValueByCamera));
                    overlayColorSelectWindow.Owner = Enlarge;
                    overlayColorSelectWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    // ShowDialog blocks until the picker closes, so DialogRes is read only after
                    // the user has finished.
                    overlayColorSelectWindow.ShowDialog();

                    if (overlayColorSelectWindow.DialogRes)
                    {
                        // If any channel is empty the whole selection is dropped and the text
                        // boxes keep their old values.
                        if(string.IsNullOrEmpty(overlayColorSelectWindow.txtR.Text) || string.IsNullOrEmpty(overlayColorSelectWindow.txtG.Text) || string.IsNullOrEmpty(overlayColorSelectWindow.txtB.Text))
                        {
                            return;
                        }
                        this.txtR.Text = overlayColorSelectWindow.txtR.Text;
                        this.txtG.Text = overlayColorSelectWindow.txtG.Text;
                        this.txtB.Text = overlayColorSelectWindow.txtB.Text;
                        // The texts are copied before the bytes are parsed, so a channel outside
                        // 0–255 updates the text boxes, then throws here and skips the swatch and
                        // the real-time send.
                        this.colorBox.Background = new SolidColorBrush(Color.FromRgb(
                            Convert.ToByte(overlayColorSelectWindow.txtR.Text),
                            Convert.ToByte(overlayColorSelectWindow.txtG.Text),
                            Convert.ToByte(overlayColorSelectWindow.txtB.Text)));

                        if (RealTimeCommand != null)
                        {
                            // An accepted colour is pushed to the camera at once, but only when a
                            // real-time command is bound.
                            RealTimeExecute(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
    }
}
