/*
 * Backs a camera's date and time settings page. Bound properties hold the date format, the
 * 12/24-hour display, the summer-time rule, the manual time choice and the time-zone display
 * options, and some setters derive other properties such as DateTimeFormat, TimeIs24Hour and
 * TimeonoffDisplayEnabled. Before the main settings are sent, IsCanSubmitToCamera posts any
 * changed NTP parameters in a separate request through PostNtpMessage. It then rejects a
 * summer-time rule whose start and end land on the same day. The private m_IsPostNtpMessage flag
 * is true only while that NTP request runs: during it, AddChangedDic lets NTP parameters through
 * and CameraModifyResultProcess uses its own result check, and at other times NTP parameters are
 * kept out of the change set.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Date画面ViewModelクラス
    /// </summary>
    public class DatePageViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// 日付ラベルタイトル文言
        /// </summary>
        private string dateTitleLabel;
        /// <summary>
        /// 時刻同期ラベルタイトル文言
        /// </summary>
        private string ntpTitleLabel;
        /// <summary>
        /// サマータイム開始時刻ラベルタイトル文言
        /// </summary>
        private string startTimeTitleLabel;
        /// <summary>
        /// サマータイム終了時刻ラベルタイトル文言
        /// </summary>
        private string endTimeTitleLabel;

        /// <summary>
        /// 表示形式
        /// </summary>
        private KeyValuePair<int, string>? displayFormat;
        /// <summary>
        /// 時刻表記
        /// </summary>
        private KeyValuePair<int, string>? timeDisplay;
        /// <summary>
        /// チェックボックスの選択状態のテキストが非表示
        /// </summary>
        private string timeDisplayCheckFlag;
        /// <summary>
        /// チェックされた場合のテキスト
        /// </summary>
        private string timeCheckedText;
        /// <summary>
        /// チェックされていない場合のテキスト
        /// </summary>
        private string timeUnCheckedText;
        /// <summary>
        /// サマータイム
        /// </summary>
        private KeyValuePair<int, string>? summerTime;
        /// <summary>
        /// 日付
        /// </summary>
        private DateTime date;
        /// <summary>
        /// 時刻表記を24時間に変更する
        /// </summary>
        private bool timeIs24Hour;

        /// <summary>
        /// 機器設定状態
        /// </summary>
        private bool isSetToCamera;

        /// <summary>
        /// 日付フォーマット定数定義
        /// </summary>
        private string dateTimeFormat;

        /// <summary>
        /// 時刻を手動で設定する
        /// </summary>
        private bool timeAdjust;

        /// <summary>
        ///  日時表示の時間帯表示ラベル
        /// </summary>
        private string timeonoffDisplayLabel;

        /// <summary>
        /// 日時表示の時間帯表示
        /// </summary>
        private KeyValuePair<int, string>? timeonoffDisplay;

        /// <summary>
        /// 日時表示の時間帯表示列表示のラジオボックスリストが選択可の状態
        /// </summary>
        private bool timeonoffDisplayEnabled;

        /// <summary>
        /// timeAdjust trueの場合のPCを適用  
        /// true：PCを適用
        /// false：日付を適用
        /// </summary>
        private bool isPCTimeToCamera;

        #endregion

        #region Properties

        /// <summary>
        /// 日付ラベルタイトル文言
        /// </summary>
        public string DateTitleLabel
        {
            get { return this.dateTitleLabel; }
            set
            {
                this.dateTitleLabel = value;
                OnPropertyChanged("DateTitleLabel");
            }
        }

        /// <summary>
        /// 時刻同期ラベルタイトル文言
        /// </summary>
        public string NtpTitleLabel
        {
            get { return this.ntpTitleLabel; }
            set
            {
                this.ntpTitleLabel = value;
                OnPropertyChanged("NtpTitleLabel");
            }
        }
        /// <summary>
        /// サマータイム開始時刻ラベルタイトル文言
        /// </summary>
        public string StartTimeTitleLabel
        {
            get { return this.startTimeTitleLabel; }
            set
            {
                this.startTimeTitleLabel = value;
                OnPropertyChanged("StartTimeTitleLabel");
            }
        }

        /// <summary>
        /// サマータイム終了時刻ラベルタイトル文言
        /// </summary>
        public string EndTimeTitleLabel
        {
            get { return this.endTimeTitleLabel; }
            set
            {
                this.endTimeTitleLabel = value;
                OnPropertyChanged("EndTimeTitleLabel");
            }
        }


        /// <summary>
        /// 表示形式
        /// </summary>
        public KeyValuePair<int, string>? DisplayFormat
        {
            get { return this.displayFormat; }
            set
            {
                this.displayFormat = value;
                // SetDisplayFormat runs after the field is stored, so it reads the new value. As a
                // result, the DateTimeFormat change notification is raised before the
                // DisplayFormat one.
                SetDisplayFormat();
                OnPropertyChanged("DisplayFormat");
            }
        }

        /// <summary>
        /// 時刻表記
        /// </summary>
        public KeyValuePair<int, string>? TimeDisplay
        {
            get { return this.timeDisplay; }
            set
            {
                this.timeDisplay = value;
                // Only the 12-hour and 24-hour keys change TimeIs24Hour. A null selection or any
                // other key leaves the check state as it was.
                if (timeDisplay != null && timeDisplay.Value.Key == (int)STimeDisplayT.strTimeDisplay_12hour) //12時間制
                {
                    //12時間制を選んだ場合、時刻表記を24時間制ように変更（チェックOFF）
                    this.TimeIs24Hour = false;
                }
                if (timeDisplay != null && timeDisplay.Value.Key == (int)STimeDisplayT.strTimeDisplay_24hour) //24時間制
                {
                    // 24時間制を変更した場合、時刻表示を24時間に対応する心によう（チェックON）
                    this.TimeIs24Hour = true;
                }
                OnPropertyChanged("TimeDisplay");
            }
        }

        /// <summary>
        /// チェックボックスの選択状態のテキストが非表示
        /// </summary>
        public string TimeDisplayCheckFlag
        {
            get { return this.timeDisplayCheckFlag; }
            set
            {
                this.timeDisplayCheckFlag = value;
                OnPropertyChanged("TimeDisplayCheckFlag");
            }
        }
        /// <summary>
        /// チェックボックスの選択状態に変更された場合のテキスト
        /// </summary>
        public string TimeCheckedText
        {
            get { return this.timeCheckedText; }
            set
            {
                this.timeCheckedText = value;
                OnPropertyChanged("TimeCheckedText");
            }
        }

        /// <summary>
        /// チェックボックスの選択状態に変更されていない場合のテキスト（非表示）
        /// </summary>
        public string TimeUnCheckedText
        {
            get { return this.timeUnCheckedText; }
            set
            {
                this.timeUnCheckedText = value;
                OnPropertyChanged("TimeUnCheckedText");
            }
        }

        /// <summary>
        /// サマータイム
        /// </summary>
        public KeyValuePair<int, string>? SummerTime
        {
            get { return this.summerTime; }
            set
            {
                this.summerTime = value;
                OnPropertyChanged("SummerTime");
            }
        }

        /// <summary>
        /// 日付
        /// </summary>
        public DateTime Date
        {
            get { return this.date; }
            set
            {
                this.date = value;
                OnPropertyChanged("Date");
            }
        }

        /// <summary>
        ///時刻表記を24時間に変更する
        /// </summary>
        public bool TimeIs24Hour
        {
            get { return this.timeIs24Hour; }
            set
            {
                this.timeIs24Hour = value;
                OnPropertyChanged("TimeIs24Hour");
            }
        }

        /// <summary>
        /// 機器設定状態
        /// </summary>
        public bool IsSetToCamera
        {
            get { return this.isSetToCamera; }
            set
            {
                this.isSetToCamera = value;
                OnPropertyChanged("IsSetToCamera");
            }
        }

        /// <summary>
        /// 日付フォーマット定数定義
        /// </summary>
        public string DateTimeFormat
        {
            get { return this.dateTimeFormat; }
            set
            {
                this.dateTimeFormat = value;
                OnPropertyChanged("DateTimeFormat");
            }
        }

        /// <summary>
        /// 時刻を手動で設定する
        /// </summary>          
        public bool TimeAdjust
        {
            get { return this.timeAdjust; }
            set
            {
                this.timeAdjust = value;
                OnPropertyChanged("TimeAdjust");
            }
        }

        /// <summary>
        ///  日時表示の時間帯表示ラベル
        /// </summary>
        public string TimeonoffDisplayLabel
        {
            get { return this.timeonoffDisplayLabel; }
            set
            {
                this.timeonoffDisplayLabel = value;
                OnPropertyChanged("TimeonoffDisplayLabel");
            }
        }

        /// <summary>
        /// 日時表示の時間帯表示
        /// </summary>
        public KeyValuePair<int, string>? TimeonoffDisplay
        {
            get { return this.timeonoffDisplay; }
            set
            {
                this.timeonoffDisplay = value;
                // The enabled state is recomputed from the field that was just stored. GetEnable
                // receives a list holding only OnOffMulti_on, so the dependent radio list follows
                // each new selection.
                this.TimeonoffDisplayEnabled = GetEnable(this.TimeonoffDisplay, new List<int>() { (int)OnOffT.OnOffMulti_on });
                OnPropertyChanged("TimeonoffDisplay");
            }
        }

        /// <summary>
        /// 日時表示の時間帯表示の列がOnに場合は可能
        /// </summary>
        public bool TimeonoffDisplayEnabled
        {
            get { return this.timeonoffDisplayEnabled; }
            set
            {
                this.timeonoffDisplayEnabled = value;
                OnPropertyChanged("TimeonoffDisplayEnabled");
            }
        }
        /// <summary>
        /// timeAdjust trueの場合のPCを適用  
        /// true：PCを適用
        /// false：日付を適用
        /// </summary>
        public bool IsPCTimeToCamera
        {
            get { return this.isPCTimeToCamera; }
            set
            {
                this.isPCTimeToCamera = value;
                OnPropertyChanged("IsPCTimeToCamera");
            }
        }
        #endregion

        /// <summary>
        /// 週カウント定義
        /// </summary>
        private static Dictionary<int, EnumAttribute> m_WeekCntDic;
        static DatePageViewModel()
        {
            // Loaded once for the type. IsErrorSameSummerTime searches it by display value to turn
            // a week string back into its STimeWeekT key.
            m_WeekCntDic = CommonResource.GetEnumAttributeByType(typeof(STimeWeekT));
        }

        /// <summary>
        /// The order matters. Month and day-of-week pairs come before the week pair, so by the time
        /// the week pair is handled, IsErrorSameSummerTime has already parsed startMonth, endMonth,
        /// startDotw and endDotw.
        /// </summary>
        private List<Tuple<CgiReqT, CgiReqT>> m_SameSummerTimeCgiReqCheckList = new List<Tuple<CgiReqT, CgiReqT>>
        {
            new Tuple<CgiReqT, CgiReqT>(CgiReqT.Start_month, CgiReqT.End_month),
            new Tuple<CgiReqT, CgiReqT>(CgiReqT.Start_dotw, CgiReqT.End_dotw),
            new Tuple<CgiReqT, CgiReqT>(CgiReqT.Start_week, CgiReqT.End_week),
        };

        /// <summary>
        /// The four NTP requests. IsNtpModify, PostNtpMessage and AddChangedDic use this list to
        /// separate NTP parameters from the rest of the page.
        /// </summary>
        private List<CgiReqT> m_NTPList = new List<CgiReqT>()
        {
            CgiReqT.Ntp_addr_dhcp,
            CgiReqT.Ntp_addr,
            CgiReqT.Ntp_port,
            CgiReqT.Ntp_interval
        };

        /// <summary>
        /// 日付の日数最低値：1
        /// </summary>
        private const int INT_DATE_TIME_1 = 1;

        /// <summary>
        /// 月の最小日数：28
        /// </summary>
        private const int INT_DATE_TIME_28 = 28;

        /// <summary>
        /// True only while PostNtpMessage is sending its own NTP request. It switches AddChangedDic
        /// and CameraModifyResultProcess into their NTP paths.
        /// </summary>
        private bool m_IsPostNtpMessage = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">一覧表画面ViewModel</param>
        /// <param name="setUpdateInfo">生データチェック結果を表示する処理をコールバック</param>
        public DatePageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        /// <summary>
        /// 画面のコマンドを初期化する
        /// </summary>
        public override void InitCommandByPage()
        {
        }

        /// <summary>
        /// 画面サイズを設定する
        /// </summary>
        /// <param name="obj">パラメータ</param>
        public override void SetWindowRange(object obj)
        {
            // The page size is fixed and the obj argument is not used.
            SetViewWidth(304);
            SetViewHeight(830);
        }

        /// <summary>
        /// カメラデータで画面情報を初期化する
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        public override void InitInfoByCameraData(string mac)
        {
            // The value is set to false before true, so IsAllModify goes through a change on each
            // call whatever it held before; the mac argument is not used.
            this.IsAllModify = false;
            this.IsAllModify = true;
        }

        /// <summary>
        /// 画面の文言を初期化する
        /// </summary>
        public override void InitLanguageByPage()
        {
            // The base labels are set first, then this page's titles are fetched from the language
            // table by numeric ID.
            base.InitLanguageByPage();
            this.DateTitleLabel = CommonFunc.GetLanguageStr(61100);
            this.NtpTitleLabel = CommonFunc.GetLanguageStr(61233);
            this.StartTimeTitleLabel = CommonFunc.GetLanguageStr(61203);
            this.EndTimeTitleLabel = CommonFunc.GetLanguageStr(61231);
            this.TimeonoffDisplayLabel = CommonFunc.GetLanguageStr(61105);
        }

        /// <summary>
        /// 機器設定前のチェック
        /// </summary>
        /// <param name="setToCameraCgiParamModelList">CGI参数</param>
        /// <returns>bool  true：チェック結果OK/false：チェック結果NG</returns>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // NTP設定の送信は先
            List<CgiReqT> otherCheckList = new List<CgiReqT>() { CgiReqT.Time_adjust };
            // The && chain short-circuits. PostNtpMessage, which actually sends a request, runs
            // only when the time-adjust check applies, TimeAdjust is on and some NTP value differs
            // from the stored camera data. If it succeeds, the whole condition is false and
            // checking goes on.
            if (IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, otherCheckList)
                && this.TimeAdjust && IsNtpModify(setToCameraCgiParamModelList) && !this.PostNtpMessage(setToCameraCgiParamModelList))
            {
                // An HTTP error is reported through UpdateInfoAction only when HttpRes is not a
                // valid response code. Any other NTP failure has already been reported by
                // CameraModifyResultProcess.
                if (!HttpHelper.IsResponseCode(this.HttpRes))
                {
                    this.UpdateInfoAction(CommonFunc.GetErrorMsg<HttpStatusCodeT>(this.HttpRes), false);
                }
                return false;
            }
            // The summer-time check applies only when the summer-time setting or the start or end
            // month is among the parameters needing a check.
            otherCheckList = new List<CgiReqT>() { CgiReqT.Summer_time, CgiReqT.Start_month, CgiReqT.End_month };
            // 同じ場合：期日で変更した場合
            if (IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, otherCheckList)
                && this.IsErrorSameSummerTime(setToCameraCgiParamModelList))
            {
                // The dialog blocks submission. The method returns false before IsSetToCamera is
                // touched.
                CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object> { (int)DateMessageT.Date_Start_End_Same }, MessageIconT.Info);
                return false;
            }

            // 機器設定状態
            this.IsSetToCamera = !this.IsSetToCamera;

            // Both checks passed. IsSetToCamera is flipped rather than set to true just above, so
            // its value changes and notifies on every successful check.
            return true;
        }

        /// <summary>
        /// 現在ページに記載のCGI要求コマンドのリストを戻る
        /// </summary>
        /// <returns>CGI要求コマンドのリスト</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // A new list is built on each call, so callers may modify it freely.
            return new List<CgiReqT>() {
                CgiReqT.Display_format,
                CgiReqT.Set_time,
                CgiReqT.Time_display,
                CgiReqT.OSDPOSI,
                CgiReqT.Timezone,
                CgiReqT.Summer_time,
                CgiReqT.Start_month,
                CgiReqT.Start_week,
                CgiReqT.Start_dotw,
                CgiReqT.Start_hour,
                CgiReqT.Start_ampm,
                CgiReqT.End_month,
                CgiReqT.End_week,
                CgiReqT.End_dotw,
                CgiReqT.End_hour,
                CgiReqT.End_ampm,
                CgiReqT.Time_adjust,
                CgiReqT.Ntp_addr_dhcp,
                CgiReqT.Ntp_addr,
                CgiReqT.Ntp_port,
                CgiReqT.Ntp_interval,
                CgiReqT.Time_display_Multi,
                CgiReqT.Time_OnOffDisplay
                };
        }

        /// <summary>
        /// 現ページで設定可能なCGI要求コマンドリストを返却する
        /// </summary>
        /// <returns>設定可能なCGI要求しのリスト</returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // m_CgiReqCheckList is copied before IMAGE_ROTATION is added, so the shared list is
            // left unchanged.
            List<CgiReqT> cameraReqCgiList = new List<CgiReqT>(m_CgiReqCheckList);
            cameraReqCgiList.Add(CgiReqT.IMAGE_ROTATION);

            return cameraReqCgiList;
        }

        /// <summary>
        /// カメラデータの再設定をホストに集中
        /// </summary>
        public override void CameraModifyResultProcessBefore()
        {
            // The flag starts as true and is cleared only when refreshing the stored data throws.
            this.ProgressCompletedExecute = true;
            try
            {
                // The stored camera data is refreshed only after a valid response. HttpRes is then
                // overwritten with the refresh result, so later checks see that result instead of
                // the device reply.
                if (HttpHelper.IsResponseCode(this.HttpRes))
                {
                    // 機器反映を完了させた後、カメラ情報データを更新
                    HttpRes = CameraInfo.Instance.SetCameraData(this.EnlargeThumbnailViewModel.MacAddress, this.EnlargeThumbnailViewModel.GetCurrentViewModel());
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller sees only the cleared
                // ProgressCompletedExecute.
                ProgressCompletedExecute = false;
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 機器設定結果を処理する
        /// </summary>
        /// <param name="httpRes">レスポンス</param>
        /// <param name="setToCameraCgiParamModelList">CGI参数</param>
        /// <returns>true：変更成功　/false：変更失敗</returns>
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool retValue;
            // While PostNtpMessage is running, success is judged with IsAllChangedSuccess over the
            // NTP subset only, instead of the base result processing.
            if (this.m_IsPostNtpMessage)
            {
                retValue = IsAllChangedSuccess(setToCameraCgiParamModelList);
                if (!retValue && this.UpdateInfoAction != null)
                {
                    // GetErrorMsg takes retValue by ref and may change it, so the success flag
                    // passed to UpdateInfoAction comes from GetErrorMsg, not from
                    // IsAllChangedSuccess.
                    string errorMsg = GetErrorMsg(httpRes, ref retValue);
                    this.UpdateInfoAction(errorMsg, retValue);
                }
            }
            else
            {
                retValue = base.CameraModifyResultProcess(httpRes, setToCameraCgiParamModelList);
            }

            return retValue;
        }

        /// <summary>
        /// NTPオプション権限を持たない場合は値を変更できない
        /// </summary>
        /// <param name="cgiParamModel">生データelementの要素項目</param>
        /// <param name="changedDic">設定値があるカメラの出力内容</param>
        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            // Outside PostNtpMessage, any request in m_NTPList is left out of changedDic. NTP
            // values therefore reach the camera only through the separate NTP request, never in
            // the main submission.
            if (this.m_IsPostNtpMessage || !this.m_NTPList.Contains(cgiParamModel.CgiReq))
            {
                base.AddChangedDic(cgiParamModel, changedDic);
            }
        }

        /// <summary>
        /// 項目パラメータの値が機器に設定値として反映した後、機器状態取得して値が同じかどうか判断
        /// </summary>
        /// <param name="valueRet">cgi要求値のValue</param>
        /// <param name="item">cgi要求値model</param>
        /// <returns>true：変更成功　/false：変更失敗</returns>
        public override bool IsSetValueChangedSuccess(string valueRet, CgiParamModel item)
        {
            bool retValue = true;
            try
            {
                // The check applies only when Set_time was sent with the PC-time value, compared
                // as the string of SetTime_PC.
                if (item.CgiReq == CgiReqT.Set_time && ((int)SetTimeT.SetTime_PC).ToString().Equals(item.SetValue))
                {
                    // The camera reports its clock as comma-separated fields. GetDateYear treats
                    // field 0 as the year, and the next five fields are joined into "f0/f1/f2
                    // f3:f4:f5" for parsing.
                    string[] retArray = valueRet.ToString().Split(',');
                    // Fewer than six fields cannot form a full date and time, so an error message
                    // is set through ResetShowErrMessage and the check fails at once.
                    if (retArray.Length < 6)
                    {
                        ResetShowErrMessage(item, retValue);
                        return false;
                    }
                    // Convert.ToDateTime parses using the current culture. A string it cannot
                    // parse throws, which is handled by the catch below.
                    DateTime pcTimeDate = System.Convert.ToDateTime(retArray[0] + "/" + retArray[1] + "/" + retArray[2] + " " + retArray[3] + ":" + retArray[4] + ":" + retArray[5]);
                    DateTime dateNow = DateTime.Now;
                    // The difference is camera time minus PC time. A camera clock behind the PC
                    // gives a negative span.
                    double timeSpanSecond = (pcTimeDate - dateNow).TotalSeconds;
                    // Only a positive difference of more than 5 seconds counts as failure. For
                    // example, 3 seconds ahead passes, 6 seconds ahead fails, and any amount
                    // behind passes.
                    if (timeSpanSecond > 5)//タイマ設定足りるのために５秒に変更しました
                    {
                        retValue = false;
                        ResetShowErrMessage(item, retValue);
                    }
                }
                else if (item.CgiReq == CgiReqT.Set_time)
                {
                    // A Set_time value other than PC time is accepted without comparing it against
                    // the camera's reply.
                    retValue = true;
                }
                else
                {
                    retValue = base.IsSetValueChangedSuccess(valueRet, item);
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. retValue is returned as it stood, which is still
                // true if parsing threw.
                LogHelper.WriteLog(ex);
            }

            return retValue;
        }

        /// <summary>
        /// 日付表示を適用
        /// </summary>
        private void SetDisplayFormat()
        {
            // With no selection, DateTimeFormat keeps its previous value.
            if (this.DisplayFormat == null)
            {
                return;
            }

            // Each key maps to a .NET date format string, where MMM is the abbreviated month name.
            // For example, MDY_SLASH gives "MM/dd/yyyy". Keys not listed leave DateTimeFormat
            // unchanged.
            switch (this.DisplayFormat.Value.Key)
            {
                case (int)DisplayFormatT.DMY_SLASH:
                    this.DateTimeFormat = "dd/MM/yyyy";
                    break;

                case (int)DisplayFormatT.MDY_SLASH:
                    this.DateTimeFormat = "MM/dd/yyyy";
                    break;

                case (int)DisplayFormatT.DMY_DOT:
                    this.DateTimeFormat = "dd/MMM/yyyy";
                    break;

                case (int)DisplayFormatT.YMD_DOT:
                    this.DateTimeFormat = "yyyy/MM/dd";
                    break;

                case (int)DisplayFormatT.MDY_DOT:
                    this.DateTimeFormat = "MMM/dd/yyyy";
                    break;

                default:
                    break;
            }
        }

        private bool IsNtpModify(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // Returns true as soon as one NTP parameter that needs sending has a value different
            // from the stored camera data. Null models are skipped.
            return setToCameraCgiParamModelList.Any(model =>
            {
                // null:該当機能機種は非サポート
                if (null != model && this.m_NTPList.Contains(model.CgiReq)
                    && null != model.SetValue
                    && IsNeedSendToCamera(model))
                {
                    // The stored camera value is a string, so the comparison goes through
                    // SetValue.ToString(). A value that differs only in its formatting counts as
                    // changed.
                    string cameraData = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), model.CgiReq);
                    if (!model.SetValue.ToString().Equals(cameraData))
                    {
                        return true;
                    }
                }

                return false;
            });
        }

        private bool PostNtpMessage(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool retValue = true;
            // Only NTP parameters that IsNeedSendToCamera accepts are collected. If there are
            // none, the method returns true without sending anything.
            List<CgiParamModel> setToCameraCgiParamModelListByNtp = setToCameraCgiParamModelList.FindAll(m => 
            {
                return this.m_NTPList.Contains(m.CgiReq) && IsNeedSendToCamera(m);
            });

            if (setToCameraCgiParamModelListByNtp.Count > 0)
            {
                Dictionary<string, string> changeParam = new Dictionary<string, string>();
                // The flag must be set before AddChangedDic is called. Otherwise the NTP override
                // of AddChangedDic would drop every item and the request would be empty.
                this.m_IsPostNtpMessage = true;
                foreach (CgiParamModel item in setToCameraCgiParamModelListByNtp)
                {
                    this.AddChangedDic(item, changeParam);
                }

                // CGI送信
                this.HttpRes = this.CameraModifyHttpProcess(changeParam);
                // When the flag is still set after the request, the stored camera data is
                // refreshed before the result is judged.
                if (this.m_IsPostNtpMessage)
                {
                    this.CameraModifyResultProcessBefore();
                }

                // The call passes only the NTP subset. With the flag set, it takes the
                // IsAllChangedSuccess path and reports its own error text.
                if (!this.CameraModifyResultProcess(this.HttpRes, setToCameraCgiParamModelListByNtp))
                {
                    retValue = false;
                }
                // The flag is cleared so that the main submission that follows leaves NTP
                // parameters out again.
                this.m_IsPostNtpMessage = false;
            }

            return retValue;
        }

        private int GetDateYear()
        {
            // The year source goes in this order: the camera's stored Set_time year when
            // TimeAdjust is on, then the PC year when IsPCTimeToCamera is set, then the year of
            // the chosen Date.
            if (this.TimeAdjust)
            {
                // Field 0 of the comma-separated Set_time data is the year and is converted with
                // ToTypeDef<int>.
                string[] timeSyncArr = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Set_time).ToString().Split(',');
                return timeSyncArr[0].ToTypeDef<int>();
            }

            if (this.IsPCTimeToCamera)
            {
                return DateTime.Now.Year;
            }

            return this.Date.Year;
        }

        private bool IsErrorSameSummerTime(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool retValue = false;

            // A clash is checked only when summer time is switched on. Otherwise the result is
            // false and submission may go on.
            if (this.SummerTime != null 
                && this.SummerTime.Value.Key == (int)SummerTimeT.Summer_time_on)
            {
                int? startMonth = null, endMonth = null, startStrWeek = null, endStrWeek = null, startDotw = null, endDotw = null;
                // Month and day-of-week pairs must be equal. The first unequal pair breaks out of
                // the loop with false, meaning the start and end differ.
                foreach(Tuple<CgiReqT, CgiReqT> cgiTuple in this.m_SameSummerTimeCgiReqCheckList)
                {
                    // A pair where either SetValue is null is skipped, and retValue keeps the
                    // result from the earlier pairs.
                    var startValue = setToCameraCgiParamModelList.FirstOrDefault(m => m.CgiReq == cgiTuple.Item1).SetValue;
                    var endValue = setToCameraCgiParamModelList.FirstOrDefault(m => m.CgiReq == cgiTuple.Item2).SetValue;
                    if(startValue != null && endValue != null)
                    {
                        // Week values are not compared as strings here, because the 5th and last
                        // weeks need the date-based test below.
                        if (cgiTuple.Item1 != CgiReqT.Start_week)
                        {
                            retValue = startValue.Equals(endValue);
                            if (!retValue)
                            {
                                break;
                            }
                        }

                        // Month and day-of-week values are parsed into ints only after their
                        // equality check passed, so the week case sees matching start and end
                        // values.
                        switch (cgiTuple.Item1)
                        {
                            case CgiReqT.Start_month:
                                startMonth = startValue.ToString().ToTypeDef<int>();
                                endMonth = endValue.ToString().ToTypeDef<int>();
                                break;
                            case CgiReqT.Start_week:
                                // Each week string is looked up by display value. An unmatched
                                // string yields the default pair, whose Key is 0.
                                var startStrWeekKvp = m_WeekCntDic.FirstOrDefault(m => m.Value.Value.Equals(startValue.ToString()));
                                startStrWeek = startStrWeekKvp.Key;
                                var endStrWeekKvp = m_WeekCntDic.FirstOrDefault(m => m.Value.Value.Equals(endValue.ToString()));
                                endStrWeek = endStrWeekKvp.Key;

                                // The same week key on both sides, with the same month and weekday
                                // already confirmed, counts as the same day.
                                if (startStrWeek.Equals(endStrWeek))
                                {
                                    retValue = true;
                                }
                                else if ((startStrWeek == (int)STimeWeekT.StrTimeWeek_5thStrWeek
                                    && endStrWeek == (int)STimeWeekT.StrTimeWeek_lastStrWeek)
                                    || (startStrWeek == (int)STimeWeekT.StrTimeWeek_lastStrWeek
                                    && endStrWeek == (int)STimeWeekT.StrTimeWeek_5thStrWeek))
                                {
                                    // If any earlier value is missing, this test is skipped and
                                    // retValue keeps the true result left by the day-of-week
                                    // comparison.
                                    if (startMonth.HasValue && endMonth.HasValue
                                    && startStrWeek.HasValue && endStrWeek.HasValue
                                    && startDotw.HasValue && endDotw.HasValue)
                                    {
                                        // The year fixes the month length, for example whether
                                        // February has 28 or 29 days.
                                        int currentYear = this.GetDateYear();
                                        DateTime startDate = new DateTime(currentYear, startMonth.Value, INT_DATE_TIME_1);
                                        // Days in the start month are found from the span to the
                                        // same day one month later. For example, a 31-day month
                                        // gives 31.
                                        var cntDayStartMonth = (startDate.AddMonths(1) - startDate).Days;
                                        List<DayOfWeek> lastDayList = new List<DayOfWeek>();
                                        // Days 29 onward fall on the same weekdays as days 1 to
                                        // (length − 28). A 31-day month lists the weekdays of days
                                        // 1 to 3, and a 28-day month lists none.
                                        for (int i = 0; i < cntDayStartMonth - INT_DATE_TIME_28; i++)
                                        {
                                            lastDayList.Add(startDate.AddDays(i).DayOfWeek);
                                        }

                                        // The cast assumes the camera uses DayOfWeek numbering,
                                        // where 0 is Sunday. The result is true only when the
                                        // start weekday is not among the listed days, meaning it
                                        // occurs just four times in that month.
                                        retValue = !lastDayList.Contains((DayOfWeek)startDotw.Value);
                                    }
                                }
                                else
                                {
                                    // Any other pair of different weeks means the start and end
                                    // differ, so there is no clash.
                                    retValue = false;
                                }

                                break;
                            case CgiReqT.Start_dotw:
                                startDotw = startValue.ToString().ToTypeDef<int>();
                                endDotw = endValue.ToString().ToTypeDef<int>();
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return retValue;
        }
    }
}
