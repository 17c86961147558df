/*
 * Shows one camera on/off setting as a check box with an image, a caption and a tooltip. Display
 * refreshes the box from the stored camera value when a CGI request is assigned. It reads through
 * the 360-degree parameter tree for human/car requests and through the common tab lookup for the
 * rest. A click writes the matching true or false string into ExpandRAMData straight away, keyed
 * by MAC address and parameter name. GetDispValue and GetStringToCameraValue both read the check
 * box's current state, as 1/0 or as the Det_FigT string.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// CheckBoxWithImageElement.xaml の相互作用ロジック
    /// </summary>
    public partial class CheckBoxWithImageElement
    {
        /// <summary>
        /// IsChecked
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckBoxWithImageElement), new PropertyMetadata(false));

        /// <summary>
        /// Image
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(object), typeof(CheckBoxWithImageElement), new PropertyMetadata());

        /// <summary>
        /// チェックボックスのコンストラクター
        /// </summary>
        public CheckBoxWithImageElement()
        {
            // The error grid, error text and tip message are handed to the base class so it can
            // show validation messages; the error area starts hidden until it is needed.
            InitializeComponent();
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = tipMsg;
            errMsgGrid.Visibility = Visibility.Collapsed;
            txtError.Text = CommonFunc.GetLanguageStr(60534); 
        }

        private void CheckBoxWithImageElement_Loaded(object sender, RoutedEventArgs e)
        {
            // Copies the control's FontFamily onto the tooltip text, so the tooltip matches
            // whatever font the element was given.
            txtToolTip.FontFamily = FontFamily;
        }

        /// <summary>
        /// IsChecked
        /// </summary>
        public bool IsChecked
        {
            // The getter casts the stored object to a non-nullable bool.
            get { return (bool) GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Image
        /// </summary>
        public object Image
        {
            get => GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        /// <summary>
        /// UI要素表示
        /// </summary>
        /// <param name="isLanguage">テキスト更新フラグ</param>
        /// <param name="isChecked">チェック状態更新フラグ</param>
        /// <param name="isContent">ボタン表示更新フラグ</param>
        public override void Display(bool isLanguage, bool isChecked, bool isContent)
        {
            // All three flags are ignored; the element only refreshes when a CGI request has been
            // set, so before that it keeps its XAML defaults.
            if (CgiReq != CgiReqT.NONE)
            {
                CheckBoxWithImageDisplayProcess();
            }
        }

        /// <summary>
        /// チェックボックス表示処理
        /// </summary>
        private void CheckBoxWithImageDisplayProcess()
        {
            var displayLanguageStr = GetDisplayLanguageStr(CgiParamModel);
            var hintLanguageStr = GetHintLanguageStr(CgiParamModel);
            //人体検知用機能
            if (CgiReq.IsHumanCarCgi())
            {
                // Human/car detection requests read from the 360-degree tree; every other request
                // goes through the common tab lookup.
                ValueByCamera = GetCameraSettingTabValueFor360Degree(CgiReq, MacAddress);
            }
            else
            {
                ValueByCamera = GetCameraSettingTabValue(CgiReq, MacAddress);
            }
            // object.Equals is true only for a boxed int equal to 1, so a value of 0, null, or 1
            // held as another type or as a string all leave the box unchecked.
            checkBox.IsChecked = object.Equals(ValueByCamera, 1);
            // Mirrors the box into the IsChecked dependency property so bindings see the camera
            // value.
            IsChecked = checkBox.IsChecked == true;
            txtCheckBox.Text = displayLanguageStr;
            txtToolTip.Text = hintLanguageStr;
            imageLabel.Content = Image;
        }

        /// <summary>
        /// アナリティクスの環境設定ツリー
        /// </summary>
        /// <returns>アナリティクスの環境設定ツリー</returns>
        public object GetCameraSettingTabValueFor360Degree(CgiReqT cgiReq, string mac = null)
        {
            object valueString = null;

            try
            {
                // A null mac falls back to the element's own MacAddress.
                mac = mac == null ? MacAddress : mac;

                if (CommonResource.GetEnumTypeByCgiReq(cgiReq) != null)
                {
                    // For enumerated requests the raw tree value is turned back into the enum key:
                    // the first pair whose attribute Value equals the tree value wins, and if none
                    // matches, the default key is returned.
                    if (CommonResource.CgiReqEnumSource.TryGetValue(cgiReq, out var enumList))
                    {
                        valueString = enumList.FirstOrDefault(pair => pair.Value.Value == ExpandViewModelData.GetAiVmdTree360DegreeParamData(cgiReq).Value)
                            .Key;
                    }
                }
                else
                {
                    // Non-enumerated requests return the raw tree value unchanged.
                    valueString = ExpandViewModelData.GetAiVmdTree360DegreeParamData(cgiReq).Value;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the method then returns null, which Display shows
                // as unchecked.
                LogHelper.WriteLog(ex, "");
            }

            return valueString;
        }

        /// <summary>
        /// 画面上の値取得
        /// </summary>
        /// <returns>値</returns>
        public override dynamic GetDispValue()
        {
            return checkBox.IsChecked == true ? 1 : 0;
        }

        /// <summary>
        /// 送信データ文字列取得
        /// </summary>
        /// <param name="isReset">リセットフラグ</param>
        /// <returns>送信データ</returns>
        public override string GetStringToCameraValue(bool isReset)
        {
            // Sends the string attribute of Det_FigT.TRUE or FALSE, not 1/0 as GetDispValue does.
            return checkBox.IsChecked == true ? CommonResource.GetEnumAttributeByField(Det_FigT.TRUE).Value : CommonResource.GetEnumAttributeByField(Det_FigT.FALSE).Value;
        }

        /// <summary>
        /// チェックボックスクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void checkBox_Click(object sender, RoutedEventArgs e)
        {
            var expandRamData = ExpandRAMData.Instance;
            var mac = MacAddress;
            var cgiParam = CgiParam.CgiParamMgr.GetCgiParamModelByIndex(CgiReq).GetParam;
            // The new value goes into the RAM store on each click, before any send, so other
            // readers of ExpandRAMData see it at once.
            expandRamData.SetExpandRAMDataValue(mac, cgiParam,
                checkBox.IsChecked == true ? CommonResource.GetEnumAttributeByField(Det_FigT.TRUE).Value : CommonResource.GetEnumAttributeByField(Det_FigT.FALSE).Value);
            IsChecked = checkBox.IsChecked == true;
        }
    }
}
