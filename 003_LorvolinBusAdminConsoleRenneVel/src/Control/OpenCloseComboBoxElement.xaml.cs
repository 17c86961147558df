/*
 * Derives from ComboBoxBase and hands it its combo box through GetComboBoxControl, letting the box
 * move between two grid columns. Setting AlignLeft places it in column 0, otherwise column 1. The
 * returned tooltip text and image controls are null. IsTitleExistsComboBox tells the caller
 * whether to drop the option matching the title text, and it keeps that option only for the three
 * AINMODE requests.
 */
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// OpenCloseComboBoxElement.xaml の相互作用ロジック
    /// </summary>
    public partial class OpenCloseComboBoxElement : ComboBoxBase
    {
        #region 添付プロパティ
        // 左寄せ表示フラグ
        public static readonly DependencyProperty AlignLeftProperty
            = DependencyProperty.Register("AlignLeft", typeof(bool), typeof(OpenCloseComboBoxElement),
                new PropertyMetadata(false, new PropertyChangedCallback(AlignLeftCallBack)));
        #endregion

        #region プロパティ

        /// <summary>
        /// 左寄せ表示フラグ
        /// </summary>
        public bool AlignLeft
        {
            set { SetValue(AlignLeftProperty, value); }
            get { return (bool)GetValue(AlignLeftProperty); }
        }

        /// <summary>
        /// 左寄せ表示影響用メソッド
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void AlignLeftCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OpenCloseComboBoxElement control = (OpenCloseComboBoxElement)d;

            // The callback runs only when AlignLeft changes, so while it stays at its false
            // default the column set in XAML applies; setting true moves the box to column 0, and
            // setting false again moves it to column 1.
            control.GetComboBoxControl().SetValue(Grid.ColumnProperty, control.AlignLeft ? 0 : 1);
        }
        #endregion
        public OpenCloseComboBoxElement()
        {
            InitializeComponent();
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = null;
            errMsgGrid.SetValue(Grid.VisibilityProperty, Visibility.Collapsed);
            txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
        }


        /// <summary>
        /// ComboBoxBaseロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxBase_Loaded(object sender, RoutedEventArgs e)
        {
           
        }

        #region 親クラスメソッド

        public override ComboBox GetComboBoxControl()
        {
            return comboBox;
        }

        public override TextBlock GetToolTipTextControl()
        {
            // Returns null, so this element offers no tooltip text control; the image control
            // below is null as well.
            return null;
        }

        public override Label GetToolTipImageControl()
        {
            return null;
        }

        /// <summary>
        /// TitleTextの文字列と同じ値の選択肢を除外するかの判断を行う
        /// </summary>
        /// <returns>
        /// true：除外する
        /// false：除外しない
        /// </returns>
        public override bool IsTitleExistsComboBox()
        {
            // Starts as true, meaning the matching option is excluded, for every request except
            // the three AINMODE values.
            bool isExist = true;
            //以下のケースはタイトルに含めたい値を必ず選択肢へ含めるため、除外しない
            switch (CgiReq)
            {
                case CgiReqT.AINMODE:
                case CgiReqT.AINMODE2:
                case CgiReqT.AINMODE3:
                    isExist = false;
                    break;
            }
            return isExist;
        }
        #endregion
    }
}
