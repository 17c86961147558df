/*
 * View model for the SMTP settings page: it holds the localized label text, the mail template
 * texts with their placeholder tokens, the per-destination event flags, and the CGI request lists
 * that the base view model uses to read and write settings. Checkbox setters and the text-changed
 * commands keep each template text and its token checkboxes in step in both directions, and a
 * byte-length check turns an enable flag off when a template grows too long. Each of the four
 * notification destinations folds its eight event flags into one aggregate flag. An input clear
 * goes from DetectionAreaClearEvent through ProgressDoWorkerInputParams to the progress window,
 * and EditParameter fills the blank or off values for the chosen area. InitCommandByPage must run
 * before any command property is bound, because the commands stay null until then.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// SMTP管理画面クラス
    /// </summary>
    public class SMTPPageViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Localized label texts. InitLanguageByPage fills them, and each one is only passed on
        /// through its property.
        /// </summary>
        private string hostCertificationTitleLabel;
        private string destinationNotifyLabel;
        private string con3Tab1Label;
        private string con3Tab2Label;
        private string con3Tab3Label;
        private string con3Tab4Label;
        private string forAlarmByExtSWLabel;
        private string emailSubjectLabel;
        private string emailBodyLabel;
        private string terminalNameLabel;
        private string emailSubjectAlarmLabel;
        private string emailSubjectDiagLabel;
        private string emailBodyAlarmLabel;

        /// <summary>
        /// 入力クリアリストの選択済みのアイテム
        /// </summary>
        private KeyValuePair<int, String>? deleteListSelectedItem = null;

        /// <summary>
        /// Backing field for ClearTabItemIndex. Within this class it is read and written only
        /// through that property.
        /// </summary>
        private Enums.TabItemT clearTabItemIndex;

        /// <summary>
        /// 選択した解像度
        /// key=0：第1画質
        /// key=1：第2画質
        /// </summary>
        private KeyValuePair<int, String> resolutionSelectedItem;

        /// <summary>
        /// 画質
        /// </summary>
        private string imageResolution;

        /// <summary>
        /// 選択タブインデックス
        /// </summary>
        private int tabSelectedIndex;

        /// <summary>
        /// 入力クリアを起動するかどうかを示すようにしているフラグ
        /// </summary>
        private bool startClearCommand = false;

        /// <summary>
        /// Label texts for the camera title, smart codec camera title and image recognition error
        /// template boxes.
        /// </summary>
        private String mailCamTitleText;
        private String mailSelfCamTitleText;
        private String almChkText;

        /// <summary>
        /// Camera title template state. The two checkboxes track whether mailCamtitleContent holds
        /// "%c%" and "%p%", and isMailAlmEnable turns false once the text's byte length goes past
        /// 47.
        /// </summary>
        private bool isMailCamtitleChecked;
        private bool isMailAlmChecked;
        private String mailCamtitleContent;
        private bool isMailAlmEnable; //メール設定の設定内容%c%%p%、手入力に為、swithceあり可能

        /// <summary>
        /// Smart codec camera title template state. This template uses only the "%c%" token, with
        /// the same 47-byte limit.
        /// </summary>
        private bool isMailSelfCamtitleChecked;
        private String mailSelfCamtitleContent;
        private bool isMailSelfCamtitleEnable; //メール設定の設定内容%c%%p%、手入力に為、swithceあり可能

        /// <summary>
        /// Image recognition error template state. This template uses the "%p%" and "%t%" tokens,
        /// and its limit is 197 bytes instead of 47.
        /// </summary>
        private bool isAlmChkChecked;
        private bool isTimeChkChecked;
        private String almChkContent;
        private bool almChkEnable;

        /// <summary>
        /// Show whether each of the four destination address boxes holds text. The
        /// MailADDnTextChangedEvent handlers set them.
        /// </summary>
        private bool isEvenText1Checked;
        private bool isEvenText2Checked;
        private bool isEvenText3Checked;
        private bool isEvenText4Checked;

        /// <summary>
        /// Only stored and exposed through DeleteResultValue. Nothing in this class reads it.
        /// </summary>
        private Dictionary<string, object[]> deleteResultValue = null;

        /// <summary>
        /// SSL and authentication state. When isSSLEnable carries Key 1, the IsSSLEnable setter
        /// forces authSelectIndex to 2 and isAuthEnable to false.
        /// </summary>
        private bool isAuthEnable;
        private KeyValuePair<int, String> isSSLEnable;
        private int? authSelectIndex;

        /// <summary>
        /// Destination 1 group: eight event flags plus smtpSpecialInputLimitCheck1, which is true
        /// while any of the eight is true. Groups 2 to 4 below follow the same layout.
        /// </summary>
        private bool smtpSpecialInputLimitCheck1;
        private bool mlEventTrm1_1Check;
        private bool mlEventTrm2_1Check;
        private bool mlEventTrm3_1Check;
        private bool mlEventCom1Check;
        private bool mlEventVmd1Check;
        private bool mlEventScd1Check;
        private bool mlEventAudioDetect1Check;
        private bool mlNotice1Check;

        /// <summary>
        /// Destination 2 group. NeedCheckSpecialInputLimit2 keeps smtpSpecialInputLimitCheck2 up to
        /// date.
        /// </summary>
        private bool smtpSpecialInputLimitCheck2;
        private bool mlEventTrm1_2Check;
        private bool mlEventTrm2_2Check;
        private bool mlEventTrm3_2Check;
        private bool mlEventCom2Check;
        private bool mlEventVmd2Check;
        private bool mlEventScd2Check;
        private bool mlEventAudioDetect2Check;
        private bool mlNotice2Check;

        /// <summary>
        /// Destination 3 group. NeedCheckSpecialInputLimit3 keeps smtpSpecialInputLimitCheck3 up to
        /// date.
        /// </summary>
        private bool smtpSpecialInputLimitCheck3;
        private bool mlEventTrm1_3Check;
        private bool mlEventTrm2_3Check;
        private bool mlEventTrm3_3Check;
        private bool mlEventCom3Check;
        private bool mlEventVmd3Check;
        private bool mlEventScd3Check;
        private bool mlEventAudioDetect3Check;
        private bool mlNotice3Check;

        /// <summary>
        /// Destination 4 group. NeedCheckSpecialInputLimit4 keeps smtpSpecialInputLimitCheck4 up to
        /// date.
        /// </summary>
        private bool smtpSpecialInputLimitCheck4;
        private bool mlEventTrm1_4Check;
        private bool mlEventTrm2_4Check;
        private bool mlEventTrm3_4Check;
        private bool mlEventCom4Check;
        private bool mlEventVmd4Check;
        private bool mlEventScd4Check;
        private bool mlEventAudioDetect4Check;
        private bool mlNotice4Check;

        #endregion

        #region Properties

        /// <summary>
        ///  「ホスト証明書」タイトルラベル
        /// </summary>
        public string HostCertificationTitleLabel
        {
            get { return hostCertificationTitleLabel; }
            set
            {
                hostCertificationTitleLabel = value;
                OnPropertyChanged("HostCertificationTitleLabel");
            }
        }

        /// <summary>
        ///  「宛先通知」タイトルラベル
        /// </summary>
        public string DestinationNotifyLabel
        {
            get { return destinationNotifyLabel; }
            set
            {
                destinationNotifyLabel = value;
                // Slot 0 of the base TabControlErrorTitleList gets the same text, so tab error
                // messages show this title. GetTabControlErrMsgId returns the matching language ID
                // for every tab.
                base.TabControlErrorTitleList[0] = destinationNotifyLabel;
                OnPropertyChanged("DestinationNotifyLabel");
            }
        }

        /// <summary>
        ///  「宛先通知1」タイトルラベル
        /// </summary>
        public string Con3Tab1Label
        {
            get { return con3Tab1Label; }
            set
            {
                con3Tab1Label = value;
                OnPropertyChanged("Con3Tab1Label");
            }
        }

        /// <summary>
        ///  「宛先通知2」タイトルラベル
        /// </summary>
        public string Con3Tab2Label
        {
            get { return con3Tab2Label; }
            set
            {
                con3Tab2Label = value;
                OnPropertyChanged("Con3Tab2Label");
            }
        }

        /// <summary>
        ///  「宛先通知3」タイトルラベル
        /// </summary>
        public string Con3Tab3Label
        {
            get { return con3Tab3Label; }
            set
            {
                con3Tab3Label = value;
                OnPropertyChanged("Con3Tab3Label");
            }
        }

        /// <summary>
        ///  「宛先通知4」タイトルラベル
        /// </summary>
        public string Con3Tab4Label
        {
            get { return con3Tab4Label; }
            set
            {
                con3Tab4Label = value;
                OnPropertyChanged("Con3Tab4Label");
            }
        }

        /// <summary>
        ///  「キー設定で（外部スイッチ）警告を通知する場合」タイトルラベル
        /// </summary>
        public string ForAlarmByExtSWLabel
        {
            get { return forAlarmByExtSWLabel; }
            set
            {
                forAlarmByExtSWLabel = value;
                OnPropertyChanged("ForAlarmByExtSWLabel");
            }
        }

        /// <summary>
        /// 「件名」ラベル（キー設定で（外部スイッチ））
        /// </summary>
        public string EmailSubjectLabel
        {
            get { return emailSubjectLabel; }
            set
            {
                emailSubjectLabel = value;
                OnPropertyChanged("EmailSubjectLabel");
            }
        }

        /// <summary>
        /// 「本文」ラベル
        /// </summary>
        public string EmailBodyLabel
        {
            get { return emailBodyLabel; }
            set
            {
                emailBodyLabel = value;
                OnPropertyChanged("EmailBodyLabel");
            }
        }

        /// <summary>
        /// 　ラベル　「端子名称」
        /// </summary>
        public string TerminalNameLabel
        {
            get { return terminalNameLabel; }
            set
            {
                terminalNameLabel = value;
                OnPropertyChanged("TerminalNameLabel");
            }
        }

        /// <summary>
        /// 　ラベル　「件名」（警告）
        /// </summary>
        public string EmailSubjectAlarmLabel 
        { 
            get { return emailSubjectAlarmLabel; } 
            set { emailSubjectAlarmLabel = value; OnPropertyChanged("EmailSubjectAlarmLabel"); }
        }

        /// <summary>
        /// 　ラベル　「件名」（診断）
        /// </summary>
        public string EmailSubjectDiagLabel 
        { 
            get { return emailSubjectDiagLabel; } 
            set { emailSubjectDiagLabel = value; OnPropertyChanged("EmailSubjectDiagLabel"); }
        }

        /// <summary>
        /// 　ラベル　「本文」（警告）
        /// </summary>
        public string EmailBodyAlarmLabel 
        { 
            get { return emailBodyAlarmLabel; } 
            set { emailBodyAlarmLabel = value; OnPropertyChanged("EmailBodyAlarmLabel"); }
        }

        /// <summary>
        /// 入力クリアリストの選択済みのアイテムの値
        /// </summary>
        public KeyValuePair<int, String>? DeleteListSelectedItem
        {
            get { return deleteListSelectedItem; }
            set
            {
                deleteListSelectedItem = value;
                OnPropertyChanged("DeleteListSelectedItem");
            }
        }

        /// <summary>
        /// 入力前のクリアメニューでクリアを行ったタブ番号が入っている
        /// </summary>
        public Enums.TabItemT ClearTabItemIndex
        {
            get { return clearTabItemIndex; }
            set
            {
                clearTabItemIndex = value;
                OnPropertyChanged("ClearTabItemIndex");
            }
        }

        /// <summary>
        /// 選択解像度
        /// </summary>
        public KeyValuePair<int, String> ResolutionSelectedItem
        {
            get { return resolutionSelectedItem; }
            set
            {
                resolutionSelectedItem = value;
                // Key 0 reads the first stream's resolution string and key 1 reads the second's.
                // Any other key leaves ImageResolution as it was. ImageResolution changes before
                // this property's own notification is raised.
                if (resolutionSelectedItem.Key == 0)
                {
                    //1番目を選択した場合、第1画質を取りに行く
                    ImageResolution = base.GetResolutionStr(CgiReqT.LIVESIZE);
                }
                else if (resolutionSelectedItem.Key == 1)
                {
                    //2番目を選択した場合、第2画質を取りに行く
                    ImageResolution = base.GetResolutionStr(CgiReqT.LIVESIZE2);
                }

                OnPropertyChanged("ResolutionSelectedItem");
            }
        }

        /// <summary>
        /// ドロップダウンリストから選択した解像度の値
        /// </summary>
        public string ImageResolution
        {
            get { return imageResolution; }
            set
            {
                imageResolution = value;
                OnPropertyChanged("ImageResolution");
            }
        }

        /// <summary>
        /// タブインデックス
        /// </summary>
        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set
            {
                tabSelectedIndex = value;
                OnPropertyChanged("TabSelectedIndex");
            }
        }

        /// <summary>
        /// 入力クリア開始Command実行フラグ
        /// </summary>
        public bool StartClearCommand
        {
            get { return startClearCommand; }
            set
            {
                startClearCommand = value;
                OnPropertyChanged("StartClearCommand");
            }
        }

        /// <summary>
        /// ラベル「カメラのタイトル」
        /// </summary>
        public string MailCamTitleText
        {
            get { return mailCamTitleText; }
            set
            {
                mailCamTitleText = value;
                OnPropertyChanged("MailCamTitleText");
            }
        }

        /// <summary>
        /// ラベル「スマートコーデックカメラのタイトル」
        /// </summary>
        public string MailSelfCamTitleText
        {
            get { return mailSelfCamTitleText; }
            set
            {
                mailSelfCamTitleText = value;
                OnPropertyChanged("MailSelfCamTitleText");
            }
        }

        /// <summary>
        /// ラベル「画像認識エラー発生時」
        /// </summary>
        public string AlmChkText
        {
            get { return almChkText; }
            set
            {
                almChkText = value;
                OnPropertyChanged("AlmChkText");
            }
        }

        /// <summary>
        /// タイトルチェックボックス
        /// </summary>
        public bool IsMailCamtitleChecked
        {
            get { return isMailCamtitleChecked; }
            set
            {
                isMailCamtitleChecked = value;
                // Checking the box appends "%c%" once. Unchecking it removes every "%c%" in the
                // text. A null text is never changed.
                if (this.isMailCamtitleChecked)
                {
                    if (this.MailCamtitleContent != null && !this.MailCamtitleContent.Contains("%c%"))
                    {
                        this.MailCamtitleContent += "%c%";
                    }

                    // The length check runs here only when the ALM box is unchecked. For example,
                    // a 45-byte title plus "%c%" gives 48 bytes, which is over 47, so
                    // IsMailAlmEnable becomes false.
                    if (!this.IsMailAlmChecked && this.MailCamtitleContent != null)
                    {
                        try
                        {
                            // Counts bytes under Encoding.Default, not characters, so a character
                            // that encodes to several bytes counts more than once toward the 47
                            // limit.
                            int lenth = System.Text.Encoding.Default.GetBytes(this.MailCamtitleContent.ToString().ToCharArray()).Length;
                            if (lenth > 47)
                            {
                                this.IsMailAlmEnable = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex, "");
                        }
                    }
                }
                else
                {
                    // Replace removes all "%c%" occurrences, so a token the user typed twice is
                    // removed as well.
                    if (this.MailCamtitleContent != null && this.MailCamtitleContent.Contains("%c%"))
                    {
                        this.MailCamtitleContent = this.MailCamtitleContent.Replace("%c%", string.Empty);
                    }
                }

                OnPropertyChanged("IsMailCamtitleChecked");
            }
        }

        /// <summary>
        /// ALMチェックボックス(%p%)
        /// </summary>
        public bool IsMailAlmChecked
        {
            get { return isMailAlmChecked; }
            set
            {
                isMailAlmChecked = value;
                if (this.isMailAlmChecked)
                {
                    // Mirrors IsMailCamtitleChecked for the "%p%" token, which is appended at the
                    // end of the text when missing.
                    if (this.MailCamtitleContent != null && !this.MailCamtitleContent.Contains("%p%"))
                    {
                        this.MailCamtitleContent += "%p%";
                    }

                    // Runs only while the camera title box is unchecked. It applies the same
                    // 47-byte rule to IsMailAlmEnable.
                    if (!this.IsMailCamtitleChecked && this.MailCamtitleContent != null)
                    {
                        try
                        {
                            int lenth = System.Text.Encoding.Default.GetBytes(this.MailCamtitleContent.ToString().ToCharArray()).Length;
                            if (lenth > 47)
                            {
                                this.IsMailAlmEnable = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex, "");
                        }
                    }
                }
                else
                {
                    // "%c%" is stripped before testing so that a "%p%" which exists only by
                    // sharing a percent sign with "%c%" is ignored. For example, in "%c%p%" the
                    // test fails, and "%c%" is not cut down to "%c".
                    if (this.MailCamtitleContent != null && this.MailCamtitleContent.Replace("%c%", "").Contains("%p%"))
                    {
                        this.MailCamtitleContent = this.MailCamtitleContent.Replace("%p%", string.Empty);
                    }
                }

                OnPropertyChanged("IsMailAlmChecked");
            }
        }

        public string MailCamtitleContent
        {
            get { return mailCamtitleContent; }
            set
            {
                mailCamtitleContent = value;
                OnPropertyChanged("MailCamtitleContent");
            }
        }

        public bool IsMailAlmEnable
        {
            get { return isMailAlmEnable; }
            set
            {
                isMailAlmEnable = value;
                OnPropertyChanged("IsMailAlmEnable");
            }
        }

        /// <summary>
        /// スマートコーデックカメラのタイトルチェックボックス
        /// </summary>
        public bool IsMailSelfCamtitleChecked
        {
            get { return isMailSelfCamtitleChecked; }
            set
            {
                isMailSelfCamtitleChecked = value;
                // Appends "%c%" to the smart codec title text when the box is checked and removes
                // it when unchecked. A null text is left alone.
                if (this.isMailSelfCamtitleChecked)
                {
                    if (this.MailSelfCamtitleContent != null && !this.MailSelfCamtitleContent.Contains("%c%"))
                    {
                        this.MailSelfCamtitleContent += "%c%";
                    }

                    if (!isMailSelfCamtitleChecked && this.MailSelfCamtitleContent != null)
                    {
                        try
                        {
                            int lenth = System.Text.Encoding.Default.GetBytes(this.MailSelfCamtitleContent.ToString().ToCharArray()).Length;
                            if (lenth > 47)
                            {
                                this.IsMailSelfCamtitleEnable = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex, "");
                        }
                    }
                }
                else
                {
                    // Removes every "%c%" occurrence, not just the last one appended.
                    if (this.MailSelfCamtitleContent != null && this.MailSelfCamtitleContent.Contains("%c%"))
                    {
                        this.MailSelfCamtitleContent = this.MailSelfCamtitleContent.Replace("%c%", string.Empty);
                    }
                }

                OnPropertyChanged("IsMailSelfCamtitleChecked");
            }
        }

        public string MailSelfCamtitleContent
        {
            get { return mailSelfCamtitleContent; }
            set
            {
                mailSelfCamtitleContent = value;
                OnPropertyChanged("MailSelfCamtitleContent");
            }
        }

        public bool IsMailSelfCamtitleEnable
        {
            get { return isMailSelfCamtitleEnable; }
            set
            {
                isMailSelfCamtitleEnable = value;
                OnPropertyChanged("IsMailSelfCamtitleEnable");
            }
        }

        /// <summary>
        /// 画像認識エラー発生時チェックボックス
        /// </summary>
        public bool IsAlmChkChecked
        {
            get { return isAlmChkChecked; }
            set
            {
                isAlmChkChecked = value;
                // Checking the box appends "%p%" to the error template once, and unchecking it
                // removes all "%p%" occurrences.
                if (this.isAlmChkChecked)
                {
                    if (this.AlmChkContent != null && !this.AlmChkContent.Contains("%p%"))
                    {
                        this.AlmChkContent += "%p%";
                    }

                    if (!this.isAlmChkChecked && this.AlmChkContent != null)
                    {
                        try
                        {
                            int lenth = System.Text.Encoding.Default.GetBytes(this.AlmChkContent.ToString().ToCharArray()).Length;
                            // Uses the larger 197-byte limit of the error template, against
                            // AlmChkEnable.
                            if (lenth > 197)
                            {
                                this.AlmChkEnable = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex, "");
                        }
                    }
                }
                else
                {
                    if (this.AlmChkContent != null && this.AlmChkContent.Contains("%p%"))
                    {
                        this.AlmChkContent = this.AlmChkContent.Replace("%p%", string.Empty);
                    }
                }

                OnPropertyChanged("IsAlmChkChecked");
            }
        }

        /// <summary>
        /// 時刻チェックボックス
        /// </summary>
        public bool IsTimeChkChecked
        {
            get { return isTimeChkChecked; }
            set
            {
                isTimeChkChecked = value;
                if (this.isTimeChkChecked)
                {
                    // Appends "%t%" to the same error template text that IsAlmChkChecked edits, so
                    // the order of the tokens follows the order in which the boxes were checked.
                    if (this.AlmChkContent != null && !this.AlmChkContent.Contains("%t%"))
                    {
                        this.AlmChkContent += "%t%";
                    }

                    if (!this.isTimeChkChecked && this.AlmChkContent != null)
                    {
                        try
                        {
                            int lenth = System.Text.Encoding.Default.GetBytes(this.AlmChkContent.ToString().ToCharArray()).Length;
                            if (lenth > 197)
                            {
                                this.AlmChkEnable = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex, "");
                        }
                    }
                }
                else
                {
                    // "%p%" is stripped first, so in "%p%t%" no separate "%t%" is found, and
                    // unchecking the time box leaves the "%p%" token whole.
                    if (this.AlmChkContent != null && this.AlmChkContent.Replace("%p%", "").Contains("%t%"))
                    {
                        this.AlmChkContent = this.AlmChkContent.Replace("%t%", string.Empty);
                    }
                }

                OnPropertyChanged("IsTimeChkChecked");
            }
        }

        public string AlmChkContent
        {
            get { return almChkContent; }
            set
            {
                almChkContent = value;
                OnPropertyChanged("AlmChkContent");
            }
        }

        public bool AlmChkEnable
        {
            get { return almChkEnable; }
            set
            {
                almChkEnable = value;
                OnPropertyChanged("AlmChkEnable");
            }
        }

        /// <summary>
        /// イベント通知先1の状態ON/■OFF
        /// </summary>
        public bool IsEvenText1Checked
        {
            get { return isEvenText1Checked; }
            set
            {
                isEvenText1Checked = value;
                OnPropertyChanged("IsEvenText1Checked");
            }
        }

        /// <summary>
        /// イベント通知先2の状態ON/■OFF
        /// </summary>
        public bool IsEvenText2Checked
        {
            get { return isEvenText2Checked; }
            set
            {
                isEvenText2Checked = value;
                OnPropertyChanged("IsEvenText2Checked");
            }
        }

        /// <summary>
        /// イベント通知先3の状態ON/■OFF
        /// </summary>
        public bool IsEvenText3Checked
        {
            get { return isEvenText3Checked; }
            set
            {
                isEvenText3Checked = value;
                OnPropertyChanged("IsEvenText3Checked");
            }
        }

        /// <summary>
        /// イベント通知先4の状態ON/■OFF
        /// </summary>
        public bool IsEvenText4Checked
        {
            get { return isEvenText4Checked; }
            set
            {
                isEvenText4Checked = value;
                OnPropertyChanged("IsEvenText4Checked");
            }
        }

        public Dictionary<string, object[]> DeleteResultValue
        {
            get { return deleteResultValue; }
            set
            {
                deleteResultValue = value;
                OnPropertyChanged("DeleteResultValue");
            }
        }

        public bool IsAuthEnable
        {
            get { return isAuthEnable; }
            set
            {
                isAuthEnable = value;
                OnPropertyChanged("IsAuthEnable");
            }
        }

        public KeyValuePair<int, String> IsSSLEnable
        {
            get { return isSSLEnable; }
            set
            {
                isSSLEnable = value;
                // Key 1 forces authentication index 2 and locks the selector. Every other key
                // unlocks it but keeps the current index. Assigning null before 2 means
                // AuthSelectIndex always changes and raises a notification, even when it already
                // held 2.
                if (this.isSSLEnable.Key == 1)
                {
                    this.AuthSelectIndex = null;
                    this.AuthSelectIndex = 2;
                    this.IsAuthEnable = false;
                }
                else
                {
                    this.IsAuthEnable = true;
                }

                OnPropertyChanged("IsSSLEnable");
            }
        }

        public int? AuthSelectIndex
        {
            get { return authSelectIndex; }
            set
            {
                authSelectIndex = value;
                OnPropertyChanged("AuthSelectIndex");
            }
        }

        public bool SmtpSpecialInputLimitCheck1
        {
            get { return smtpSpecialInputLimitCheck1; }
            set { smtpSpecialInputLimitCheck1 = value; OnPropertyChanged("SmtpSpecialInputLimitCheck1"); }
        }

        public bool MlEventTrm1_1Check
        {
            get { return mlEventTrm1_1Check; }
            // Each event flag setter stores its value first and then recomputes its group's
            // aggregate, so the aggregate is already current when the flag's own notification is
            // raised.
            set { mlEventTrm1_1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlEventTrm1_1Check"); }
        }

        public bool MlEventTrm2_1Check
        {
            get { return mlEventTrm2_1Check; }
            set { mlEventTrm2_1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlEventTrm2_1Check"); }
        }

        public bool MlEventTrm3_1Check
        {
            get { return mlEventTrm3_1Check; }
            set { mlEventTrm3_1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlEventTrm3_1Check"); }
        }

        public bool MlEventCom1Check
        {
            get { return mlEventCom1Check; }
            set { mlEventCom1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlEventCom1Check"); }
        }

        public bool MlEventVmd1Check
        {
            get { return mlEventVmd1Check; }
            set { mlEventVmd1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlEventVmd1Check"); }
        }

        public bool MlEventScd1Check
        {
            get { return mlEventScd1Check; }
            set { mlEventScd1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlEventScd1Check"); }
        }

        public bool MlEventAudioDetect1Check
        {
            get { return mlEventAudioDetect1Check; }
            set { mlEventAudioDetect1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlEventAudioDetect1Check"); }
        }

        public bool MlNotice1Check
        {
            get { return mlNotice1Check; }
            set { mlNotice1Check = value; NeedCheckSpecialInputLimit1(); OnPropertyChanged("MlNotice1Check"); }
        }

        public bool SmtpSpecialInputLimitCheck2
        {
            get { return smtpSpecialInputLimitCheck2; }
            set { smtpSpecialInputLimitCheck2 = value; OnPropertyChanged("SmtpSpecialInputLimitCheck2"); }
        }

        public bool MlEventTrm1_2Check
        {
            get { return mlEventTrm1_2Check; }
            set { mlEventTrm1_2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlEventTrm1_2Check"); }
        }

        public bool MlEventTrm2_2Check
        {
            get { return mlEventTrm2_2Check; }
            set { mlEventTrm2_2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlEventTrm2_2Check"); }
        }

        public bool MlEventTrm3_2Check
        {
            get { return mlEventTrm3_2Check; }
            set { mlEventTrm3_2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlEventTrm3_2Check"); }
        }

        public bool MlEventCom2Check
        {
            get { return mlEventCom2Check; }
            set { mlEventCom2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlEventCom2Check"); }
        }

        public bool MlEventVmd2Check
        {
            get { return mlEventVmd2Check; }
            set { mlEventVmd2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlEventVmd2Check"); }
        }

        public bool MlEventScd2Check
        {
            get { return mlEventScd2Check; }
            set { mlEventScd2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlEventScd2Check"); }
        }

        public bool MlEventAudioDetect2Check
        {
            get { return mlEventAudioDetect2Check; }
            set { mlEventAudioDetect2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlEventAudioDetect2Check"); }
        }

        public bool MlNotice2Check
        {
            get { return mlNotice2Check; }
            set { mlNotice2Check = value; NeedCheckSpecialInputLimit2(); OnPropertyChanged("MlNotice2Check"); }
        }

        public bool SmtpSpecialInputLimitCheck3
        {
            get { return smtpSpecialInputLimitCheck3; }
            set { smtpSpecialInputLimitCheck3 = value; OnPropertyChanged("SmtpSpecialInputLimitCheck3"); }
        }

        public bool MlEventTrm1_3Check
        {
            get { return mlEventTrm1_3Check; }
            set { mlEventTrm1_3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlEventTrm1_3Check"); }
        }

        public bool MlEventTrm2_3Check
        {
            get { return mlEventTrm2_3Check; }
            set { mlEventTrm2_3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlEventTrm2_3Check"); }
        }

        public bool MlEventTrm3_3Check
        {
            get { return mlEventTrm3_3Check; }
            set { mlEventTrm3_3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlEventTrm3_3Check"); }
        }

        public bool MlEventCom3Check
        {
            get { return mlEventCom3Check; }
            set { mlEventCom3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlEventCom3Check"); }
        }

        public bool MlEventVmd3Check
        {
            get { return mlEventVmd3Check; }
            set { mlEventVmd3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlEventVmd3Check"); }
        }

        public bool MlEventScd3Check
        {
            get { return mlEventScd3Check; }
            set { mlEventScd3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlEventScd3Check"); }
        }

        public bool MlEventAudioDetect3Check
        {
            get { return mlEventAudioDetect3Check; }
            set { mlEventAudioDetect3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlEventAudioDetect3Check"); }
        }

        public bool MlNotice3Check
        {
            get { return mlNotice3Check; }
            set { mlNotice3Check = value; NeedCheckSpecialInputLimit3(); OnPropertyChanged("MlNotice3Check"); }
        }

        public bool SmtpSpecialInputLimitCheck4
        {
            get { return smtpSpecialInputLimitCheck4; }
            set { smtpSpecialInputLimitCheck4 = value; OnPropertyChanged("SmtpSpecialInputLimitCheck4"); }
        }

        public bool MlEventTrm1_4Check
        {
            get { return mlEventTrm1_4Check; }
            set { mlEventTrm1_4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlEventTrm1_4Check"); }
        }

        public bool MlEventTrm2_4Check
        {
            get { return mlEventTrm2_4Check; }
            set { mlEventTrm2_4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlEventTrm2_4Check"); }
        }

        public bool MlEventTrm3_4Check
        {
            get { return mlEventTrm3_4Check; }
            set { mlEventTrm3_4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlEventTrm3_4Check"); }
        }

        public bool MlEventCom4Check
        {
            get { return mlEventCom4Check; }
            set { mlEventCom4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlEventCom4Check"); }
        }

        public bool MlEventVmd4Check
        {
            get { return mlEventVmd4Check; }
            set { mlEventVmd4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlEventVmd4Check"); }
        }

        public bool MlEventScd4Check
        {
            get { return mlEventScd4Check; }
            set { mlEventScd4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlEventScd4Check"); }
        }

        public bool MlEventAudioDetect4Check
        {
            get { return mlEventAudioDetect4Check; }
            set { mlEventAudioDetect4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlEventAudioDetect4Check"); }
        }

        public bool MlNotice4Check
        {
            get { return mlNotice4Check; }
            set { mlNotice4Check = value; NeedCheckSpecialInputLimit4(); OnPropertyChanged("MlNotice4Check"); }
        }
        #endregion

        #region  Web API変数

        /// <summary>
        /// Commands bound to the template boxes, the clear action and the four destination address
        /// boxes. They stay null until InitCommandByPage runs.
        /// </summary>
        public DelegateCommand MailTextChangedEventCommand { get; set; }
        public DelegateCommand MailSelfTextChangedEventCommand { get; set; }
        public DelegateCommand MailAlmChkChangedEventCommand { get; set; }
        public DelegateCommand DetectionAreaClearEventCommand { get; set; }
        public DelegateCommand MailAdd1TextChangedEventCommand { get; set; }
        public DelegateCommand MailAdd2TextChangedEventCommand { get; set; }
        public DelegateCommand MailAdd3TextChangedEventCommand { get; set; }
        public DelegateCommand MailAdd4TextChangedEventCommand { get; set; }

        #endregion

        #region .ctor

        public SMTPPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Wraps each private handler in a DelegateCommand. Each call replaces the earlier command
        /// instances.
        /// </summary>
        public override void InitCommandByPage()
        {
            MailTextChangedEventCommand = new DelegateCommand(MailTextChangedEvent);
            MailSelfTextChangedEventCommand = new DelegateCommand(MailSelfTextChangedEvent);
            MailAlmChkChangedEventCommand = new DelegateCommand(MailAlmChkChangedEvent);
            DetectionAreaClearEventCommand = new DelegateCommand(DetectionAreaClearEvent);
            MailAdd1TextChangedEventCommand = new DelegateCommand(MailADD1TextChangedEvent);
            MailAdd2TextChangedEventCommand = new DelegateCommand(MailADD2TextChangedEvent);
            MailAdd3TextChangedEventCommand = new DelegateCommand(MailADD3TextChangedEvent);
            MailAdd4TextChangedEventCommand = new DelegateCommand(MailADD4TextChangedEvent);
        }

        /// <summary>
        /// SMTP画面サイズの指定に調整すること
        /// </summary>
        /// <param name="obj"></param>
        public override void SetWindowRange(object obj)
        {
            // The page size is fixed at 644 by 830, and obj is ignored.
            SetViewWidth(644d);
            SetViewHeight(830d);

        }

        /// <summary>
        /// 基本板カメラ情報を基づいてSMTP、保存ボタンを設定する
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        public override void InitInfoByCameraData(string mac)
        {
            // The mac argument is not used. The three enable flags are reset to true because the
            // length checks only ever turn them off.
            this.IsMailAlmEnable = true;
            this.IsMailSelfCamtitleEnable = true;
            this.AlmChkEnable = true;
            // Assigning false before true means IsAllModify always passes through a change and
            // ends up true, even when it was already true.
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void ChangeTabIndex(Enums.TabItemT tabItemIndex)
        {
            //タブの範囲は0から7までの値で、不正なindex要求を受け取った時は0に戻す
            if ((0 <= (int)tabItemIndex) &&
                ((int)tabItemIndex <= 7))
            {
                this.TabSelectedIndex = (int)tabItemIndex;
            }
            else
            {
                // An out-of-range request such as 8 or -1 selects tab 0.
                this.TabSelectedIndex = 0;
            }
        }

        public override bool IsSetValueChangedSuccess(string valueRet, CgiParam.CgiParamModel item)
        {
            //パスワードの場合は戻り値に関わらず成功とみなす
            if (item.CgiReq == CgiReqT.Inpassword)
            {
                return true;
            }

            return base.IsSetValueChangedSuccess(valueRet, item);
        }

        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Builds a new list on each call: 11 general server entries, then 9 entries for each
            // of the four destinations in the same order that EditParameter passes to SMTPClear,
            // then 3 terminal names and 3 mail texts, 53 in total.
            return new List<CgiReqT>()
            {
                CgiReqT.Mail,
                CgiReqT.I_append,
                CgiReqT.Resolution,
                CgiReqT.Smtpserver_addr,
                CgiReqT.Port_num,
                CgiReqT.Popserver_addr,
                CgiReqT.Inserver_auth,
                CgiReqT.Inuser_name,
                CgiReqT.Inpassword,
                CgiReqT.Sender_mailaddr,
                CgiReqT.Mail_ssl,
                CgiReqT.MLTOADD1,
                CgiReqT.MLEVENTTRM1_1,
                CgiReqT.MLEVENTTRM2_1,
                CgiReqT.MLEVENTTRM3_1,
                CgiReqT.MLEVENTCOM1,
                CgiReqT.MLEVENTVMD1,
                CgiReqT.MLEVENTSCD1,
                CgiReqT.MLEVENTAUDIODETECT1,
                CgiReqT.MLNOTICE1,
                CgiReqT.MLTOADD2,
                CgiReqT.MLEVENTTRM1_2,
                CgiReqT.MLEVENTTRM2_2,
                CgiReqT.MLEVENTTRM3_2,
                CgiReqT.MLEVENTCOM2,
                CgiReqT.MLEVENTVMD2,
                CgiReqT.MLEVENTSCD2,
                CgiReqT.MLEVENTAUDIODETECT2,
                CgiReqT.MLNOTICE2,
                CgiReqT.MLTOADD3,
                CgiReqT.MLEVENTTRM1_3,
                CgiReqT.MLEVENTTRM2_3,
                CgiReqT.MLEVENTTRM3_3,
                CgiReqT.MLEVENTCOM3,
                CgiReqT.MLEVENTVMD3,
                CgiReqT.MLEVENTSCD3,
                CgiReqT.MLEVENTAUDIODETECT3,
                CgiReqT.MLNOTICE3,
                CgiReqT.MLTOADD4,
                CgiReqT.MLEVENTTRM1_4,
                CgiReqT.MLEVENTTRM2_4,
                CgiReqT.MLEVENTTRM3_4,
                CgiReqT.MLEVENTCOM4,
                CgiReqT.MLEVENTVMD4,
                CgiReqT.MLEVENTSCD4,
                CgiReqT.MLEVENTAUDIODETECT4,
                CgiReqT.MLNOTICE4,
                CgiReqT.Name_terminal1,
                CgiReqT.Name_terminal2,
                CgiReqT.Name_terminal3,
                CgiReqT.Mail_subject,
                CgiReqT.Mail_self_subject,
                CgiReqT.Mail_content
            };
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Copies the base m_CgiReqCheckList and appends the two prvgrd entries through the
            // collection initializer, so the base list itself is not modified.
            return new List<CgiReqT>(m_CgiReqCheckList)
            {
                CgiReqT.prvgrd_target,
                CgiReqT.prvgrd_targetStream
            };
        }

        /// <summary>
        /// ページ多言語化
        /// </summary>
        public override void InitLanguageByPage()
        {
            // The base labels are set first. Then each page label is set through its property,
            // which raises a change notification.
            base.InitLanguageByPage();

            this.HostCertificationTitleLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_host);
            // This setter also writes the tab error title slot, as noted at
            // DestinationNotifyLabel.
            this.DestinationNotifyLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_alm_dest);
            this.Con3Tab1Label = CommonFunc.GetLanguageStr((int)LangId.group1_tab_page1);
            this.Con3Tab2Label = CommonFunc.GetLanguageStr((int)LangId.group1_tab_page2);
            this.Con3Tab3Label = CommonFunc.GetLanguageStr((int)LangId.group1_tab_page3);
            this.Con3Tab4Label = CommonFunc.GetLanguageStr((int)LangId.group1_tab_page4);
            this.ForAlarmByExtSWLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_alm_external_sw);
            this.EmailSubjectLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_subject);
            this.EmailBodyLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_body);
            this.TerminalNameLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_sw_name);
            this.EmailSubjectAlarmLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_subject_alarm);
            this.EmailSubjectDiagLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_subject_diag);
            this.EmailBodyAlarmLabel = CommonFunc.GetLanguageStr((int)LangId.page1_smtp_body_alarm);
            this.MailCamTitleText = CommonFunc.GetLanguageStr((int)LangId.page1_camtitle);
            // Both camera title labels use the same language ID, so they always show the same
            // text.
            this.MailSelfCamTitleText = CommonFunc.GetLanguageStr((int)LangId.page1_camtitle);
            this.AlmChkText = CommonFunc.GetLanguageStr((int)LangId.page1_alm_recog_err);
        }

        public override bool IsSmtpNotifyAddChangedDic()
        {
            // Always returns true, whatever the state of the page.
            return true;
        }

        /// <summary>
        /// Handles edits to the camera title template. It resets IsMailAlmEnable, applies the
        /// 47-byte limit, and then sets both token checkboxes from the text. A null value throws at
        /// the first ToString, which is caught and logged before anything has changed.
        /// </summary>
        private void MailTextChangedEvent(object value)
        {
            try
            {
                int lenth = System.Text.Encoding.Default.GetBytes(value.ToString().ToCharArray()).Length;

                // Reset to true first, so shortening the text back to 47 bytes or fewer enables it
                // again.
                IsMailAlmEnable = true;

                string testStr = value.ToString();

                if (lenth > 47)
                {
                    this.IsMailAlmEnable = false;
                }

                // When "%c%" is present, the content is stored before the box is checked, so the
                // setter finds the token already there and does not append a second one.
                if (value.ToString().Contains("%c%"))
                {
                    this.MailCamtitleContent = value.ToString();
                    this.IsMailCamtitleChecked = true;
                    // Removes "%c%" from the local copy only, so the "%p%" test below ignores a
                    // "%p%" that shares a percent sign with it. For example, "%c%p%" leaves "p%",
                    // and the ALM box is unchecked.
                    testStr = testStr.Replace("%c%", "");
                }
                else
                {
                    this.IsMailCamtitleChecked = false;
                }

                // When "%p%" is absent, setting the box to false runs the setter's removal branch
                // on the stored content.
                if (testStr.Contains("%p%"))
                {
                    this.MailCamtitleContent = value.ToString();
                    this.IsMailAlmChecked = true;
                }
                else
                {
                    this.IsMailAlmChecked = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Same flow as MailTextChangedEvent for the smart codec title, with only the "%c%" token
        /// and IsMailSelfCamtitleEnable as the flag for the 47-byte limit.
        /// </summary>
        private void MailSelfTextChangedEvent(object value)
        {
            try
            {
                int lenth = System.Text.Encoding.Default.GetBytes(value.ToString().ToCharArray()).Length;

                IsMailSelfCamtitleEnable = true;
                if (lenth > 47)
                {
                    this.IsMailSelfCamtitleEnable = false;
                }

                if (value.ToString().Contains("%c%"))
                {
                    this.MailSelfCamtitleContent = value.ToString();
                    this.IsMailSelfCamtitleChecked = true;
                }
                else
                {
                    this.IsMailSelfCamtitleChecked = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Same flow for the error template, with the 197-byte limit. "%p%" is tested on the full
        /// text, and "%t%" is tested after "%p%" is stripped, so "%p%t%" checks only the ALM box.
        /// </summary>
        private void MailAlmChkChangedEvent(object value)
        {
            try
            {
                int lenth = System.Text.Encoding.Default.GetBytes(value.ToString().ToCharArray()).Length;

                AlmChkEnable = true;
                string testStr = value.ToString();

                if (lenth > 197)
                {
                    this.AlmChkEnable = false;
                }

                if (value.ToString().Contains("%p%"))
                {
                    this.AlmChkContent = value.ToString();
                    this.IsAlmChkChecked = true;
                    testStr = testStr.Replace("%p%", "");
                }
                else
                {
                    this.IsAlmChkChecked = false;
                }

                if (testStr.Contains("%t%"))
                {
                    this.AlmChkContent = value.ToString();
                    this.IsTimeChkChecked = true;
                }
                else
                {
                    this.IsTimeChkChecked = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 進捗ウィンドウを表示する必要があるかどうか
        /// </summary>
        /// <returns>表示する必要がある場合はtrueを返し、それ以外はfalse</returns>
        public override bool NeedShowProgressWindow()
        {
            // Only forwards to the base implementation.
            return base.NeedShowProgressWindow();
        }

        /// <summary>
        /// 進捗ウィンドウのバックグラウンド処理の入力パラメータを作成する
        /// </summary>
        /// <param name="param">パラメータリスト</param>
        /// <returns></returns>
        public override void ProgressDoWorkerInputParams(object param)
        {
            // param must be a ComboBoxElement, otherwise the cast throws an InvalidCastException.
            ComboBoxElement clearT = (ComboBoxElement)param;
            // TabSelectedIndex is zero-based while this value is one-based, so tab 0 gives 1. The
            // array built next is positional and its elements have no names, so inserting or
            // reordering entries shifts every later position.
            int index = this.TabSelectedIndex + 1;
            //入力クリア機能のため、遷移処理ではないので、canChangeの値FALSE
            this.InputParams = new object[] { this.GetMacAddress(), clearT, index,
						Enums.DrawAreaT.AreaId4, this.DeleteListSelectedItem, null, new string[] { "del_mailaddr", "mail_addr" }, false, (int)LangId.page1_smtp_clear_msg, true, null };
        }

        private void DetectionAreaClearEvent(object value)
        {
            // Nothing happens when the base check returns false. InputParams is filled before the
            // progress window opens, so the window's work delegate sees the current values.
            if (NeedShowProgressWindow())
            {
                ProgressDoWorkerInputParams(value);
                // Opens the progress window with DetectionAreaClearDoWork as the background work
                // and DetectionAreaClearCompleted as the completion callback, using the localized
                // loading text.
                ProgressWindowHelper.ShowProgressWindowOpened(
                    DetectionAreaClearDoWork, DetectionAreaClearCompleted, GetEnlargeThumbnailViewMode(),
                    CommonFunc.GetLanguageStr((int)LangId.window_loading), true, null);
            }
        }

        /// <summary>
        /// タブのエラータイトル文言IDを取得する
        /// </summary>
        /// <param name="tabId">タブのindex</param>
        /// <returns>タブのエラータイトル文言ID</returns>
        public override int GetTabControlErrMsgId(int tabId)
        {
            // tabId is ignored. Every tab reports the destination notification title ID, the same
            // one that DestinationNotifyLabel uses.
            return (int)LangId.page1_smtp_alm_dest;
        }

        /// <summary>
        /// 入力クリアのパラメータを作成する
        /// </summary>
        /// <param name="area">入力クリアのエリア</param>
        /// <param name="par">エリアに対して入力するパラメータ</param>
        public override void EditParameter(Enums.DrawAreaT area, ref Dictionary<CgiReqT, string> par)
        {
            try
            {
                // AreaId1 to AreaId4 map to destinations 1 to 4. Any other area adds no entries to
                // par.
                if (area == Enums.DrawAreaT.AreaId1)
                {
                    // The nine requests must follow the order that SMTPClear expects: the address
                    // first, then the eight event flags.
                    SMTPClear(0, new CgiReqT[] { CgiReqT.MLTOADD1, CgiReqT.MLEVENTTRM1_1, CgiReqT.MLEVENTTRM2_1,
                                                CgiReqT.MLEVENTTRM3_1,CgiReqT.MLEVENTCOM1,CgiReqT.MLEVENTVMD1,CgiReqT.MLEVENTSCD1,CgiReqT.MLEVENTAUDIODETECT1,CgiReqT.MLNOTICE1}, ref par);
                    area = Enums.DrawAreaT.AreaId1;
                }
                else if (area == Enums.DrawAreaT.AreaId2)
                {
                    SMTPClear(2, new CgiReqT[] { CgiReqT.MLTOADD2, CgiReqT.MLEVENTTRM1_2, CgiReqT.MLEVENTTRM2_2, CgiReqT.MLEVENTTRM3_2, 
                                                CgiReqT.MLEVENTCOM2,CgiReqT.MLEVENTVMD2,CgiReqT.MLEVENTSCD2,CgiReqT.MLEVENTAUDIODETECT2,CgiReqT.MLNOTICE2 }, ref par);
                    area = Enums.DrawAreaT.AreaId2;
                }
                else if (area == Enums.DrawAreaT.AreaId3)
                {
                    SMTPClear(4, new CgiReqT[] { CgiReqT.MLTOADD3, CgiReqT.MLEVENTTRM1_3, CgiReqT.MLEVENTTRM2_3, CgiReqT.MLEVENTTRM3_3,
                                                CgiReqT.MLEVENTCOM3,CgiReqT.MLEVENTVMD3,CgiReqT.MLEVENTSCD3,CgiReqT.MLEVENTAUDIODETECT3,CgiReqT.MLNOTICE3}, ref par);
                    area = Enums.DrawAreaT.AreaId3;
                }
                else if (area == Enums.DrawAreaT.AreaId4)
                {
                    SMTPClear(6, new CgiReqT[] { CgiReqT.MLTOADD4, CgiReqT.MLEVENTTRM1_4, CgiReqT.MLEVENTTRM2_4, CgiReqT.MLEVENTTRM3_4,
                                                 CgiReqT.MLEVENTCOM4,CgiReqT.MLEVENTVMD4,CgiReqT.MLEVENTSCD4,CgiReqT.MLEVENTAUDIODETECT4,CgiReqT.MLNOTICE4}, ref par);
                    area = Enums.DrawAreaT.AreaId4;
                }
            }
            catch (Exception ex)
            {
                // A duplicate key in par ends up here. Entries added before the duplicate stay in
                // par.
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// The "off" value of EnableT, read once from the enum's attribute when the class is first
        /// used.
        /// </summary>
        private static string Clear_Off = CommonResource.GetEnumAttributeByField(EnableT.Off).Value;

        /// <summary>
        /// Adds the address as an empty string and each of the eight event flags as Clear_Off.
        /// Dictionary.Add throws if par already holds any of these keys, and cgiReq needs at least
        /// 9 entries. The index parameter is not read.
        /// </summary>
        private void SMTPClear(int index, CgiReqT[] cgiReq, ref Dictionary<CgiReqT, string> par)
        {
            //イベント通知先
            par.Add(cgiReq[0], string.Empty);
            //端子状態０
            par.Add(cgiReq[1], Clear_Off);
            //端子状態１
            par.Add(cgiReq[2], Clear_Off);
            //端子状態２
            par.Add(cgiReq[3], Clear_Off);
            //COMポート
            par.Add(cgiReq[4], Clear_Off);
            //動体検知
            par.Add(cgiReq[5], Clear_Off);
            //シーン変化検知
            par.Add(cgiReq[6], Clear_Off);
            //異常音検知
            par.Add(cgiReq[7], Clear_Off);
            //内部異常
            par.Add(cgiReq[8], Clear_Off);
        }

        /// <summary>
        /// イベント通知先１テキスト変更（チェックステータスを変更する）
        /// </summary>
        /// <param name="value"></param>
        private void MailADD1TextChangedEvent(object value)
        {
            // Starts at true and drops to false for a null value or an empty string.
            // Whitespace-only text therefore leaves the box checked, and an empty value raises a
            // true notification before the false one.
            this.IsEvenText1Checked = true;
            if (value == null)
            {
                this.IsEvenText1Checked = false;
            }

            if (value != null && string.IsNullOrEmpty(value.ToString()))
            {
                this.IsEvenText1Checked = false;
            }
        }

        /// <summary>
        /// イベント通知先２テキスト変更（チェックステータスを変更する）
        /// </summary>
        /// <param name="value"></param>
        private void MailADD2TextChangedEvent(object value)
        {
            // Same rule for destination 2: true unless the value is null or its text is empty.
            this.IsEvenText2Checked = true;
            if (value == null)
            {
                this.IsEvenText2Checked = false;
            }

            if (value != null && string.IsNullOrEmpty(value.ToString()))
            {
                this.IsEvenText2Checked = false;
            }
        }

        /// <summary>
        /// イベント通知先３テキスト変更（チェックステータスを変更する）
        /// </summary>
        /// <param name="value"></param>
        private void MailADD3TextChangedEvent(object value)
        {
            // Same rule for destination 3: true unless the value is null or its text is empty.
            this.IsEvenText3Checked = true;
            if (value == null)
            {
                this.IsEvenText3Checked = false;
            }

            if (value != null && string.IsNullOrEmpty(value.ToString()))
            {
                this.IsEvenText3Checked = false;
            }
        }

        /// <summary>
        /// イベント通知先４テキスト変更（チェックステータスを変更する）
        /// </summary>
        /// <param name="value"></param>
        private void MailADD4TextChangedEvent(object value)
        {
            // Same rule for destination 4: true unless the value is null or its text is empty.
            this.IsEvenText4Checked = true;
            if (value == null)
            {
                this.IsEvenText4Checked = false;
            }

            if (value != null && string.IsNullOrEmpty(value.ToString()))
            {
                this.IsEvenText4Checked = false;
            }
        }

        /// <summary>
        /// ORs the eight destination 1 flags. For example, turning only MlEventVmd1Check on sets
        /// the aggregate to true, and turning it back off sets it to false. The aggregate is
        /// reassigned, and so notified, on every flag change, even when its value stays the same.
        /// </summary>
        private void NeedCheckSpecialInputLimit1()
        {
            if (this.MlEventTrm1_1Check || this.MlEventTrm2_1Check || this.MlEventTrm3_1Check ||
                this.MlEventCom1Check || this.MlEventVmd1Check || this.MlEventScd1Check ||
                this.MlEventAudioDetect1Check || this.MlNotice1Check)
            {
                this.SmtpSpecialInputLimitCheck1 = true;
            }
            else
            {
                this.SmtpSpecialInputLimitCheck1 = false;
            }
        }

        /// <summary>
        /// Same aggregate for destination 2, called from each of its eight flag setters.
        /// </summary>
        private void NeedCheckSpecialInputLimit2()
        {
            if (this.MlEventTrm1_2Check || this.MlEventTrm2_2Check || this.MlEventTrm3_2Check ||
                this.MlEventCom2Check || this.MlEventVmd2Check || this.MlEventScd2Check ||
                this.MlEventAudioDetect2Check || this.MlNotice2Check)
            {
                this.SmtpSpecialInputLimitCheck2 = true;
            }
            else
            {
                this.SmtpSpecialInputLimitCheck2 = false;
            }
        }

        /// <summary>
        /// Same aggregate for destination 3, called from each of its eight flag setters.
        /// </summary>
        private void NeedCheckSpecialInputLimit3()
        {
            if (this.MlEventTrm1_3Check || this.MlEventTrm2_3Check || this.MlEventTrm3_3Check ||
                this.MlEventCom3Check || this.MlEventVmd3Check || this.MlEventScd3Check ||
                this.MlEventAudioDetect3Check || this.MlNotice3Check)
            {
                this.SmtpSpecialInputLimitCheck3 = true;
            }
            else
            {
                this.SmtpSpecialInputLimitCheck3 = false;
            }
        }

        /// <summary>
        /// Same aggregate for destination 4, called from each of its eight flag setters.
        /// </summary>
        private void NeedCheckSpecialInputLimit4()
        {
            if (this.MlEventTrm1_4Check || this.MlEventTrm2_4Check || this.MlEventTrm3_4Check ||
                this.MlEventCom4Check || this.MlEventVmd4Check || this.MlEventScd4Check ||
                this.MlEventAudioDetect4Check || this.MlNotice4Check)
            {
                this.SmtpSpecialInputLimitCheck4 = true;
            }
            else
            {
                this.SmtpSpecialInputLimitCheck4 = false;
            }
        }
        #endregion

    }
}
