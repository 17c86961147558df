/*
 * Lets the user draw, select and recolour rectangular boxes on a series of images, giving each box
 * one of five categories, and saves the boxes of each image as annotation text when the user
 * pages, exits or confirms on close. ShowImageProcess builds a fresh OnsiteImageGrid for the entry
 * at ImageListIndex. When that grid raises its loaded event, the handler takes the drawing helper
 * it sends, copies in the boxes held by the image entry's own helper and picks the active
 * category. Forward and Backward run SettingCommandProcessByPagging first, which turns the boxes
 * into "category,x1,y1,x2,y2" strings, hands them to CommonLibInterface and raises
 * DrawGraphicsOverEvent; only when that returns true does PagingProcess move ImageListIndex and
 * the view rebuild. The flags IsEdit, IsExit and IsClosing, set along these paths, decide whether
 * closing the window asks to save first.
 */
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Control;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Draw;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineTools.Common;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using GarsaVik.AiOnsiteOfflineTools.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AiOnsiteCommonLib;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{
    /// <summary>
    /// 学习设置窗口类
    /// </summary>
    public class AiOnsiteLearnFrameSettingWindowModel : BaseViewModel
    {
        #region 公共属性
        /// <summary>
        /// 图片列表
        /// </summary>
        public List<OnsiteImageListControlData> ImageList { set; get; }
        /// <summary>
        /// 当前图片索引
        /// </summary>
        public int ImageListIndex { set; get; }
        /// <summary>
        /// 图片标题
        /// </summary>
        private string imageTitle;
        /// <summary>
        /// 图片标题
        /// </summary>
        public string ImageTitle
        {
            set { SetProperty(ref imageTitle, value); }
            get { return imageTitle; }
        }
        /// <summary>
        /// 图片信息
        /// </summary>
        private OnsiteImageListControlData inputData;
        /// <summary>
        /// 图片信息
        /// </summary>
        public OnsiteImageListControlData InputData
        {
            // ShowImageProcess writes the backing field inputData directly, so changing the image
            // through that path raises no change notification for this property.
            set { SetProperty(ref inputData, value); }
            get { return inputData; }
        }
        /// <summary>
        /// 备忘录样式
        /// </summary>
        private System.Windows.Style memoExpendStyle;
        /// <summary>
        /// 备忘录样式
        /// </summary>
        public System.Windows.Style MemoExpendStyle
        {
            // ShowMemo compares this value against MemoStyle[0] and MemoStyle[1] to tell whether
            // the hint panel is closed or open, so it must hold one of those two entries for the
            // toggle to work.
            set { SetProperty(ref memoExpendStyle, value); }
            get { return memoExpendStyle; }
        }
        /// <summary>
        /// 备忘录按钮点击
        /// </summary>
        private bool memoExpendStyleIsChecked = false;
        /// <summary>
        /// 备忘录按钮点击
        /// </summary>
        public bool MemoExpendStyleIsChecked
        {
            set
            {
                memoExpendStyleIsChecked = value;
                // ShowMemo decides from MemoExpendStyle and not from value, so every assignment,
                // even one that repeats the current value, flips the hint panel and moves Width by
                // 500.
                ShowMemo();
                OnPropertyChanged("MemoExpendStyleIsChecked");
            }
            get { return memoExpendStyleIsChecked; }
        }
        /// <summary>
        /// 全部帮助栏可视性
        /// </summary>
        private System.Windows.Visibility hintGridVisibility;
        /// <summary>
        /// 全部帮助栏可视性
        /// </summary>
        public System.Windows.Visibility HintGridVisibility
        {
            // Besides the binding, ShowImageProcess reads this value and widens the window by 500
            // while it is Visible, so it must agree with the open or closed state kept in
            // MemoExpendStyle.
            set { hintGridVisibility = value; OnPropertyChanged("HintGridVisibility"); }
            get { return hintGridVisibility; }
        }
        /// <summary>
        /// 备忘录
        /// </summary>
        private string pageMemo;
        /// <summary>
        /// 备忘录
        /// </summary>
        public string PageMemo
        {
            set { SetProperty(ref pageMemo, value); }
            get { return pageMemo; }
        }
        /// <summary>
        /// 操作说明
        /// </summary>
        private string operation;
        /// <summary>
        /// 操作说明
        /// </summary>
        public string Operation
        {
            set { SetProperty(ref operation, value); }
            get { return operation; }
        }
        /// <summary>
        /// 操作提示
        /// </summary>
        private string operationTip;
        /// <summary>
        /// 操作提示
        /// </summary>
        public string OperationTip
        {
            set { SetProperty(ref operationTip, value); }
            get { return operationTip; }
        }
        /// <summary>
        /// 添加边框单选按钮
        /// </summary>
        private string addBounding;
        /// <summary>
        /// 添加边框单选按钮
        /// </summary>
        public string AddBounding
        {
            set { SetProperty(ref addBounding, value); }
            get { return addBounding; }
        }
        /// <summary>
        /// 编辑边框单选按钮
        /// </summary>
        private string editBounding;
        /// <summary>
        /// 编辑边框单选按钮
        /// </summary>
        public string EditBounding
        {
            set { SetProperty(ref editBounding, value); }
            get { return editBounding; }
        }
        /// <summary>
        /// 编辑框选范围
        /// </summary>
        private string editDetObj;
        /// <summary>
        /// 编辑框选范围
        /// </summary>
        public string EditDetObj
        {
            set { SetProperty(ref editDetObj, value); }
            get { return editDetObj; }
        }
        /// <summary>
        /// 编辑框选范围
        /// </summary>
        private string detObjTip;
        /// <summary>
        /// 编辑框选范围
        /// </summary>
        public string DetObjTip
        {
            set { SetProperty(ref detObjTip, value); }
            get { return detObjTip; }
        }
        /// <summary>
        /// 帮助
        /// </summary>
        private string hintStr;
        /// <summary>
        /// 帮助
        /// </summary>
        public string HintStr
        {
            set { SetProperty(ref hintStr, value); }
            get { return hintStr; }
        }
        /// <summary>
        /// 全部删除
        /// </summary>
        private string deleteAllStr;
        /// <summary>
        /// 全部删除
        /// </summary>
        public string DeleteAllStr
        {
            set { SetProperty(ref deleteAllStr, value); }
            get { return deleteAllStr; }
        }
        /// <summary>
        /// 上一个
        /// </summary>
        private string backStr;
        /// <summary>
        /// 上一个
        /// </summary>
        public string BackStr
        {
            set { SetProperty(ref backStr, value); }
            get { return backStr; }
        }
        /// <summary>
        /// 下一个
        /// </summary>
        private string nextStr;
        /// <summary>
        /// 下一个
        /// </summary>
        public string NextStr
        {
            set { SetProperty(ref nextStr, value); }
            get { return nextStr; }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private string closeStr;
        /// <summary>
        /// 关闭
        /// </summary>
        public string CloseStr
        {
            set { SetProperty(ref closeStr, value); }
            get { return closeStr; }
        }
        /// <summary>
        /// 帮助标题
        /// </summary>
        private string hintTitle;
        /// <summary>
        /// 帮助标题
        /// </summary>
        public string HintTitle
        {
            set { SetProperty(ref hintTitle, value); }
            get { return hintTitle; }
        }
        /// <summary>
        /// 操作说明子标题1
        /// </summary>
        private string hintSubTitle1;
        /// <summary>
        /// 操作说明子标题1
        /// </summary>
        public string HintSubTitle1
        {
            set { SetProperty(ref hintSubTitle1, value); }
            get { return hintSubTitle1; }
        }
        /// <summary>
        /// 操作说明子标题1的说明
        /// </summary>
        private string hintSubTitleInfo1;
        /// <summary>
        /// 操作说明子标题1的说明
        /// </summary>
        public string HintSubTitleInfo1
        {
            set { SetProperty(ref hintSubTitleInfo1, value); }
            get { return hintSubTitleInfo1; }
        }
        /// <summary>
        /// 操作说明子标题1的说明
        /// </summary>
        private string hintSubTitleInfo2;
        /// <summary>
        /// 操作说明子标题1的说明
        /// </summary>
        public string HintSubTitleInfo2
        {
            set { SetProperty(ref hintSubTitleInfo2, value); }
            get { return hintSubTitleInfo2; }
        }
        /// <summary>
        /// 操作说明子标题2
        /// </summary>
        private string hintSubTitle2;
        /// <summary>
        /// 操作说明子标题2
        /// </summary>
        public string HintSubTitle2
        {
            set { SetProperty(ref hintSubTitle2, value); }
            get { return hintSubTitle2; }
        }
        /// <summary>
        /// 操作说明子标题2的说明
        /// </summary>
        private string hintSubTitle2Info1;
        /// <summary>
        /// 操作说明子标题2的说明
        /// </summary>
        public string HintSubTitle2Info1
        {
            set { SetProperty(ref hintSubTitle2Info1, value); }
            get { return hintSubTitle2Info1; }
        }
        /// <summary>
        /// 设定目录名1可视性
        /// </summary>
        private System.Windows.Visibility categoryVisibility1;
        /// <summary>
        /// 设定目录名1可视性
        /// </summary>
        public System.Windows.Visibility CategoryVisibility1
        {
            set { SetProperty(ref categoryVisibility1, value); }
            get { return categoryVisibility1; }
        }
        /// <summary>
        /// 设定目录名2可视性
        /// </summary>
        private System.Windows.Visibility categoryVisibility2;
        /// <summary>
        /// 设定目录名2可视性
        /// </summary>
        public System.Windows.Visibility CategoryVisibility2
        {
            set { SetProperty(ref categoryVisibility2, value); }
            get { return categoryVisibility2; }
        }
        /// <summary>
        /// 设定目录名3可视性
        /// </summary>
        private System.Windows.Visibility categoryVisibility3;
        /// <summary>
        /// 设定目录名3可视性
        /// </summary>
        public System.Windows.Visibility CategoryVisibility3
        {
            set { SetProperty(ref categoryVisibility3, value); }
            get { return categoryVisibility3; }
        }
        /// <summary>
        /// 设定目录名4可视性
        /// </summary>
        private System.Windows.Visibility categoryVisibility4;
        /// <summary>
        /// 设定目录名4可视性
        /// </summary>
        public System.Windows.Visibility CategoryVisibility4
        {
            set { SetProperty(ref categoryVisibility4, value); }
            get { return categoryVisibility4; }
        }
        /// <summary>
        /// 设定目录名5可视性
        /// </summary>
        private System.Windows.Visibility categoryVisibility5;
        /// <summary>
        /// 设定目录名5可视性
        /// </summary>
        public System.Windows.Visibility CategoryVisibility5
        {
            set { SetProperty(ref categoryVisibility5, value); }
            get { return categoryVisibility5; }
        }

        /// <summary>
        /// 设定目录名1标签的可视性
        /// </summary>
        private System.Windows.Visibility label1StatVisibility;
        /// <summary>
        /// 设定目录名1标签的可视性
        /// </summary>
        public System.Windows.Visibility Label1StatVisibility
        {
            set { SetProperty(ref label1StatVisibility, value); }
            get { return label1StatVisibility; }
        }
        /// <summary>
        /// 设定目录名2标签的可视性
        /// </summary>
        private System.Windows.Visibility label2StatVisibility;
        /// <summary>
        /// 设定目录名2标签的可视性
        /// </summary>
        public System.Windows.Visibility Label2StatVisibility
        {
            set { SetProperty(ref label2StatVisibility, value); }
            get { return label2StatVisibility; }
        }
        /// <summary>
        /// 设定目录名3标签的可视性
        /// </summary>
        private System.Windows.Visibility label3StatVisibility;
        /// <summary>
        /// 设定目录名3标签的可视性
        /// </summary>
        public System.Windows.Visibility Label3StatVisibility
        {
            set { SetProperty(ref label3StatVisibility, value); }
            get { return label3StatVisibility; }
        }
        /// <summary>
        /// 设定目录名4标签的可视性
        /// </summary>
        private System.Windows.Visibility label4StatVisibility;
        /// <summary>
        /// 设定目录名4标签的可视性
        /// </summary>
        public System.Windows.Visibility Label4StatVisibility
        {
            set { SetProperty(ref label4StatVisibility, value); }
            get { return label4StatVisibility; }
        }
        /// <summary>
        /// 设定目录名5标签的可视性
        /// </summary>
        private System.Windows.Visibility label5StatVisibility;
        /// <summary>
        /// 设定目录名5标签的可视性
        /// </summary>
        public System.Windows.Visibility Label5StatVisibility
        {
            set { SetProperty(ref label5StatVisibility, value); }
            get { return label5StatVisibility; }
        }

        /// <summary>
        /// 设定目录名1单选按钮状态
        /// </summary>
        private bool category1IsCheck;
        /// <summary>
        /// 设定目录名1单选按钮状态
        /// </summary>
        public bool Category1IsCheck
        {
            set
            {
                // Checking a category unchecks the other four through their setters; those calls
                // pass false, so they never reach this branch again and the chain does not
                // recurse.
                if (value)
                {
                    Category2IsCheck = false;
                    Category3IsCheck = false;
                    Category4IsCheck = false;
                    Category5IsCheck = false;
                    // m_selectedCategory remembers the last checked category across image changes;
                    // unchecking leaves it unchanged, and the grid loaded handler copies it into
                    // the image data's SelectedDetObjIndex.
                    m_selectedCategory = CategoryT.ClassType1;
                }
                SetProperty(ref category1IsCheck, value);
            }
            get { return category1IsCheck; }
        }
        /// <summary>
        /// 设定目录名2单选按钮状态
        /// </summary>
        private bool category2IsCheck;
        /// <summary>
        /// 设定目录名2单选按钮状态
        /// </summary>
        public bool Category2IsCheck
        {
            set
            {
                // Same exclusive pattern as Category1IsCheck: setting true clears categories 1, 3,
                // 4 and 5 and records ClassType2 as the remembered category.
                if (value)
                {
                    Category1IsCheck = false;
                    Category3IsCheck = false;
                    Category4IsCheck = false;
                    Category5IsCheck = false;
                    m_selectedCategory = CategoryT.ClassType2;
                }
                SetProperty(ref category2IsCheck, value);
            }
            get { return category2IsCheck; }
        }
        /// <summary>
        /// 设定目录名3单选按钮状态
        /// </summary>
        private bool category3IsCheck;
        /// <summary>
        /// 设定目录名3单选按钮状态
        /// </summary>
        public bool Category3IsCheck
        {
            set
            {
                // Setting true clears categories 1, 2, 4 and 5 and records ClassType3 as the
                // remembered category; setting false only clears this field.
                if (value)
                {
                    Category1IsCheck = false;
                    Category2IsCheck = false;
                    Category4IsCheck = false;
                    Category5IsCheck = false;
                    m_selectedCategory = CategoryT.ClassType3;
                }
                SetProperty(ref category3IsCheck, value);
            }
            get { return category3IsCheck; }
        }
        /// <summary>
        /// 设定目录名4单选按钮状态
        /// </summary>
        private bool category4IsCheck;
        /// <summary>
        /// 设定目录名4单选按钮状态
        /// </summary>
        public bool Category4IsCheck
        {
            set
            {
                // Setting true clears categories 1, 2, 3 and 5 and records ClassType4 as the
                // remembered category.
                if (value)
                {
                    Category1IsCheck = false;
                    Category2IsCheck = false;
                    Category3IsCheck = false;
                    Category5IsCheck = false;
                    m_selectedCategory = CategoryT.ClassType4;
                }
                SetProperty(ref category4IsCheck, value);
            }
            get { return category4IsCheck; }
        }
        /// <summary>
        /// 设定目录名5单选按钮状态
        /// </summary>
        private bool category5IsCheck;
        /// <summary>
        /// 设定目录名5单选按钮状态
        /// </summary>
        public bool Category5IsCheck
        {
            set
            {
                // Setting true clears categories 1 to 4 and records ClassType5 as the remembered
                // category.
                if (value)
                {
                    Category1IsCheck = false;
                    Category2IsCheck = false;
                    Category3IsCheck = false;
                    Category4IsCheck = false;
                    m_selectedCategory = CategoryT.ClassType5;
                }
                SetProperty(ref category5IsCheck, value);
            }
            get { return category5IsCheck; }
        }
        /// <summary>
        /// 设定目录名1文字
        /// </summary>
        private string categoryText1;
        /// <summary>
        /// 设定目录名1文字
        /// </summary>
        public string CategoryText1
        {
            set { SetProperty(ref categoryText1, value); }
            get { return categoryText1; }
        }
        /// <summary>
        /// 设定目录名2文字
        /// </summary>
        private string categoryText2;
        /// <summary>
        /// 设定目录名2文字
        /// </summary>
        public string CategoryText2
        {
            set { SetProperty(ref categoryText2, value); }
            get { return categoryText2; }
        }
        /// <summary>
        /// 设定目录名3文字
        /// </summary>
        private string categoryText3;
        /// <summary>
        /// 设定目录名3文字
        /// </summary>
        public string CategoryText3
        {
            set { SetProperty(ref categoryText3, value); }
            get { return categoryText3; }
        }
        /// <summary>
        /// 设定目录名4文字
        /// </summary>
        private string categoryText4;
        /// <summary>
        /// 设定目录名4文字
        /// </summary>
        public string CategoryText4
        {
            set { SetProperty(ref categoryText4, value); }
            get { return categoryText4; }
        }
        /// <summary>
        /// 设定目录名5文字
        /// </summary>
        private string categoryText5;
        /// <summary>
        /// 设定目录名5文字
        /// </summary>
        public string CategoryText5
        {
            set { SetProperty(ref categoryText5, value); }
            get { return categoryText5; }
        }
        /// <summary>
        /// 添加边框按钮
        /// </summary>
        private bool frameAddIsChecked;
        /// <summary>   
        /// 添加边框按钮
        /// </summary>
        public bool FrameAddIsChecked
        {
            // Loaded sets this to true, making add mode the starting state.
            set { SetProperty(ref frameAddIsChecked, value); }
            get { return frameAddIsChecked; }
        }
        /// <summary>
        /// 编辑边框按钮
        /// </summary>
        private bool frameEditIsChecked;
        /// <summary>
        /// 编辑边框按钮
        /// </summary>
        public bool FrameEditIsChecked
        {
            // When true, SetCategoryStatus recolours the selected box instead of setting the
            // colour for new boxes, and the grid loaded handler switches each newly built grid
            // into selection mode.
            set { SetProperty(ref frameEditIsChecked, value); }
            get { return frameEditIsChecked; }
        }
        /// <summary>
        /// 图片索引号对应的数量
        /// </summary>
        private string imageNoStr;
        /// <summary>
        /// 图片索引号对应的数量
        /// </summary>
        public string ImageNoStr
        {
            // Built in ShowImageProcess as "ImageIndex/ImageAllCount", for example "3/10" for the
            // third of ten images.
            set { SetProperty(ref imageNoStr, value); }
            get { return imageNoStr; }
        }
        #endregion

        #region 私有属性
        /// <summary>
        /// 当前页面
        /// </summary>
        private AiOnsiteLearnFrameSettingWindow m_AiOnsiteLearnFrameSettingWindow { get; set; }
        /// <summary>
        /// 图片显示控件
        /// </summary>
        private OnsiteImageGrid m_OnsiteImageGrid { set; get; }
        /// <summary>
        /// 绘图助手类
        /// </summary>
        private DrawGraphicsExtOnsiteHelper m_DrawGraphicsExtOnsiteHelper
        {
            // Taken from the sender of the grid loaded event, so it stays null until the first
            // OnsiteImageGrid has loaded and is replaced each time ShowImageProcess builds a new
            // grid.
            set; get;
        }
        /// <summary>
        /// 设定分类
        /// </summary>
        private CategoryT? m_selectedCategory { get; set; }
        /// <summary>
        /// 正在退出
        /// </summary>
        private bool IsClosing { set; get; } = false;
        /// <summary>
        /// AI绘图生成
        /// </summary>
        public bool IsAiGraphics { set; get; } = false;
        /// <summary>
        /// 第一个，最后一个，唯一个
        /// </summary>
        public string IsLastOrFirst { set; get; }
        /// <summary>
        /// 退出状态
        /// </summary>
        private bool IsExit { set; get; }
        /// <summary>
        /// 编辑完毕
        /// </summary>
        private bool IsEdit { set; get; }

        /// <summary>
        /// 是否选中区域
        /// </summary>
        private bool isSelected { get; set; } = false;
        /// <summary>
        /// 是否选中区域
        /// </summary>
        public bool IsSelected { set => isSelected = value; get => isSelected; }
        /// <summary>
        /// 绘图类型
        /// </summary>
        private DetectorDrawAreaT selectedAreaId { get; set; }
        /// <summary>
        /// 绘图类型
        /// </summary>
        public DetectorDrawAreaT SelectedAreaId
        { get => selectedAreaId; set { selectedAreaId = value; if (value != DetectorDrawAreaT.NOTHING) { IsSelected = true; } else { IsSelected = false; } } }

        /// <summary>
        /// 向前按钮是否可以
        /// </summary>
        private bool forwardIsEnabled;
        /// <summary>
        /// 向前按钮是否可以
        /// </summary>
        public bool ForwardIsEnabled
        {
            // ForwardCommandProcess clears this before the save and page change run; it is set
            // again by SetButtonEnabled, which ShowImageProcess calls after the new image is
            // shown.
            set { SetProperty(ref forwardIsEnabled, value); }
            get { return forwardIsEnabled; }
        }
        /// <summary>
        /// 向后按钮是否可以
        /// </summary>
        private bool backwardIsEnabled;
        /// <summary>
        /// 向后按钮是否可以
        /// </summary>
        public bool BackwardIsEnabled
        {
            // BackwardCommandProcess clears this before paging; SetButtonEnabled recomputes it
            // once the new image has been shown.
            set { SetProperty(ref backwardIsEnabled, value); }
            get { return backwardIsEnabled; }
        }
        /// <summary>
        /// 检测控件索引
        /// </summary>
        private int detControlIndex;
        /// <summary>
        /// 检测控件索引
        /// </summary>
        public int DetControlIndex
        {
            // Loaded assigns -1 then 0 so that 0 is a real change and raises a notification even
            // when the value was already 0.
            set { SetProperty(ref detControlIndex, value); }
            get { return detControlIndex; }
        }
        /// <summary>
        /// 帮助图片1
        /// </summary>
        private System.Windows.Media.ImageSource hintImageSource1;
        /// <summary>
        /// 帮助图片1
        /// </summary>
        public System.Windows.Media.ImageSource HintImageSource1
        {
            // Filled by InitHintData from the guidance image paths.
            set { SetProperty(ref hintImageSource1, value); }
            get { return hintImageSource1; }
        }
        /// <summary>
        /// 帮助图片2
        /// </summary>
        private System.Windows.Media.ImageSource hintImageSource2;
        /// <summary>
        /// 帮助图片2
        /// </summary>
        public System.Windows.Media.ImageSource HintImageSource2
        {
            set { SetProperty(ref hintImageSource2, value); }
            get { return hintImageSource2; }
        }
        /// <summary>
        /// 帮助图片3
        /// </summary>
        private System.Windows.Media.ImageSource hintImageSource3;
        /// <summary>
        /// 帮助图片3
        /// </summary>
        public System.Windows.Media.ImageSource HintImageSource3
        {
            set { SetProperty(ref hintImageSource3, value); }
            get { return hintImageSource3; }
        }
        /// <summary>
        /// 分类列表
        /// </summary>
        private readonly CategoryT[] CategoryValues =
            new CategoryT[] { CategoryT.ClassType1,
                CategoryT.ClassType2,
                CategoryT.ClassType3,
                CategoryT.ClassType4,
                CategoryT.ClassType5
            };
        #endregion

        #region 事件定义
        /// <summary>
        /// 删除所有绘图事件
        /// </summary>
        public event EventHandler<EventArgs> DeleteAllDetEvent;
        /// <summary>
        /// 翻页事件
        /// </summary>
        public event EventHandler<EventArgs> PingingEvent;

        /// <summary>
        /// 绘图结束事件
        /// </summary>
        public event EventHandler<EventArgs> DrawGraphicsOverEvent;
        /// <summary>
        /// 绘图结束事件复制
        /// </summary>
        private EventHandler<EventArgs> DrawGraphicsOverEventCopy { set; get; }

        /// <summary>
        /// 翻页按钮状态设置处理中
        /// </summary>
        private bool PingingEventProcess { set; get; }
        #endregion

        #region 页面循环显示
        /// <summary>
        /// 第1/5号目录名符合检查指令
        /// </summary>
        public ControlCommand Category1CheckCommand { get; set; }
        /// <summary>
        /// 第2/5号目录名符合检查指令
        /// </summary>
        public ControlCommand Category2CheckCommand { get; set; }
        /// <summary>
        /// 第3/5号目录名符合检查指令
        /// </summary>
        public ControlCommand Category3CheckCommand { get; set; }
        /// <summary>
        /// 第4/5号目录名符合检查指令
        /// </summary>
        public ControlCommand Category4CheckCommand { get; set; }
        /// <summary>
        /// 第5/5号目录名符合检查指令
        /// </summary>
        public ControlCommand Category5CheckCommand { get; set; }
        /// <summary>
        /// 前进指令
        /// </summary>
        public ControlCommand ForwardCommand { get; set; }
        /// <summary>
        /// 后退指令
        /// </summary>
        public ControlCommand BackwardCommand { get; set; }
        /// <summary>
        /// 绘图模式指令
        /// </summary>
        public ControlCommand DrawGraphicsCommand { get; set; }
        /// <summary>
        /// 框选模式指令
        /// </summary>
        public ControlCommand SelectDrawGraphicsCommand { get; set; }
        /// <summary>
        /// 检测区域清空指令
        /// </summary>
        public ControlCommand DetectionAreaClearCommand { get; set; }
        /// <summary>
        /// 退出指令
        /// </summary>
        public ControlCommand ExitCommand { get; set; }
        /// <summary>
        /// 关闭处理
        /// </summary>
        public void CloseProcess()
        {
            // Once ClosingProcess has let the window close, IsClosing is true and this call does
            // nothing until ShowImageProcess resets the flag.
            if (IsClosing)
            {
                return;
            }
            // Collapse the hint panel before closing so the memo state is back to closed.
            MemoExpendStyle = MemoStyle[0];
            HintGridVisibility = System.Windows.Visibility.Collapsed;
            // IsExit makes ClosingProcess let the close through without asking whether to save.
            IsExit = true;
            m_AiOnsiteLearnFrameSettingWindow.Close();
        }
        /// <summary>
        /// 页面显示
        /// </summary>
        public void Reshow()
        {
            // Snapshot the current subscribers; SettingCommandProcessByPagging invokes this copy
            // in preference to the live event and then clears it.
            DrawGraphicsOverEventCopy = DrawGraphicsOverEvent;
            ShowImageProcess();
        }
        #endregion

        #region 数据初期化
        /// <summary>
        /// 加载完毕之后处理
        /// </summary>
        /// <param name="obj">对象</param>
        public override void Loaded(object obj)
        {
            base.Loaded(obj);
            // If obj is not the window, the field becomes null and ShowImageProcess fails as soon
            // as it reaches DrawGrid.
            m_AiOnsiteLearnFrameSettingWindow = obj as AiOnsiteLearnFrameSettingWindow;
            // Base size first; ShowImageProcess may then resize the window to fit the image grid.
            Width = 850;
            Height = 650;
            ShowImageProcess();
            // The start position is worked out from Width and Height as adjusted by
            // ShowImageProcess, not from the 850 by 650 set above.
            var pos = Extension.SetWindowStartPosition(m_AiOnsiteLearnFrameSettingWindow, Width, Height);
            Top = pos.Y.ToInt();
            Left = pos.X.ToInt();
            FrameAddIsChecked = true;
            IsExit = false;
            //画像帮助图片的处理
            InitHintData();

            // Assign -1 first so that setting 0 is a change and is announced.
            DetControlIndex = -1;
            DetControlIndex = 0;
        }

        /// <summary>
        /// 窗口关闭前的数据处理
        /// </summary>
        /// <param name="obj">对象</param>
        public async override void ClosingProcess(object obj)
        {
            // After a close was approved (IsClosing true), the Close() call made below raises
            // Closing again; returning here leaves Cancel at false so that second close proceeds.
            if (IsClosing)
            {
                return;
            }

            if (obj is CancelEventArgs closingArgs)
            {
                // An exit started through ExitCommand or CloseProcess, or an image with no edits,
                // closes at once with no prompt.
                if (IsExit || !IsEdit)
                {
                    this.IsClosing = true;
                    closingArgs.Cancel = false;
                    return;
                }
                else
                {
                    // The method is async void, so the window reads Cancel as soon as the first
                    // await is hit; Cancel must already be true then, or the window would close
                    // before the save finishes.
                    closingArgs.Cancel = true;
                }

                // The message box is not awaited, so the No and Cancel branches still run before
                // the handler first returns and their Cancel values take effect directly.
                var result = ToolsUtils.ShowMessageWindow(m_AiOnsiteLearnFrameSettingWindow, new List<object> { LanguageUtils.GetLangStr("10000075") }, MessageBoxButton.YesNoCancel, MessageIconT.Attention);
                if (result == MessageBoxResult.Yes)
                {
                    // An empty parameter makes the save open the progress window and collect every
                    // box; if no image is current it returns false and the window stays open.
                    if (await SettingCommandProcessByPagging(string.Empty))
                    {
                        Unloaded(obj);
                        this.IsClosing = true;
                        closingArgs.Cancel = false;
                        // Setting Cancel after the await no longer affects the close already in
                        // progress, so the window is closed again here, and the IsClosing guard
                        // above lets that second close through.
                        m_AiOnsiteLearnFrameSettingWindow.Close();
                    }
                }
                else if (result == MessageBoxResult.No)
                {
                    // Discard edits: reset the hint panel and let this close proceed without
                    // saving.
                    Unloaded(obj);
                    closingArgs.Cancel = false;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    // Keep the window open and the edits intact.
                    closingArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 窗口关闭后的处理
        /// </summary>
        /// <param name="obj">对象</param>
        public override void Unloaded(object obj)
        {
            base.Unloaded(obj);
            // Return the hint panel to its closed state whenever the view unloads.
            MemoExpendStyle = MemoStyle[0];
            HintGridVisibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 初始化多语言
        /// </summary>
        public override void InitLanguage()
        {
            base.InitLanguage();
            // All display strings come from the language table by key, so switching language only
            // needs this method to run again.
            this.Title = LanguageUtils.GetLangStr("10000056");
            this.PageMemo = LanguageUtils.GetLangStr("10000057");
            this.Operation = LanguageUtils.GetLangStr("10000058");
            this.OperationTip = LanguageUtils.GetLangStr("10000059");
            this.AddBounding = LanguageUtils.GetLangStr("10000060");
            this.EditBounding = LanguageUtils.GetLangStr("10000061");
            this.EditDetObj = LanguageUtils.GetLangStr("10000062");
            this.DetObjTip = LanguageUtils.GetLangStr("10000063");
            this.HintStr = LanguageUtils.GetLangStr("10000064");
            this.DeleteAllStr = LanguageUtils.GetLangStr("10000071");
            this.BackStr = LanguageUtils.GetLangStr("10000072");
            this.NextStr = LanguageUtils.GetLangStr("10000073");
            this.CloseStr = LanguageUtils.GetLangStr("10000074");
            this.HintTitle = LanguageUtils.GetLangStr("10000065");
            this.HintSubTitle1 = LanguageUtils.GetLangStr("10000066");
            this.HintSubTitleInfo1 = LanguageUtils.GetLangStr("10000067");
            this.HintSubTitleInfo2 = LanguageUtils.GetLangStr("10000068");
            this.HintSubTitle2 = LanguageUtils.GetLangStr("10000069");
            this.HintSubTitle2Info1 = LanguageUtils.GetLangStr("10000070");
        }

        /// <summary>
        /// 初始化按钮指令
        /// </summary>
        public override void InitCommand()
        {
            base.InitCommand();
            // Category commands 1 to 5 call SetCategoryStatus with 0 to 4, the matching position
            // in CategoryValues.
            this.Category1CheckCommand = new ControlCommand(Category1CheckCommandProcess);
            this.Category2CheckCommand = new ControlCommand(Category2CheckCommandProcess);
            this.Category3CheckCommand = new ControlCommand(Category3CheckCommandProcess);
            this.Category4CheckCommand = new ControlCommand(Category4CheckCommandProcess);
            this.Category5CheckCommand = new ControlCommand(Category5CheckCommandProcess);
            // Forward and Backward both save the current boxes before moving to another image.
            this.ForwardCommand = new ControlCommand(ForwardCommandProcess);
            this.BackwardCommand = new ControlCommand(BackwardCommandProcess);
            this.DrawGraphicsCommand = new ControlCommand(DrawGraphicsCommandProcess);
            this.SelectDrawGraphicsCommand = new ControlCommand(SelectDrawGraphicsCommandProcess);
            this.DetectionAreaClearCommand = new ControlCommand(DetectionAreaClearCommandProcess);
            this.ExitCommand = new ControlCommand(ExitCommandProcess);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public override void InitData()
        {
            base.InitData();
            this.InitCategoryData();
            // Start with the hint panel open; MemoStyle[1] together with Visible is the open state
            // ShowMemo checks, so the first toggle closes it.
            MemoExpendStyle = MemoStyle[1];
            HintGridVisibility = System.Windows.Visibility.Visible;
        }
        #endregion

        #region 处理函数
        /// <summary>
        /// 检测区域清空处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void DetectionAreaClearCommandProcess(object obj)
        {
            // Only Cancel aborts; OK continues and removes every box on the current image.
            var result = ToolsUtils.ShowMessageWindow(m_AiOnsiteLearnFrameSettingWindow, new List<object> { LanguageUtils.GetLangStr("10000076") }, MessageBoxButton.OKCancel, MessageIconT.Ask);
            if (result == MessageBoxResult.Cancel)
            {
                return;
            }
            // The category color is only read when the helper exists. It is put back after the
            // removal so new boxes keep the chosen category.
            if (m_DrawGraphicsExtOnsiteHelper != null)
            {
                CategoryT tempColor = m_DrawGraphicsExtOnsiteHelper.CategoryColor;
                m_DrawGraphicsExtOnsiteHelper.RemoveRectGraphics(DetectorDrawAreaT.ALL);
                m_DrawGraphicsExtOnsiteHelper.SetGraphicsColor(tempColor);
            }
            // Clearing SelectedAreaId also sets IsSelected to false through its setter.
            IsSelected = false;
            SelectedAreaId = DetectorDrawAreaT.NOTHING;
            // Marks the image as edited so closing the window will ask whether to save.
            IsEdit = true;
            // Listeners receive the current image data as sender; this runs on the UI thread,
            // unlike the same event raised from the save task.
            DeleteAllDetEvent?.Invoke(inputData, new System.EventArgs());
        }
        /// <summary>
        /// 备忘录显示
        /// </summary>
        private void ShowMemo()
        {
            // 500 is also the width ShowImageProcess adds for the open panel, so for example an
            // 850 wide window becomes 1350 when opened and returns to 850 when closed.
            var moveX = 500;
            if (MemoExpendStyle == MemoStyle[0])
            {
                HintGridVisibility = System.Windows.Visibility.Visible;
                this.Width += moveX;
                MemoExpendStyle = MemoStyle[1];
            }
            else
            {
                HintGridVisibility = System.Windows.Visibility.Collapsed;
                this.Width -= moveX;
                MemoExpendStyle = MemoStyle[0];
            }
        }
        /// <summary>
        /// 退出指令处理
        /// </summary>
        /// <param name="obj">对象</param>
        private async void ExitCommandProcess(object obj)
        {
            // Unloaded collapses the hint panel before the save runs.
            Unloaded(obj);
            // obj is the command parameter; "Paging" skips the progress window, an empty value
            // saves all boxes, and any other text saves no boxes and leaves RectInfoData null.
            if (await SettingCommandProcessByPagging(obj))
            {
                // IsExit lets ClosingProcess close without a prompt; if the save returns false
                // because no image is current, the window stays open.
                IsExit = true;
                m_AiOnsiteLearnFrameSettingWindow.Close();
            }
        }

        /// <summary>
        /// 初始化帮助数据
        /// </summary>
        private void InitHintData()
        {
            var cdic = CommonUtils.GetOnsiteLearnGuidanceImagePath();
            // Each guidance image is looked up by its file name in the returned path collection
            // and loaded as a relative URI.
            HintImageSource1 = BitmapFrame.Create(new Uri(cdic["Hint1.png"], UriKind.Relative));
            HintImageSource2 = BitmapFrame.Create(new Uri(cdic["Hint2.png"], UriKind.Relative));
            HintImageSource3 = BitmapFrame.Create(new Uri(cdic["Hint3.png"], UriKind.Relative));
        }

        /// <summary>
        /// 绘图模式处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void DrawGraphicsCommandProcess(object obj)
        {
            if (m_OnsiteImageGrid != null)
            {
                // Does nothing until ShowImageProcess has built the first grid.
                m_OnsiteImageGrid.SetDrawModel = DrawModelT.DRAW_RECTANGLE;
            }
        }
        /// <summary>
        /// 后退指令处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void BackwardCommandProcess(object obj)
        {
            // The button stays disabled until SetButtonEnabled runs after the new image is shown.
            BackwardIsEnabled = false;
            PaggingCommonProcess(obj);
        }
        /// <summary>
        /// 前进指令的处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void ForwardCommandProcess(object obj)
        {
            // Same as the backward case, but paging moves to a higher index.
            ForwardIsEnabled = false;
            PaggingCommonProcess(obj, true);
        }

        /// <summary>
        /// 上一页和下一页的公共处理
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="isForward">前进</param>
        private async void PaggingCommonProcess(object obj, bool isForward = false)
        {
            // Snapshot the subscribers so the save notifies the handlers present when paging
            // began.
            DrawGraphicsOverEventCopy = DrawGraphicsOverEvent;
            if (await SettingCommandProcessByPagging(obj))
            {
                // Page only after the save succeeded; a false result leaves ImageListIndex and the
                // view unchanged.
                PagingProcess(isForward);
                DetControlIndex = 0;
                ShowImageProcess();
            }
        }

        /// <summary>
        /// 根据上一页，下一页以及退出的三种不同情况进行处理
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>是否进入下一页</returns>
        private async Task<bool> SettingCommandProcessByPagging(object obj)
        {
            // Stays null unless the parameter is empty or "Paging"; in that case nothing is sent
            // to CommonLibInterface and RectInfoData is set to null.
            Dictionary<CategoryT, List<RectInfoData>> points = null;
            var par = string.Empty;
            // obj.ToString() decides the mode, so the command parameter must be one of the
            // expected texts.
            if (obj != null)
            {
                par = obj.ToString();
            }
            // Without a showable image at ImageListIndex nothing is saved, no event is raised and
            // the caller does not page or close.
            var data = DataIsExistByIndex();
            if (data == null)
            {
                return false;
            }
            var imageId = data.ImageId;
            // Paging saves without a progress window; the empty and other parameters show one
            // until the save ends.
            if (par != "Paging")
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    Window window = m_AiOnsiteLearnFrameSettingWindow;
                    ProgressWindowHelper.OpenProcessWindow(this, window, LanguageUtils.GetLangStr("10000032"));
                }));
            }
            // Boxes are read on the calling thread before the background task starts, so the task
            // only works on the returned dictionary.
            if (string.IsNullOrEmpty(par) || par == "Paging")
            {
                points = m_DrawGraphicsExtOnsiteHelper.GetRectPoints(DetectorDrawAreaT.ALL, null);
            }

            // The strings are built on a thread-pool thread; everything after this await runs once
            // the task, including its dispatcher call, has finished.
            await Task.Run(() =>
            {
                if (points != null)
                {
                    var annotationFlg = new List<string>();
                    foreach (var itemInfo in points)
                    {
                        // Categories ClassType1 to ClassType5 become 1 to 5 in the text; any other
                        // key is skipped with all its boxes.
                        int categoryValue = 1;
                        if (itemInfo.Key == CategoryT.ClassType1)
                        {
                            categoryValue = 1;
                        }
                        else if (itemInfo.Key == CategoryT.ClassType2)
                        {
                            categoryValue = 2;
                        }
                        else if (itemInfo.Key == CategoryT.ClassType3)
                        {
                            categoryValue = 3;
                        }
                        else if (itemInfo.Key == CategoryT.ClassType4)
                        {
                            categoryValue = 4;
                        }
                        else if (itemInfo.Key == CategoryT.ClassType5)
                        {
                            categoryValue = 5;
                        }
                        else
                        {
                            continue;
                        }
                        // Each box becomes one string, and all boxes of all categories go into a
                        // single list for the image.
                        foreach (var item in itemInfo.Value)
                        {
                            var annStrBuild = new StringBuilder();
                            annStrBuild.Append(categoryValue.ToString() + ",");
                            // Each coordinate is made an integer and padded to four digits, so
                            // category 2 with a box from (12, 7) to (300, 1024) gives
                            // "2,0012,0007,0300,1024"; values of five or more digits are kept
                            // whole.
                            annStrBuild.Append(item.StartPoint.X.ToInt().ToString().PadLeft(4, '0') + ",");
                            annStrBuild.Append(item.StartPoint.Y.ToInt().ToString().PadLeft(4, '0') + ",");
                            annStrBuild.Append(item.EndPoint.X.ToInt().ToString().PadLeft(4, '0') + ",");
                            annStrBuild.Append(item.EndPoint.Y.ToInt().ToString().PadLeft(4, '0'));
                            annotationFlg.Add(annStrBuild.ToString());
                        }
                    }
                    // Dispatcher.Invoke blocks the worker until the UI thread, at SystemIdle
                    // priority, has stored the list for imageId; an empty list is stored as well.
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        CommonLibInterface.SetAnnotationData(imageId, annotationFlg);
                    }), System.Windows.Threading.DispatcherPriority.SystemIdle);
                    // With no boxes left the delete listeners are told too; here the event is
                    // raised on the worker thread.
                    if (annotationFlg.Count <= 0)
                    {
                        DeleteAllDetEvent?.Invoke(inputData, new System.EventArgs());
                    }
                }
            });
            // Close the progress window only in the modes that opened it.
            if (par != "Paging")
            {
                ProgressWindowHelper.CloseProcessWindow();
            }
            // The image entry keeps the box dictionary so listeners and later pages can read it.
            data.RectInfoData = points;
            // The snapshot wins when present; clearing it afterwards makes the next save without a
            // new snapshot use the live event.
            if (DrawGraphicsOverEventCopy != null)
            {
                DrawGraphicsOverEventCopy?.Invoke(data, new System.EventArgs());
            }
            else
            {
                DrawGraphicsOverEvent?.Invoke(data, new System.EventArgs());
            }
            DrawGraphicsOverEventCopy = null;

            return true;
        }
        /// <summary>
        /// 图片显示处理
        /// </summary>
        /// <param name="resShow">重新显示</param>
        public void ShowImageProcess(bool resShow = false)
        {
            // With no image list there is nothing to show, and the buttons and window size are
            // left as they are.
            if (ImageList == null)
            {
                return;
            }
            // A newly shown image starts unedited, and IsClosing is reset so a later close request
            // is handled again.
            IsEdit = false;
            IsClosing = false;
            var padding = 0;
            var imageInfo = DataIsExistByIndex();
            // The field is written directly, so InputData raises no notification here.
            inputData = imageInfo;
            if (imageInfo != null)
            {
                ImageNoStr = imageInfo.ImageIndex.ToString() + "/" + imageInfo.ImageAllCount.ToString();
                ImageTitle = imageInfo.ImageTitle;
                int width, height;
                // Any previous grid is removed first, so DrawGrid holds one row and one
                // OnsiteImageGrid at a time.
                if (m_AiOnsiteLearnFrameSettingWindow.DrawGrid.RowDefinitions.Count > 0)
                {
                    // Children are copied to a list first because removing them while enumerating
                    // Children would break the enumeration.
                    var removeList = new List<UIElement>();
                    foreach (var cItem in m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Children)
                    {
                        removeList.Add(cItem as UIElement);
                    }
                    foreach (var rItem in removeList)
                    {
                        m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Children.Remove(rItem);
                    }
                    m_AiOnsiteLearnFrameSettingWindow.DrawGrid.RowDefinitions.Clear();
                }
                // A new grid is built for each image; its drawing helper is only picked up when
                // its loaded event fires.
                m_AiOnsiteLearnFrameSettingWindow.DrawGrid.RowDefinitions.Add(new RowDefinition());
                // Drawing is disabled when InitCategoryData found no enabled category.
                m_OnsiteImageGrid = new OnsiteImageGrid
                {
                    IsEnabled = DrawIsEnabled
                };
                // The handler is attached before the grid is added to DrawGrid, so it is in place
                // when the grid loads.
                m_OnsiteImageGrid.OnsiteImageGridLoadedEvent += OnsiteImageGrid_OnsiteImageGridLoadedEvent;
                m_OnsiteImageGrid.CurrentWindow = m_AiOnsiteLearnFrameSettingWindow;
                m_OnsiteImageGrid.OnsiteImageListControlData = imageInfo;
                // Display height starts at 480 and the default width is 480 / 3 * 4 = 640; integer
                // division is exact for these numbers.
                height = 480;
                width = height / 3 * 4;
                if (imageInfo.ImageRatio == ImageRatioT.Ratio1_1)
                {
                    width = height;
                }
                else if (imageInfo.ImageRatio == ImageRatioT.Ratio4_3)
                {
                    width = height / 3 * 4;
                }
                else if (imageInfo.ImageRatio == ImageRatioT.Ratio9_16)
                {
                    // 9:16 uses 480 / 16 * 9 = 270, giving a 270 by 480 display.
                    width = height / 16 * 9;
                }
                else if (imageInfo.ImageRatio == ImageRatioT.Ratio16_9)
                {
                    // 16:9 keeps the default width of 640 and sets height to 640 / 16 * 9 = 360;
                    // any ratio not listed keeps 640 by 480.
                    height = width / 16 * 9;
                }
                var imageSize = new Point(width, height);
                imageSize = new Point(imageSize.X.ToInt(), imageSize.Y.ToInt());
                // A source within 2 pixels of the target in both dimensions is shown unscaled; for
                // example a 1920 by 1080 image at 16:9 is resized to 640 by 360, while a 641 by
                // 360 one is used as is.
                if (Math.Abs(imageInfo.OnsiteImageInputSource.Width - imageSize.X) > 2 ||
                    Math.Abs(imageInfo.OnsiteImageInputSource.Height - imageSize.Y) > 2)
                {
                    var bitmap = DrawGraphicsUtils.ResizeImage(DrawGraphicsUtils.ImageSourceToBitmap(imageInfo.OnsiteImageInputSource), imageSize.X.ToInt(), imageSize.Y.ToInt());
                    var bitmapImage = bitmap.ToBitmapImage();
                    // The intermediate bitmap is disposed once converted; the grid shows the
                    // converted image.
                    bitmap.Dispose();
                    m_OnsiteImageGrid.ImageSrc = bitmapImage;
                    m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Children.Add(m_OnsiteImageGrid);
                    m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Width = (int)imageSize.X + padding;
                    m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Height = (int)imageSize.Y + padding;
                }
                else
                {
                    // The grid is sized from the source itself, so it can differ from the target
                    // by up to 2 pixels.
                    m_OnsiteImageGrid.ImageSrc = imageInfo.OnsiteImageInputSource;
                    m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Children.Add(m_OnsiteImageGrid);
                    m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Width = imageInfo.OnsiteImageInputSource.Width + padding;
                    m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Height = imageInfo.OnsiteImageInputSource.Height + padding;
                }
            }
            else
            {
                // The current index has no showable image, so step in the last paging direction
                // and try again through recursion.
                if (IsUp)
                {
                    // Forward stepping stops when the index reaches Count - 1; for example with 5
                    // entries at index 4, 5 - 5 = 0, so nothing is rebuilt and the previous grid
                    // stays.
                    if (ImageList.Count() - (ImageListIndex + 1) > 0)
                    {
                        PagingProcess(true);
                        DetControlIndex = 0;
                        ShowImageProcess(resShow);
                        return;
                    }
                }
                else
                {
                    // Backward stepping stops at index 0.
                    if (ImageListIndex > 0)
                    {
                        PagingProcess(false);
                        DetControlIndex = 0;
                        ShowImageProcess(resShow);
                        return;
                    }
                }
            }
            // A reshow call skips the button update.
            if (!resShow)
            {
                SetButtonEnabled();
            }

            // Window size is derived from the grid: height above 360 adds its excess to 600, and
            // width up to 650 subtracts its shortfall from 850.
            bool isReset = false;
            var tempHeight = 360;
            var tempWight = 650;
            var winHeight = 640;
            var winWidth = 850;
            var controlHeight = m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Height.ToInt();
            var controlWidth = m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Width.ToInt();
            // For example a 480 high grid gives 600 + (480 - 360) = 720; a 360 high grid keeps the
            // default 640.
            if (controlHeight > tempHeight)
            {
                winHeight = 600;
                winHeight += m_AiOnsiteLearnFrameSettingWindow.DrawGrid.Height.ToInt() - tempHeight;
                isReset = true;
            }
            // For example a 640 wide grid gives 850 - (650 - 640) = 840 and a 270 wide grid gives
            // 470; grids built here are at most 642 wide, so this branch runs whenever an image
            // was built.
            if (tempWight >= controlWidth)
            {
                winWidth = 850;
                winWidth -= tempWight - controlWidth;
                isReset = true;
            }
            if (isReset)
            {
                // The open hint panel adds its 500, so a 640 by 480 image with the panel open
                // makes the window 1340 by 720.
                if (HintGridVisibility == System.Windows.Visibility.Visible)
                {
                    winWidth += 500;
                }
                // Because the large-font step below has already enlarged Height, the next call
                // finds it different from winHeight and resets it before enlarging it again.
                if (Width != winWidth || Height != winHeight)
                {
                    Width = winWidth;
                    Height = winHeight;
                }
            }

            // Large font enlarges the window height by 10%, for example 720 to 792, and this runs
            // even when the size above was not recalculated.
            if (GlobalVariable.FontSize == global::AiOnsiteCommonLib.Enum.FontSizeT.Large)
            {
                Height = (Height * 1.10).ToInt();
            }
        }
        /// <summary>
        /// 绘图改变之后选择状态也跟着变
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void DrawGraphicsExtOnsiteHelper_SelectedEvent(object sender, EventArgs e)
        {
            // Only data of type SelectedGraphicsData is handled; other senders are ignored.
            if (sender is SelectedGraphicsData selectgraphicsData)
            {
                SelectedAreaId = selectgraphicsData.Area;
                // Selecting a box checks the radio button of its category through the property,
                // which does not run SetCategoryStatus, so the box keeps its colour; only the
                // remembered category changes.
                if (SelectedAreaId != DetectorDrawAreaT.NOTHING)
                {
                    if (selectgraphicsData.CategoryColor == CategoryT.ClassType1)
                    {
                        Category1IsCheck = true;
                        // Each branch redraws so the selected box appears with its state; a colour
                        // outside the five categories checks nothing and skips the redraw.
                        m_DrawGraphicsExtOnsiteHelper?.ReDrawRect();
                    }
                    else if (selectgraphicsData.CategoryColor == CategoryT.ClassType2)
                    {
                        Category2IsCheck = true;
                        m_DrawGraphicsExtOnsiteHelper?.ReDrawRect();
                    }
                    else if (selectgraphicsData.CategoryColor == CategoryT.ClassType3)
                    {
                        Category3IsCheck = true;
                        m_DrawGraphicsExtOnsiteHelper?.ReDrawRect();
                    }
                    else if (selectgraphicsData.CategoryColor == CategoryT.ClassType4)
                    {
                        Category4IsCheck = true;
                        m_DrawGraphicsExtOnsiteHelper?.ReDrawRect();
                    }
                    else if (selectgraphicsData.CategoryColor == CategoryT.ClassType5)
                    {
                        Category5IsCheck = true;
                        m_DrawGraphicsExtOnsiteHelper?.ReDrawRect();
                    }
                }
            }
        }
        /// <summary>
        /// 绘图完成之后处理
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void DrawGraphicsExtOnsiteHelper_DrawOverEvent(object sender, EventArgs e)
        {
            // Any finished drawing marks the image as edited, so closing the window asks whether
            // to save.
            IsEdit = true;
            m_DrawGraphicsExtOnsiteHelper?.ImageToTop();
        }

        /// <summary>
        /// Runs when a grid built by ShowImageProcess has loaded: it adopts the sent helper as the
        /// active one, restores the saved boxes and selects the category for new boxes.
        /// </summary>
        private void OnsiteImageGrid_OnsiteImageGridLoadedEvent(object sender, EventArgs e)
        {
            // Falls back to the first category unless one of the branches below picks another.
            CategoryT categoryColor = CategoryValues[0];
            m_DrawGraphicsExtOnsiteHelper = sender as DrawGraphicsExtOnsiteHelper;
            m_DrawGraphicsExtOnsiteHelper.AutoCorrection = true;
            // Removing before adding keeps exactly one subscription even if the same helper raises
            // loaded more than once.
            m_DrawGraphicsExtOnsiteHelper.SelectedEvent -= DrawGraphicsExtOnsiteHelper_SelectedEvent;
            m_DrawGraphicsExtOnsiteHelper.SelectedEvent += DrawGraphicsExtOnsiteHelper_SelectedEvent;
            m_DrawGraphicsExtOnsiteHelper.DrawOverEvent -= DrawGraphicsExtOnsiteHelper_DrawOverEvent;
            m_DrawGraphicsExtOnsiteHelper.DrawOverEvent += DrawGraphicsExtOnsiteHelper_DrawOverEvent;

            // Reads the image entry again; its own helper holds the boxes that are copied into the
            // new grid's helper below.
            var inputData = DataIsExistByIndex();
            var rectPoints = inputData.DrawGraphicsExtOnsiteHelper.GetRectPoints(DetectorDrawAreaT.ALL, null);
            // Without data on the canvas the handler stops before restoring boxes or colour.
            var data = m_DrawGraphicsExtOnsiteHelper.OnsiteCanvas.OnsiteImageListControlData;
            if (data == null)
            {
                return;
            }

            // The category last checked in this window overrides the value stored on the image, so
            // the choice carries over to the next image.
            if (this.m_selectedCategory != null)
            {
                if (this.m_selectedCategory == CategoryT.ClassType1)
                {
                    data.SelectedDetObjIndex = 1;
                }
                else if (this.m_selectedCategory == CategoryT.ClassType2)
                {
                    data.SelectedDetObjIndex = 2;
                }
                else if (this.m_selectedCategory == CategoryT.ClassType3)
                {
                    data.SelectedDetObjIndex = 3;
                }
                else if (this.m_selectedCategory == CategoryT.ClassType4)
                {
                    data.SelectedDetObjIndex = 4;
                }
                else if (this.m_selectedCategory == CategoryT.ClassType5)
                {
                    data.SelectedDetObjIndex = 5;
                }
            }
            // With index 0 the first visible of categories 2 to 5 wins; for example with only 1
            // and 3 visible, 3 is chosen. Index 1, or an index whose category is hidden, falls
            // through to category 1.
            if ((data.SelectedDetObjIndex == 0 || data.SelectedDetObjIndex == 2) &&
                CategoryVisibility2 == System.Windows.Visibility.Visible)
            {
                categoryColor = CategoryValues[1];
                Category2IsCheck = true;
            }
            else if ((data.SelectedDetObjIndex == 0 || data.SelectedDetObjIndex == 3) &&
                CategoryVisibility3 == System.Windows.Visibility.Visible)
            {
                categoryColor = CategoryValues[2];
                Category3IsCheck = true;
            }
            else if ((data.SelectedDetObjIndex == 0 || data.SelectedDetObjIndex == 4) &&
                CategoryVisibility4 == System.Windows.Visibility.Visible)
            {
                categoryColor = CategoryValues[3];
                Category4IsCheck = true;
            }
            else if ((data.SelectedDetObjIndex == 0 || data.SelectedDetObjIndex == 5) &&
                CategoryVisibility5 == System.Windows.Visibility.Visible)
            {
                categoryColor = CategoryValues[4];
                Category5IsCheck = true;
            }
            else
            {
                // categoryColor keeps CategoryValues[0] here, even when category 1 is hidden.
                Category1IsCheck = true;
            }

            // The helper works against the source image size, not the size shown on screen.
            m_DrawGraphicsExtOnsiteHelper.ImageBaseSize = new Point(data.OnsiteImageInputSource.Width, data.OnsiteImageInputSource.Height);
            // Only a 9:16 image is treated as not horizontal.
            m_DrawGraphicsExtOnsiteHelper.ImageRotateHorizontalDirection = data.ImageRatio != ImageRatioT.Ratio9_16;
            m_DrawGraphicsExtOnsiteHelper.ShowAiGraphics(IsAiGraphics, true);
            // Boxes are restored before the colour for new boxes is set.
            m_DrawGraphicsExtOnsiteHelper.SetRectPoints(rectPoints);
            m_DrawGraphicsExtOnsiteHelper.SetGraphicsColor(categoryColor);
            // Edit mode carries across pages by putting each new grid into selection mode.
            if (FrameEditIsChecked)
            {
                SelectDrawGraphicsCommandProcess(null);
            }
        }

        /// <summary>
        /// 框选模式处理指令处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void SelectDrawGraphicsCommandProcess(object obj)
        {
            // Selection mode lets existing boxes be picked; nothing happens until the first grid
            // exists.
            if (m_OnsiteImageGrid != null)
            {
                m_OnsiteImageGrid.SetDrawModel = DrawModelT.SELECTED;
            }
        }

        /// <summary>
        /// 翻页按钮状态设置
        /// </summary>
        /// <param name="forwardButton">向前按钮</param>
        /// <returns></returns>
        private bool SetButtonEnabled(bool? forwardButton = null)
        {
            // Sets the paging buttons from where showable images lie; null checks both directions,
            // false only backward, true only forward, and the result is true only when every
            // checked button ends up enabled.
            bool result = true;
            // A nested call made while the flag is set, for example from a PingingEvent handler,
            // returns true without touching the buttons.
            if (PingingEventProcess)
            {
                return result;
            }
            PingingEventProcess = true;
            // Starting at the current index means an ordinary page finds its own image and enables
            // the button; only first, last or single pages start one step away.
            var index = ImageListIndex;
            if (forwardButton == null || !(bool)forwardButton)
            {
                // For example on "FirstPage" at index 0 the search starts at -1, finds nothing and
                // disables Backward.
                if (IsLastOrFirst == "FirstPage" || IsLastOrFirst == "OnlyOne")
                {
                    index--;
                }
                BackwardIsEnabled = true;
                if (!CheckNextImageIsExist(index))
                {
                    if (IsLastOrFirst == "FirstPage" || IsLastOrFirst == "OnlyOne")
                    {
                        BackwardIsEnabled = false;
                    }
                    else
                    {
                        // On an ordinary page with no earlier image, and when the last move was
                        // backward, listeners are asked for the previous page by sender text
                        // "PreviousPage".
                        if (!IsUp)
                        {
                            PingingEvent?.Invoke("PreviousPage", new System.EventArgs());
                        }
                    }
                }
                // Undo the step so the forward check starts from the current index again.
                if (IsLastOrFirst == "FirstPage" || IsLastOrFirst == "OnlyOne")
                {
                    index++;
                }
                result = BackwardIsEnabled;
            }
            // "LastPage" or "OnlyOne" start the forward search one past the current index; with no
            // image found Forward is disabled, otherwise after a forward move "NextPage" is
            // raised.
            if (forwardButton == null || (bool)forwardButton)
            {
                if (IsLastOrFirst == "LastPage" || IsLastOrFirst == "OnlyOne")
                {
                    index++;
                }
                ForwardIsEnabled = true;
                if (!CheckNextImageIsExist(index, true))
                {
                    if (IsLastOrFirst == "LastPage" || IsLastOrFirst == "OnlyOne")
                    {
                        ForwardIsEnabled = false;
                    }
                    else
                    {
                        if (IsUp)
                        {
                            PingingEvent?.Invoke("NextPage", new System.EventArgs());
                        }
                    }
                }
                // Combined with the backward result when both directions were checked.
                result &= ForwardIsEnabled;
            }
            PingingEventProcess = false;
            return result;
        }

        /// <summary>
        /// 检查下一张图片是否存在
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="isNext">是否是下一项</param>
        /// <returns></returns>
        private bool CheckNextImageIsExist(int index, bool isNext = false)
        {
            // Walks from index in one direction until an entry passes the same test as
            // DataIsExistByIndex or the index leaves 0..Count-1.
            bool result = false;
            // The bound is the list count while entries are matched on their Index value, so only
            // entries whose Index lies in 0..Count-1 can be found.
            while (ImageList.Count > index && index >= 0)
            {
                // Entries that are showing detectors, lack a helper or lack an image do not count;
                // the search steps past them.
                if (ImageList.Where(x => x.Index == index && x.DrawGraphicsExtOnsiteHelper != null &&
                    x.IsShowDetector == false && x.OnsiteImageInputSource != null).Count() <= 0)
                {
                    if (isNext)
                    {
                        index++;
                    }
                    else
                    {
                        index--;
                    }
                    continue;
                }
                else
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 初始化分类数据
        /// </summary>
        private void InitCategoryData()
        {
            // All categories start hidden and drawing disabled; each enabled label below turns its
            // category on.
            CategoryVisibility1 = System.Windows.Visibility.Collapsed;
            CategoryVisibility2 = System.Windows.Visibility.Collapsed;
            CategoryVisibility3 = System.Windows.Visibility.Collapsed;
            CategoryVisibility4 = System.Windows.Visibility.Collapsed;
            CategoryVisibility5 = System.Windows.Visibility.Collapsed;
            DrawIsEnabled = false;

            // Tracks whether a radio button has been checked yet, so only the first enabled
            // category is checked.
            bool isCategoryRadioIsCheck = false;
            // Labels 2 to 5 are not set here and keep their default, which for Visibility is
            // Visible.
            Label1StatVisibility = System.Windows.Visibility.Visible;
            if (OnsiteCgiJsonData.Model1_label1_stat.ToBool())
            {
                CategoryVisibility1 = System.Windows.Visibility.Visible;
                // Checking through the setter also records m_selectedCategory, which the grid
                // loaded handler later uses.
                Category1IsCheck = true;
                DrawIsEnabled = true;
                isCategoryRadioIsCheck = true;
            }
            if (OnsiteCgiJsonData.Model1_label2_stat.ToBool())
            {
                DrawIsEnabled = true;
                CategoryVisibility2 = System.Windows.Visibility.Visible;
                // Later categories are checked only when no earlier one was; for example with only
                // 2 and 4 enabled, 2 is checked.
                if (!isCategoryRadioIsCheck)
                {
                    Category2IsCheck = true;
                    isCategoryRadioIsCheck = true;
                }
            }
            if (OnsiteCgiJsonData.Model1_label3_stat.ToBool())
            {
                DrawIsEnabled = true;
                CategoryVisibility3 = System.Windows.Visibility.Visible;
                if (!isCategoryRadioIsCheck)
                {
                    Category3IsCheck = true;
                    isCategoryRadioIsCheck = true;
                }
            }
            if (OnsiteCgiJsonData.Model1_label4_stat.ToBool())
            {
                DrawIsEnabled = true;
                CategoryVisibility4 = System.Windows.Visibility.Visible;
                if (!isCategoryRadioIsCheck)
                {
                    Category4IsCheck = true;
                    isCategoryRadioIsCheck = true;
                }
            }
            if (OnsiteCgiJsonData.Model1_label5_stat.ToBool())
            {
                DrawIsEnabled = true;
                CategoryVisibility5 = System.Windows.Visibility.Visible;
                if (!isCategoryRadioIsCheck)
                {
                    Category5IsCheck = true;
                }
            }

            // When exactly one category is visible its label is hidden; for example with only
            // category 3 enabled, Label3StatVisibility becomes Collapsed.
            if (CategoryVisibility1 == System.Windows.Visibility.Visible && CategoryVisibility2 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility3 == System.Windows.Visibility.Collapsed && CategoryVisibility4 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility5 == System.Windows.Visibility.Collapsed)
            {
                Label1StatVisibility = System.Windows.Visibility.Collapsed;
            }
            else if (CategoryVisibility1 == System.Windows.Visibility.Collapsed && CategoryVisibility2 == System.Windows.Visibility.Visible &&
                CategoryVisibility3 == System.Windows.Visibility.Collapsed && CategoryVisibility4 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility5 == System.Windows.Visibility.Collapsed)
            {
                Label2StatVisibility = System.Windows.Visibility.Collapsed;
            }
            else if (CategoryVisibility1 == System.Windows.Visibility.Collapsed && CategoryVisibility2 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility3 == System.Windows.Visibility.Visible && CategoryVisibility4 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility5 == System.Windows.Visibility.Collapsed)
            {
                Label3StatVisibility = System.Windows.Visibility.Collapsed;
            }
            else if (CategoryVisibility1 == System.Windows.Visibility.Collapsed && CategoryVisibility2 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility3 == System.Windows.Visibility.Collapsed && CategoryVisibility4 == System.Windows.Visibility.Visible &&
                CategoryVisibility5 == System.Windows.Visibility.Collapsed)
            {
                Label4StatVisibility = System.Windows.Visibility.Collapsed;
            }
            else if (CategoryVisibility1 == System.Windows.Visibility.Collapsed && CategoryVisibility2 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility3 == System.Windows.Visibility.Collapsed && CategoryVisibility4 == System.Windows.Visibility.Collapsed &&
                CategoryVisibility5 == System.Windows.Visibility.Visible)
            {
                Label5StatVisibility = System.Windows.Visibility.Collapsed;
            }

            // Radio button texts come straight from the label names, whether or not each category
            // is enabled.
            CategoryText1 = OnsiteCgiJsonData.Model1_label1_name;
            CategoryText2 = OnsiteCgiJsonData.Model1_label2_name;
            CategoryText3 = OnsiteCgiJsonData.Model1_label3_name;
            CategoryText4 = OnsiteCgiJsonData.Model1_label4_name;
            CategoryText5 = OnsiteCgiJsonData.Model1_label5_name;
        }

        /// <summary>
        /// 根据索引返回图片数据
        /// </summary>
        /// <returns></returns>
        private OnsiteImageListControlData DataIsExistByIndex()
        {
            // Matches on the entry's Index value rather than its list position; null when that
            // entry shows detectors, has no helper or has no image.
            return ImageList.Where(x => x.Index == ImageListIndex &&
                x.IsShowDetector == false && x.DrawGraphicsExtOnsiteHelper != null && x.OnsiteImageInputSource != null).FirstOrDefault();
        }

        /// <summary>
        /// 导航处理
        /// </summary>
        /// <param name="isUp">前进</param>
        private void PagingProcess(bool isUp)
        {
            // Recorded so ShowImageProcess and SetButtonEnabled know the last paging direction.
            IsUp = isUp;
            if (isUp)
            {
                // The first step is unconditional; from the last position this leaves
                // ImageListIndex at Count, which matches no entry, and the loop stops at once.
                ImageListIndex++;
                while (DataIsExistByIndex() == null)
                {
                    // Skips unusable entries but stops at Count - 1 even if that entry is
                    // unusable; for example with 5 entries, from 1 with 2 and 3 unusable it lands
                    // on 4.
                    if (ImageListIndex >= ImageList.Count - 1)
                    {
                        break;
                    }
                    ImageListIndex++;
                }
            }
            else
            {
                // Backward steps mirror the forward ones and stop at 0, possibly on an unusable
                // entry.
                ImageListIndex--;
                while (DataIsExistByIndex() == null)
                {
                    if (ImageListIndex <= 0)
                    {
                        break;
                    }
                    ImageListIndex--;
                }
            }
        }

        /// <summary>
        /// 目录设定信息处理
        /// </summary>
        /// <param name="index">目录索引</param>
        private void SetCategoryStatus(int index)
        {
            // The current image entry receives the chosen category index below.
            var data = DataIsExistByIndex();
            // The helper's colour before the change; null while no grid has loaded.
            var tempColor = m_DrawGraphicsExtOnsiteHelper?.CategoryColor;
            int setSelectedDetObjIndex = 1;
            // index is 0 to 4 into CategoryValues, so command 1 maps to ClassType1 and command 5
            // to ClassType5.
            m_OnsiteImageGrid.SetGraphicsColor = CategoryValues[index];
            // The stored index comes from the radio states, which the binding has already updated,
            // with 1 as the default when only category 1 or none is checked.
            if (Category2IsCheck)
            {
                setSelectedDetObjIndex = 2;
            }
            else if (Category3IsCheck)
            {
                setSelectedDetObjIndex = 3;
            }
            else if (Category4IsCheck)
            {
                setSelectedDetObjIndex = 4;
            }
            else if (Category5IsCheck)
            {
                setSelectedDetObjIndex = 5;
            }
            // Stored on the image so the grid loaded handler can restore the category when this
            // image is shown again.
            data.SelectedDetObjIndex = setSelectedDetObjIndex;
            // In edit mode the selected box is recoloured from the old to the new category, which
            // counts as an edit.
            if (FrameEditIsChecked && tempColor != null)
            {
                IsEdit = true;
                if (m_DrawGraphicsExtOnsiteHelper == null)
                {
                    return;
                }
                m_DrawGraphicsExtOnsiteHelper.ReplaceColor(SelectedAreaId, (CategoryT)tempColor, m_OnsiteImageGrid.SetGraphicsColor.Value);
            }
            else
            {
                // In add mode only the colour for new boxes changes.
                if (m_OnsiteImageGrid.SetGraphicsColor != null)
                {
                    if (m_DrawGraphicsExtOnsiteHelper == null)
                    {
                        return;
                    }
                    m_DrawGraphicsExtOnsiteHelper.SetGraphicsColor(m_OnsiteImageGrid.SetGraphicsColor.Value);
                }
            }
            // Redraw so the change shows at once.
            m_DrawGraphicsExtOnsiteHelper?.ReDrawRect();
        }
        #endregion

        #region 按钮命令处理
        /// <summary>
        /// 目录分类5按钮选中处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void Category5CheckCommandProcess(object obj)
        {
            // Index 4 selects ClassType5.
            SetCategoryStatus(4);
        }
        /// <summary>
        /// 目录分类4按钮选中处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void Category4CheckCommandProcess(object obj)
        {
            { SetCategoryStatus(3); }
        }

        /// <summary>
        /// 目录分类3按钮选中处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void Category3CheckCommandProcess(object obj)
        {
            // Index 2 selects ClassType3.
            SetCategoryStatus(2);
        }

        /// <summary>
        /// 目录分类2按钮选中处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void Category2CheckCommandProcess(object obj)
        {
            // Index 1 selects ClassType2.
            SetCategoryStatus(1);
        }

        /// <summary>
        /// 目录分类1按钮选中处理
        /// </summary>
        /// <param name="obj">对象</param>
        private void Category1CheckCommandProcess(object obj)
        {
            // Index 0 selects ClassType1.
            SetCategoryStatus(0);
        }

        /// <summary>
        /// 绘图是否可用
        /// </summary>
        private bool DrawIsEnabled { get; set; }

        /// <summary>
        /// up
        /// </summary>
        private bool IsUp { set; get; } = false;
        #endregion
    }
}
