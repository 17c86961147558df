/*
 * Runs a WPF window that previews frames from a network camera and saves them as JPEG files into a
 * chosen folder, either one at a time or as a timed batch. InitData sets the default folder, fills
 * the two combo sources and starts a background preview loop that polls a still picture about
 * every 500 ms until Unloaded clears IsRunning. The Shoot command and the Start loop both call
 * SaveImageProcess, which fetches a fresh picture, rejects frames smaller than 1280x720, writes a
 * file named by timestamp and refreshes the file count. Start runs its own thread, paced by the
 * interval combo and sized by the image-number combo. Stop resets the progress display, and Close
 * (or window closing) stops saving, may open the folder and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GarsaVik.AiOnsiteCommonLib.Common;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineTools.Common;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using GarsaVik.AiOnsiteOfflineTools.View;
using GarsaVik.AiOnsiteOfflineTools.View.PSSCT;
using Size = System.Windows.Size;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel.PSSCT;

/// <summary>
/// AiOnsite影像收集
/// </summary>
public class AiOnsiteImageCollectionWindowModel : BaseViewModel
{
    #region 字段或属性

    /// <summary>
    /// Minimum frame size for saving: SaveImageProcess fails the check when either side is smaller,
    /// so 1920x1080 passes while 1280x600 or 1024x768 is rejected and nothing is written.
    /// </summary>
    private readonly Size _checkSize = new Size(1280, 720); // 收集的影像大小要大於等於
    /// <summary>
    /// Set by the preview loop on the first failed camera read, so the error dialog and shutdown
    /// happen only once; CloseCommandProcess also reads it and skips opening the folder when it is
    /// set.
    /// </summary>
    private bool isShowMsg;
    private string pageMemo;
    private string saveFolderTo;
    private string saveFolder;
    private string designated;
    private string manualSavePhoto;
    private string shoot;
    private string autoSavePhoto;
    private string saveInterval;
    private string saveNumber;
    private string start;
    private string stop;
    private int learnSaveImageNumberComboIndex;
    /// <summary>
    /// Null means no image-number choice is selected yet, in which case GetSaveImageNumber falls
    /// back to 10 images.
    /// </summary>
    private KeyValuePair<int, string>? learnSaveImageNumberComboItem;
    private Dictionary<int, string> learnSaveImageNumberComboSource;
    private int learnSaveIntervalIndex;
    private KeyValuePair<int, string>? learnSaveIntervalComboItem;
    private Dictionary<int, string> learnSaveIntervalComboSource;
    private ImageBrush cameraImage;
    private int canvasWidth;
    private int canvasHeight;
    private string saveFolderVal;
    private string saveImageRunningInfo;
    private bool saveImageProcessError;
    private ActionStatusT actionStatus;
    private int saveImageProgressValue;
    private string saveFolderInfo;
    private string shootInfo;
    private string autoSaveInfo;
    private string collectionMethod;
    private string collectionMethod_Title1;
    private string collectionMethod_Title2;
    private string collectionMethod_Info1;
    private string collectionMethod_Info2;
    private string collectionHint;
    private string collectionSaveNumber;
    private string collectionSaveNumberInfo;
    private string collectionSaveCompleted;
    private Style memoExpendStyle;
    private bool memoExpendStyleIsChecked;
    private Visibility hintGridVisibility;
    private ImageSource hintImageSource;
    private string closeStr;
    private bool shootIsEnabled;
    /// <summary>
    /// Condition of the preview loop in ShowImage; Unloaded clears it and the loop exits after its
    /// current pass.
    /// </summary>
    private bool IsRunning { get; set; } = true;
    /// <summary>
    /// Blocks a second Start while a batch runs and is also the auto-save loop's condition; Stop, a
    /// size-check failure and reaching 100 percent all clear it.
    /// </summary>
    private bool IsSaving { get; set; }
    /// <summary>
    /// Resolved in Loaded and passed to every message window and to the progress window, so it is
    /// null until Loaded has run.
    /// </summary>
    private AiOnsiteImageCollectionWindow m_AiOnsiteImageCollectionWindow { get; set; }
    /// <summary>
    /// Holds the most recently created auto-save thread; the loop compares itself with this field,
    /// so a thread that is no longer the one stored here leaves at its next check.
    /// </summary>
    private Thread _autoSaveThread { get; set; }

    /// <summary>
    /// 説明
    /// </summary>
    public string PageMemo
    {
        get => pageMemo;
        set => SetProperty(ref pageMemo, value);
    }

    /// <summary>
    /// 取得影像儲存路徑
    /// </summary>
    public string SaveFolderTo
    {
        get => saveFolderTo;
        set => SetProperty(ref saveFolderTo, value);
    }

    /// <summary>
    /// 指定儲存路徑
    /// </summary>
    public string SaveFolder
    {
        get => saveFolder;
        set => SetProperty(ref saveFolder, value);
    }

    /// <summary>
    /// 指定
    /// </summary>
    public string Designated
    {
        get => designated;
        set => SetProperty(ref designated, value);
    }

    /// <summary>
    /// 手動保存照片
    /// </summary>
    public string ManualSavePhoto
    {
        get => manualSavePhoto;
        set => SetProperty(ref manualSavePhoto, value);
    }

    /// <summary>
    /// 拍攝
    /// </summary>
    public string Shoot
    {
        get => shoot;
        set => SetProperty(ref shoot, value);
    }

    /// <summary>
    /// 自動保存照片
    /// </summary>
    public string AutoSavePhoto
    {
        get => autoSavePhoto;
        set => SetProperty(ref autoSavePhoto, value);
    }

    /// <summary>
    /// 保存間隔時間
    /// </summary>
    public string SaveInterval
    {
        get => saveInterval;
        set => SetProperty(ref saveInterval, value);
    }

    /// <summary>
    /// 保存張數
    /// </summary>
    public string SaveNumber
    {
        get => saveNumber;
        set => SetProperty(ref saveNumber, value);
    }

    /// <summary>
    /// 開始
    /// </summary>
    public string Start
    {
        get => start;
        set => SetProperty(ref start, value);
    }

    /// <summary>
    /// 停止
    /// </summary>
    public string Stop
    {
        get => stop;
        set => SetProperty(ref stop, value);
    }

    /// <summary>
    /// 收集保存圖片張數ComboBox-Index
    /// </summary>
    public int LearnSaveImageNumberComboIndex
    {
        get => learnSaveImageNumberComboIndex;
        set => SetProperty(ref learnSaveImageNumberComboIndex, value);
    }

    /// <summary>
    /// 收集保存圖片張數ComboBox-項目
    /// </summary>
    public KeyValuePair<int, string>? LearnSaveImageNumberComboItem
    {
        get => learnSaveImageNumberComboItem;
        set => SetProperty(ref learnSaveImageNumberComboItem, value);
    }

    /// <summary>
    /// 收集保存圖片張數ComboBox-數據源
    /// </summary>
    public Dictionary<int, string> LearnSaveImageNumberComboSource
    {
        get => learnSaveImageNumberComboSource;
        set => SetProperty(ref learnSaveImageNumberComboSource, value);
    }

    /// <summary>
    /// 收集保存圖片間隔ComboBox-Index
    /// </summary>
    public int LearnSaveIntervalIndex
    {
        get => learnSaveIntervalIndex;
        set => SetProperty(ref learnSaveIntervalIndex, value);
    }

    /// <summary>
    /// 收集保存圖片間隔ComboBox-項目
    /// </summary>
    public KeyValuePair<int, string>? LearnSaveIntervalComboItem
    {
        get => learnSaveIntervalComboItem;
        set => SetProperty(ref learnSaveIntervalComboItem, value);
    }

    /// <summary>
    /// 收集保存圖片間隔ComboBox-數據源
    /// </summary>
    public Dictionary<int, string> LearnSaveIntervalComboSource
    {
        get => learnSaveIntervalComboSource;
        set => SetProperty(ref learnSaveIntervalComboSource, value);
    }

    /// <summary>
    /// 相機的圖像
    /// </summary>
    public ImageBrush CameraImage
    {
        get => cameraImage;
        set => SetProperty(ref cameraImage, value);
    }

    /// <summary>
    /// 容器寬度
    /// </summary>
    public int CanvasWidth
    {
        get => canvasWidth;
        set => SetProperty(ref canvasWidth, value);
    }

    /// <summary>
    /// 容器高度
    /// </summary>
    public int CanvasHeight
    {
        get => canvasHeight;
        set => SetProperty(ref canvasHeight, value);
    }

    /// <summary>
    /// 保存影像的文件夾
    /// </summary>
    public string SaveFolderVal
    {
        get => saveFolderVal;
        set => SetProperty(ref saveFolderVal, value);
    }

    /// <summary>
    /// 保存影像執行中訊息
    /// </summary>
    public string SaveImageRunningInfo
    {
        get => saveImageRunningInfo;
        set => SetProperty(ref saveImageRunningInfo, value);
    }

    /// <summary>
    /// 保存影像執行中有無錯誤(1=有)
    /// </summary>
    public bool SaveImageProcessError
    {
        get => saveImageProcessError;
        set => SetProperty(ref saveImageProcessError, value);
    }

    /// <summary>
    /// 動作狀態
    /// </summary>
    public ActionStatusT ActionStatus
    {
        get => actionStatus;
        set => SetProperty(ref actionStatus, value);
    }

    /// <summary>
    /// 保存影像-進度條值
    /// </summary>
    public int SaveImageProgressValue
    {
        get => saveImageProgressValue;
        set => SetProperty(ref saveImageProgressValue, value);
    }

    /// <summary>
    /// 保存影像文件夾訊息
    /// </summary>
    public string SaveFolderInfo
    {
        get => saveFolderInfo;
        set => SetProperty(ref saveFolderInfo, value);
    }

    /// <summary>
    /// 拍攝訊息
    /// </summary>
    public string ShootInfo
    {
        get => shootInfo;
        set => SetProperty(ref shootInfo, value);
    }

    /// <summary>
    /// 自動保存訊息
    /// </summary>
    public string AutoSaveInfo
    {
        get => autoSaveInfo;
        set => SetProperty(ref autoSaveInfo, value);
    }

    /// <summary>
    /// 收集影像方式
    /// </summary>
    public string CollectionMethod
    {
        get => collectionMethod;
        set => SetProperty(ref collectionMethod, value);
    }

    /// <summary>
    /// 收集影像方式-Title1
    /// </summary>
    public string CollectionMethod_Title1
    {
        get => collectionMethod_Title1;
        set => SetProperty(ref collectionMethod_Title1, value);
    }

    /// <summary>
    /// 收集影像方式-Title2
    /// </summary>
    public string CollectionMethod_Title2
    {
        get => collectionMethod_Title2;
        set => SetProperty(ref collectionMethod_Title2, value);
    }

    /// <summary>
    /// 收集影像方式-Info1
    /// </summary>
    public string CollectionMethod_Info1
    {
        get => collectionMethod_Info1;
        set => SetProperty(ref collectionMethod_Info1, value);
    }

    /// <summary>
    /// 收集影像方式-Info2
    /// </summary>
    public string CollectionMethod_Info2
    {
        get => collectionMethod_Info2;
        set => SetProperty(ref collectionMethod_Info2, value);
    }

    /// <summary>
    /// 小提示
    /// </summary>
    public string CollectionHint
    {
        get => collectionHint;
        set => SetProperty(ref collectionHint, value);
    }

    /// <summary>
    /// 目前保存張數
    /// </summary>
    public string CollectionSaveNumber
    {
        get => collectionSaveNumber;
        set => SetProperty(ref collectionSaveNumber, value);
    }

    /// <summary>
    /// 目前保存張數-Info
    /// </summary>
    public string CollectionSaveNumberInfo
    {
        get => collectionSaveNumberInfo;
        set => SetProperty(ref collectionSaveNumberInfo, value);
    }

    /// <summary>
    /// 收集已完成
    /// </summary>
    public string CollectionSaveCompleted
    {
        get => collectionSaveCompleted;
        set => SetProperty(ref collectionSaveCompleted, value);
    }

    /// <summary>
    /// 說明按鈕的顯示樣式
    /// </summary>
    public Style MemoExpendStyle
    {
        get => memoExpendStyle;
        set => SetProperty(ref memoExpendStyle, value);
    }

    /// <summary>
    /// 說明按鈕的顯示樣式-IsChecked
    /// </summary>
    public bool MemoExpendStyleIsChecked
    {
        get => memoExpendStyleIsChecked;
        set
        {
            // No equality check: every assignment, even of the same value, calls ShowMemo, which
            // toggles the hint panel and the window width.
            memoExpendStyleIsChecked = value;
            ShowMemo();
            OnPropertyChanged(nameof(MemoExpendStyleIsChecked));
        }
    }

    /// <summary>
    /// 小提示區塊顯示
    /// </summary>
    public Visibility HintGridVisibility
    {
        get => hintGridVisibility;
        set
        {
            // Raises the change notification on every assignment, even when the value is the same.
            hintGridVisibility = value;
            OnPropertyChanged(nameof(HintGridVisibility));
        }
    }

    /// <summary>
    /// 小提示圖
    /// </summary>
    public ImageSource HintImageSource
    {
        get => hintImageSource;
        set => SetProperty(ref hintImageSource, value);
    }

    /// <summary>
    /// 關閉
    /// </summary>
    public string CloseStr
    {
        get => closeStr;
        set => SetProperty(ref closeStr, value);
    }

    /// <summary>
    /// 拍攝是否可用
    /// </summary>
    public bool SootIsEnabled
    {
        get => shootIsEnabled;
        set => SetProperty(ref shootIsEnabled, value);
    }

    #endregion


    #region 事件

    /// <summary>
    /// 載入
    /// </summary>
    public override void Loaded(object obj)
    {
        // Once _isLoadRunning is set, later calls return at once, so the window is resolved and
        // positioned only on the first Loaded.
        if (_isLoadRunning)
        {
            return;
        }

        _isLoadRunning = true;
        base.Loaded(obj);
        IsRunning = true;
        // obj is either the window itself or a RoutedEventArgs whose OriginalSource is the window;
        // both paths cast to AiOnsiteImageCollectionWindow and throw if it is another type.
        if (obj as Window != null)
        {
            m_AiOnsiteImageCollectionWindow = (AiOnsiteImageCollectionWindow)obj;
        }
        else
        {
            m_AiOnsiteImageCollectionWindow = (AiOnsiteImageCollectionWindow)((RoutedEventArgs)obj).OriginalSource;
        }

        // 設定視窗顯示起始座標
        SetWindowSize(1380, 750);
        // The start point is computed from the Width and Height that SetWindowSize just set, then
        // rounded to whole pixels for Top and Left.
        var pStart = m_AiOnsiteImageCollectionWindow.SetWindowStartPosition(Width, Height);
        Top = pStart.Y.ToInt();
        Left = pStart.X.ToInt();
    }

    /// <summary>
    /// 關閉程序
    /// </summary>
    public override void Unloaded(object obj)
    {
        base.Unloaded(obj);
        // Puts the memo toggle back to its collapsed style with the hint hidden; clearing
        // IsRunning ends the preview loop and clearing IsSaving ends the auto-save loop at its
        // next check.
        MemoExpendStyle = MemoStyle[0];
        HintGridVisibility = Visibility.Collapsed;
        IsRunning = false;
        IsSaving = false;
    }

    /// <summary>
    /// 初始化語系
    /// </summary>
    public override void InitLanguage()
    {
        base.InitLanguage();
        // Each label is looked up by its numeric resource key; the text given to
        // CollectionSaveNumber here is replaced later, because GetImageCount uses the same key as
        // a format string with the file count.
        Title = LanguageUtils.GetLangStr("10000077");
        PageMemo = LanguageUtils.GetLangStr("10000078");
        SaveFolderTo = LanguageUtils.GetLangStr("10000079");
        SaveFolder = LanguageUtils.GetLangStr("10000080");
        ManualSavePhoto = LanguageUtils.GetLangStr("10000082");
        Shoot = LanguageUtils.GetLangStr("10000083");
        AutoSavePhoto = LanguageUtils.GetLangStr("10000084");
        SaveInterval = LanguageUtils.GetLangStr("10000085");
        SaveNumber = LanguageUtils.GetLangStr("10000097");
        Start = LanguageUtils.GetLangStr("10000110");
        Stop = LanguageUtils.GetLangStr("10000111");
        ShootInfo = LanguageUtils.GetLangStr("10000178");
        AutoSaveInfo = LanguageUtils.GetLangStr("10000179");
        CollectionMethod = LanguageUtils.GetLangStr("10000180");
        CollectionMethod_Title1 = LanguageUtils.GetLangStr("10000181");
        CollectionMethod_Title2 = LanguageUtils.GetLangStr("10000183");
        CollectionMethod_Info1 = LanguageUtils.GetLangStr("10000182");
        CollectionMethod_Info2 = LanguageUtils.GetLangStr("10000184");
        CollectionHint = LanguageUtils.GetLangStr("10000185");
        CollectionSaveNumber = LanguageUtils.GetLangStr("10000186");
        CollectionSaveNumberInfo = LanguageUtils.GetLangStr("10000187");
        CollectionSaveCompleted = LanguageUtils.GetLangStr("10000188");
        CloseStr = LanguageUtils.GetLangStr("10000074");
    }

    /// <summary>
    /// 初始化資料與命令
    /// </summary>
    public override void InitData()
    {
        // Order matters: both combo sources exist before their indices are set, and ShowImage
        // assigns SaveFolderVal synchronously before GetImageCount reads it, while its camera loop
        // runs on a pool thread.
        base.InitData();
        CreateLearnSaveImageNumberComboData();
        CreateLearnSaveIntervalComboData();
        ShowImage();
        GetImageCount();
        // Starts in the expanded state: MemoStyle[1] with the hint visible is the state ShowMemo
        // treats as expanded, so the first toggle collapses it.
        MemoExpendStyle = MemoStyle[1];
        HintGridVisibility = Visibility.Visible;
        InitHintData();
        // Passing through -1 before 0 ensures a change is raised even when the index already holds
        // 0, its default value, so the view receives the first-item selection.
        LearnSaveIntervalIndex = -1;
        LearnSaveIntervalIndex = 0;
        LearnSaveImageNumberComboIndex = -1;
        LearnSaveImageNumberComboIndex = 0;
        // Shooting stays disabled until the preview loop has shown its first frame and sets
        // SootIsEnabled to true.
        ActionStatus = ActionStatusT.Completed; // 預設為完成狀態
        SootIsEnabled = false;
    }

    /// <summary>
    /// 初始化命令
    /// </summary>
    public override void InitCommand()
    {
        base.InitCommand();
        // Each command calls one of the private handlers below; ClosingProcess also goes through
        // CloseCommandProcess.
        SelectSaveFolderCommand = new ControlCommand(SelectSaveFolderCommandProcess);
        ShootCommand = new ControlCommand(ShootCommandProcess);
        StartCommand = new ControlCommand(StartCommandProcess);
        StopCommand = new ControlCommand(StopCommandProcess);
        CloseCommand = new ControlCommand(CloseCommandProcess);
    }

    /// <summary>
    /// 關閉程序
    /// </summary>
    public override void ClosingProcess(object obj)
    {
        // Closing the window takes the same path as the Close button: stop saving, maybe open the
        // folder, shut down.
        CloseCommandProcess(obj);
    }

    /// <summary>
    /// 關閉命令
    /// </summary>
    private void CloseCommandProcess(object obj)
    {
        try
        {
            // Stops the auto-save first; Directory.Exists is false for a null or empty path, so no
            // folder is opened then, and any exception, including one from Shutdown, is swallowed.
            StopCommandProcess(obj);
            if (Directory.Exists(SaveFolderVal) && !isShowMsg) // 告警時不開啟資料夾
            {
                // UseShellExecute makes the shell open the directory in its default file browser
                // rather than trying to run it as a program.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(SaveFolderVal) { UseShellExecute = true });
            }
            Application.Current.Shutdown();
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// 取得小提示資料
    /// </summary>
    private void InitHintData()
    {
        var guidanceImagePaths = CommonUtils.GetOnsiteLearnGuidanceImagePath();
        // The guidance path is looked up by file name and loaded as a relative Uri, which WPF
        // resolves against the application base.
        this.HintImageSource = BitmapFrame.Create(new Uri(guidanceImagePaths["ImageCollectionHint.png"], UriKind.Relative));
    }

    /// <summary>
    /// 顯示說明控制項
    /// </summary>
    private void ShowMemo()
    {
        // 寬度擴大或縮小 350為固定值
        var changeWidth = CommonUtils.GetNewSize(350, Height).Width;
        // MemoStyle[0] marks the collapsed state: expanding shows the hint and widens the window
        // by changeWidth, collapsing hides it and narrows it by the value computed from the
        // current Height.
        if (MemoExpendStyle == MemoStyle[0])
        {
            this.HintGridVisibility = Visibility.Visible;
            this.Width += changeWidth;
            MemoExpendStyle = MemoStyle[1];
        }
        else
        {
            this.HintGridVisibility = Visibility.Collapsed;
            this.Width -= changeWidth;
            MemoExpendStyle = MemoStyle[0];
        }
    }

    /// <summary>
    /// 取得影像張數
    /// </summary>
    private void GetImageCount()
    {
        // A null or empty folder leaves the count text unchanged.
        if (string.IsNullOrEmpty(SaveFolderVal))
        {
            return;
        }

        var i = 0;
        // A missing folder counts as 0.
        if (Directory.Exists(SaveFolderVal))
        {
            var extensions = new[] { "jpg", "png" };
            // Only the top-level folder is scanned, and the text after the last dot is compared
            // case-insensitively: a.JPG and b.png count, c.jpeg and d.bmp do not.
            i = Directory.GetFiles(SaveFolderVal, "*.*").Where(f => extensions.Contains(f.Split('.').Last().ToLower())).ToArray().Length;
        }

        // For example, 12 matching files produce the localized count text formatted with 12.
        CollectionSaveNumber = string.Format(LanguageUtils.GetLangStr("10000186"), i);
    }

    /// <summary>
    /// 停止按鈕
    /// </summary>
    private void StopCommandProcess(object obj)
    {
        try
        {
            // Clearing IsSaving makes the loop exit at its next check; the display always shows
            // Completed at 100 percent, however far the batch got.
            IsSaving = false;
            SaveImageRunningInfo = string.Empty;
            SaveImageProcessError = false;
            ActionStatus = ActionStatusT.Completed; // 顯示成完成
            SaveImageProgressValue = 100; // 顯示100%
            // When the auto-save loop calls Stop itself, it is the current thread, so it is not
            // aborted and leaves through its own break; from another thread any exception raised
            // by Abort is swallowed.
            if (_autoSaveThread != Thread.CurrentThread)
            {
                _autoSaveThread?.Abort();
            }
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// 取得儲存影像時間間隔，轉換成毫秒
    /// </summary>
    private int GetSaveInterval()
    {
        // One second is multiplied by a factor chosen from the interval key, which uses the same
        // keys 3 to 13 as CreateLearnSaveIntervalComboData; for example key 9 gives 1000 * 300 =
        // 300000 ms and key 13 gives 3600000 ms. A null item or an unknown key keeps 1000 ms.
        var saveInterval = 1000; // 默認1「秒」的毫秒
        if (LearnSaveIntervalComboItem != null)
        {
            switch (LearnSaveIntervalComboItem.Value.Key)
            {
                case 3: // 10秒
                    saveInterval *= 10;
                    break;
                case 4: // 20秒
                    saveInterval *= 20;

                    break;
                case 5: // 30秒
                    saveInterval *= 30;
                    break;
                case 6: // 40秒
                    saveInterval *= 40;
                    break;
                case 7: // 50秒
                    saveInterval *= 50;
                    break;
                case 8: // 60秒
                    saveInterval *= 60;
                    break;
                case 9: // 5分
                    saveInterval *= 300;
                    break;
                case 10: // 10分
                    saveInterval *= 600;
                    break;
                case 11: // 15分
                    saveInterval *= 900;
                    break;
                case 12: // 30分
                    saveInterval *= 1800;
                    break;
                case 13: // 1小時
                    saveInterval *= 3600;
                    break;
            }
        }

        return saveInterval;
    }

    /// <summary>
    /// 取得儲存圖片張數
    /// </summary>
    private int GetSaveImageNumber()
    {
        // Ten images are multiplied by a factor chosen from the key (keys 1 to 12); for example
        // key 11 gives 150 and key 12 gives 200, and a null item or an unknown key keeps 10.
        var saveImageNumber = 10; // 默認10張
        if (LearnSaveImageNumberComboItem != null)
        {
            switch (LearnSaveImageNumberComboItem.Value.Key)
            {
                case 1: // 10張
                    saveImageNumber *= 1;
                    break;
                case 2: // 20張
                    saveImageNumber *= 2;
                    break;
                case 3: // 30張
                    saveImageNumber *= 3;
                    break;
                case 4: // 40張
                    saveImageNumber *= 4;
                    break;
                case 5: // 50張
                    saveImageNumber *= 5;
                    break;
                case 6: // 60張
                    saveImageNumber *= 6;
                    break;
                case 7: // 70張
                    saveImageNumber *= 7;
                    break;
                case 8: // 80張
                    saveImageNumber *= 8;
                    break;
                case 9: // 90張
                    saveImageNumber *= 9;
                    break;
                case 10: // 100張
                    saveImageNumber *= 10;
                    break;
                case 11: // 150張
                    saveImageNumber *= 15;
                    break;
                case 12: // 200張
                    saveImageNumber *= 20;
                    break;
            }
        }
        return saveImageNumber;
    }

    /// <summary>
    /// 開始按鈕
    /// </summary>
    private void StartCommandProcess(object obj)
    {
        // Set before the IsSaving check, so a click during a running batch also marks Runing and
        // then returns.
        ActionStatus = ActionStatusT.Runing; // 顯示成進行中
        // Interval and count are read once per Start, so changing the combos during a batch does
        // not affect it.
        var saveInterval = GetSaveInterval();
        var saveImageNumber = GetSaveImageNumber();
        if (IsSaving)
        {
            return;
        }

        var savedCount = 0;
        var infoMsg = LanguageUtils.GetLangStr("10000141");
        // The same format string later receives the percent value; here it starts with a count of
        // 0.
        SaveImageRunningInfo = string.Format(infoMsg, savedCount);
        IsSaving = true;
        _autoSaveThread = new Thread(() =>
        {
            // Each pass makes one save attempt; the loop runs only while IsSaving is set and this
            // thread is still the one stored in _autoSaveThread.
            while (IsSaving && _autoSaveThread == Thread.CurrentThread)
            {
                // 停止儲存或進度滿100%
                var r = true;
                // r is reset to true on every pass; SaveImageProcess sets it to false when the
                // fetched frame is below the minimum size.
                var isSaveImageError = SaveImageProcess(ref r, saveInterval, _checkSize);
                if (r == false)
                {
                    // A frame that is too small ends the batch: the error is shown from this
                    // worker thread, then Stop runs without aborting this thread and the loop
                    // breaks.
                    IsSaving = false;
                    ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteImageCollectionWindow, new List<object> { LanguageUtils.GetLangStr("10000009") }, MessageIconT.Error);
                    StopCommandProcess(null);
                    break;
                }

                // True after a failed camera read or an exception while saving or counting; the
                // error text is set on the UI thread and the loop ends.
                if (isSaveImageError)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                        {
                            SaveImageProcessError = true;
                            SaveImageRunningInfo = ToolsUtils.FormatMsg(LanguageUtils.GetLangStr("10000118"), "");
                        }
                        , System.Windows.Threading.DispatcherPriority.SystemIdle);
                    break;
                }

                var percent = "0";
                // Invoke waits for the UI-thread delegate, so percent is set before the check
                // below; it is truncated, for example 3 of 20 gives 15 and 20 of 20 gives 100.
                Application.Current.Dispatcher.Invoke(() =>
                    {
                        SaveImageProcessError = false;
                        savedCount++;
                        percent = ((int)((double.Parse(savedCount.ToString()) / double.Parse(saveImageNumber.ToString())) * 100)).ToString();
                        SaveImageProgressValue = int.Parse(percent);
                        SaveImageRunningInfo = string.Format(infoMsg, percent);
                    }
                    , System.Windows.Threading.DispatcherPriority.SystemIdle);

                // 進度節點到100% 離開迴圈 將儲存狀態設為false 走StopCommandProcess
                if (int.Parse(percent) >= 100)
                {
                    // The batch is complete: Stop clears the running text, and the completed text
                    // is written after it so that it stays on screen.
                    IsSaving = false;
                    StopCommandProcess(null);
                    SaveImageRunningInfo = LanguageUtils.GetLangStr("10000188");
                    break;
                }

                // Sleeps only if still saving, so a Stop that arrives during the sleep takes
                // effect after the thread wakes, unless the thread is aborted.
                if (IsSaving)
                {
                    Thread.Sleep(saveInterval);
                }
            }        
        });

        // A new Thread is a foreground thread by default, so it can keep the process alive until
        // its loop ends.
        _autoSaveThread.Start();
    }

    /// <summary>
    /// 選擇文件夾
    /// </summary>
    private void SelectSaveFolderCommandProcess(object obj)
    {
        // The dialog opens at the current folder; the selected path is turned into the collection
        // path before use, so SaveFolderVal holds the derived path, not the raw selection.
        var dialog = new System.Windows.Forms.FolderBrowserDialog()
        {
            SelectedPath = SaveFolderVal
        };
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            var path = CommonUtils.GetAiOnsiteImageCollectionPath(dialog.SelectedPath);
            // 安全性驗證
            var isSecurity = CommonUtils.IsDirSecurity(path);
            // A path that fails IsDirSecurity keeps the previous folder and shows an error; in
            // both cases the count is refreshed, and Cancel changes nothing.
            if (isSecurity)
            {
                SaveFolderVal = path;
            }
            else
            {
                ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteImageCollectionWindow, new List<object>{ LanguageUtils.GetLangStr("10000013") }, MessageIconT.Error);
            }
            GetImageCount();
        }
    }

    /// <summary>
    /// 刷新按鈕
    /// </summary>
    private async void ShootCommandProcess(object obj)
    {
        // The progress window stays open while one save runs on a pool thread; the lambda captures
        // the locals, so the results are visible after await.
        ProgressWindowHelper.OpenProcessWindow(this, m_AiOnsiteImageCollectionWindow);
        var isError = false;
        var checkRes = true;
        // No timeout is passed here, only the minimum size; checkRes and the returned error flag
        // are read after the task completes.
        await Task.Run(() => { isError = SaveImageProcess(ref checkRes, checkSize: _checkSize); });
        ProgressWindowHelper.CloseProcessWindow();
        // A frame that is too small is reported first and returns, so the generic warning is shown
        // only when the size check passed.
        if (checkRes == false)
        {
            ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteImageCollectionWindow, new List<object> { LanguageUtils.GetLangStr("10000009") }, MessageIconT.Error);
            return;
        }

        if (isError)
        {
            ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteImageCollectionWindow, new List<object> { LanguageUtils.GetLangStr("10000140") }, MessageIconT.Warning);
        }
    }

    /// <summary>
    /// 保存&顯示影像的process
    /// </summary>
    private bool SaveImageProcess(ref bool checkRes, int? timeout = null, Size? checkSize = null)
    {
        // Returns true when the camera read fails, the image entry is missing or not a bitmap, or
        // saving or counting throws. A folder that cannot be created returns false.
        var result = false;
        // yyyyMMdd_HHmmss.jpg
        var saveDateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
        // Records the first save time once; later saves leave an existing value unchanged.
        if (string.IsNullOrEmpty(GlobalVariable.StartDateTime))
        {
            GlobalVariable.StartDateTime = saveDateTime;
        }

        // This variable first holds the folder and then the full file path.
        var folder = SaveFolderVal;

        try
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }
        catch
        {
            ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteImageCollectionWindow, new List<object> { LanguageUtils.GetLangStr("10000140") }, MessageIconT.Warning);
            return result;
        }

        // File names are to the second, so two saves in the same second map to the same file name.
        folder = Path.Combine(folder, saveDateTime + ".jpg");
        // 讀IP Cam
        var parData = CommonUtils.GetParameterData();
        // Each save fetches its own still picture with a 3000 ms timeout; the preview frame is not
        // reused.
        var img = CommonLibInterface.GetStillPicture(new HttpInputData() { UserName = parData.UserName, Password = parData.Password, IpAddress = parData.Url, NetworkTP = parData.NetworkTP, Port = parData.Port, Timeout = 3000 });
        // 讀IPCam 失敗
        if (img == null || img.ResStatusCode != HttpStatusCode.OK)
        {
            return true;
        }

        // The picture is carried in the InfoData entry whose Key is Image, with the Bitmap in
        // OtherValue.
        var infoData = img.InfoData.FirstOrDefault(x => x.Key == "Image");
        if (infoData == null)
        {
            return true;
        }
        Bitmap image = infoData.OtherValue as Bitmap;
        if (image == null)
        {
            return true;
        }

        try
        {
            // With no checkSize the frame is always accepted; a size failure sets checkRes to
            // false, saves nothing, still refreshes the count and returns false.
            checkRes = true;
            if (checkSize != null)
            {
                if (image.Size.Width < checkSize.Value.Width || image.Size.Height < checkSize.Value.Height)
                {
                    checkRes = false;
                }
            }

            // GetImageCount runs on the calling worker thread and updates CollectionSaveNumber
            // from there.
            if (checkRes)
            {
                CommonUtils.SaveImage(folder, image); // 保存影像
            }

            // 保存圖片或檢查不合法
            GetImageCount();
        }
        catch (Exception)
        {
            // Any exception from saving or counting is reported to the caller as an error.
            result = true;
        }
        finally
        {
            // The fetched bitmap is disposed whether saving succeeded, was skipped or threw.
            image.Dispose();
        }

        return result;
    }

    /// <summary>
    /// 創建收集保存圖片張數ComboBox數據
    /// </summary>
    private void CreateLearnSaveImageNumberComboData()
    {
        // Keys 1 to 12 match the cases in GetSaveImageNumber; the values are display text only.
        Dictionary<int, string> data = new()
        {
            { 1, LanguageUtils.GetLangStr("10000098") },
            { 2, LanguageUtils.GetLangStr("10000099") },
            { 3, LanguageUtils.GetLangStr("10000100") },
            { 4, LanguageUtils.GetLangStr("10000101") },
            { 5, LanguageUtils.GetLangStr("10000102") },
            { 6, LanguageUtils.GetLangStr("10000103") },
            { 7, LanguageUtils.GetLangStr("10000104") },
            { 8, LanguageUtils.GetLangStr("10000105") },
            { 9, LanguageUtils.GetLangStr("10000106") },
            { 10, LanguageUtils.GetLangStr("10000107") },
            { 11, LanguageUtils.GetLangStr("10000108") },
            { 12, LanguageUtils.GetLangStr("10000109") }
        };
        LearnSaveImageNumberComboSource = data;
    }

    /// <summary>
    /// 創建收集保存圖片間隔ComboBox數據
    /// </summary>
    private void CreateLearnSaveIntervalComboData()
    {
        // Keys start at 3 to match GetSaveInterval, so the 1000 ms default is reached only when no
        // item is selected.
        Dictionary<int, string> data = new()
        {
            { 3, LanguageUtils.GetLangStr("10000086") },
            { 4, LanguageUtils.GetLangStr("10000087") },
            { 5, LanguageUtils.GetLangStr("10000088") },
            { 6, LanguageUtils.GetLangStr("10000089") },
            { 7, LanguageUtils.GetLangStr("10000090") },
            { 8, LanguageUtils.GetLangStr("10000091") },
            { 9, LanguageUtils.GetLangStr("10000092") },
            { 10, LanguageUtils.GetLangStr("10000093") },
            { 11, LanguageUtils.GetLangStr("10000094") },
            { 12, LanguageUtils.GetLangStr("10000095") },
            { 13, LanguageUtils.GetLangStr("10000096") }
        };
        LearnSaveIntervalComboSource = data;
    }

    /// <summary>
    /// 顯示影像
    /// </summary>
    private void ShowImage()
    {
        // Camera parameters are read once, so the preview loop keeps using them for its whole
        // life.
        var parData = CommonUtils.GetParameterData();
        var path = CommonUtils.GetAiOnsiteImageCollectionPath(GlobalVariable.OutputPath);
        // Sets the default save folder synchronously, before the loop starts, so GetImageCount in
        // InitData can read it.
        this.SaveFolderVal = path;
        Task.Run(() =>
        {
            // The first failed read shows an error and shuts the application down from the
            // dispatcher; later failed reads retry at once, without the 500 ms pause.
            while (IsRunning)
            {
                var img = CommonLibInterface.GetStillPicture(new HttpInputData() { UserName = parData.UserName, Password = parData.Password, IpAddress = parData.Url, NetworkTP = parData.NetworkTP, Port = parData.Port, Timeout = 3000 });
                if (img == null || img.ResStatusCode != HttpStatusCode.OK)
                {
                    if (isShowMsg == false)
                    {
                        isShowMsg = true;
                        ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteImageCollectionWindow, new List<object> { LanguageUtils.GetLangStr("10000113") }, MessageIconT.Error);
                        Application.Current.Dispatcher.Invoke(Application.Current.Shutdown);
                    }
                    continue;
                }

                // A missing Image entry retries immediately, while a value that is not a Bitmap
                // waits 500 ms first.
                var infoData = img.InfoData.FirstOrDefault(x => x.Key == "Image");
                if (infoData == null)
                {
                    continue;
                }
                var otherValue = infoData.OtherValue;
                Bitmap image = otherValue as Bitmap;
                if (image == null)
                {
                    Thread.Sleep(500);
                    continue;
                }

                Bitmap newImage = null;
                try
                {
                    //計算圖的比例
                    var ratio = CommonUtils.GetImageAspectRatio(image.Width, image.Height);
                    // Canvas size follows the ratio computed from the frame's width and height and
                    // is assigned from this pool thread.
                    CanvasWidth = ratio.Width;
                    CanvasHeight = ratio.Height;
                    // Resizing and building the brush run on the UI thread at SystemIdle priority;
                    // Invoke waits for them, so the finally block disposes both bitmaps only after
                    // the brush has been built.
                    Application.Current.Dispatcher.Invoke(() =>
                        {
                            newImage = CommonUtils.ResizeImage(image, ratio.Width, ratio.Height);
                            CameraImage = new ImageBrush(newImage.ToBitmapImage());
                            SootIsEnabled = true;
                        }
                        , System.Windows.Threading.DispatcherPriority.SystemIdle);
                }
                finally
                {
                    image?.Dispose();
                    newImage?.Dispose();
                }

                // Frames are therefore spaced by about 500 ms plus the time of the camera read.
                Thread.Sleep(500);
            }
        });
    }
    #endregion


    #region 命令

    /// <summary>
    /// 選擇資料夾
    /// </summary>
    public ControlCommand SelectSaveFolderCommand { get; set; }

    /// <summary>
    /// 拍攝
    /// </summary>
    public ControlCommand ShootCommand { get; set; }

    /// <summary>
    /// 開始
    /// </summary>
    public ControlCommand StartCommand { get; set; }

    /// <summary>
    /// 停止
    /// </summary>
    public ControlCommand StopCommand { get; set; }

    /// <summary>
    /// 關閉
    /// </summary>
    public ControlCommand CloseCommand { get; set; }


    #endregion
}
