/*
 * Drives a modal confirmation popup that shows either a plain message or three radio choices, with
 * one or two buttons. A caller first calls InitModel to build the MessageModel, then
 * InitViewModel. InitViewModel scales the window from the screen ratios, picks the icon resource,
 * fills the texts and visibilities, stores the close callback and presets ConfirmResult as the
 * fallback answer. Both buttons run ButtonCommand, which turns the pressed button and the checked
 * radio value into ConfirmResult through SetMessageBoxResult and then invokes the close callback.
 * The caller can therefore read ConfirmResult once the popup has closed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// 確認画面
    /// </summary>
    public class ConfirmWindowViewModel : WindowBaseViewModel
    {
        #region 画面関連定数
        /// <summary>
        /// Constance for icon warning
        /// </summary>
        private const string STR_ICON_WARNING = "garsavikSet_MessageWarning";

        /// <summary>
        /// Constance for icon information
        /// </summary>
        private const string STR_ICON_INFORMATION = "garsavikSet_message_information";

        /// <summary>
        /// 確認ウィンドウのボタン幅(px)
        /// </summary>
        private const double DOUBLE_MESSAGEBOX_BUTTON_WIDTH = 100;

        /// <summary>
        /// 確認ウィンドウのボタン高さ(px)
        /// </summary>
        private const double DOUBLE_MESSAGEBOX_BUTTON_HEIGHT = 26;

        /// <summary>
        /// 確認ウィンドウの最大高さ(px)
        /// </summary>
        private const double DOUBLE_MESSAGEBOX_MAX_HEIGHT = 762;

        /// <summary>
        /// 確認ウィンドウの幅(px)
        /// </summary>
        private const double DOUBLE_MESSAGEBOX_DEFAULT_WIDTH = 600;

        /// <summary>
        /// 確認ウィンドウのタイトル部分高さ(px)
        /// </summary>
        private const double DOUBLE_MESSAGEBOX_TITLE_HEIGHT = 30;

        /// <summary>
        /// 確認ウィンドウの文字トップ付近高さ(px)
        /// </summary>
        private const double DOUBLE_MESSAGEBOX_TOP_HEIGHT = 10;

        /// <summary>
        /// 確認ウィンドウの文字ボトム付近の高さ(px)
        /// </summary>
        private const double DOUBLE_MESSAGEBOX_BOTTOM_HEIGHT = 10;

        /// <summary>
        /// アイコンサイズ(px)
        /// </summary>
        private const double DOUBLE_ICON_SIZE = 50d;

        /// <summary>
        /// 枠の太さ
        /// </summary>
        private const double DOUBLE_WINDOW_THICKNESS = 1;
        #endregion 画面関連定数

        #region フィールド
        /// <summary>
        /// タイトル
        /// </summary>
        private string title = null;

        /// <summary>
        /// アイコン
        /// </summary>
        private Viewbox messageIcon = null;

        /// <summary>
        /// メッセージ
        /// </summary>
        private string messageInfo = null;

        /// <summary>
        /// 編集を破棄してメニューを移動するテキスト
        /// </summary>
        private string editingSaveText = null;

        /// <summary>
        /// 編集を破棄しないがメニューを移動するテキスト
        /// </summary>
        private string editingNoSaveText = null;

        /// <summary>
        /// 編集を破棄しないしメニューを移動するテキスト
        /// </summary>
        private string editingNoMoveText = null;

        /// <summary>
        /// ラジオボタン移動メニューチェック状態
        /// </summary>
        private string radioBtnMoveMenuChecked = null;

        /// <summary>
        /// ラジオボタン移動メニュー有効・無効状態
        /// </summary>
        private bool radioBtnMoveMenuEnabled = false;

        /// <summary>
        /// OKボタン
        /// </summary>
        private string btnOKContent = null;

        /// <summary>
        /// OKボタンのフォーカス状態
        /// </summary>
        private bool btnOKIsFocus = false;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private string btnCancelContent = null;

        /// <summary>
        /// キャンセルボタンのフォーカス状態
        /// </summary>
        private bool btnCancelIsFocus = false;

        /// <summary>
        /// キャンセルボタンの表示状態
        /// </summary>
        private Visibility btnCancelVisibility;

        /// <summary>
        /// メッセージの表示状態
        /// </summary>
        private Visibility messageInfoVisibility = Visibility.Collapsed;

        /// <summary>
        /// ラジオボタンの表示状態
        /// </summary>
        private Visibility radioVisibility = Visibility.Collapsed;

        /// <summary>
        /// フォントサイズ14px
        /// </summary>
        private double cwFontSize14px;

        /// <summary>
        /// フォントサイズ20px
        /// </summary>
        private double cwFontSize20px;

        /// <summary>
        /// ボタンの幅を定義
        /// </summary>
        private double btnWidth = DOUBLE_MESSAGEBOX_BUTTON_WIDTH;

        /// <summary>
        /// ボタンの高さを定義
        /// </summary>
        private double btnHeight = DOUBLE_MESSAGEBOX_BUTTON_HEIGHT;

        /// <summary>
        /// メッセージの最大を定義
        /// </summary>
        private double messageInfoMaxHeight;

        /// <summary>
        /// アイコンサイズ
        /// </summary>
        private double iconLabelSize;

        /// <summary>
        /// ウィンドウの幅
        /// </summary>
        private double windowWidth;

        /// <summary>
        /// ウィンドウの高さ
        /// </summary>
        private double maxWindowHeight;

        /// <summary>
        /// グリッドの幅
        /// </summary>
        private double mainGridWidth;

        /// <summary>
        /// MessageModelを定義
        /// </summary>
        private MessageModel m_MessageModel = null;

        /// <summary>
        /// Action of close window
        /// </summary>
        private Action m_CloseMessageAction = null;
        #endregion フィールド

        #region プロパティ
        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            // Every bound property here stores its field and raises OnPropertyChanged with its own
            // name on each assignment, even when the new value equals the old one, so the view
            // refreshes every time InitViewModel runs.
            get { return this.title; }
            set
            {
                this.title = value;
                this.OnPropertyChanged(nameof(this.Title));
            }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public Viewbox MessageIcon
        {
            get { return this.messageIcon; }
            set
            {
                this.messageIcon = value;
                this.OnPropertyChanged(nameof(this.MessageIcon));
            }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string MessageInfo
        {
            get { return this.messageInfo; }
            set
            {
                this.messageInfo = value;
                this.OnPropertyChanged(nameof(this.MessageInfo));
            }
        }

        /// <summary>
        /// メッセージの表示状態
        /// </summary>
        public Visibility MessageInfoVisibility
        {
            get { return this.messageInfoVisibility; }
            set
            {
                this.messageInfoVisibility = value;
                this.OnPropertyChanged(nameof(this.MessageInfoVisibility));
            }
        }

        /// <summary>
        /// 編集を破棄してメニューを移動するテキスト
        /// </summary>
        public string EditingSaveText
        {
            get { return this.editingSaveText; }
            set
            {
                this.editingSaveText = value;
                this.OnPropertyChanged(nameof(this.EditingSaveText));
            }
        }

        /// <summary>
        /// 編集を破棄しないがメニューを移動するテキスト
        /// </summary>
        public string EditingNoSaveText
        {
            get { return this.editingNoSaveText; }
            set
            {
                this.editingNoSaveText = value;
                this.OnPropertyChanged(nameof(this.EditingNoSaveText));
            }
        }

        /// <summary>
        /// 編集を破棄しないしメニューを移動するテキスト
        /// </summary>
        public string EditingNoMoveText
        {
            get { return this.editingNoMoveText; }
            set
            {
                this.editingNoMoveText = value;
                this.OnPropertyChanged(nameof(this.EditingNoMoveText));
            }
        }

        /// <summary>
        /// ラジオボタン移動メニューチェック状態
        /// </summary>
        public string RadioBtnMoveMenuChecked
        {
            get { return this.radioBtnMoveMenuChecked; }
            set
            {
                // A null value leaves the stored choice unchanged, but the notification still
                // fires. So InitViewModel's reset to null for message popups, or a null
                // moveMenuChecked, keeps whatever radio value an earlier initialization stored on
                // this instance.
                if(value != null)
                {
                    this.radioBtnMoveMenuChecked = value;
                }
                this.OnPropertyChanged(nameof(this.RadioBtnMoveMenuChecked));
            }
        }

        /// <summary>
        /// ラジオボタン移動メニュー有効・無効状態
        /// </summary>
        public bool RadioBtnMoveMenuEnabled
        {
            get { return this.radioBtnMoveMenuEnabled; }
            set
            {
                this.radioBtnMoveMenuEnabled = value;
                this.OnPropertyChanged(nameof(this.RadioBtnMoveMenuEnabled));
            }
        }

        /// <summary>
        /// ラジオボタンの表示状態
        /// </summary>
        public Visibility RadioVisibility
        {
            get { return this.radioVisibility; }
            set
            {
                this.radioVisibility = value;
                this.OnPropertyChanged(nameof(this.RadioVisibility));
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        public string BtnOKContent
        {
            get { return this.btnOKContent; }
            set
            {
                this.btnOKContent = value;
                this.OnPropertyChanged(nameof(this.BtnOKContent));
            }
        }

        /// <summary>
        /// OKボタンのフォーカス状態
        /// </summary>
        public bool BtnOKIsFocus
        {
            get { return this.btnOKIsFocus; }
            set
            {
                this.btnOKIsFocus = value;
                this.OnPropertyChanged(nameof(this.BtnOKIsFocus));
            }
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        public string BtnCancelContent
        {
            get { return this.btnCancelContent; }
            set
            {
                this.btnCancelContent = value;
                this.OnPropertyChanged(nameof(this.BtnCancelContent));
            }
        }

        /// <summary>
        /// キャンセルボタンのフォーカス状態
        /// </summary>
        public bool BtnCancelIsFocus
        {
            get { return this.btnCancelIsFocus; }
            set
            {
                this.btnCancelIsFocus = value;
                this.OnPropertyChanged(nameof(this.BtnCancelIsFocus));
            }
        }

        /// <summary>
        /// キャンセルボタンの表示状態
        /// </summary>
        public Visibility BtnCancelVisibility
        {
            // The backing field has no initializer, so until InitViewModel sets it, it holds the
            // enum's zero value, Visibility.Visible.
            get { return this.btnCancelVisibility; }
            set
            {
                this.btnCancelVisibility = value;
                this.OnPropertyChanged(nameof(this.BtnCancelVisibility));
            }
        }

        /// <summary>
        /// フォントサイズ14px
        /// </summary>
        public double CwFontSize14px
        {
            get { return this.cwFontSize14px; }
            set
            {
                this.cwFontSize14px = value;
                this.OnPropertyChanged(nameof(this.CwFontSize14px));
            }
        }

        /// <summary>
        /// フォントサイズ20px
        /// </summary>
        public double CwFontSize20px
        {
            get { return this.cwFontSize20px; }
            set
            {
                this.cwFontSize20px = value;
                this.OnPropertyChanged(nameof(this.CwFontSize20px));
            }
        }

        /// <summary>
        /// ボタンの幅を定義
        /// </summary>
        public double BtnWidth
        {
            get { return this.btnWidth; }
            set
            {
                this.btnWidth = value;
                this.OnPropertyChanged(nameof(this.BtnWidth));
            }
        }

        /// <summary>
        /// ボタンの高さを定義
        /// </summary>
        public double BtnHeight
        {
            get { return this.btnHeight; }
            set
            {
                this.btnHeight = value;
                this.OnPropertyChanged(nameof(this.BtnHeight));
            }
        }

        /// <summary>
        /// メッセージの最大を定義
        /// </summary>
        public double MessageInfoMaxHeight
        {
            get { return this.messageInfoMaxHeight; }
            set
            {
                this.messageInfoMaxHeight = value;
                this.OnPropertyChanged(nameof(this.MessageInfoMaxHeight));
            }
        }

        /// <summary>
        /// アイコンサイズ
        /// </summary>
        public double IconLabelSize
        {
            get { return this.iconLabelSize; }
            set
            {
                this.iconLabelSize = value;
                this.OnPropertyChanged(nameof(this.IconLabelSize));
            }
        }

        /// <summary>
        /// ウィンドウの幅
        /// </summary>
        public double WindowWidth
        {
            get { return this.windowWidth; }
            set
            {
                this.windowWidth = value;
                this.OnPropertyChanged(nameof(this.WindowWidth));
            }
        }

        /// <summary>
        /// ウィンドウの高さ
        /// </summary>
        public double MaxWindowHeight
        {
            get { return this.maxWindowHeight; }
            set
            {
                this.maxWindowHeight = value;
                this.OnPropertyChanged(nameof(this.MaxWindowHeight));
            }
        }

        /// <summary>
        /// グリッドの幅
        /// </summary>
        public double MainGridWidth
        {
            get { return this.mainGridWidth; }
            set
            {
                this.mainGridWidth = value;
                this.OnPropertyChanged(nameof(this.MainGridWidth));
            }
        }

        /// <summary>
        /// ボタン押下時のコマンド
        /// </summary>
        public DelegateCommand ButtonCommand { get; set; }

        /// <summary>
        /// 実際の呼び出し元で使用する確認ウィンドウで表示する選択結果
        /// TabSettingViewModel.csで使用しているresult変数の内容
        /// </summary>
        public object ConfirmResult { get; private set; }
        #endregion プロパティ

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// Constructor
        /// </summary>
        public ConfirmWindowViewModel()
        {
            // Wires ButtonCommand as soon as the instance exists, so the buttons have a command
            // once the view binds. The rest of the setup waits for InitModel and InitViewModel.
            this.InitCommandByPage();
        }
        #endregion コンストラクタ・デストラクタ

        #region パブリックメソッド
        /// <summary>
        /// Initialize Language by Page
        /// </summary>
        public override void InitLanguageByPage(){}

        /// <summary>
        /// Initialize Command by Page
        /// </summary>
        public override void InitCommandByPage()
        {
            // One command serves both buttons. Its parameter, read as a string in ButtonProcess,
            // tells which button was pressed.
            this.ButtonCommand = new DelegateCommand(this.ButtonProcess);
        }

        /// <summary>
        /// カメラ情報を基づいて画面を初期化する
        /// </summary>
        /// <param name="mac">mac</param>
        public override void InitInfoByCameraData(string mac){}

        /// <summary>
        /// Current Tab Item is setting page(映像設定/記録設定/ライブ画面設定/システム設定)
        /// </summary>
        public override bool IsSettingPage() => false;

        /// <summary>
        /// MessageModelの初期化処理
        /// </summary>
        /// <param name="msgList">メッセージリスト</param>
        /// <param name="msgBoxBtn">メッセージボックスのボタン</param>
        /// <param name="icon">アイコン</param>
        /// <param name="popupType">ポップアップのタイプ</param>
        /// <param name="titleId">タイトル言語ID</param>
        public void InitModel(
            List<object> msgList,
            MessageBoxButton msgBoxBtn,
            MessageIconT icon,
            MessageTypeT popupType,
            int? titleId)
        {
            // Replaces any earlier model. InitViewModel reads only this model, so it must be
            // called after this method; while the model is null it does nothing.
            this.m_MessageModel = new MessageModel(icon, msgBoxBtn, msgList, popupType, titleId);
        }

        /// <summary>
        /// 画面変数Viewの初期化処理
        /// </summary>
        /// <param name="moveMenuChecked">ラジオボタンチェック状態</param>
        /// <param name="closeMessageAction">ポップアップ画面を閉じるコールバック</param>
        public void InitViewModel(MessageMoveMenuT? moveMenuChecked, Action closeMessageAction)
        {
            // With no model, every property keeps its current value and no close callback is
            // stored. A button press then sets no result and invokes no callback.
            if(this.m_MessageModel == null)
            {
                return;
            }

            // フォントサイズ
            this.CwFontSize14px = AcCommon.SharedInstance.FontSize14px;
            // The font sizes are copied from the shared instance as plain values, so later changes
            // there show up only when InitViewModel runs again.
            this.CwFontSize20px = AcCommon.SharedInstance.FontSize20px;

            //サイズ初期化
            double widthRatio = CommonFunc.CalculationWidthScalingRatio();
            // The width ratio scales the window width and the icon, the height ratio scales only
            // the maximum window height; button size stays fixed.
            double heightRatio = CommonFunc.CalculationHeightScalingRatio();
            // Rounding half away from zero and then casting gives whole pixels. A width ratio of
            // 1.5 gives 600 × 1.5 = 900, and a ratio of 1.0025 gives 601.5, which rounds up to
            // 602.
            this.WindowWidth = (int)Math.Round((DOUBLE_MESSAGEBOX_DEFAULT_WIDTH * widthRatio), 0, MidpointRounding.AwayFromZero);
            // The grid sits inside a one-pixel border on each side, so a 900-pixel window gives an
            // 898-pixel grid.
            this.MainGridWidth = this.WindowWidth - DOUBLE_WINDOW_THICKNESS - DOUBLE_WINDOW_THICKNESS;
            // Rounded the same way as the width. At a height ratio of 1.0 this stays 762.
            this.MaxWindowHeight = (int)Math.Round((DOUBLE_MESSAGEBOX_MAX_HEIGHT * heightRatio), 0, MidpointRounding.AwayFromZero);
            this.BtnHeight = DOUBLE_MESSAGEBOX_BUTTON_HEIGHT;
            this.BtnWidth = DOUBLE_MESSAGEBOX_BUTTON_WIDTH;
            // The message area's ceiling is the window height minus the top margin counted twice,
            // the bottom margin, both border lines, the title bar and the button row, truncated to
            // int. At 762 that is 762 − 10 − 10 − 10 − 1 − 1 − 30 − 26 = 674.
            this.MessageInfoMaxHeight = (int)(MaxWindowHeight - DOUBLE_MESSAGEBOX_TOP_HEIGHT - DOUBLE_MESSAGEBOX_BOTTOM_HEIGHT - DOUBLE_MESSAGEBOX_TOP_HEIGHT - DOUBLE_WINDOW_THICKNESS - DOUBLE_WINDOW_THICKNESS - DOUBLE_MESSAGEBOX_TITLE_HEIGHT - BtnHeight);

            // アイコン
            string iconKeyword = ((MessageIconT)this.m_MessageModel.PopupIcon == MessageIconT.Information) ? STR_ICON_INFORMATION : STR_ICON_WARNING;

            // The Information icon picks the information resource and every other icon value picks
            // the warning one. If the key is missing from the application resources, MessageIcon
            // and IconLabelSize keep their previous values. The icon size follows the width ratio,
            // e.g. 50 × 1.5 = 75.
            if(Application.Current.Resources.Contains(iconKeyword))
            {
                this.MessageIcon = (Viewbox)Application.Current.Resources[iconKeyword];
                this.IconLabelSize = DOUBLE_ICON_SIZE * widthRatio;
            }

            // The title comes straight from the model.
            this.Title = this.m_MessageModel.TitleStr;

            // close message callback
            this.m_CloseMessageAction = closeMessageAction;

            // Message popups show the text and blank all three radio texts. Every other popup type
            // hides the text and shows the radio choices with their localized labels.
            if((MessageTypeT)this.m_MessageModel.PopupType == MessageTypeT.Message)
            {
                // メッセージ
                this.MessageInfo = this.m_MessageModel.MessageStr;
                this.MessageInfoVisibility = Visibility.Visible;
                this.RadioVisibility = Visibility.Collapsed;
                this.EditingSaveText = string.Empty;
                this.EditingNoSaveText = string.Empty;
                this.EditingNoMoveText = string.Empty;
                this.RadioBtnMoveMenuChecked = null;
                this.RadioBtnMoveMenuEnabled = false;
            }
            else
            {
                this.MessageInfo = string.Empty;
                this.MessageInfoVisibility = Visibility.Collapsed;
                this.RadioVisibility = Visibility.Visible;
                this.EditingSaveText = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M539);
                this.EditingNoSaveText = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M540);
                this.EditingNoMoveText = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M541);
                // The choice is stored as the enum member's name, so SetMessageBoxResult can parse
                // it back. A null argument leaves the earlier choice in place, as the setter
                // ignores null.
                this.RadioBtnMoveMenuChecked = moveMenuChecked != null ? moveMenuChecked.ToString() : null;
                // Enabled is true only when the preset choice is EditingSaveAndMove; null or any
                // other choice gives false.
                this.RadioBtnMoveMenuEnabled = moveMenuChecked != null && moveMenuChecked == MessageMoveMenuT.EditingSaveAndMove;
            }

            // Only OK, OKCancel and YesNo are handled. Any other button set leaves the button
            // texts, focus, visibility and ConfirmResult as they were.
            switch(this.m_MessageModel.MessageBoxBtn)
            {
                case MessageBoxButton.OK:
                    // OKボタン
                    this.BtnOKContent = m_MessageModel.TitleLanId == (int)LanguageID.IDS_I540000_M567 || ((MessageIconT)this.m_MessageModel.PopupIcon) != MessageIconT.Information ? CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M529) : CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M527);
                    // Focus goes to the only visible button, and the cancel button is collapsed
                    // below.
                    this.BtnOKIsFocus = true;
                    // キャンセルボタン
                    this.BtnCancelContent = string.Empty;
                    this.BtnCancelIsFocus = false;
                    this.BtnCancelVisibility = Visibility.Collapsed;
                    // ConfirmResult is not set for OK-only popups, and SetMessageBoxResult also
                    // skips them. The caller sees whatever value it already held, which is null on
                    // a fresh instance.
                    break;
                case MessageBoxButton.OKCancel:
                    // OKボタン
                    this.BtnOKContent = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M527);
                    this.BtnOKIsFocus = false;
                    // キャンセルボタン
                    this.BtnCancelContent = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M528);
                    // Focus starts on Cancel, and ConfirmResult is preset to Cancel. That answer
                    // stands until ButtonProcess replaces it.
                    this.BtnCancelIsFocus = true;
                    this.BtnCancelVisibility = Visibility.Visible;
                    this.ConfirmResult = MessageBoxResult.Cancel;
                    break;
                case MessageBoxButton.YesNo:
                    // OKボタン
                    this.BtnOKContent = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M529);
                    this.BtnOKIsFocus = false;
                    // キャンセルボタン
                    this.BtnCancelContent = CommonFunc.GetLanguageStr((int)LanguageID.IDS_I540000_M530);
                    this.BtnCancelIsFocus = true;
                    this.BtnCancelVisibility = Visibility.Visible;
                    // 下の★SetMessageBoxResultで設定されている結果
                    this.ConfirmResult = this.m_MessageModel.PopupType == MessageTypeT.RadioBtn ? MessageMoveMenuT.EditingNoSaveNoMove : MessageBoxResult.No;
                    break;
            }
        }
        #endregion パブリックメソッド

        #region プライベートメソッド

        /// <summary>
        /// OKボタン/キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="obj">ボタン種別(CanCel/OK)</param>
        private void ButtonProcess(object obj)
        {
            // A null or non-string parameter becomes null here and counts as the first (OK-side)
            // button.
            string objBtnStr = obj as string;
            bool isCancelBtn = false;

            if(!string.IsNullOrEmpty(objBtnStr))
            {
                // Enum.TryParse is case-sensitive here and also accepts numeric text. So "Cancel"
                // or "2" count as a cancel press, while "cancel", "OK" or an unknown word count as
                // the first button.
                isCancelBtn = Enum.TryParse(objBtnStr, out MessageBoxResult outResult) && outResult == MessageBoxResult.Cancel;
            }
            // The result is recorded before the close callback runs, so code that reads
            // ConfirmResult after the popup closes sees this press.
            this.SetMessageBoxResult(isCancelBtn);
            // If InitViewModel stored no callback, the result is still set but nothing closes.
            this.m_CloseMessageAction?.Invoke();
        }

        /// <summary>
        /// ★メッセージボックスの結果
        /// </summary>
        /// <param name="isCancelBtn">キャンセルボタンを押下する場合、true。そうではない場合、false。</param>
        private void SetMessageBoxResult(bool isCancelBtn)
        {
            // A missing model or an OK-only popup leaves ConfirmResult unchanged.
            if(this.m_MessageModel == null || (MessageBoxButton)this.m_MessageModel.MessageBoxBtn == MessageBoxButton.OK)
            {
                // 閉じるを戻り値ないのでスキップ処理
                return;
            }

            // 結果初期化
            if(this.m_MessageModel.PopupType == MessageTypeT.RadioBtn)
            {
                // Radio popups start from EditingNoSaveNoMove. A cancel press, a null choice, or a
                // choice that doesn't parse as a MessageMoveMenuT name keeps that default. E.g. OK
                // with "EditingSaveAndMove" checked yields EditingSaveAndMove.
                this.ConfirmResult = MessageMoveMenuT.EditingNoSaveNoMove;
                if(!isCancelBtn && Enum.TryParse(this.RadioBtnMoveMenuChecked, out MessageMoveMenuT outRadioBtn))
                {
                    this.ConfirmResult = outRadioBtn;
                }
            }
            else
            {
                // Every button set other than OKCancel that reaches here, such as YesNo, is
                // answered as Yes or No.
                bool isOkCancel = this.m_MessageModel.MessageBoxBtn == MessageBoxButton.OKCancel;
                if(isCancelBtn)
                {
                    // The second button maps to Cancel for OKCancel and to No otherwise.
                    this.ConfirmResult = isOkCancel ? MessageBoxResult.Cancel : MessageBoxResult.No;
                }
                else
                {
                    // The first button maps to OK for OKCancel and to Yes otherwise.
                    this.ConfirmResult = isOkCancel ? MessageBoxResult.OK : MessageBoxResult.Yes;
                }
            }
        }
        #endregion プライベートメソッド
    }
}
