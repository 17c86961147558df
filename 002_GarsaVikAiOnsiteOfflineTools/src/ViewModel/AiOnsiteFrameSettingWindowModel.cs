/*
 * Lets the user configure five label slots of model 1 in the shared OnsiteCgiJsonData: each slot's
 * name, its target product, and which one of three detection functions is on. InitData turns the
 * stored config into five DetObjectData rows, deriving combo indexes from the stored switch and
 * target strings. The settings command reads the edited rows back as a dictionary keyed "1" to "5"
 * and writes each into the matching Model1_labelN fields. It then saves the whole object, strips
 * lines for deleted keys from the data model files, and closes the window. A check box grows or
 * shrinks the window to show or hide a hint panel of three guidance images.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineTools.Common;
using GarsaVik.AiOnsiteOfflineTools.Entity;
using GarsaVik.AiOnsiteOfflineTools.View;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{

    /// <summary>
    /// OnsiteCgiJsonData, inherited from the base, is both the source CreateObjectSet reads and the
    /// object the command mutates and saves. Width, Height, Top and Left, also inherited, are set
    /// in Loaded and changed again by each ShowMemo call. Both ShowMemo and the command dereference
    /// the window captured in Loaded.
    /// </summary>
    public class AiOnsiteFrameSettingWindowModel : BaseViewModel
    {

        #region

        /// <summary>
        /// 显示未识别信息
        /// </summary>
        private string detObjectInfo;

        /// <summary>
        /// 显示未识别信息
        /// </summary>
        public string DetObjectInfo
        {
            get { return detObjectInfo; }
            set { SetProperty(ref detObjectInfo, value); }
        }

        /// <summary>
        /// 制品列表
        /// </summary>
        private DetObjectDataList detObjectDataList;

        /// <summary>
        /// 制品列表
        /// </summary>
        public DetObjectDataList DetObjectDataList
        {
            get { return detObjectDataList; }
            set
            {
                // Raises change notification on every assignment, even when the same list is
                // assigned again, so the view always picks up the freshly built list that
                // CreateObjectSet assigns.
                detObjectDataList = value;
                OnPropertyChanged("DetObjectDataList");
            }
        }

        /// <summary>
        /// 指示1
        /// </summary>
        private ImageSource hintImageSource1;

        /// <summary>
        /// 指示1
        /// </summary>
        public ImageSource HintImageSource1
        {
            get { return hintImageSource1; }
            set { SetProperty(ref hintImageSource1, value); }
        }

        /// <summary>
        /// 指示2
        /// </summary>
        private ImageSource hintImageSource2;

        /// <summary>
        /// 指示2
        /// </summary>
        public ImageSource HintImageSource2
        {
            get { return hintImageSource2; }
            set { SetProperty(ref hintImageSource2, value); }
        }

        /// <summary>
        /// 指示3
        /// </summary>
        private ImageSource hintImageSource3;

        /// <summary>
        /// 指示3
        /// </summary>
        public ImageSource HintImageSource3
        {
            get { return hintImageSource3; }
            set { SetProperty(ref hintImageSource3, value); }
        }

        /// <summary>
        /// 新探出标题
        /// </summary>
        private string newDetectionTitle;

        /// <summary>
        /// 新探出标题
        /// </summary>
        public string NewDetectionTitle
        {
            get { return newDetectionTitle; }
            set { SetProperty(ref newDetectionTitle, value); }
        }

        /// <summary>
        /// 新探出内容
        /// </summary>
        private string newDetectionInfo;

        /// <summary>
        /// 新探出内容
        /// </summary>
        public string NewDetectionInfo
        {
            get { return newDetectionInfo; }
            set { SetProperty(ref newDetectionInfo, value); }
        }

        /// <summary>
        /// 误判标题
        /// </summary>
        private string falseDetectionTitle;

        /// <summary>
        /// 误判标题
        /// </summary>
        public string FalseDetectionTitle
        {
            get { return falseDetectionTitle; }
            set { SetProperty(ref falseDetectionTitle, value); }
        }

        /// <summary>
        /// 误判内容
        /// </summary>
        private string falseDetectionInfo;

        /// <summary>
        /// 误判内容
        /// </summary>
        public string FalseDetectionInfo
        {
            get { return falseDetectionInfo; }
            set { SetProperty(ref falseDetectionInfo, value); }
        }

        /// <summary>
        /// 漏出标题
        /// </summary>
        private string missDetectionTitle;

        /// <summary>
        /// 漏出标题
        /// </summary>
        public string MissDetectionTitle
        {
            get { return missDetectionTitle; }
            set { SetProperty(ref missDetectionTitle, value); }
        }

        /// <summary>
        /// 漏出内容
        /// </summary>
        private string missDetectionInfo;

        /// <summary>
        /// 漏出内容
        /// </summary>
        public string MissDetectionInfo
        {
            get { return missDetectionInfo; }
            set { SetProperty(ref missDetectionInfo, value); }
        }

        /// <summary>
        /// Memo展开样式
        /// </summary>
        private Style memoExpendStyle;

        /// <summary>
        /// Memo展开样式
        /// </summary>
        public Style MemoExpendStyle
        {
            get { return memoExpendStyle; }
            set { SetProperty(ref memoExpendStyle, value); }
        }

        /// <summary>
        /// Memo展开开关
        /// </summary>
        private bool memoExpendStyleIsChecked;

        /// <summary>
        /// Memo展开开关
        /// </summary>
        public bool MemoExpendStyleIsChecked
        {
            get { return memoExpendStyleIsChecked; }
            set
            {
                // ShowMemo runs before the flag is stored and ignores the incoming value; it flips
                // the panel according to MemoExpendStyle. So every assignment toggles the panel
                // once, even one that sets the same value again, and the bool only mirrors the
                // check box.
                ShowMemo();
                SetProperty(ref (this.memoExpendStyleIsChecked), value);
            }
        }

        /// <summary>
        /// 注释Grid显示的可否
        /// </summary>
        private Visibility hintGridVisibility;

        /// <summary>
        /// 注释Grid显示的可否
        /// </summary>
        public Visibility HintGridVisibility
        {
            get { return hintGridVisibility; }
            set { SetProperty(ref hintGridVisibility, value); }
        }

        /// <summary>
        /// 注释
        /// </summary>
        private string settingHint;

        /// <summary>
        /// 注释
        /// </summary>
        public string SettingHint
        {
            get { return settingHint; }
            set { SetProperty(ref settingHint, value); }
        }

        /// <summary>
        /// 窗体
        /// </summary>
        private AiOnsiteFrameSettingWindow m_AiOnsiteFrameSettingWindow { get; set; }

        #endregion

        #region Command

        /// <summary>
        /// 制品设置按钮的命令
        /// </summary>
        public ControlCommand DetObjectSettingCommand { get; set; }

        #endregion

        /// <summary>
        /// 当设置页面刷新OnsitePage页面
        /// </summary>
        public bool IsRefresh { get; private set; }

        /// <summary>
        /// 重写初始化
        /// </summary>
        /// <param name="obj"></param>
        public override void Loaded(object obj)
        {
            base.Loaded(obj);
            // Loaded can be given either the window itself or routed event args whose
            // OriginalSource is the window. A Window of another type, or a non-Window that is not
            // RoutedEventArgs, makes the cast throw InvalidCastException.
            if (obj is Window)
            {
                m_AiOnsiteFrameSettingWindow = (AiOnsiteFrameSettingWindow)obj;
            }
            else
            {
                m_AiOnsiteFrameSettingWindow = (AiOnsiteFrameSettingWindow)((RoutedEventArgs)obj).OriginalSource;
            }

            // 初始化窗体大小
            int height = 790;
            // The size is applied before the start position is asked for, because the position
            // call is given this.Width and this.Height. The window therefore opens at 1000 by 790,
            // the expanded state with the hint panel shown.
            SetWindowSize(1000, height);

            // 根据分辨率设置窗体的初始位置
            Point point = m_AiOnsiteFrameSettingWindow.SetWindowStartPosition(this.Width, this.Height);

            // 设置当前窗体的坐标
            this.Top = point.Y.ToInt();
            // Top and Left are taken from the point the window computes, converted to integers
            // with ToInt.
            this.Left = point.X.ToInt();
        }

        /// <summary>
        /// 消除事件源
        /// </summary>
        /// <param name="obj"></param>
        public override void Unloaded(object obj)
        {
            // Only defers to the base; this model holds no subscriptions of its own to release.
            base.Unloaded(obj);
        }

        /// <summary>
        /// 重写InitLanguage
        /// </summary>
        public override void InitLanguage()
        {
            base.InitLanguage();
            // Every visible text is fetched by resource key at language initialization, so the
            // window's captions and hint texts follow the current language setting.
            this.Title = LanguageUtils.GetLangStr("10000037"); // 设置
            this.DetObjectInfo = LanguageUtils.GetLangStr("10000038"); // 请选择制品
            this.NewDetectionTitle = LanguageUtils.GetLangStr("10000195"); // 新探出
            this.NewDetectionInfo = LanguageUtils.GetLangStr("10000196"); // 没学习的制品或学习中未识别的制品出现时会发生
            this.FalseDetectionTitle = LanguageUtils.GetLangStr("10000197"); // 误判
            this.FalseDetectionInfo = LanguageUtils.GetLangStr("10000198"); // 错误的制品被识别或误识别部件不是制品会发生
            this.MissDetectionTitle = LanguageUtils.GetLangStr("10000199"); // 漏出
            this.MissDetectionInfo = LanguageUtils.GetLangStr("10000200"); // 罕见制品或通常情况下光线条件下学习的制品不被指定时会发生
            this.SettingHint = LanguageUtils.GetLangStr("10000064"); // 显示提示信息
        }

        /// <summary>
        /// 重写InitData
        /// </summary>
        public override void InitData()
        {
            base.InitData();

            // 初始化制品设置页面
            if (OnsiteCgiJsonData == null)
            {
                // A fresh, empty config is created when none is loaded, so that CreateObjectSet
                // can read every Model1_labelN field without a null check. The rows then show
                // whatever defaults that new object carries.
                OnsiteCgiJsonData = new OnsiteCgiJsonData();
            }

            // Must run after the null check above, since it dereferences every label field of
            // OnsiteCgiJsonData. InitData then sets MemoExpendStyle to MemoStyle[1], which
            // together with hintGridVisibility's default value Visible marks the expanded state.
            CreateObjectSet();

            // 显示检测指示
            MemoExpendStyle = MemoStyle[1];

            // 初始化设定画面注释栏
            this.InitHintData();
        }

        /// <summary>
        /// 重写InitCommand
        /// </summary>
        public override void InitCommand()
        {
            base.InitCommand();
            // The view binds this to the settings button; DetObjectSettingCommandProcess acts only
            // when the parameter is an OnsiteLearnObjectSetData with a non-null ObjectSetData.
            this.DetObjectSettingCommand = new ControlCommand(DetObjectSettingCommandProcess);
        }

        /// <summary>
        /// 设定画面注释栏初始化
        /// </summary>
        private void InitHintData()
        {
            // The three guidance images are looked up by file name in the map from
            // GetOnsiteLearnGuidanceImagePath and loaded as relative URIs. They are created once
            // here, at InitData, and ShowMemo only toggles their container's visibility.
            var NewDetectionPath = CommonUtils.GetOnsiteLearnGuidanceImagePath();
            HintImageSource1 = BitmapFrame.Create(new Uri(NewDetectionPath["NewDetection.png"], UriKind.Relative));
            HintImageSource2 = BitmapFrame.Create(new Uri(NewDetectionPath["FalseDetection.png"], UriKind.Relative));
            HintImageSource3 = BitmapFrame.Create(new Uri(NewDetectionPath["MissDetection.png"], UriKind.Relative));
        }

        /// <summary>
        /// 控制注释栏的显示
        /// </summary>
        private void ShowMemo()
        {
            // The panel width comes from 350 passed through CommonUtils.GetNewSize together with
            // the current height. It is computed before Width or Height change in this call, so it
            // uses the size of the state being left.
            int expendHintWith = CommonUtils.GetNewSize(350, this.Height).Width;
            int height = 790;
            // MemoStyle[0] marks the collapsed state. From there the panel is shown, the window
            // widened by the panel width and its height rebuilt from 790; otherwise the panel is
            // collapsed, the window narrowed and the height rebuilt from 470. Each branch ends by
            // storing the other style, so consecutive calls alternate between the two states.
            if (this.MemoExpendStyle == MemoStyle[0])
            {
                // Visible is also the default value of hintGridVisibility, which is why the window
                // can open expanded without this branch having run.
                HintGridVisibility = Visibility.Visible;
                this.Width += expendHintWith;
                height = 790;
                this.Height = CommonUtils.GetNewSize(this.Width, height).Height;
                MemoExpendStyle = MemoStyle[1];
            }
            else
            {
                HintGridVisibility = Visibility.Collapsed;
                this.Width -= expendHintWith;
                height = 470;

                // 字体变大时设定画面展开注释栏后高度适配
                if (GlobalVariable.FontSize == FontSizeT.Large)
                {
                    // With the large font size, the collapsed base height becomes 470 + 30 = 500
                    // before CommonUtils.GetNewSize scales it against the new width.
                    height += 30;
                }

                this.Height = CommonUtils.GetNewSize(this.Width, height).Height;
                MemoExpendStyle = MemoStyle[0];
            }
            // The window is repositioned after every resize, because the start position depends on
            // the new width and height.
            Point point = m_AiOnsiteFrameSettingWindow.SetWindowStartPosition(this.Width, this.Height);

            // 设置当前窗体的坐标
            this.Top = point.Y.ToInt();
            this.Left = point.X.ToInt();
        }

        /// <summary>
        /// 制品设置按钮的命令
        /// </summary>
        private void DetObjectSettingCommandProcess(object obj)
        {
            // A null parameter, a parameter of another type, or one with null ObjectSetData
            // returns here without saving, without touching files, and without closing the window.
            if (obj == null)
            {
                return;
            }
            Dictionary<string, OnsiteLearnObjectSetDetailData> setTarget = null;
            if (obj is OnsiteLearnObjectSetData setdata)
            {
                setTarget = setdata.ObjectSetData;
            }

            if (setTarget == null)
            {
                return;
            }

            // 遍历修改制品设置的值
            var delNo = setTarget.Where(t => t.Value.IsDelete).Select(t => t.Key);
            foreach (var t in setTarget)
            {
                // Only keys "1" to "5" map to label slots; any other key changes no config field.
                // Each slot's editor either resets the slot when IsDelete is set, or writes its
                // name, target and function.
                switch (t.Key)
                {
                    case "1":
                        EditModel1Label1(t.Value);
                        break;
                    case "2":
                        EditModel1Label2(t.Value);
                        break;
                    case "3":
                        EditModel1Label3(t.Value);
                        break;
                    case "4":
                        EditModel1Label4(t.Value);
                        break;
                    case "5":
                        EditModel1Label5(t.Value);
                        break;
                    default:
                        break;
                }
            }

            // 保存设定
            CommonLibInterface.SetOnsiteCgiJsonData(OnsiteCgiJsonData);

            // 初始化设置标志
            IsRefresh = false;

            // IsRefresh is reset to false on every save and set to true only when at least one row
            // is marked deleted. Being public and read-only, it stays readable on this model after
            // the window closes.
            if (delNo.Count() > 0)
            {
                // 设置数据更新标志                   
                IsRefresh = true;
                // key值是OnsiteCgiJsonData.Model1_label(N)_target的值,1说明是Label 1
                foreach (var fname in Directory.GetFiles(GlobalVariable.DataModelPath))
                {
                    // Every file directly under DataModelPath, without subfolders, is read whole.
                    // A line is dropped when its first comma-separated field equals a deleted key;
                    // a line without a comma is compared as a whole. Empty files are skipped and
                    // left untouched.
                    string[] lines = File.ReadAllLines(fname);
                    if (lines != null && lines.Length > 0)
                    {
                        string temp = string.Empty;
                        for (int i = 0; i < lines.Length; i++)
                        {
                            // 截取文件的内容根据设置的制品是否一致截取出来
                            if (!delNo.Contains(lines[i].Split(',')[0]))
                            {
                                // Each kept line is followed by Environment.NewLine. For example,
                                // with delNo {"2"} and lines "1,a", "2,b", "3,c", the result is
                                // "1,a" and "3,c", each ending in a newline. A file whose lines
                                // are all dropped becomes empty.
                                temp += lines[i];
                                temp += Environment.NewLine;
                            }
                        }
                        // WriteAllText replaces the whole file with the filtered text.
                        File.WriteAllText(fname, temp);
                    }
                }
            }
            // 关闭设置窗口
            m_AiOnsiteFrameSettingWindow.Close();

        }

        /// <summary>
        /// 设置Label1的值
        /// </summary>
        /// <param name="setDetailData"></param>
        private void EditModel1Label1(OnsiteLearnObjectSetDetailData setDetailData)
        {
            // A null row leaves slot 1 exactly as stored.
            if (setDetailData == null)
            {
                return;
            }
            // Deletion resets the slot: stat and all three switches are turned off, the name
            // reverts to "Label1" and the target to "1". CreateObjectSet later shows such a slot
            // as deleted, because IsDelete is derived from stat.
            if (setDetailData.IsDelete)
            {
                OnsiteCgiJsonData.Model1_label1_stat = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label1_falsepositive_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label1_lostreport_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label1_addtarget_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label1_name = "Label1";
                OnsiteCgiJsonData.Model1_label1_target = "1";
            }
            else
            {
                // FunctionId 0, 1 and 2 turn on exactly one of the add-target, false-positive and
                // lost-report switches and turn the other two off. Any other id leaves all three
                // switches as they were, but the name, target and stat below are still written.
                if (setDetailData.FunctionId == 0)
                {
                    OnsiteCgiJsonData.Model1_label1_addtarget_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label1_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label1_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 1)
                {
                    OnsiteCgiJsonData.Model1_label1_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label1_falsepositive_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label1_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 2)
                {
                    OnsiteCgiJsonData.Model1_label1_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label1_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label1_lostreport_switch = true.ToDetFigStrValue();
                }
                // ObjectId is stored as a string; CreateObjectSet maps a stored target "N" back to
                // combo index N - 1.
                OnsiteCgiJsonData.Model1_label1_name = setDetailData.Name;
                OnsiteCgiJsonData.Model1_label1_target = setDetailData.ObjectId.ToString();
                // Stat is turned on for every row that is not deleted, so saving a row reactivates
                // a slot that was off.
                OnsiteCgiJsonData.Model1_label1_stat = true.ToDetFigStrValue();
            }
        }

        /// <summary>
        /// 设置Label2的值
        /// </summary>
        /// <param name="setDetailData"></param>
        private void EditModel1Label2(OnsiteLearnObjectSetDetailData setDetailData)
        {
            // Applies the same mapping as EditModel1Label1 to the label2 fields; on deletion the
            // name reverts to "Label2" and the target to "1".
            if (setDetailData == null)
            {
                return;
            }
            if (setDetailData.IsDelete)
            {
                OnsiteCgiJsonData.Model1_label2_stat = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label2_falsepositive_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label2_lostreport_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label2_addtarget_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label2_name = "Label2";
                OnsiteCgiJsonData.Model1_label2_target = "1";
            }
            else
            {
                if (setDetailData.FunctionId == 0)
                {
                    OnsiteCgiJsonData.Model1_label2_addtarget_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label2_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label2_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 1)
                {
                    OnsiteCgiJsonData.Model1_label2_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label2_falsepositive_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label2_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 2)
                {
                    OnsiteCgiJsonData.Model1_label2_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label2_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label2_lostreport_switch = true.ToDetFigStrValue();
                }
                OnsiteCgiJsonData.Model1_label2_name = setDetailData.Name;
                OnsiteCgiJsonData.Model1_label2_target = setDetailData.ObjectId.ToString();
                OnsiteCgiJsonData.Model1_label2_stat = true.ToDetFigStrValue();
            }
        }

        /// <summary>
        ///设置Label3的值
        /// </summary>
        /// <param name="setDetailData"></param>
        private void EditModel1Label3(OnsiteLearnObjectSetDetailData setDetailData)
        {
            // Applies the same mapping as EditModel1Label1 to the label3 fields; on deletion the
            // name reverts to "Label3" and the target to "1".
            if (setDetailData == null)
            {
                return;
            }
            if (setDetailData.IsDelete)
            {
                OnsiteCgiJsonData.Model1_label3_stat = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label3_falsepositive_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label3_lostreport_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label3_addtarget_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label3_name = "Label3";
                OnsiteCgiJsonData.Model1_label3_target = "1";

            }
            else
            {
                if (setDetailData.FunctionId == 0)
                {
                    OnsiteCgiJsonData.Model1_label3_addtarget_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label3_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label3_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 1)
                {
                    OnsiteCgiJsonData.Model1_label3_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label3_falsepositive_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label3_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 2)
                {
                    OnsiteCgiJsonData.Model1_label3_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label3_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label3_lostreport_switch = true.ToDetFigStrValue();
                }
                OnsiteCgiJsonData.Model1_label3_name = setDetailData.Name;
                OnsiteCgiJsonData.Model1_label3_target = setDetailData.ObjectId.ToString();
                OnsiteCgiJsonData.Model1_label3_stat = true.ToDetFigStrValue();
            }
        }

        /// <summary>
        /// 设置Label4的值
        /// </summary>
        /// <param name="setDetailData"></param>
        private void EditModel1Label4(OnsiteLearnObjectSetDetailData setDetailData)
        {
            // Applies the same mapping as EditModel1Label1 to the label4 fields; on deletion the
            // name reverts to "Label4" and the target to "1".
            if (setDetailData == null)
            {
                return;
            }
            if (setDetailData.IsDelete)
            {
                OnsiteCgiJsonData.Model1_label4_stat = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label4_falsepositive_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label4_lostreport_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label4_addtarget_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label4_name = "Label4";
                OnsiteCgiJsonData.Model1_label4_target = "1";

            }
            else
            {
                if (setDetailData.FunctionId == 0)
                {
                    OnsiteCgiJsonData.Model1_label4_addtarget_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label4_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label4_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 1)
                {
                    OnsiteCgiJsonData.Model1_label4_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label4_falsepositive_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label4_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 2)
                {
                    OnsiteCgiJsonData.Model1_label4_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label4_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label4_lostreport_switch = true.ToDetFigStrValue();
                }
                OnsiteCgiJsonData.Model1_label4_name = setDetailData.Name;
                OnsiteCgiJsonData.Model1_label4_target = setDetailData.ObjectId.ToString();
                OnsiteCgiJsonData.Model1_label4_stat = true.ToDetFigStrValue();
            }
        }

        /// <summary>
        /// 设置Label5的值
        /// </summary>
        /// <param name="setDetailData"></param>
        private void EditModel1Label5(OnsiteLearnObjectSetDetailData setDetailData)
        {
            // Applies the same mapping as EditModel1Label1 to the label5 fields; on deletion the
            // name reverts to "Label5" and the target to "1".
            if (setDetailData == null)
            {
                return;
            }
            if (setDetailData.IsDelete)
            {
                OnsiteCgiJsonData.Model1_label5_stat = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label5_falsepositive_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label5_lostreport_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label5_addtarget_switch = false.ToDetFigStrValue();
                OnsiteCgiJsonData.Model1_label5_name = "Label5";
                OnsiteCgiJsonData.Model1_label5_target = "1";
            }
            else
            {
                if (setDetailData.FunctionId == 0)
                {
                    OnsiteCgiJsonData.Model1_label5_addtarget_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label5_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label5_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 1)
                {
                    OnsiteCgiJsonData.Model1_label5_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label5_falsepositive_switch = true.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label5_lostreport_switch = false.ToDetFigStrValue();
                }
                else if (setDetailData.FunctionId == 2)
                {
                    OnsiteCgiJsonData.Model1_label5_addtarget_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label5_falsepositive_switch = false.ToDetFigStrValue();
                    OnsiteCgiJsonData.Model1_label5_lostreport_switch = true.ToDetFigStrValue();
                }
                OnsiteCgiJsonData.Model1_label5_name = setDetailData.Name;
                OnsiteCgiJsonData.Model1_label5_target = setDetailData.ObjectId.ToString();
                OnsiteCgiJsonData.Model1_label5_stat = true.ToDetFigStrValue();
            }
        }

        /// <summary>
        /// 创建制品的列表显示为界面ViewModel
        /// </summary>
        private void CreateObjectSet()
        {
            // Builds one row per slot, numbered "1" to "5", from the current config. These numbers
            // are the keys the command later receives and switches on, so the row numbers and the
            // editor methods must stay paired.
            DetObjectDataList data = new DetObjectDataList()
            {
                DetObjectDatas = new List<DetObjectData>()
            };

            // The target combo index is the stored target minus one, so "3" gives 2; a stored "0"
            // gives 0, the same as "1". IsDelete is the inverse of stat, so a slot that is off
            // shows as deleted.
            data.DetObjectDatas.Add(new DetObjectData()
            {
                No = "1",
                DetFunctionComboxSource = CreateFunctionComboxData(OnsiteCgiJsonData.Model1_label1_stat),
                DetFunctionComboxIndex = GetFunctionDefaultFunIndex(1, OnsiteCgiJsonData.Model1_label1_stat),
                Name = OnsiteCgiJsonData.Model1_label1_name,
                DetObjectComboxSource = CreateTargetComboxData(),
                DetObjectComboxIndex = OnsiteCgiJsonData.Model1_label1_target.ToInt() == 0 ? 0 : OnsiteCgiJsonData.Model1_label1_target.ToInt() - 1,
                IsDelete = !OnsiteCgiJsonData.Model1_label1_stat.ToBool()
            });
            data.DetObjectDatas.Add(new DetObjectData()
            {
                No = "2",
                DetFunctionComboxSource = CreateFunctionComboxData(OnsiteCgiJsonData.Model1_label2_stat),
                DetFunctionComboxIndex = GetFunctionDefaultFunIndex(2, OnsiteCgiJsonData.Model1_label2_stat),
                Name = OnsiteCgiJsonData.Model1_label2_name,
                DetObjectComboxSource = CreateTargetComboxData(),
                DetObjectComboxIndex = OnsiteCgiJsonData.Model1_label2_target.ToInt() == 0 ? 0 : OnsiteCgiJsonData.Model1_label2_target.ToInt() - 1,
                IsDelete = !OnsiteCgiJsonData.Model1_label2_stat.ToBool()
            });
            data.DetObjectDatas.Add(new DetObjectData()
            {
                No = "3",
                DetFunctionComboxSource = CreateFunctionComboxData(OnsiteCgiJsonData.Model1_label3_stat),
                DetFunctionComboxIndex = GetFunctionDefaultFunIndex(3, OnsiteCgiJsonData.Model1_label3_stat),
                Name = OnsiteCgiJsonData.Model1_label3_name,
                DetObjectComboxSource = CreateTargetComboxData(),
                DetObjectComboxIndex = OnsiteCgiJsonData.Model1_label3_target.ToInt() == 0 ? 0 : OnsiteCgiJsonData.Model1_label3_target.ToInt() - 1,
                IsDelete = !OnsiteCgiJsonData.Model1_label3_stat.ToBool()
            });
            data.DetObjectDatas.Add(new DetObjectData()
            {
                No = "4",
                DetFunctionComboxSource = CreateFunctionComboxData(OnsiteCgiJsonData.Model1_label4_stat),
                DetFunctionComboxIndex = GetFunctionDefaultFunIndex(4, OnsiteCgiJsonData.Model1_label4_stat),
                Name = OnsiteCgiJsonData.Model1_label4_name,
                DetObjectComboxSource = CreateTargetComboxData(),
                DetObjectComboxIndex = OnsiteCgiJsonData.Model1_label4_target.ToInt() == 0 ? 0 : OnsiteCgiJsonData.Model1_label4_target.ToInt() - 1,
                IsDelete = !OnsiteCgiJsonData.Model1_label4_stat.ToBool()
            });
            data.DetObjectDatas.Add(new DetObjectData()
            {
                No = "5",
                DetFunctionComboxSource = CreateFunctionComboxData(OnsiteCgiJsonData.Model1_label5_stat),
                DetFunctionComboxIndex = GetFunctionDefaultFunIndex(5, OnsiteCgiJsonData.Model1_label5_stat),
                Name = OnsiteCgiJsonData.Model1_label5_name,
                DetObjectComboxSource = CreateTargetComboxData(),
                DetObjectComboxIndex = OnsiteCgiJsonData.Model1_label5_target.ToInt() == 0 ? 0 : OnsiteCgiJsonData.Model1_label5_target.ToInt() - 1,
                IsDelete = !OnsiteCgiJsonData.Model1_label5_stat.ToBool()
            });
            // Assigning through the property raises notification, replacing any previously shown
            // list with the newly built one.
            DetObjectDataList = data;
        }

        /// <summary>
        /// 创建目标的列表
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, string> CreateTargetComboxData()
        {
            // Three fixed targets keyed 1 to 3, with texts taken from language resources. A new
            // dictionary is built for every row, so rows share no combo source instance.
            return new Dictionary<int, string>()
            {
                { 1, LanguageUtils.GetLangStr("10000052") }, // 制品1
                { 2, LanguageUtils.GetLangStr("10000053") }, // 制品2
                { 3, LanguageUtils.GetLangStr("10000054") }  // 制品3
            };
        }

        /// <summary>
        /// 创建功能的列表
        /// </summary>
        private Dictionary<int, string> CreateFunctionComboxData(string stat)
        {

            // Key 0 is an empty entry that exists only for slots that are off.
            Dictionary<int, string> DetectObject = new Dictionary<int, string>()
            {
                { 0, string.Empty }, // 查询制品
                { 1, LanguageUtils.GetLangStr("10000049") }, // 添加制品(出现时应该删除)
                { 2, LanguageUtils.GetLangStr("10000050") }, // 修改制品(不删除不存在的制品)
                { 3, LanguageUtils.GetLangStr("10000051") }  // 指定制品(无视不存在的制品)
            };
            // When stat is on, the empty entry is removed, leaving keys 1 to 3; a slot that is off
            // keeps it alongside the three function entries.
            if (stat.ToBool())
            {
                DetectObject.Remove(0);
            }
            return DetectObject;
        }

        /// <summary>
        /// 获取当前制品功能没有切换过获取的功能下标默认值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="stat"></param>
        /// <returns></returns>
        private int GetFunctionDefaultFunIndex(int index, string stat)
        {
            // index must be 1 to 5, matching the keys of the table below; any other value makes
            // the lookup throw KeyNotFoundException once stat is on.
            int functionIndex = 0;
            Dictionary<int, string[]> detObjectFunctionEnable = new Dictionary<int, string[]>
            {
                { 1, new string[3] { OnsiteCgiJsonData.Model1_label1_addtarget_switch, OnsiteCgiJsonData.Model1_label1_falsepositive_switch, OnsiteCgiJsonData.Model1_label1_lostreport_switch } },
                { 2, new string[3] { OnsiteCgiJsonData.Model1_label2_addtarget_switch, OnsiteCgiJsonData.Model1_label2_falsepositive_switch, OnsiteCgiJsonData.Model1_label2_lostreport_switch } },
                { 3, new string[3] { OnsiteCgiJsonData.Model1_label3_addtarget_switch, OnsiteCgiJsonData.Model1_label3_falsepositive_switch, OnsiteCgiJsonData.Model1_label3_lostreport_switch } },
                { 4, new string[3] { OnsiteCgiJsonData.Model1_label4_addtarget_switch, OnsiteCgiJsonData.Model1_label4_falsepositive_switch, OnsiteCgiJsonData.Model1_label4_lostreport_switch } },
                { 5, new string[3] { OnsiteCgiJsonData.Model1_label5_addtarget_switch, OnsiteCgiJsonData.Model1_label5_falsepositive_switch, OnsiteCgiJsonData.Model1_label5_lostreport_switch } }
            };
            var detectObject = detObjectFunctionEnable;
            // A slot that is off always gets 0. When it is on, the first switch found on, in the
            // order add-target, false-positive, lost-report, gives 0, 1 or 2. For example,
            // add-target off and false-positive on gives 1. If several switches are on, the
            // earlier one wins; if none is on, the result stays 0.
            if (!stat.ToBool())
            {
                functionIndex = 0;
            }
            else
            {
                if (detectObject[index][0].ToBool())
                {
                    functionIndex = 0;
                }
                else if (detectObject[index][1].ToBool())
                {
                    functionIndex = 1;
                }
                else if (detectObject[index][2].ToBool())
                {
                    functionIndex = 2;
                }
            }
            // The result matches the FunctionId values 0 to 2 that the EditModel1LabelN methods
            // read back.
            return functionIndex;
        }

    }

}
