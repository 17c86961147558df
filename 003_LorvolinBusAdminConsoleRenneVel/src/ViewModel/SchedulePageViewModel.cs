/*
 * Drives the schedule tab of the camera settings screen. It holds localized labels, five
 * ScheduleModel slots (one per schedule function), and a week of per-day graph models. It also
 * holds the left margins of the hour captions drawn under the graph. When camera data arrives, the
 * day graphs are rebuilt on the UI dispatcher from the five slots. Clearing a slot adds reset
 * values for its thirteen CGI parameters to the pending change set. The delete command runs
 * through the base class progress window, using the input array that ProgressDoWorkerInputParams
 * prepares just before the window opens.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// イベント通知 : スケジュールタブ画面のビューモデル
    /// </summary>
    public class SchedulePageViewModel : BaseViewModel
    {
        /// <summary>
        /// スケジュールタブ・ラベル : スケジュール
        /// </summary>
        private string scheduleTitleLabel;

        /// <summary>
        /// スケジュール : 月曜日・ラベル
        /// </summary>
        private string scheduleMonLabel;

        /// <summary>
        /// スケジュール : 火曜日・ラベル
        /// </summary>
        private string scheduleTueLabel;

        /// <summary>
        /// スケジュール : 水曜日・ラベル
        /// </summary>
        private string scheduleWedLabel;

        /// <summary>
        /// スケジュール : 木曜日・ラベル
        /// </summary>
        private string scheduleThuLabel;

        /// <summary>
        /// スケジュール : 金曜日・ラベル
        /// </summary>
        private string scheduleFriLabel;

        /// <summary>
        /// スケジュール : 土曜日・ラベル
        /// </summary>
        private string scheduleSatLabel;

        /// <summary>
        /// スケジュール : 日曜日・ラベル
        /// </summary>
        private string scheduleSunLabel;

        /// <summary>
        /// スケジュール : 削除・ラベル
        /// </summary>
        private string scheduleDeleteLabel;

        /// <summary>
        /// スケジュール設定：選択タブindex
        /// </summary>
        private int selectedTabIndex;

        /// <summary>
        /// スケジュール : 白・ラベル
        /// </summary>
        private string whiteLabel;

        /// <summary>
        /// スケジュール : 青・ラベル
        /// </summary>
        private string blueLabel;

        /// <summary>
        /// スケジュール : 緑・ラベル
        /// </summary>
        private string greenLabel;

        /// <summary>
        /// スケジュール : 赤・ラベル
        /// </summary>
        private string redLabel;

        /// <summary>
        /// スケジュール : 黄・ラベル
        /// </summary>
        private string yellowLabel;

        /// <summary>
        /// スケジュールグラフエリア・すべてを表示
        /// </summary>
        private string timeTable;

        /// <summary>
        /// 終了時刻・機能選択・時刻(削除リスト)
        /// </summary>
        private KeyValuePair<int, string>? deleteListSelected;

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：1
        /// </summary>
        private ScheduleModel func1ScheduleModel = new ScheduleModel();

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：2
        /// </summary>
        private ScheduleModel func2ScheduleModel = new ScheduleModel();

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：3
        /// </summary>
        private ScheduleModel func3ScheduleModel = new ScheduleModel();

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：4
        /// </summary>
        private ScheduleModel func4ScheduleModel = new ScheduleModel();

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：5
        /// </summary>
        private ScheduleModel func5ScheduleModel = new ScheduleModel();

        /// <summary>
        /// スケジュールリスト
        /// </summary>
        private ObservableCollection<ScheduleGraphDayModel> mScheduleList = new ObservableCollection<ScheduleGraphDayModel>();

        /// <summary>
        /// スケジュールグラフ描画領域幅
        /// </summary>
        private double scheduleGridWidth;

        /// <summary>
        /// 0時のマージン
        /// </summary>
        private Thickness text00Margin;

        /// <summary>
        /// 02時のマージン
        /// </summary>
        private Thickness text02Margin;

        /// <summary>
        /// 04時のマージン
        /// </summary>
        private Thickness text04Margin;

        /// <summary>
        /// 06時のマージン
        /// </summary>
        private Thickness text06Margin;

        /// <summary>
        /// 08時のマージン
        /// </summary>
        private Thickness text08Margin;

        /// <summary>
        /// 10時のマージン
        /// </summary>
        private Thickness text10Margin;

        /// <summary>
        /// 12時のマージン
        /// </summary>
        private Thickness text12Margin;

        /// <summary>
        /// 14時のマージン
        /// </summary>
        private Thickness text14Margin;

        /// <summary>
        /// 16時のマージン
        /// </summary>
        private Thickness text16Margin;

        /// <summary>
        /// 18時のマージン
        /// </summary>
        private Thickness text18Margin;

        /// <summary>
        /// 20時のマージン
        /// </summary>
        private Thickness text20Margin;

        /// <summary>
        /// 22時のマージン
        /// </summary>
        private Thickness text22Margin;

        /// <summary>
        /// 24時のマージン
        /// </summary>
        private Thickness text24Margin;


        /// <summary>
        /// Property of ScheduleTitleLabel
        /// </summary>
        public string ScheduleTitleLabel
        {
            get
            {
                return scheduleTitleLabel;
            }

            set
            {
                this.scheduleTitleLabel = value;
                // The name string must match the property name exactly, because nothing checks it
                // at compile time. A mismatch would leave the bound label stale. The setter raises
                // the event even when the new value equals the old one.
                OnPropertyChanged("ScheduleTitleLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleMonLabel
        /// </summary>
        public string ScheduleMonLabel
        {
            get
            {
                return scheduleMonLabel;
            }

            set
            {
                this.scheduleMonLabel = value;
                // Every label setter follows this pattern. The value is set by InitLanguageByPage,
                // not by user input.
                OnPropertyChanged("ScheduleMonLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleTueLabel
        /// </summary>
        public string ScheduleTueLabel
        {
            get
            {
                return scheduleTueLabel;
            }

            set
            {
                this.scheduleTueLabel = value;
                OnPropertyChanged("ScheduleTueLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleWedLabel
        /// </summary>
        public string ScheduleWedLabel
        {
            get
            {
                return scheduleWedLabel;
            }

            set
            {
                this.scheduleWedLabel = value;
                OnPropertyChanged("ScheduleWedLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleThuLabel
        /// </summary>
        public string ScheduleThuLabel
        {
            get
            {
                return scheduleThuLabel;
            }

            set
            {
                this.scheduleThuLabel = value;
                OnPropertyChanged("ScheduleThuLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleFriLabel
        /// </summary>
        public string ScheduleFriLabel
        {
            get
            {
                return scheduleFriLabel;
            }

            set
            {
                this.scheduleFriLabel = value;
                OnPropertyChanged("ScheduleFriLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleSatLabel
        /// </summary>
        public string ScheduleSatLabel
        {
            get
            {
                return scheduleSatLabel;
            }

            set
            {
                this.scheduleSatLabel = value;
                OnPropertyChanged("ScheduleSatLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleSunLabel
        /// </summary>
        public string ScheduleSunLabel
        {
            get
            {
                return scheduleSunLabel;
            }

            set
            {
                this.scheduleSunLabel = value;
                OnPropertyChanged("ScheduleSunLabel");
            }
        }

        /// <summary>
        /// Property of ScheduleDeleteLabel
        /// </summary>
        public string ScheduleDeleteLabel
        {
            get
            {
                return scheduleDeleteLabel;
            }

            set
            {
                this.scheduleDeleteLabel = value;
                OnPropertyChanged("ScheduleDeleteLabel");
            }
        }

        /// <summary>
        /// Property of SelectedTabIndex
        /// </summary>
        public int SelectedTabIndex
        {
            get
            {
                return selectedTabIndex;
            }

            set
            {
                // Raised on every assignment, so ChangeTabIndex always notifies the view, even
                // when it reassigns the current tab.
                this.selectedTabIndex = value;
                OnPropertyChanged("SelectedTabIndex");
            }
        }

        /// <summary>
        /// Property of WhiteLabel
        /// </summary>
        public string WhiteLabel
        {
            get
            {
                return whiteLabel;
            }

            set
            {
                this.whiteLabel = value;
                OnPropertyChanged("WhiteLabel");
            }
        }

        /// <summary>
        /// Property of BlueLabel
        /// </summary>
        public string BlueLabel
        {
            get
            {
                return blueLabel;
            }

            set
            {
                this.blueLabel = value;
                OnPropertyChanged("BlueLabel");
            }
        }

        /// <summary>
        /// Property of GreenLabel
        /// </summary>
        public string GreenLabel
        {
            get
            {
                return greenLabel;
            }

            set
            {
                this.greenLabel = value;
                OnPropertyChanged("GreenLabel");
            }
        }

        /// <summary>
        /// Property of RedLabel
        /// </summary>
        public string RedLabel
        {
            get
            {
                return redLabel;
            }

            set
            {
                this.redLabel = value;
                OnPropertyChanged("RedLabel");
            }
        }

        /// <summary>
        /// Property of YellowLabel
        /// </summary>
        public string YellowLabel
        {
            get
            {
                return yellowLabel;
            }

            set
            {
                this.yellowLabel = value;
                OnPropertyChanged("YellowLabel");
            }
        }

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：1
        /// </summary>
        public ScheduleModel Func1ScheduleModel
        {
            get
            {
                return func1ScheduleModel;
            }

            set
            {
                this.func1ScheduleModel = value;
                // Replacing the whole model notifies the bound template component, but the day
                // graphs are not rebuilt here. Only MakeScheduleList, queued from
                // InitInfoByCameraData, redraws them. Assigning null makes IsDataPrepared fail,
                // and the graph then stays empty.
                OnPropertyChanged("Func1ScheduleModel");
            }
        }

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：2
        /// </summary>
        public ScheduleModel Func2ScheduleModel
        {
            get
            {
                return func2ScheduleModel;
            }

            set
            {
                this.func2ScheduleModel = value;
                OnPropertyChanged("Func2ScheduleModel");
            }
        }

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：3
        /// </summary>
        public ScheduleModel Func3ScheduleModel
        {
            get
            {
                return func3ScheduleModel;
            }

            set
            {
                this.func3ScheduleModel = value;
                OnPropertyChanged("Func3ScheduleModel");
            }
        }

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：4
        /// </summary>
        public ScheduleModel Func4ScheduleModel
        {
            get
            {
                return func4ScheduleModel;
            }

            set
            {
                this.func4ScheduleModel = value;
                OnPropertyChanged("Func4ScheduleModel");
            }
        }

        /// <summary>
        /// スケジュールテンプレートのコンポーネント用
        /// 機能番号：5
        /// </summary>
        public ScheduleModel Func5ScheduleModel
        {
            get
            {
                return func5ScheduleModel;
            }

            set
            {
                this.func5ScheduleModel = value;
                // Slot 5 is the only slot whose all_alarm selection gets special handling, both in
                // MakeGraph and in IsSetValueChangedSuccess.
                OnPropertyChanged("Func5ScheduleModel");
            }
        }

        /// <summary>
        /// Property of TimeTable
        /// </summary>
        public string TimeTable
        {
            get
            {
                return timeTable;
            }

            set
            {
                this.timeTable = value;
                // The text comes from InitLanguageByPage with the same language-table lookup as
                // the other labels.
                OnPropertyChanged("TimeTable");
            }
        }

        /// <summary>
        /// Property of DeleteListSelected
        /// </summary>
        public KeyValuePair<int, string>? DeleteListSelected
        {
            get
            {
                return deleteListSelected;
            }

            set
            {
                this.deleteListSelected = value;
                // Null means no entry is selected. The value is passed as-is into the progress
                // worker inputs by ProgressDoWorkerInputParams, so the worker receives null in
                // that case.
                OnPropertyChanged("DeleteListSelected");
            }
        }

        /// <summary>
        /// Property of ScheduleList
        /// </summary>
        public ObservableCollection<ScheduleGraphDayModel> ScheduleList
        {
            get
            {
                return mScheduleList;
            }

            set
            {
                this.mScheduleList = value;
                // Replacing the collection notifies the view, but MakeScheduleList clears and
                // refills the existing instance instead. The view then updates through the
                // collection's own change events.
                OnPropertyChanged("ScheduleList");
            }
        }

        /// <summary>
        /// スケジュールグラフ描画領域幅
        /// </summary>
        public new double ScheduleGridWidth
        {
            get
            {
                // Declared with new, so it hides a same-named base member. Code holding this
                // object as a BaseViewModel reads the base member, not this field.
                return scheduleGridWidth;
            }

            set
            {
                // ScheduleGraphWidthChanged sets this, and MakeGraph passes it into each new day
                // model's constructor.
                scheduleGridWidth = value;
                OnPropertyChanged("ScheduleGridWidth");
            }
        }

        /// <summary>
        /// 0時のマージン
        /// </summary>
        public Thickness Text00Margin
        {
            get
            {
                return this.text00Margin;
            }

            set
            {
                this.text00Margin = value;
                // Each hour caption margin notifies under its own name. The constructor sets all
                // thirteen once, and nothing in this class changes them afterwards.
                this.OnPropertyChanged("Text00Margin");
            }
        }

        /// <summary>
        /// 02時のマージン
        /// </summary>
        public Thickness Text02Margin
        {
            get
            {
                return this.text02Margin;
            }

            set
            {
                this.text02Margin = value;
                this.OnPropertyChanged("Text02Margin");
            }
        }

        /// <summary>
        /// 04時のマージン
        /// </summary>
        public Thickness Text04Margin
        {
            get
            {
                return this.text04Margin;
            }

            set
            {
                this.text04Margin = value;
                this.OnPropertyChanged("Text04Margin");
            }
        }

        /// <summary>
        /// 06時のマージン
        /// </summary>
        public Thickness Text06Margin
        {
            get
            {
                return this.text06Margin;
            }

            set
            {
                this.text06Margin = value;
                this.OnPropertyChanged("Text06Margin");
            }
        }

        /// <summary>
        /// 08時のマージン
        /// </summary>
        public Thickness Text08Margin
        {
            get
            {
                return this.text08Margin;
            }

            set
            {
                this.text08Margin = value;
                this.OnPropertyChanged("Text08Margin");
            }
        }

        /// <summary>
        /// 10時のマージン
        /// </summary>
        public Thickness Text10Margin
        {
            get
            {
                return this.text10Margin;
            }

            set
            {
                this.text10Margin = value;
                this.OnPropertyChanged("Text10Margin");
            }
        }

        /// <summary>
        /// 12時のマージン
        /// </summary>
        public Thickness Text12Margin
        {
            get
            {
                return this.text12Margin;
            }

            set
            {
                this.text12Margin = value;
                this.OnPropertyChanged("Text12Margin");
            }
        }

        /// <summary>
        /// 14時のマージン
        /// </summary>
        public Thickness Text14Margin
        {
            get
            {
                return this.text14Margin;
            }

            set
            {
                this.text14Margin = value;
                this.OnPropertyChanged("Text14Margin");
            }
        }

        /// <summary>
        /// 16時のマージン
        /// </summary>
        public Thickness Text16Margin
        {
            get
            {
                return this.text16Margin;
            }

            set
            {
                this.text16Margin = value;
                this.OnPropertyChanged("Text16Margin");
            }
        }

        /// <summary>
        /// 18時のマージン
        /// </summary>
        public Thickness Text18Margin
        {
            get
            {
                return this.text18Margin;
            }

            set
            {
                this.text18Margin = value;
                this.OnPropertyChanged("Text18Margin");
            }
        }

        /// <summary>
        /// 20時のマージン
        /// </summary>
        public Thickness Text20Margin
        {
            get
            {
                return this.text20Margin;
            }

            set
            {
                this.text20Margin = value;
                this.OnPropertyChanged("Text20Margin");
            }
        }

        /// <summary>
        /// 22時のマージン
        /// </summary>
        public Thickness Text22Margin
        {
            get
            {
                return this.text22Margin;
            }

            set
            {
                this.text22Margin = value;
                this.OnPropertyChanged("Text22Margin");
            }
        }

        /// <summary>
        /// 24時のマージン
        /// </summary>
        public Thickness Text24Margin
        {
            get
            {
                return this.text24Margin;
            }

            set
            {
                this.text24Margin = value;
                this.OnPropertyChanged("Text24Margin");
            }
        }
        /// <summary>
        /// スケジュール削除コマンド
        /// </summary>
        public DelegateCommand ScheduleDeleteCommand { get; set; }

        /// <summary>
        /// スケジュールタブ・ビューモデルの生成
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">拡大して表示のビューモデル</param>
        /// <param name="setUpdateInfo">「画面に更新する」処理</param>
        public SchedulePageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            // Starts on the first schedule function tab, the same fallback ChangeTabIndex uses for
            // out-of-range input.
            SelectedTabIndex = (int)TabItemT.TabIndex1;
            // The captions are laid out from a 15-unit left offset. They step 47.5 units per two
            // hours, so 24 hours span 12 × 47.5 = 570 units.
            double start_point = 15;
            // Only the first argument is non-zero, so each caption gets just a left offset under
            // this scheme.
            Text00Margin = GetNewMargin((int)start_point, 0, 0, 0);
            // The int cast truncates half units: 15 + 47.5 = 62.5 becomes 62. The odd-numbered
            // steps therefore land half a unit left of their exact position.
            Text02Margin = GetNewMargin((int)(start_point + 47.5), 0, 0, 0);
            Text04Margin = GetNewMargin((int)(start_point + 95), 0, 0, 0);
            Text06Margin = GetNewMargin((int)(start_point + 142.5), 0, 0, 0);
            Text08Margin = GetNewMargin((int)(start_point + 190), 0, 0, 0);
            Text10Margin = GetNewMargin((int)(start_point + 237.5), 0, 0, 0);
            Text12Margin = GetNewMargin((int)(start_point + 285), 0, 0, 0);
            Text14Margin = GetNewMargin((int)(start_point + 332.5), 0, 0, 0);
            Text16Margin = GetNewMargin((int)(start_point + 380), 0, 0, 0);
            Text18Margin = GetNewMargin((int)(start_point + 427.5), 0, 0, 0);
            Text20Margin = GetNewMargin((int)(start_point + 475), 0, 0, 0);
            Text22Margin = GetNewMargin((int)(start_point + 522.5), 0, 0, 0);
            // The last caption sits at 15 + 570 = 585, a whole value, so no truncation occurs.
            Text24Margin = GetNewMargin((int)(start_point + 570), 0, 0, 0);
        }

        /// <summary>
        /// ページ別のコマンドの初期化
        /// </summary>
        public override void InitCommandByPage()
        {
            // スケジュール削除コマンド
            ScheduleDeleteCommand = new DelegateCommand(ScheduleDelete);
        }

        /// <summary>
        /// ウインドウ範囲設定
        /// </summary>
        /// <param name="obj"></param>
        public override void SetWindowRange(object obj)
        {
            // 表示領域の幅           
            SetViewWidth(644);
            // 表示領域の高さをセットする
            SetViewHeight(830);
        }

        /// <summary>
        /// カメラ状態情報で初期化
        /// </summary>
        /// <param name="mac">mac</param>
        public override void InitInfoByCameraData(string mac)
        {
            // Assigning false and then true leaves IsAllModify true. The intermediate false means
            // the final assignment is a change from false, whatever the previous value was.
            IsAllModify = false;
            IsAllModify = true;
            // The rebuild is queued at Background priority on the application dispatcher, so it
            // runs later on the UI thread, after higher-priority queued work. This method returns
            // before the schedule list has changed.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(
            System.Windows.Threading.DispatcherPriority.Background,
            new Action(delegate ()
            {
                // Runs inside the queued delegate, so it reads the five slot models as they are
                // when the dispatcher reaches it, not as they were when the call was queued.
                MakeScheduleList();
            })
            );
        }

        /// <summary>
        /// ページ国際化
        /// </summary>
        public override void InitLanguageByPage()
        {
            // The base labels are loaded first. The page labels below are then filled from numeric
            // ids in the shared language table.
            base.InitLanguageByPage();
            // The title, the graph caption, five colour names, the delete label and seven weekday
            // names each come from their own id.
            ScheduleTitleLabel = CommonFunc.GetLanguageStr(63900);
            TimeTable = CommonFunc.GetLanguageStr(63937);
            WhiteLabel = CommonFunc.GetLanguageStr(60201);
            BlueLabel = CommonFunc.GetLanguageStr(60202);
            GreenLabel = CommonFunc.GetLanguageStr(60203);
            RedLabel = CommonFunc.GetLanguageStr(60204);
            YellowLabel = CommonFunc.GetLanguageStr(60205);
            ScheduleDeleteLabel = CommonFunc.GetLanguageStr(63935);
            ScheduleMonLabel = CommonFunc.GetLanguageStr(63921);
            ScheduleTueLabel = CommonFunc.GetLanguageStr(63923);
            ScheduleWedLabel = CommonFunc.GetLanguageStr(63925);
            ScheduleThuLabel = CommonFunc.GetLanguageStr(63927);
            ScheduleFriLabel = CommonFunc.GetLanguageStr(63929);
            ScheduleSatLabel = CommonFunc.GetLanguageStr(63931);
            ScheduleSunLabel = CommonFunc.GetLanguageStr(63933);
        }

        /// <summary>
        /// タブインデックスを変更する
        /// </summary>
        /// <param name="tabItemIndex">タブページインデックス</param>
        public override void ChangeTabIndex(TabItemT tabItemIndex)
        {
            // Only tab values 0 through 7 inclusive are accepted. Any other value falls back to
            // the first tab instead of throwing.
            if (0 <= (int)tabItemIndex && (int)tabItemIndex <= 7)
            {
                SelectedTabIndex = (int)tabItemIndex;
            }
            else
            {
                SelectedTabIndex = (int)TabItemT.TabIndex1;
            }
            // The labels are reloaded after every tab change, even when the index was rejected and
            // reset.
            InitLanguageByPage();
        }

        /// <summary>
        /// CGIパラメータリストで使用するCGIコマンド
        /// </summary>
        /// <returns></returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Thirteen requests per function slot, five slots, 65 in all. Each group runs:
            // function, 24-hour flag, start hour, start minute, end hour, end minute, then Monday
            // to Sunday. PsAPIClear indexes its arrays by SchedulePosT and relies on this same
            // order.
            return new List<CgiReqT>
            {
                CgiReqT.SCHEFUNC1,
                CgiReqT.SCHE1_24H,
                CgiReqT.SCHE1_START_H,
                CgiReqT.SCHE1_START_M,
                CgiReqT.SCHE1_END_H,
                CgiReqT.SCHE1_END_M,
                CgiReqT.SCHE1_MON,
                CgiReqT.SCHE1_TUE,
                CgiReqT.SCHE1_WED,
                CgiReqT.SCHE1_THU,
                CgiReqT.SCHE1_FRI,
                CgiReqT.SCHE1_SAT,
                CgiReqT.SCHE1_SUN,

                CgiReqT.SCHEFUNC2,
                CgiReqT.SCHE2_24H,
                CgiReqT.SCHE2_START_H,
                CgiReqT.SCHE2_START_M,
                CgiReqT.SCHE2_END_H,
                CgiReqT.SCHE2_END_M,
                CgiReqT.SCHE2_MON,
                CgiReqT.SCHE2_TUE,
                CgiReqT.SCHE2_WED,
                CgiReqT.SCHE2_THU,
                CgiReqT.SCHE2_FRI,
                CgiReqT.SCHE2_SAT,
                CgiReqT.SCHE2_SUN,

                CgiReqT.SCHEFUNC3,
                CgiReqT.SCHE3_24H,
                CgiReqT.SCHE3_START_H,
                CgiReqT.SCHE3_START_M,
                CgiReqT.SCHE3_END_H,
                CgiReqT.SCHE3_END_M,
                CgiReqT.SCHE3_MON,
                CgiReqT.SCHE3_TUE,
                CgiReqT.SCHE3_WED,
                CgiReqT.SCHE3_THU,
                CgiReqT.SCHE3_FRI,
                CgiReqT.SCHE3_SAT,
                CgiReqT.SCHE3_SUN,

                CgiReqT.SCHEFUNC4,
                CgiReqT.SCHE4_24H,
                CgiReqT.SCHE4_START_H,
                CgiReqT.SCHE4_START_M,
                CgiReqT.SCHE4_END_H,
                CgiReqT.SCHE4_END_M,
                CgiReqT.SCHE4_MON,
                CgiReqT.SCHE4_TUE,
                CgiReqT.SCHE4_WED,
                CgiReqT.SCHE4_THU,
                CgiReqT.SCHE4_FRI,
                CgiReqT.SCHE4_SAT,
                CgiReqT.SCHE4_SUN,

                CgiReqT.SCHEFUNC5,
                CgiReqT.SCHE5_24H,
                CgiReqT.SCHE5_START_H,
                CgiReqT.SCHE5_START_M,
                CgiReqT.SCHE5_END_H,
                CgiReqT.SCHE5_END_M,
                CgiReqT.SCHE5_MON,
                CgiReqT.SCHE5_TUE,
                CgiReqT.SCHE5_WED,
                CgiReqT.SCHE5_THU,
                CgiReqT.SCHE5_FRI,
                CgiReqT.SCHE5_SAT,
                CgiReqT.SCHE5_SUN
            };
        }

        /// <summary>
        /// 表示対象PAPI情報を取得する
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Builds a new list from m_CgiReqCheckList and appends three more requests, so the
            // base list is left unchanged. Each call returns a fresh list.
            return new List<CgiReqT>(m_CgiReqCheckList)
            {
                CgiReqT.Sdrec_mode,
                CgiReqT.DDNS,
                CgiReqT.SCHEALLALARM
            };
        }

        /// <summary>
        /// 変更PAPI情報を編集する
        /// </summary>
        /// <param name="area">描画エリア</param>
        /// <param name="par">変更PAPI情報</param>
        public override void EditParameter(DrawAreaT area, ref Dictionary<CgiReqT, string> par)
        {
            // Each area id maps to one function slot: area 1 clears slot 1, up to area 5 for slot
            // 5. The ifs are independent and the area ids differ, so at most one branch runs. Any
            // other area leaves par untouched.
            if (area == DrawAreaT.AreaId1)
            {
                // The array must list its thirteen requests in the SchedulePosT order PsAPIClear
                // reads: function, 24-hour flag, start hour and minute, end hour and minute,
                // Monday to Sunday.
                PsAPIClear(1, new CgiReqT[] {
                    CgiReqT.SCHEFUNC1,
                    CgiReqT.SCHE1_24H,
                    CgiReqT.SCHE1_START_H, CgiReqT.SCHE1_START_M,
                    CgiReqT.SCHE1_END_H, CgiReqT.SCHE1_END_M,
                    CgiReqT.SCHE1_MON, CgiReqT.SCHE1_TUE, CgiReqT.SCHE1_WED, CgiReqT.SCHE1_THU, CgiReqT.SCHE1_FRI,
                    CgiReqT.SCHE1_SAT, CgiReqT.SCHE1_SUN
                }, ref par);
            }
            if (area == DrawAreaT.AreaId2)
            {
                // Same layout as slot 1, but with the slot 2 request ids.
                PsAPIClear(2, new CgiReqT[] {
                    CgiReqT.SCHEFUNC2,
                    CgiReqT.SCHE2_24H,
                    CgiReqT.SCHE2_START_H, CgiReqT.SCHE2_START_M,
                    CgiReqT.SCHE2_END_H, CgiReqT.SCHE2_END_M,
                    CgiReqT.SCHE2_MON, CgiReqT.SCHE2_TUE, CgiReqT.SCHE2_WED, CgiReqT.SCHE2_THU, CgiReqT.SCHE2_FRI,
                    CgiReqT.SCHE2_SAT, CgiReqT.SCHE2_SUN
                }, ref par);
            }
            if (area == DrawAreaT.AreaId3)
            {
                // Same layout as slot 1, but with the slot 3 request ids.
                PsAPIClear(3, new CgiReqT[] {
                    CgiReqT.SCHEFUNC3,
                    CgiReqT.SCHE3_24H,
                    CgiReqT.SCHE3_START_H, CgiReqT.SCHE3_START_M,
                    CgiReqT.SCHE3_END_H, CgiReqT.SCHE3_END_M,
                    CgiReqT.SCHE3_MON, CgiReqT.SCHE3_TUE, CgiReqT.SCHE3_WED, CgiReqT.SCHE3_THU, CgiReqT.SCHE3_FRI,
                    CgiReqT.SCHE3_SAT, CgiReqT.SCHE3_SUN
                }, ref par);
            }
            if (area == DrawAreaT.AreaId4)
            {
                // Same layout as slot 1, but with the slot 4 request ids.
                PsAPIClear(4, new CgiReqT[] {
                    CgiReqT.SCHEFUNC4,
                    CgiReqT.SCHE4_24H,
                    CgiReqT.SCHE4_START_H, CgiReqT.SCHE4_START_M,
                    CgiReqT.SCHE4_END_H, CgiReqT.SCHE4_END_M,
                    CgiReqT.SCHE4_MON, CgiReqT.SCHE4_TUE, CgiReqT.SCHE4_WED, CgiReqT.SCHE4_THU, CgiReqT.SCHE4_FRI,
                    CgiReqT.SCHE4_SAT, CgiReqT.SCHE4_SUN
                }, ref par);
            }
            if (area == DrawAreaT.AreaId5)
            {
                // Same layout as slot 1, but with the slot 5 request ids.
                PsAPIClear(5, new CgiReqT[] {
                    CgiReqT.SCHEFUNC5,
                    CgiReqT.SCHE5_24H,
                    CgiReqT.SCHE5_START_H, CgiReqT.SCHE5_START_M,
                    CgiReqT.SCHE5_END_H, CgiReqT.SCHE5_END_M,
                    CgiReqT.SCHE5_MON, CgiReqT.SCHE5_TUE, CgiReqT.SCHE5_WED, CgiReqT.SCHE5_THU, CgiReqT.SCHE5_FRI,
                    CgiReqT.SCHE5_SAT, CgiReqT.SCHE5_SUN
                }, ref par);
            }
        }
        /// <summary>
        /// PSAPI消去
        /// </summary>
        /// <param name="index">判定番号</param>
        /// <param name="cgiReq">Cgi command</param>
        /// <param name="par">Parameters</param>
        public override void PsAPIClear(int index, CgiReqT[] cgiReq, ref Dictionary<CgiReqT, string> par)
        {
            // Reset values come from the enum attributes: the ScheFunc_0 function value, the
            // Sche24H_1 flag and the Off value for each weekday. The index parameter is not read
            // here; the slot is fully identified by the cgiReq array.
            string key = CommonResource.GetEnumAttributeByField(ScheFuncT.ScheFunc_0).Value;
            string key24 = CommonResource.GetEnumAttributeByField(Sche24HT.Sche24H_1).Value;
            string keyEnable = CommonResource.GetEnumAttributeByField(EnableT.Off).Value;
            // Start and end both reset to "0". The same string is written to the hour and minute
            // fields.
            string keyStart = 0.ToString();
            string keyEnd = 0.ToString();

            // Dictionary.Add throws ArgumentException when the key already exists. par must
            // therefore not already hold any of this slot's thirteen requests when this runs.
            par.Add(cgiReq[(int)SchedulePosT.ScheFunc], key);
            par.Add(cgiReq[(int)SchedulePosT.Sche24H], key24);
            par.Add(cgiReq[(int)SchedulePosT.ScheStartH], keyStart);
            par.Add(cgiReq[(int)SchedulePosT.ScheStartM], keyStart);
            par.Add(cgiReq[(int)SchedulePosT.ScheEndH], keyEnd);
            par.Add(cgiReq[(int)SchedulePosT.ScheEndM], keyEnd);
            // Walks the weekday positions from Mon to Sun inclusive, switching all seven day flags
            // off. Together with the six fields above, this adds thirteen entries.
            for (int i = (int)SchedulePosT.Mon; i <= (int)SchedulePosT.Sun; i++)
            {
                par.Add(cgiReq[i], keyEnable);
            }
        }

        /// <summary>
        /// プログレスウィンドウが必要？
        /// </summary>
        /// <returns>true：必要; false：不要</returns>
        public override bool NeedShowProgressWindow()
        {
            // No page-specific rule; the decision is left to the base class. ScheduleDelete does
            // nothing when this returns false.
            return base.NeedShowProgressWindow();
        }

        /// <summary>
        /// プログレスウィンドウの入力パラメータ
        /// </summary>
        /// <param name="param"></param>
        public override void ProgressDoWorkerInputParams(object param)
        {
            // param must be a ComboBoxElement. Any other non-null type throws InvalidCastException
            // at this cast.
            ComboBoxElement comboBoxElement = (ComboBoxElement)param;
            // The array is positional, so the order of its eleven entries must stay fixed.
            // SelectedTabIndex is zero-based, and adding one gives the one-based function number:
            // tab 0 is sent as 1. The draw area is always AreaId5, whichever tab is selected.
            InputParams = new object[]
            {
                GetMacAddress(),
                comboBoxElement,
                SelectedTabIndex + 1,
                DrawAreaT.AreaId5,
                DeleteListSelected,
                null,
                null,
                false,
                60018,
                true,
                null
            };
        }

        /// <summary>
        /// スケジュールグラフ描画領域幅の変化処理
        /// </summary>
        /// <param name="width">描画のサイズ</param>
        public override void ScheduleGraphWidthChanged(double width)
        {
            // Stored so that day models created later by MakeGraph start at the new width.
            ScheduleGridWidth = width;
            // Existing day models are updated in place so graphs already on screen resize without
            // a rebuild.
            foreach (ScheduleGraphDayModel schedule in ScheduleList)
            {
                schedule.DayWidth = width;
            }
        }

        /// <summary>
        /// 変更PAPI内容確認
        /// </summary>
        /// <param name="valueRet">カメラから戻られた値</param>
        /// <param name="item">変更PAPI情報</param>
        /// <returns>比較結果</returns>
        public override bool IsSetValueChangedSuccess(string valueRet, CgiParamModel item)
        {
            // Applies only to slot 5 when the value being set is the all_alarm function value. In
            // that case the camera's reply is replaced by the value that was sent, so the base
            // comparison sees a match. For example, if all_alarm was sent and the camera reports
            // something else for SCHEFUNC5, the change still counts as successful.
            if (item.CgiReq == CgiReqT.SCHEFUNC5 && item.SetValue != null && item.SetValue.ToString().Equals(CommonResource.GetEnumAttributeByField(ScheFuncT.all_alarm).Value))
            {
                valueRet = item.SetValue.ToString();
            }
            // Every other request is compared unchanged by the base implementation.
            return base.IsSetValueChangedSuccess(valueRet, item);
        }

        private void SelectAllArea(object obj)
        {
        }

        /// <summary>
        /// スケジュールリストを作る
        /// </summary>
        private void MakeScheduleList()
        {
            // The list is cleared before the readiness check in MakeGraph. If any slot is null,
            // the graph area is left empty rather than showing stale days.
            ScheduleList.Clear();
            MakeGraph();
        }

        /// <summary>
        /// グラフを作成
        /// </summary>
        private void MakeGraph()
        {
            // The graph needs all five slot models. One null slot stops the whole rebuild.
            if (!IsDataPrepared())
            {
                return;
            }
            // Maps each tab to its slot model, so the day model and the loop below can walk the
            // slots in tab order.
            Dictionary<TabItemT, ScheduleModel> schedulesDict = new Dictionary<TabItemT, ScheduleModel>()
            {
                { TabItemT.TabIndex1, Func1ScheduleModel },
                { TabItemT.TabIndex2, Func2ScheduleModel },
                { TabItemT.TabIndex3, Func3ScheduleModel },
                { TabItemT.TabIndex4, Func4ScheduleModel },
                { TabItemT.TabIndex5, Func5ScheduleModel }
            };
            // Read once and passed to every graph model, instead of being looked up per slot and
            // day.
            string macAddress = GetMacAddress();

            // One day model is built per weekday, Monday through Sunday. Both branches below add
            // it, so the list always ends with seven entries once the data is prepared.
            for (WeekDayT weekDay = WeekDayT.Mon; (int)weekDay <= (int)WeekDayT.Sun; ++weekDay)
            {
                ScheduleGraphDayModel graph = new ScheduleGraphDayModel(ScheduleGridWidth);
                // itemNum is how many slot items the day model reports for this weekday. It is
                // passed to every MakeGraphModel call for that day.
                int itemNum = graph.GetDayItemsNum(schedulesDict, weekDay);
                // A day with no items is still added as an empty graph, which keeps the seven-day
                // layout intact.
                if (itemNum == 0)
                {
                    ScheduleList.Add(graph);
                    continue;
                }

                for (TabItemT tab = TabItemT.TabIndex1; tab <= TabItemT.TabIndex5; tab++)
                {
                    ScheduleModel scheFunc = schedulesDict[tab];
                    // Slots whose selected function equals ScheFunc_0, the same value PsAPIClear
                    // writes on reset, are skipped and draw nothing.
                    if (scheFunc.FuncSelectItem.Value.Key == Convert.ToInt32(ScheFuncT.ScheFunc_0))
                    {
                        continue;
                    }
                    // When slot 5 holds all_alarm, a substitute model is drawn instead of the
                    // stored one. It shows an all-day bar on every weekday, whatever times and
                    // days slot 5 actually holds.
                    if (tab == TabItemT.TabIndex5 && scheFunc.FuncSelectItem.Value.Key == Convert.ToInt32(ScheFuncT.all_alarm))
                    {
                        // A new model is used, so Func5ScheduleModel itself is not modified by the
                        // substitution.
                        scheFunc = new ScheduleModel();
                        scheFunc.FuncSelectItem = schedulesDict[tab].FuncSelectItem;
                        scheFunc.IsAllDay = true;
                        Dictionary<WeekDayT, bool?> daysCheck = new Dictionary<WeekDayT, bool?>();
                        // All seven days, Mon to Sun inclusive, are marked checked.
                        for (WeekDayT i = WeekDayT.Mon; i <= WeekDayT.Sun; ++i)
                        {
                            daysCheck[i] = true;
                        }
                        scheFunc.WeekDaysCheck = daysCheck;
                    }
                    // Each active slot adds its part to the same day graph, tagged with its tab
                    // and the camera's MAC address.
                    graph.MakeGraphModel(itemNum, scheFunc, weekDay, tab, macAddress);
                }
                // Added only after all five slots have been applied, so the list never holds a
                // half-built day.
                ScheduleList.Add(graph);
            }
        }

        /// <summary>
        /// スケジュールコンポーネントのデータ格納が完了しているかチェック
        /// </summary>
        /// <returns>true：完了している; false：完了していない</returns>
        private bool IsDataPrepared()
        {
            // Succeeds only when every one of the five slot models is non-null. The contents of
            // the models are not checked.
            if (Func1ScheduleModel == null
                || Func2ScheduleModel == null
                || Func3ScheduleModel == null
                || Func4ScheduleModel == null
                || Func5ScheduleModel == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// タイムスケジュール削除
        /// </summary>
        /// <param name="param"></param>
        private void ScheduleDelete(object param)
        {
            // Without a progress window nothing happens, and the command has no other path.
            if (NeedShowProgressWindow())
            {
                // The input array is filled first, so it is already in place when the progress
                // window opens its worker.
                ProgressDoWorkerInputParams(param);
                // The worker and completion handlers are DetectionAreaClearDoWork and
                // DetectionAreaClearCompleted. The window's message text comes from the language
                // table.
                ProgressWindowHelper.ShowProgressWindowOpened(DetectionAreaClearDoWork, DetectionAreaClearCompleted, GetEnlargeThumbnailViewMode(), CommonFunc.GetLanguageStr(60560), true, null);
            }
        }
    }
}
