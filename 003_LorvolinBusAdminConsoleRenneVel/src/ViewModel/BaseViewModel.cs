/*
 * Holds the shared state that derived view models build on: bindable flags, five-slot per-tab
 * error arrays, layout sizes, HTTP/CGI request and result slots, and CGI lookup tables, with many
 * of the properties raising PropertyChanged through OnPropertyChanged when assigned. Two setters
 * do more than store and notify: IsAllModify runs IsAllModifyAction when set to true, and
 * InputLimitStatus runs SetBtnCtrl when given a non-null pair whose key is not CgiReqT.NULL. The
 * constructor builds a fixed 20-entry CGI list and an image-adjust priority map filtered by
 * CgiParamMgr.IsCgiSupport, then calls InitViewParam. Derived classes must supply
 * InitInfoByCameraData, given a mac string, and InitCommandByPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

using System.Runtime.CompilerServices;
using System.Windows;
using System.Security.Policy;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public abstract partial class BaseViewModel : INotifyPropertyChanged
    {
        #region 画面初期化関連変数

        /// <summary>
        /// Tab設定項目Error List
        /// </summary>
        private string[] tabControlErrorTextList = new string[] { "", "", "", "", ""};
        /// <summary>
        /// Five titles that run parallel to the error text array above, so index i in the text,
        /// title and visibility arrays describes the same tab; all start as empty strings.
        /// </summary>
        private string[] tabControlErrorTitleList = new string[] { "", "", "", "", "" };
        /// <summary>
        /// Every one of the five slots starts Collapsed, so no tab error is shown until a slot is
        /// switched to another Visibility value or the whole array is replaced.
        /// </summary>
        private Visibility[] tabControlErrorVisibilityList = new Visibility[] { Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed };

        /// <summary>
        /// Starts false and changes only through the IsAllModify setter, which is also what
        /// triggers IsAllModifyAction.
        /// </summary>
        private bool isAllModify = false;

        #endregion

        #region プロパティ
        /// <summary>
        /// 画面取得→編集中→全変更フラグ
        /// </summary>
        public bool IsAllModify
        {
            get
            {
                return isAllModify;
            }
            set
            {
                // The field is written before IsAllModifyAction runs, so that action already reads
                // the new value through the getter.
                isAllModify = value;
                // The action runs only for true, and because the old value is never compared,
                // assigning true twice runs IsAllModifyAction twice.
                if (isAllModify)
                {
                    IsAllModifyAction();
                }
                // Raised after the action for both true and false, so listeners are notified only
                // once IsAllModifyAction has finished.
                OnPropertyChanged("IsAllModify");
            }
        }

        /// <summary>
        /// ウィンドウEnableステータス
        /// </summary>
        private bool windowIsEnabled;
        /// <summary>
        /// ウィンドウEnableステータス
        /// </summary>
        public bool WindowIsEnabled
        {
            get { return windowIsEnabled; }
            // Like the other backing-field setters here, there is no equality check: assigning the
            // current value still raises PropertyChanged. The field starts false until assigned.
            set
            {
                windowIsEnabled = value;
                OnPropertyChanged("WindowIsEnabled");
            }
        }

        /// <summary>
        /// Tab設定項目Error List
        /// </summary>
        public string[] TabControlErrorTextList
        {
            // Returns the live array instance, so writing one element through this getter changes
            // the data without any PropertyChanged being raised.
            get { return tabControlErrorTextList; }
            set
            {
                // Only assigning a whole new array reaches OnPropertyChanged; the replacement's
                // length is not checked against the five slots the initial array has.
                tabControlErrorTextList = value;
                OnPropertyChanged("TabControlErrorTextList");
            }
        }

        /// <summary>
        /// Tab設定項目Error List
        /// </summary>
        public string[] TabControlErrorTitleList
        {
            get { return tabControlErrorTitleList; }
            set
            {
                tabControlErrorTitleList = value;
                OnPropertyChanged("TabControlErrorTitleList");
            }
        }

        /// <summary>
        /// Tab設定項目Error Visible
        /// </summary>
        public Visibility[] TabControlErrorVisibilityList
        {
            // Same rule as the two string arrays: changing Visibility[i] in place is silent, while
            // assigning a new array notifies.
            get { return tabControlErrorVisibilityList; }
            set
            {
                tabControlErrorVisibilityList = value;
                OnPropertyChanged("TabControlErrorVisibilityList");
            }
        }

        /// <summary>
        /// 画面遷移成功フラグ
        /// </summary>
        private bool isGotoPage = false;
        /// <summary>
        /// Starts false and only becomes true when something assigns it; the setter itself performs
        /// no navigation.
        /// </summary>
        public bool IsGotoPage
        {
            get { return isGotoPage; }
            set
            {
                isGotoPage = value;
                OnPropertyChanged("IsGotoPage");
            }
        }

        /// <summary>
        /// FocusChangedElementsModel
        /// </summary>
        private ElementsModel focusChangedElementsModel;
        /// <summary>
        /// Null until assigned, so readers of FocusChangedElementsModel have to allow for no
        /// element having been recorded yet.
        /// </summary>
        public ElementsModel FocusChangedElementsModel
        {
            get { return focusChangedElementsModel; }
            set
            {
                focusChangedElementsModel = value;
                OnPropertyChanged("FocusChangedElementsModel");
            }
        }

        /// <summary>
        /// 自分IPでアクセスしなければ、Disableフラグ
        /// </summary>
        private bool gridEnabled;

        /// <summary>
        /// 自分IPでアクセスしなければ、Disableフラグ
        /// </summary>
        public bool GridEnabled
        {
            // The bool field defaults to false, so GridEnabled reads false until something assigns
            // it.
            get { return gridEnabled; }
            set
            {
                gridEnabled = value;
                OnPropertyChanged("GridEnabled");
            }
        }

        /// <summary>
        /// 「設定」ボタンフラグ
        /// </summary>
        private Boolean isSetButtonClick = false;

        /// <summary>
        /// 「設定」ボタンフラグ
        /// </summary>
        public Boolean IsSetButtonClick
        {
            // Starts false; the setter only stores the value and notifies, so resetting the flag
            // after use is up to whoever sets it.
            get
            {
                return isSetButtonClick;
            }
            set
            {
                isSetButtonClick = value;
                OnPropertyChanged("IsSetButtonClick");
            }
        }

        /// <summary>
        /// SECOND_LEVEL、THIRD_LEVELフラグ
        /// </summary>
        private double settingPageBorderWidth;

        /// <summary>
        /// SECOND_LEVEL、THIRD_LEVELフラグ
        /// </summary>
        public double SettingPageBorderWidth
        {
            // Holds 0 until assigned, since the double field has no initializer.
            get
            {
                return settingPageBorderWidth;
            }
            set
            {
                settingPageBorderWidth = value;
                OnPropertyChanged("SettingPageBorderWidth");
            }
        }

        /// <summary>
        /// 画面サイズ
        /// </summary>
        public bool IsResetSize { get; set; }

        /// <summary>
        /// ロードイベント
        /// </summary>
        public DelegateCommand LoadedEventCommand { get; set; }

        /// <summary>
        /// クローズイベント
        /// </summary>
        public DelegateCommand ClosedEventCommand { get; set; }

        /// <summary>
        /// アンロードイベント
        /// </summary>
        public DelegateCommand UnloadedEventCommand { get; set; }
        #endregion

        #region 実装 INotifyPropertyChanged
        /// <summary>
        /// Stays null until a listener subscribes, which is why OnPropertyChanged uses the
        /// null-conditional invoke.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills info with the calling member's name when no argument is passed;
        /// the setters in this class pass the name as a literal instead.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string info = "")
        {
            // With no subscribers the null-conditional operator skips the call, so raising a
            // change before any listener attaches is a no-op rather than a NullReferenceException.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
        #endregion

        /// <summary>
        /// Holds no delegate until assigned, so invoking it directly before then throws
        /// NullReferenceException.
        /// </summary>
        public Action<string, bool> UpdateInfoAction { get; set; }
        public EnlargeThumbnailViewModel EnlargeThumbnailViewModel { get; set; }
        /// <summary>
        /// Not created in the constructor, so the dictionary is null until assigned; its keys are
        /// plain ints.
        /// </summary>
        public Dictionary<int, BaseViewModel> PopupViewModelDic { get; set; }

        /// <summary>
        /// Both events are declared without accessors and start with no handlers, so raising either
        /// one needs a null check or a null-conditional invoke.
        /// </summary>
        public event OpenSubWindowEventHandler OpenSubWindowEvent;
        public event CloseSubWindowEventHandler CloseSubWindowEvent;

        #region Step3-8-2.サブウィンドウ共通のデータ項目定義
        /// <summary>
        /// 項目：X軸最小値（編集対象領域）
        /// </summary>
        public int AreaXMin { get; set; }

        /// <summary>
        /// 項目：Y軸最小値（編集対象領域）
        /// </summary>
        public int AreaYMin { get; set; }

        /// <summary>
        /// 項目：X軸最大値（編集対象領域）
        /// </summary>
        public int AreaXMax { get; set; }

        /// <summary>
        /// 項目：Y軸最大値（編集対象領域）
        /// </summary>
        public int AreaYMax { get; set; }

        // Step3-8-3.
        /// <summary>
        /// 属性：線矛盾状態
        /// </summary>
        public DrawLineDirectionT DrawLineDirection { get; set; }
        #endregion

        #region HMI通信
        /// <summary>
        /// 通信後スリープフラグ
        /// </summary>
        public bool NeedSleep { get; set; }

        /// <summary>
        /// 送信パラメータ
        /// </summary>
        public object[] InputParams { get; set; }
        /// <summary>
        /// 通信結果パラメータ
        /// </summary>
        public object[] OutputParams { get; set; }

        private object ParamObj
        {
            get;
            set;
        }
        /// <summary>
        /// 通信結果
        /// </summary>
        public string HttpRes
        {
            // Unlike the backing-field properties above, HttpRes and the other properties in this
            // region are plain auto-properties and raise no PropertyChanged when set.
            get;
            set;
        }

        /// <summary>
        /// 通信結果
        /// </summary>
        public bool JsonDataCheckRes
        {
            get;
            set;
        }

        /// <summary>
        /// 動作種別
        /// </summary>
        public ProgressTypeT ProgressType
        {
            get;
            set;
        }
        /// <summary>
        /// 通信結果配列
        /// </summary>
        public object[] ResArray
        {
            get;
            set;
        }

        /// <summary>
        /// プログレスバー終了後の処理を実施するかどうか
        /// </summary>
        public bool ProgressCompletedExecute
        {
            // Defaults to false, since the auto-property has no initializer.
            get;
            set;
        }
        #endregion

        #region　画面サイズ定義
        /// <summary>
        /// FW Viewサイズ
        /// </summary>
        private double viewWidth;
        /// <summary>
        /// Each size in this region starts at 0.0 and has to be assigned before a binding sees a
        /// non-zero value.
        /// </summary>
        public double ViewWidth
        {
            get
            {
                return viewWidth;
            }
            set
            {
                viewWidth = value;
                OnPropertyChanged("ViewWidth");
            }
        }
        /// <summary>
        /// Same store-then-notify pattern as ViewWidth, with no range or sign check on the assigned
        /// height.
        /// </summary>
        private double viewHeight;
        public double ViewHeight
        {
            get
            {
                return viewHeight;
            }
            set
            {
                viewHeight = value;
                OnPropertyChanged("ViewHeight");
            }
        }

        /// <summary>
        /// Boardping Height
        /// </summary>
        private double lineHeight30;
        /// <summary>
        /// The numbers in these size property names are part of the names only; nothing in this
        /// class assigns 30 or any other starting value.
        /// </summary>
        public double LineHeight30
        {
            get
            {
                return lineHeight30;
            }
            set
            {
                lineHeight30 = value;
                OnPropertyChanged("LineHeight30");
            }
        }

        /// <summary>
        /// IconWidth
        /// </summary>
        private double iconWidth;
        public double IconWidth
        {
            get
            {
                return iconWidth;
            }
            set
            {
                iconWidth = value;
                OnPropertyChanged("IconWidth");
            }
        }

        /// <summary>
        /// IconHeight
        /// </summary>
        private double iconHeight;
        public double IconHeight
        {
            get
            {
                return iconHeight;
            }
            set
            {
                iconHeight = value;
                OnPropertyChanged("IconHeight");
            }
        }

        /// <summary>
        /// IconWidth24
        /// </summary>
        private double iconWidth24;
        /// <summary>
        /// Starts at 0.0 like the other icon sizes; the 24 is not applied by any code in this
        /// class.
        /// </summary>
        public double IconWidth24
        {
            get
            {
                return iconWidth24;
            }
            set
            {
                iconWidth24 = value;
                OnPropertyChanged("IconWidth24");
            }
        }

        /// <summary>
        /// IconHeight24
        /// </summary>
        private double iconHeight24;
        public double IconHeight24
        {
            get
            {
                return iconHeight24;
            }
            set
            {
                iconHeight24 = value;
                OnPropertyChanged("IconHeight24");
            }
        }

        /// <summary>
        /// IconWidth54
        /// </summary>
        private double iconWidth54;
        public double IconWidth54
        {
            get
            {
                return iconWidth54;
            }
            set
            {
                iconWidth54 = value;
                OnPropertyChanged("IconWidth54");
            }
        }

        /// <summary>
        /// IconWidth64
        /// </summary>
        private double iconWidth64;
        public double IconWidth64
        {
            get
            {
                return iconWidth64;
            }
            set
            {
                iconWidth64 = value;
                OnPropertyChanged("IconWidth64");
            }
        }

        /// <summary>
        /// IconWidth92
        /// </summary>
        private double iconWidth92;
        public double IconWidth92
        {
            get
            {
                return iconWidth92;
            }
            set
            {
                iconWidth92 = value;
                OnPropertyChanged("IconWidth92");
            }
        }

        /// <summary>
        /// IconHeight32
        /// </summary>
        private double iconHeight32;
        public double IconHeight32
        {
            get
            {
                return iconHeight32;
            }
            set
            {
                iconHeight32 = value;
                OnPropertyChanged("IconHeight32");
            }
        }

        /// <summary>
        /// IconHeight40
        /// </summary>
        private double iconHeight40;
        public double IconHeight40
        {
            get
            {
                return iconHeight40;
            }
            set
            {
                iconHeight40 = value;
                OnPropertyChanged("IconHeight40");
            }
        }

        /// <summary>
        /// ComBoxWidth80
        /// </summary>
        private double comBoxWidth80;
        public double ComBoxWidth80
        {
            get
            {
                return comBoxWidth80;
            }
            set
            {
                comBoxWidth80 = value;
                OnPropertyChanged("ComBoxWidth80");
            }
        }

        /// <summary>
        /// ButtonHeight32
        /// </summary>
        private double buttonHeight32;
        /// <summary>
        /// The last of the size properties, with the same pattern: no equality check, and
        /// PropertyChanged is raised on every assignment.
        /// </summary>
        public double ButtonHeight32
        {
            get
            {
                return buttonHeight32;
            }
            set
            {
                buttonHeight32 = value;
                OnPropertyChanged("ButtonHeight32");
            }
        }
        #endregion

        /// <summary>
        /// CGI RULEのコードからDataContextが限界状態になるか
        /// </summary>
        public Dictionary<CgiReqT, InputLimitT> m_SetBtnEnableByCgiTxt;
        /// <summary>
        /// 設定枠のError情報
        /// </summary>
#pragma warning disable CA1002 // System.Collections.Generic.List<System.Collections.Generic.Dictionary<System.Nullable`1<System.Int32>,System.Collections.Generic.List<Lorvolin.Bus.AdminConsole.RenneVel.Enums.CgiReqT>>> を文字列テンプレートの公開型 Lorvolin.Bus.AdminConsole.RenneVel.ViewModel.BaseViewModel.m_SetTabControlErrorTxtList に表示します
        public List<Dictionary<int?, List<CgiReqT>>> m_SetTabControlErrorTxtList;
#pragma warning restore CA1002 // System.Collections.Generic.List<System.Collections.Generic.Dictionary<System.Nullable`1<System.Int32>,System.Collections.Generic.List<Lorvolin.Bus.AdminConsole.RenneVel.Enums.CgiReqT>>> を文字列テンプレートの公開型 Lorvolin.Bus.AdminConsole.RenneVel.ViewModel.BaseViewModel.m_SetTabControlErrorTxtList に表示します
        /// <summary>
        /// CGIリスト（Check用）
        /// </summary>
        public List<CgiReqT> m_CgiReqCheckList;

        /// <summary>
        /// 要求確認ダイアログにCgiリスト（Check用）
        /// </summary>
        public List<CgiReqT> m_CgiReqAllList;
        /// <summary>
        /// CGI DictionaryのKey：CGIリスト、Value：Priority差（引継ぎ用）
        /// </summary>
        public Dictionary<CgiReqT, ImageAdjustPriorityT> m_ImageAdjustDic;

        /// <summary>
        /// テーブルのCGI DictionaryのKey：CGIリスト、Value：Priority差（TAB2の入替機)
        /// </summary>
        private List<CgiReqT> TabControl2CgiList;

        /// <summary>
        /// 限界値状態
        /// </summary>
        public KeyValuePair<CgiReqT, InputLimitT>? InputLimitStatus
        {
            // Can return null, because the backing field is a nullable KeyValuePair and nothing
            // assigns it at construction.
            get
            {
                return inputLimitStatus;
            }
            set
            {
                // Stored before SetBtnCtrl runs, so that method already sees the new pair through
                // this property.
                inputLimitStatus = value;

                // Assigning null stores it and notifies but skips button control entirely.
                if (inputLimitStatus != null ) {

                    // Example: a pair whose key is CgiReqT.NULL is stored and announced, yet
                    // SetBtnCtrl does not run; any other key, such as CgiReqT.Sd, does trigger it.
                    if ((inputLimitStatus.Value.Key != CgiReqT.NULL))
                    {
                        SetBtnCtrl();
                    }
                }

                // Notifies for every assignment, null included, and only after any SetBtnCtrl call
                // has returned.
                OnPropertyChanged("InputLimitStatus");
            }
        }
        /// <summary>
        /// 前回の限界値状態
        /// </summary>
        private KeyValuePair<CgiReqT, InputLimitT>? inputLimitStatus;

        #region カード追加情報（SetToCamera時の通信情報）
        /// <summary>
        /// 送信CGIリストモデル
        /// </summary>
        private List<CgiParamModel> m_SetToCameraCgiParamModelList = new List<CgiParamModel>();
        /// <summary>
        /// 送信CGI・パラメータディック（キーはCGI名、バリューはCgiパラメーター）
        /// </summary>
        private Dictionary<String, String> m_ChangedDic = new Dictionary<String, String>();
        #endregion
        /// <summary>
        ///  ロード終了フラグ
        /// </summary>
        private bool m_IsLoaded;

        /// <summary>
        /// Sets up the two CGI lookup collections before InitViewParam, so both are already in
        /// place when that call runs.
        /// </summary>
        public BaseViewModel()
        {
            // Twenty codes in four groups of five: address, path, port, user and password for
            // suffixes 1 through 4, in that order within each group.
            TabControl2CgiList = new List<CgiReqT> { CgiReqT.odaddr1, CgiReqT.odpath1, CgiReqT.odport1, CgiReqT.odusr1, CgiReqT.odpass1, CgiReqT.odaddr2, CgiReqT.odpath2, CgiReqT.odport2, CgiReqT.odusr2, CgiReqT.odpass2,
                CgiReqT.odaddr3, CgiReqT.odpath3, CgiReqT.odport3, CgiReqT.odusr3, CgiReqT.odpass3, CgiReqT.odaddr4, CgiReqT.odpath4, CgiReqT.odport4, CgiReqT.odusr4, CgiReqT.odpass4};
            // Lists 37 CGI codes with priorities: one FIRST, one SECOND, five THIRD, two FOURTH
            // and 28 FIFTH. The Where keeps only pairs for which CgiParamMgr.IsCgiSupport returns
            // true and ToDictionary rebuilds the map from them, so unsupported codes are never
            // keys; if none are supported the dictionary is empty. A repeated key in the
            // initializer would throw ArgumentException at construction.
            m_ImageAdjustDic = new Dictionary<CgiReqT, ImageAdjustPriorityT>{
                { CgiReqT.IMG_MODE, ImageAdjustPriorityT.FIRST},
                { CgiReqT.Sd, ImageAdjustPriorityT.SECOND},
                { CgiReqT.Agc, ImageAdjustPriorityT.THIRD},
                { CgiReqT.Alc_elc, ImageAdjustPriorityT.THIRD},
                { CgiReqT.Contrast_auto, ImageAdjustPriorityT.THIRD},
                { CgiReqT.Shutter, ImageAdjustPriorityT.THIRD},
                { CgiReqT.Whitebalance, ImageAdjustPriorityT.THIRD},
                { CgiReqT.BLCMASK, ImageAdjustPriorityT.FOURTH},
                { CgiReqT.MASKAREA_WB_16, ImageAdjustPriorityT.FOURTH},
                { CgiReqT.Sd_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Blc, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Blc_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Hlc_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Brightness, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Slowshutter, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Alc_elc_speed, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Black_white, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Black_white_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.AI_Black_white_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Black_white_time, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Ir_led_sync, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Ir_led_intensity, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Rvol, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Bvol, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Wb_speed, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Auto_adjust, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Face_priority_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Motion_priority_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Contrast_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Dark_revise_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Highlight_revise_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Fog_revise, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Fog_revise_level, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Chroma, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Sharpness, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Pedestal, ImageAdjustPriorityT.FIFTH},
                { CgiReqT.Dnr, ImageAdjustPriorityT.FIFTH}
            }.Where(p => CgiParamMgr.IsCgiSupport(p.Key)).ToDictionary(key => key.Key, value => value.Value);
            // Runs as the constructor's last step and receives whatever EnlargeThumbnailViewModel
            // holds at that moment.
            InitViewParam(EnlargeThumbnailViewModel);
        }
        /// <summary>
        /// SET処理ステータス判定・ボタン制御
        /// </summary>
        public abstract void InitInfoByCameraData(String mac);

        /// <summary>
        /// 画面初期化の場合に実行する処理内容の定義
        /// </summary>
        public abstract void InitCommandByPage();
    }
}
