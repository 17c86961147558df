/*
 * Drives the main window from state kept on disk. Loaded fixes the folder paths and the settings
 * file before the image list is first read. Import and delete rebuild the list from ImageMap.txt
 * rather than editing it in place, and the label job does so when its model reports a refresh.
 * ImageList and ImageListIndex hold the shared selection, and SelectedImage guards each per-image
 * job against an empty list or an out-of-range index. Every job window gets this window as owner:
 * the two setting windows are modal, while learning and the detection check are shown modeless and
 * awaited. Closing stops both engines and ends the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using GarsaVik.AiOnsiteCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Control;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Draw;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineTools.Common;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using GarsaVik.AiOnsiteOfflineTools.View;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{
    /// <summary>
    /// The learning tool's main window model (StartType EXE_Setup). It sets the working folders
    /// under GlobalVariable.OutputPath, lists the imported images and opens the job windows:
    /// detection objects, learning frames, learning and the detection check. Import and export go
    /// through LearnProcessImpl.
    /// </summary>
    public class AiOnsiteLearnExeWindowModel : BaseViewModel
    {
        /// <summary>
        /// A new list is built on each load, so SetProperty always sees a changed reference and the
        /// view refreshes.
        /// </summary>
        private List<OnsiteImageListControlData> imageList;
        /// <summary>
        /// -1 means no image is selected; LoadImageList sets it to 0 or -1.
        /// </summary>
        private int imageListIndex = -1;
        /// <summary>
        /// Set in Loaded; it is the owner of the dialogs and job windows opened here.
        /// </summary>
        private AiOnsiteLearnExeWindow m_AiOnsiteLearnExeWindow;

        public List<OnsiteImageListControlData> ImageList
        {
            get { return imageList; }
            set { SetProperty(ref imageList, value); }
        }

        public int ImageListIndex
        {
            get { return imageListIndex; }
            set { SetProperty(ref imageListIndex, value); }
        }

        /// <summary>
        /// Localized captions filled by InitLanguage. They raise no change notice, so a later
        /// change does not reach an already-bound view.
        /// </summary>
        public string ImageInputStr { get; set; }
        public string ExportStr { get; set; }
        public string DeleteImageStr { get; set; }
        public string DetObjectSetStr { get; set; }
        public string LearnSetStr { get; set; }
        public string LearnExeStr { get; set; }
        public string AccuracyStr { get; set; }

        public ControlCommand ImportCommand { get; set; }
        public ControlCommand ExportCommand { get; set; }
        public ControlCommand DeleteImageCommand { get; set; }
        public ControlCommand DetObjectSetCommand { get; set; }
        public ControlCommand LearnFrameSetCommand { get; set; }
        public ControlCommand LearnCommand { get; set; }
        public ControlCommand DetResConfirmCommand { get; set; }

        /// <summary>
        /// Sets the working folders under outputPath (the layout of an exported package) and
        /// writes the default detection settings when there are none.
        /// </summary>
        private void InitWorkPath(string outputPath)
        {
            // WorkPath is the parent of the program folder. The trailing separator is trimmed
            // first so GetParent steps up one folder instead of returning the program folder
            // itself.
            GlobalVariable.WorkPath = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/')).FullName;
            GlobalVariable.DataPath = Path.Combine(outputPath, "data");
            GlobalVariable.DataImagePath = Path.Combine(GlobalVariable.DataPath, "images");
            GlobalVariable.ImageMapTextPath = Path.Combine(GlobalVariable.DataImagePath, CommonConsts.STR_ZIP_IMAGE_MAP_FILE_NAME);
            // This is a format pattern with {0} for the model number; the paths below are fixed to
            // model 1, e.g. <output>\data\model1\train.
            GlobalVariable.DataModelPathN = Path.Combine(GlobalVariable.DataPath, "model{0}");
            GlobalVariable.DataModelTrainPathN = Path.Combine(GlobalVariable.DataModelPathN, "train");
            GlobalVariable.DataModelPath = string.Format(GlobalVariable.DataModelPathN, 1);
            GlobalVariable.DataModelTrainPath = string.Format(GlobalVariable.DataModelTrainPathN, 1);
            GlobalVariable.DataModelImageListCsvPath = Path.Combine(GlobalVariable.DataModelPath, CommonConsts.FILE_IMAGE_LIST);
            GlobalVariable.CgiPath = Path.Combine(outputPath, CommonConsts.STR_ZIP_CGI_FOLDER);
            // CreateDirectory also creates missing parents and does nothing for existing folders,
            // so data, images, model1, train and the cgi folder all exist after this loop.
            foreach (string path in new[] { GlobalVariable.DataImagePath, GlobalVariable.DataModelTrainPath, GlobalVariable.CgiPath })
            {
                Directory.CreateDirectory(path);
            }
            // Existing settings are kept; the defaults are written only when the output folder has
            // no settings file yet.
            if (!File.Exists(Path.Combine(GlobalVariable.CgiPath, CommonConsts.CGI_PARMETER_FILE_NAME)))
            {
                CommonLibInterface.InitCgiParameterData();
            }
        }

        public override void Loaded(object obj)
        {
            m_AiOnsiteLearnExeWindow = obj as AiOnsiteLearnExeWindow;
            // This must run first, because LoadImageList reads ImageMapTextPath and the jobs read
            // the other paths set here.
            InitWorkPath(GlobalVariable.OutputPath);
            // The learning engine and the detector serve the tool's jobs until this window closes.
            LibraryUtils.StartOrStopOOT(true);
            LibraryUtils.StartOrStopCOD(true);
            base.Loaded(obj);
            SetWindowSize(900, 600);
            LoadImageList();
        }

        public override void InitLanguage()
        {
            base.InitLanguage();
            Title = LanguageUtils.GetLangStr(LanguageConsts.Learning_ExeTitle);
            ImageInputStr = LanguageUtils.GetLangStr(LanguageConsts.Learning_ImageInput);
            ExportStr = LanguageUtils.GetLangStr(LanguageConsts.Learning_SaveLearnData);
            DeleteImageStr = LanguageUtils.GetLangStr(LanguageConsts.Learning_DeleteImage);
            DetObjectSetStr = LanguageUtils.GetLangStr(LanguageConsts.Learning_DetObjectSet);
            LearnSetStr = LanguageUtils.GetLangStr(LanguageConsts.Learning_LearnSet);
            LearnExeStr = LanguageUtils.GetLangStr(LanguageConsts.Learning_LearnExe);
            AccuracyStr = LanguageUtils.GetLangStr(LanguageConsts.Learning_Accuracy);
        }

        public override void InitCommand()
        {
            base.InitCommand();
            ImportCommand = new ControlCommand(ImportCommandProcess);
            // Export packs the output folder exactly as it is on disk; this command saves nothing
            // from memory first.
            ExportCommand = new ControlCommand(obj => CommonLibInterface.CreateFilesToZip(GlobalVariable.OutputPath));
            DeleteImageCommand = new ControlCommand(DeleteImageCommandProcess);
            DetObjectSetCommand = new ControlCommand(DetObjectSetCommandProcess);
            LearnFrameSetCommand = new ControlCommand(LearnFrameSetCommandProcess);
            LearnCommand = new ControlCommand(LearnCommandProcess);
            DetResConfirmCommand = new ControlCommand(DetResConfirmCommandProcess);
        }

        /// <summary>
        /// Lists the images of ImageMap.txt ("id-WxH:original name").
        /// </summary>
        private void LoadImageList()
        {
            List<OnsiteImageListControlData> list = new List<OnsiteImageListControlData>();
            // A missing map file gives an empty list rather than an error.
            List<string> lines = File.Exists(GlobalVariable.ImageMapTextPath) ? File.ReadAllLines(GlobalVariable.ImageMapTextPath).ToList() : new List<string>();
            // Lines without both '-' and ':' are skipped, and the first '-' must come before the
            // first ':'. For "12-640x480:cam1.jpg", id is "12", size is "640x480", name is
            // "cam1.jpg", and the shown file is <images>\12_640x480 plus IMAGE_TYPE_JPG.
            foreach (string line in lines.Where(x => x.Contains('-') && x.Contains(':')))
            {
                string id = line.Substring(0, line.IndexOf('-'));
                string size = line.Substring(line.IndexOf('-') + 1, line.IndexOf(':') - line.IndexOf('-') - 1);
                string name = line.Substring(line.IndexOf(':') + 1);
                string fullPath = Path.Combine(GlobalVariable.DataImagePath, id + "_" + size + CommonConsts.IMAGE_TYPE_JPG);
                // Map entries whose converted image is missing are dropped, so the indexes count
                // only the images that are shown.
                if (!File.Exists(fullPath))
                {
                    continue;
                }
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad reads the whole file at EndInit and then releases it, so the image files
                // can later be deleted or replaced while the list is shown.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.UriSource = new Uri(fullPath);
                image.EndInit();
                // ImagePath is the id with the original extension, while ImageFullPath is the
                // converted copy that is displayed. Index is 0-based and ImageIndex is 1-based.
                list.Add(new OnsiteImageListControlData(false)
                {
                    ImageId = id,
                    ImagePath = Path.Combine(GlobalVariable.DataImagePath, id + Path.GetExtension(name)),
                    ImageFullPath = fullPath,
                    SrcFileName = name,
                    ImageTitle = name,
                    Index = list.Count,
                    ImageIndex = list.Count + 1,
                    OnsiteImageInputSource = image,
                    ImageRatio = CommonUtils.GetImageRatio(image.PixelWidth, image.PixelHeight),
                    IsShowDetector = false
                });
            }
            // The total is known only after the loop, so it is filled in afterwards.
            list.ForEach(x => x.ImageAllCount = list.Count);
            ImageList = list;
            // After every reload the selection resets to the first image, or to none.
            ImageListIndex = list.Count > 0 ? 0 : -1;
        }

        private OnsiteImageListControlData SelectedImage
        {
            // Null when the list is unset or empty, or when the index is out of range.
            get { return ImageList != null && ImageListIndex >= 0 && ImageListIndex < ImageList.Count ? ImageList[ImageListIndex] : null; }
        }

        private void ImportCommandProcess(object obj)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog
            {
                Multiselect = true,
                Filter = "Images/zip|*.jpg;*.jpeg;*.png;*.bmp;*.zip"
            };
            if (dialog.ShowDialog(m_AiOnsiteLearnExeWindow) != true)
            {
                return;
            }
            // Plain images go through one batch call; each zip is then handled on its own.
            List<OnsiteImageListControlData> files = dialog.FileNames
                .Where(x => !x.EndsWith(CommonConsts.STR_FILE_TYPE_ZIP, StringComparison.OrdinalIgnoreCase))
                .Select(x => new OnsiteImageListControlData(false) { ImagePath = x, IsZipFile = false }).ToList();
            if (files.Count > 0)
            {
                CommonLibInterface.EditFilesToOnsiteImageListData(files);
            }
            foreach (string zip in dialog.FileNames.Where(x => x.EndsWith(CommonConsts.STR_FILE_TYPE_ZIP, StringComparison.OrdinalIgnoreCase)))
            {
                // The package is unpacked next to the working folder; the import removes it.
                string extractPath = Path.Combine(Directory.GetParent(GlobalVariable.OutputPath).FullName, Path.GetFileNameWithoutExtension(zip));
                // ExtractToDirectory throws if a file it would extract already exists there, for
                // example from an earlier import of a package with the same name.
                ZipFile.ExtractToDirectory(zip, extractPath);
                CommonLibInterface.EditZipToOnsiteImageListData(extractPath, true);
            }
            // Imports may change the detection settings, so the cached copy is reread before the
            // list is rebuilt.
            OnsiteCgiJsonData = CommonLibInterface.GetOnsiteCgiJsonData();
            LoadImageList();
        }

        private void DeleteImageCommandProcess(object obj)
        {
            if (SelectedImage == null)
            {
                return;
            }
            // Deletes by id only; the list is then rebuilt from the map file.
            CommonLibInterface.DeleteImageProcess(new List<string> { SelectedImage.ImageId });
            LoadImageList();
        }

        private void DetObjectSetCommandProcess(object obj)
        {
            AiOnsiteFrameSettingWindowModel model = new AiOnsiteFrameSettingWindowModel();
            AiOnsiteFrameSettingWindow view = new AiOnsiteFrameSettingWindow(model) { Owner = m_AiOnsiteLearnExeWindow };
            // The model gets its view before the modal dialog blocks. The settings are reread
            // after the dialog closes, whether or not anything was saved in it.
            model.Loaded(view);
            view.ShowDialog();
            OnsiteCgiJsonData = CommonLibInterface.GetOnsiteCgiJsonData();
            // Deleting a label removed its frames from the annotation files.
            if (model.IsRefresh)
            {
                LoadImageList();
            }
        }

        private void LearnFrameSetCommandProcess(object obj)
        {
            if (SelectedImage == null)
            {
                return;
            }
            AiOnsiteLearnFrameSettingWindowModel model = new AiOnsiteLearnFrameSettingWindowModel
            {
                ImageList = ImageList,
                ImageListIndex = ImageListIndex,
                // The whole list is one page, so the window never asks for another page.
                IsLastOrFirst = CommonConsts.STR_ONLY_ONE_PAGE,
                IsAiGraphics = false
            };
            AiOnsiteLearnFrameSettingWindow view = new AiOnsiteLearnFrameSettingWindow(model) { Owner = m_AiOnsiteLearnExeWindow };
            // Each image keeps its frames on a helper of a 1920x1080 canvas (the csv's scale); the
            // window copies them onto its own canvas and hands the saved ones back when it pages.
            Dictionary<string, List<string>> annotations = CommonLibInterface.GetAnnotationDataByModel(LearnModelT.LearnModel_1, ImageList.Select(x => x.ImageId).ToList());
            // Every image gets a new helper each time the window opens, so its frames start from
            // the csv contents read just above.
            foreach (OnsiteImageListControlData image in ImageList)
            {
                image.DrawGraphicsExtOnsiteHelper = new DrawGraphicsExtOnsiteHelper(view);
                image.DrawGraphicsExtOnsiteHelper.InitGraphicsHelper(new OnsiteCanvas { CanvasWidth = 1920, CanvasHeight = 1080 });
                // Each annotation line is "class,x1,y1,x2,y2" in integers. Lines are grouped by
                // class, with class 1 mapping to ClassType1, and the frames within a class are
                // numbered from area 1 in file order. For "2,10,20,110,220" the key is ClassType1
                // + 1 and the frame runs from (10,20) to (110,220). A non-integer field makes
                // int.Parse throw.
                image.DrawGraphicsExtOnsiteHelper.SetRectPoints((annotations.ContainsKey(image.ImageId) ? annotations[image.ImageId] : new List<string>())
                    .Select(x => x.Split(',').Select(int.Parse).ToArray()).GroupBy(x => CategoryT.ClassType1 + x[0] - 1)
                    .ToDictionary(g => g.Key, g => g.Select((x, i) => new RectInfoData { Area = (DetectorDrawAreaT)(i + 1), StartPoint = new Point(x[1], x[2]), EndPoint = new Point(x[3], x[4]) }).ToList()));
            }
            // When the window hands an image back as sender, its saved frames go into that image's
            // helper. Null frames leave the helper unchanged.
            model.DrawGraphicsOverEvent += (sender, e) =>
            {
                OnsiteImageListControlData data = (OnsiteImageListControlData)sender;
                if (data.RectInfoData != null)
                {
                    data.DrawGraphicsExtOnsiteHelper.SetRectPoints(data.RectInfoData);
                }
            };
            view.Closing += (sender, e) => model.ClosingProcess(e);
            model.Loaded(view);
            view.ShowDialog();
        }

        private async void LearnCommandProcess(object obj)
        {
            // The images with learning frames are learned.
            List<string> ids = (ImageList ?? new List<OnsiteImageListControlData>())
                .Where(x => File.Exists(Path.Combine(GlobalVariable.DataModelPath, x.ImageId + CommonConsts.STR_FILE_TYPE_CSV))
                    && new FileInfo(Path.Combine(GlobalVariable.DataModelPath, x.ImageId + CommonConsts.STR_FILE_TYPE_CSV)).Length > 0)
                .Select(x => x.ImageId).ToList();
            // An image counts only when its csv in model1 exists and is not empty. When none
            // qualify, a warning is shown instead of the learning window.
            if (ids.Count == 0)
            {
                ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteLearnExeWindow, new List<object> { LanguageUtils.GetLangStr(LanguageConsts.Learning_NoLearnDataMsg) }, MessageIconT.Warning);
                return;
            }
            AiOnsiteLearningWindowModel model = new AiOnsiteLearningWindowModel { LearnImageIds = ids };
            AiOnsiteLearningWindow view = new AiOnsiteLearningWindow(model) { Owner = m_AiOnsiteLearnExeWindow };
            view.Closing += (sender, e) => model.ClosingProcess(e);
            model.Loaded(view);
            // The window is shown modeless so the await below can run the learning while its
            // progress is visible.
            view.Show();
            await model.StartLearn();
            // The learning window's ProgressText becomes the result message, and IsFinished
            // chooses between the Info and Error icons.
            ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteLearnExeWindow, new List<object> { model.ProgressText }, model.IsFinished ? MessageIconT.Info : MessageIconT.Error);
            // The learning window closes only after the result box is confirmed, because
            // ShowMessageWindow is modal.
            view.Close();
        }

        private async void DetResConfirmCommandProcess(object obj)
        {
            // The image is captured once, so a selection change while the check runs does not
            // affect it.
            OnsiteImageListControlData image = SelectedImage;
            if (image == null)
            {
                return;
            }
            AiOnsiteDetResConfirmWindowModel model = new AiOnsiteDetResConfirmWindowModel();
            // SaveFiles lists the ImagePath of every image in the list, so saving processes all of
            // them, not only the selected one.
            AiOnsiteDetResConfirmWindow view = new AiOnsiteDetResConfirmWindow(model)
            {
                Owner = m_AiOnsiteLearnExeWindow,
                SaveFiles = ImageList.Select(x => x.ImagePath).ToList()
            };
            // The thresholds set in the check are kept, as the frame-setting window keeps its own:
            // only its human/car/bike levels and those of the labels it shows go into the settings
            // as they are on disk now, so other settings saved meanwhile stay.
            view.Closed += (sender, e) =>
            {
                OnsiteCgiJsonData check = model.OnsiteCgiJsonData, disk = CommonLibInterface.GetOnsiteCgiJsonData();
                disk.Human_level = check.Human_level;
                disk.Car_level = check.Car_level;
                disk.Bike_level = check.Bike_level;
                // A label's level is copied only while that label is enabled in the check's
                // settings; with label 2 off, for example, the value on disk for Label2_level
                // stays.
                if (check.Model1_label1_stat.ToBool()) disk.Label1_level = check.Label1_level;
                if (check.Model1_label2_stat.ToBool()) disk.Label2_level = check.Label2_level;
                if (check.Model1_label3_stat.ToBool()) disk.Label3_level = check.Label3_level;
                if (check.Model1_label4_stat.ToBool()) disk.Label4_level = check.Label4_level;
                if (check.Model1_label5_stat.ToBool()) disk.Label5_level = check.Label5_level;
                CommonLibInterface.SetOnsiteCgiJsonData(disk);
            };
            model.Loaded(view);
            model.OnsiteCanvas = view.OnsiteCanvas;
            model.ImagePath = image.ImagePath;
            model.ImageSource = new BitmapImage(new Uri(image.ImagePath));
            view.Show();
            // An empty ImageInfo lets the canvas draw the detections once it has loaded.
            model.ShowMessage(true);
            await model.ShowImage();
        }

        public override void ClosingProcess(object obj)
        {
            // Both engines are stopped after the base close handling. Shutdown then ends the
            // program even if other windows are still open.
            base.ClosingProcess(obj);
            LibraryUtils.StartOrStopOOT(false);
            LibraryUtils.StartOrStopCOD(false);
            Application.Current.Shutdown();
        }
    }
}
