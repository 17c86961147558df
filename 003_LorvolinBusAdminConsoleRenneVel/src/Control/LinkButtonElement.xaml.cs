/*
 * Shows a button that requests a menu change: a click executes MenuChangedCommand with
 * ChangeToMenuName as its parameter. Changing LinkButtonContentByLanguageId calls Display with
 * only the content flag, which places that string on the button. TipText changes are copied into
 * the txtToolTip text block. When CgiReq is set, every Display call also reloads the tooltip text
 * from the request's parameter model.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// 画面遷移用ボタンであるためボタン以外にあって問題ない要素
    /// </summary>
    public partial class LinkButtonElement : ElementBase
    {

        #region 添付プロパティ

        /// <summary>
        /// 移動先メニューボタンに記載する文字列の言語ID
        /// </summary>
        public static readonly DependencyProperty LinkButtonContentByLanguageIdProperty
            = DependencyProperty.Register("LinkButtonContentByLanguageId", typeof(string), typeof(LinkButtonElement),
                new PropertyMetadata(string.Empty, new PropertyChangedCallback(SetContentByLanguageId)));

        /// <summary>
        /// Command run on click; while it is null a click does nothing.
        /// </summary>
        public static readonly DependencyProperty MenuChangedCommandProperty
            = DependencyProperty.Register("MenuChangedCommand", typeof(ICommand), typeof(LinkButtonElement),
               new PropertyMetadata(null));

        /// <summary>
        /// Passed unchanged as the command parameter; an empty string is sent if it was never set.
        /// </summary>
        public static readonly DependencyProperty ChangeToMenuNameProperty
            = DependencyProperty.Register("ChangeToMenuName", typeof(string), typeof(LinkButtonElement),
               new PropertyMetadata(string.Empty));

        // ツールチップ文字プロパティ
        public static readonly DependencyProperty TipTextProperty
            = DependencyProperty.Register("TipText", typeof(string), typeof(LinkButtonElement),
            new PropertyMetadata(string.Empty, new PropertyChangedCallback(SetTipText)));

        #endregion

        #region プロパティ

        /// <summary>
        /// 移動先メニューボタンに記載する文字列の言語ID
        /// </summary>
        public string LinkButtonContentByLanguageId
        {
            set { SetValue(LinkButtonContentByLanguageIdProperty, value); }
            get { return (string)GetValue(LinkButtonContentByLanguageIdProperty); }
        }

        /// <summary>
        /// 言語ID影響用メソッド
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetContentByLanguageId(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinkButtonElement control = (LinkButtonElement)d;
            // Requests a content-only refresh so the button text follows the property; if CgiReq
            // is set, the tooltip is reloaded in the same call.
            control.Display(false,false,true);
        }

        /// <summary>
        /// メニュー変更用プロパティ
        /// </summary>
        public ICommand MenuChangedCommand
        {
            set { SetValue(MenuChangedCommandProperty, value); }
            get { return (ICommand)GetValue(MenuChangedCommandProperty); }
        }

        /// <summary>
        /// 変更先のメニュー名を格納
        /// メニュー変更コマンドの引数として渡される
        /// </summary>
        public string ChangeToMenuName
        {
            set { SetValue(ChangeToMenuNameProperty, value); }
            get { return (string)GetValue(ChangeToMenuNameProperty); }
        }



        /// <summary>
        /// ツールチップ文字列
        /// </summary>
        public string TipText
        {
            set { SetValue(TipTextProperty, value); }
            get { return (string)GetValue(TipTextProperty); }
        }

        /// <summary>
        /// ツールチップ文字列影響用メソッド
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinkButtonElement control = (LinkButtonElement)d;
            // Copies each new TipText into txtToolTip; Display sets TipText, so the request's hint
            // text reaches the tooltip through this callback.
            control.txtToolTip.Text = control.TipText;
        }

        #endregion

        /// <summary>
        /// LinkButton押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // メニュー変更コマンドが存在する場合は変更を要求する
                if (this.MenuChangedCommand != null)
                {
                    // The menu name is read at click time, so a later change to ChangeToMenuName
                    // affects the next click.
                    this.MenuChangedCommand.Execute(ChangeToMenuName);
                }
            }
            catch (Exception exc)
            {
                // An exception thrown by the command is logged here and is not rethrown out of the
                // click handler.
                LogHelper.WriteLog(exc, "");
            }
        }

        #region 親メソッド

        /// <summary>
        /// 表示設定処理
        /// </summary>
        /// <param name="isHint"></param>
        /// <param name="isItemSource"></param>
        /// <param name="isContent"></param>
        public override void Display(bool isHint, bool isItemSource, bool isContent)
        {
            // isHint and isContent are exclusive below: when both are true only the title is set,
            // and isItemSource is not used. The button content is the property string placed as
            // is, with no language lookup in this method.
            try
            {
                // CgiReqを持つ場合の処理
                if (this.CgiReq != Enums.CgiReqT.None)
                {
                    // This tooltip refresh runs before the flag checks, so it happens on every
                    // Display call whatever flags are passed.
                    TipText = GetHintLanguageStr(CgiParamModel); // ツールチップ文字列格納
                }

                // 言語ID設定処理
                if (isHint) txtTitle.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(HintLanguageId));

                // コンテンツ表示処理
                else if (isContent) linkButton.Content = LinkButtonContentByLanguageId;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }
        }

        #endregion

        public LinkButtonElement()
        {
            InitializeComponent();
            TipMsg = tipMsg;
            // Only the tip message part is handed over here, with its visibility starting
            // collapsed; no error grid or error text is attached to this element.
            TipVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// ElementBaseロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementBase_Loaded(object sender, RoutedEventArgs e)
        {
            // 親画面のフォントにあわせる
            txtToolTip.FontFamily = this.FontFamily;
        }
    }
}
