/*
 * Manages the on-disk learning data. Images are imported either as single files, which are copied,
 * resized and registered in the image map, or as an extracted archive folder, whose images, model
 * folders and CGI parameters are merged into the local folders. The code also handles per-image
 * annotation csvs, learning id lists and the AiOnsiteParameter.json parameter file, and it can
 * export a data folder to a zip. All paths come from GlobalVariable, so the methods share state
 * only through those files. Image ids tie the pieces together: each imported file gets a map line
 * "<id>-<W>x<H>:<original>" that archive import parses back, and annotation csvs, image files and
 * map lines are all found and deleted by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Windows;
using System.Drawing;
using System.IO.Compression;
using GarsaVik.AiOnsiteOfflineCommonLib.Service;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using System.Drawing.Imaging;

namespace GarsaVik.AiOnsiteOfflineCommonLib.ServiceImpl
{
    /// <summary>
    /// Holds no fields; every method works directly on the folders and files GlobalVariable names,
    /// so calls affect each other only through what is on disk.
    /// </summary>
    public class LearnProcessImpl : ILearnProcess, ILearnBaseProcess
    {
        /// <summary>
        /// 匯入要學習的影像
        /// </summary>
        /// <param name="files"></param>
        public Dictionary<string, OnsiteImageListControlData> EditFilesToOnsiteImageListData(List<OnsiteImageListControlData> files)
        {
            // Entries that are not from an archive go through CreateNewImageData, which copies and
            // resizes the file and gives it a new ImageId; an entry is dropped when that returns
            // null. Archive entries already carry ids and paths and pass through unchanged.
            Dictionary<string, OnsiteImageListControlData> result = new Dictionary<string, OnsiteImageListControlData>();
            List<string> createImageIds = new List<string>();
            // File entries and archive entries are handled separately, and the file entries come
            // first in the order ids are collected.
            List<OnsiteImageListControlData> datasByFile = files.Where(x => !x.IsZipFile).ToList();
            List<OnsiteImageListControlData> datasByZip = files.Where(x => x.IsZipFile).ToList();
            List<OnsiteImageListControlData> datasByFileTemp = new List<OnsiteImageListControlData>();
            OnsiteImageListControlData newData = null;
            foreach (OnsiteImageListControlData fileData in datasByFile)
            {
                newData = CreateNewImageData(fileData);
                if (newData != null)
                {
                    datasByFileTemp.Add(newData);
                }
            }

            List<OnsiteImageListControlData> onsiteImageListControlDatas = new List<OnsiteImageListControlData>();
            onsiteImageListControlDatas.AddRange(datasByFileTemp);
            onsiteImageListControlDatas.AddRange(datasByZip);

            foreach (OnsiteImageListControlData data in onsiteImageListControlDatas)
            {
                // AddOrUpdate keys the result by ImageId; the same ids go, in this order, to
                // CreateImageCsvFiles.
                result.AddOrUpdate(data.ImageId, data);
                createImageIds.Add(data.ImageId);
            }

            //依照檔名建立被指定的csv檔案
            CreateImageCsvFiles(createImageIds);

            return result;
        }
        private void CreateImageCsvFiles(List<string> images)
        {
            // Creates an empty <id>.csv in the model folder for each id that has none, and leaves
            // an existing file and its annotations untouched. File.Create returns an open stream,
            // so Close is needed before other code can write the file.
            DirectoryInfo root = new DirectoryInfo(GlobalVariable.DataModelPath);
            foreach (string image in images)
            {
                //不存在時才檢核
                if (root.GetFiles(image + ".csv", SearchOption.TopDirectoryOnly).FirstOrDefault() == null)
                {
                    File.Create(Path.Combine(GlobalVariable.DataModelPath, image + ".csv")).Close();
                }
            }
        }

        /// <summary>
        /// 匯入壓縮檔訓練Model
        /// </summary>
        /// <param name="zipFullPath">壓縮完整路徑</param>
        /// <param name="isOverride">是否覆蓋</param>
        public Dictionary<string, OnsiteImageListControlData> EditZipToOnsiteImageListData(string zipFullPath, bool isOverride, bool isSaveImageListByModel1 = false)
        {
            // Expects zipFullPath to be an already extracted folder holding
            // data\images\ImageMap.txt. The map is parsed first, while the folder still exists,
            // because CopyZipFileToNewFolder deletes it. The parsed entries point at the local
            // image folder, where CopyZipImagesToNewFolder puts the files.
            Dictionary<string, OnsiteImageListControlData> result = new Dictionary<string, OnsiteImageListControlData>();
            List<OnsiteImageListControlData> datas = new List<OnsiteImageListControlData>();

            //影像資料夾
            string srcImagePath = string.Format(@"{0}\data\images\", zipFullPath);
            // Without an images folder nothing is read, copied or deleted, and an empty dictionary
            // is returned.
            if (!Directory.Exists(srcImagePath))
            {
                return result;
            }

            // Replace collapses the doubled backslash formed by the trailing separator of
            // srcImagePath and the one in the format string.
            string imageMapPath = string.Format(@"{0}\ImageMap.txt", srcImagePath).Replace(@"\\", @"\");
            if (!File.Exists(imageMapPath))
            {
                // A folder with images but no map is deleted as a whole and nothing is imported.
                Directory.Delete(zipFullPath, true);
                return result;
            }

            try
            {
                using (StreamReader sr = new StreamReader(imageMapPath))
                {
                    string line;
                    OnsiteImageListControlData tempData = null;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Each map line has the form AddImageListFile writes. Taking StringSplit's
                        // pieces in order, "X-640x480:photo.png" gives ImageId "X" from the '-'
                        // split, SrcFileName "photo" from the ':' split, imageFileName "X.png"
                        // from the '.' split and imageFullFileName "X_640x480.jpg". These are the
                        // same names CreateNewImageData gives the original and resized copies. A
                        // null result from StringSplit counts as success through ?? true.
                        tempData = new OnsiteImageListControlData(false);
                        string[] datasByLine;
                        if (Extension.StringSplit(line, '-', out datasByLine) ?? true)
                        {
                            // IsZipFile makes EditFilesToOnsiteImageListData keep the entry as it
                            // is, without copying or resizing.
                            tempData.IsZipFile = true;
                            tempData.ImageId = datasByLine[0];

                            string[] datasBySplit;
                            if (Extension.StringSplit(line, ':', out datasBySplit) ?? true)
                            {
                                tempData.SrcFileName = datasBySplit[1].Substring(0, datasBySplit[1].LastIndexOf('.'));

                                string[] datasByExtension;
                                if (Extension.StringSplit(line, '.', out datasByExtension) ?? true)
                                {
                                    string imageFileName = $"{datasByLine[0]}.{datasByExtension[1]}";
                                    string imageFullFileName = datasBySplit[0].Replace('-', '_') + ".jpg";
                                    // Lines whose id or derived names are empty, are "." or "..",
                                    // or contain invalid file name characters are skipped. As a
                                    // result each path built below names a file directly inside
                                    // GlobalVariable.DataImagePath.
                                    if (!IsPlainFileName(tempData.ImageId) || !IsPlainFileName(imageFileName) || !IsPlainFileName(imageFullFileName))
                                    {
                                        continue;
                                    }
                                    tempData.ImagePath = Path.Combine(GlobalVariable.DataImagePath, imageFileName);
                                    tempData.ImageFullPath = Path.Combine(GlobalVariable.DataImagePath, imageFullFileName);
                                    datas.Add(tempData);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Copying starts only after the whole map has been read and ends by deleting
            // zipFullPath. The entries are then registered through EditFilesToOnsiteImageListData,
            // which also creates their empty annotation csvs.
            CopyZipFileToNewFolder(zipFullPath, isOverride, isSaveImageListByModel1);
            result = EditFilesToOnsiteImageListData(datas);

            return result;
        }

        private static bool IsPlainFileName(string name)
        {
            // True only for a non-empty name that is neither "." nor ".." and contains no
            // character from Path.GetInvalidFileNameChars, a set that includes the directory
            // separators.
            return !string.IsNullOrEmpty(name)
                && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 建立新的影像設備
        /// </summary>
        /// <param name="data">影像資料</param>
        /// <returns></returns>
        private OnsiteImageListControlData CreateNewImageData(OnsiteImageListControlData data)
        {
            // fileData is the same object as data, so the caller's entry is changed in place and
            // returned. Null means the source file is missing or resizing produced no bitmap, and
            // the caller then drops the entry.
            var fileData = data;
            string filePath = fileData.ImagePath;
            if (!File.Exists(filePath))
            {
                return null;
            }

            using (Bitmap srcBitmap = new Bitmap(filePath))
            {
                // The resized copy uses the width and height CommonUtils.GetImageAspectRatio
                // derives from the source size. The using blocks dispose both bitmaps, including
                // on the early return.
                System.Drawing.Size size = CommonUtils.GetImageAspectRatio(srcBitmap.Width, srcBitmap.Height);
                using (Bitmap toBitmap = CommonUtils.ResizeImage(srcBitmap, size.Width, size.Height))
                {
                    if (toBitmap == null)
                    {
                        return null;
                    }

                    // SrcFileName keeps the original name with its extension here, while archive
                    // import stores it without the extension.
                    FileInfo file = new FileInfo(filePath);
                    string extension = file.Extension;
                    fileData.SrcFileName = file.Name;
                    string imageFolderPath = GlobalVariable.DataImagePath;

                    if (!Directory.Exists(imageFolderPath))
                    {
                        Directory.CreateDirectory(imageFolderPath);
                    }

                    // The ImageId is a fixed prefix, an underscore and the current local time to
                    // the millisecond (yyyyMMddHHmmssfff). fName puts '-' before the size for the
                    // map line, and fName2 puts '_' for the resized file name: with size 640x480
                    // these are "<id>-640x480" and "<id>_640x480.jpg".
                    var sb = new StringBuilder();
                    sb.Append("FFFFFFFFFFFF");
                    sb.Append('_');
                    sb.Append(DateTime.Now.ToString("yyyyMMddHHmmssfff"));

                    fileData.ImageId = sb.ToString();
                    string fName = sb.ToString() + "-" + size.Width.ToString() + "x" + size.Height.ToString();
                    string fName2 = sb.ToString() + "_" + size.Width.ToString() + "x" + size.Height.ToString();

                    string filePath2 = Path.Combine(imageFolderPath, fName2 + ".jpg");
                    // The resized copy is always JPEG and becomes ImageFullPath.
                    toBitmap.Save(filePath2, ImageFormat.Jpeg);
                    fileData.ImageFullPath = filePath2;

                    // The original is saved again under the new id with its own extension and
                    // becomes ImagePath, so later code no longer refers to the source file.
                    filePath2 = Path.Combine(imageFolderPath, sb.ToString() + extension);
                    fileData.ImagePath = filePath2;
                    
                    // Only an extension of exactly ".jpg" is written as JPEG; every other
                    // extension is written as PNG data under that extension.
                    if (extension == ".jpg")
                        srcBitmap.Save(filePath2, ImageFormat.Jpeg);
                    else
                        srcBitmap.Save(filePath2, ImageFormat.Png);

                    //象形圖檔紀錄
                    string[] fileNames = { fName, file.Name };
                    // The map line pairs the '-' form of the name with the original file name,
                    // which EditZipToOnsiteImageListData parses back on import.
                    AddImageListFile(fileNames);
                    return fileData;
                }
            }
        }
        /// <summary>
        /// Appends one line "&lt;first&gt;:&lt;second&gt;", ended by a bare \n, to the image map.
        /// The array must hold at least two names; null or empty input writes nothing.
        /// </summary>
        private void AddImageListFile(string[] fileNames)
        {
            if (fileNames == null || fileNames.Length == 0)
            {
                return;
            }
            File.AppendAllText(GlobalVariable.ImageMapTextPath, fileNames[0] + ":" + fileNames[1] + "\n");
        }

        /// <summary>
        /// 複製壓縮檔資料至新資料夾
        /// </summary>
        /// <param name="zipFullPath"></param>
        private void CopyZipFileToNewFolder(string zipFullPath, bool isOverride, bool isSaveImageListByModel1 = false)
        {
            // Every text file the copy steps write uses UTF-8 without a byte order mark. Images
            // are copied first, then the model folders, then the CGI parameters. The extracted
            // folder is deleted only after all three finish, so an exception in any step leaves it
            // in place.
            UTF8Encoding encoding = new UTF8Encoding(false);

            //複製image
            CopyZipImagesToNewFolder(zipFullPath, encoding);

            //複製模擬訓練檔案
            CopyZipModelToNewFolder(zipFullPath, encoding, isSaveImageListByModel1);

            //複製cgi data
            CopyCgiDataToNewFolder(zipFullPath, isOverride);

            Directory.Delete(zipFullPath, true);
        }
        private List<PropertyInfo> EditPropertyInfo(string labelNo)
        {
            // For labelNo "2" the six names are Model1_label2_stat, _name, _falsepositive_switch,
            // _lostreport_switch, _addtarget_switch and _target. The result holds the public
            // OnsiteCgiJsonData properties with exactly those names, so at most six.
            string[] names = { "Model1_label{0}_stat", "Model1_label{0}_name", "Model1_label{0}_falsepositive_switch", "Model1_label{0}_lostreport_switch", "Model1_label{0}_addtarget_switch", "Model1_label{0}_target" };
            PropertyInfo[] properties = typeof(OnsiteCgiJsonData).GetProperties();
            List<PropertyInfo> datas = new List<PropertyInfo>();
            return properties.Where(ml => ml.Name == string.Format(names[0], labelNo)
                                        || ml.Name == string.Format(names[1], labelNo)
                                        || ml.Name == string.Format(names[2], labelNo)
                                        || ml.Name == string.Format(names[3], labelNo)
                                        || ml.Name == string.Format(names[4], labelNo)
                                        || ml.Name == string.Format(names[5], labelNo)).ToList();
        }
        private void SetFinalData(List<PropertyInfo> properties, string labelNo, string toPath, string srcPath, bool isOverride, ref OnsiteCgiJsonData onsiteCgiJson)
        {
            // Both the local and the archive's AiOnsiteParameter.json are read on every call, that
            // is once per label.
            OnsiteCgiJsonData toPathCgiJson = CommonUtils.GetLocalData<OnsiteCgiJsonData>(Path.Combine(toPath, "AiOnsiteParameter.json"));
            OnsiteCgiJsonData srcPathCgiJson = CommonUtils.GetLocalData<OnsiteCgiJsonData>(Path.Combine(srcPath, "AiOnsiteParameter.json"));

            //情境的種類
            string label = $"Model1_label{labelNo}_stat";
            // This is the local stat value for the label, converted to a string and then to a
            // bool. The lookup expects OnsiteCgiJsonData to have the property and the loaded data
            // to be non-null.
            bool isToPathLabel = toPathCgiJson.GetType().GetProperties().Where(x => x.Name == string.Format(label)).FirstOrDefault().GetValue(toPathCgiJson).ToStringValue().ToBool();

            foreach (PropertyInfo property in properties)
            {
                //srcPathCgiJson
                var val = property.GetValue(srcPathCgiJson);
                // The stat field takes the archive's value only while the local one is false, so a
                // label already enabled locally stays as it is. Local false with archive true
                // gives true; local true stays true whatever the archive says. The other label
                // fields follow isOverride: archive values when it is true, local values
                // otherwise.
                if (property.Name == string.Format(label))
                {
                    if (!isToPathLabel)
                    {
                        property.SetValue(onsiteCgiJson, val);
                    }
                    else
                    {
                        property.SetValue(onsiteCgiJson, property.GetValue(toPathCgiJson));
                    }
                }
                else if (isOverride)
                {
                    property.SetValue(onsiteCgiJson, val);
                }
                else
                {
                    property.SetValue(onsiteCgiJson, property.GetValue(toPathCgiJson));
                }
            }
        }
        private void CopyCgiDataToNewFolder(string zipFullPath, bool isOverride)
        {
            // CGI parameters come from the CGI_Parameter folder of the extracted archive; without
            // that folder the local parameters are left alone.
            string srcPath = Path.Combine(zipFullPath, "CGI_Parameter");
            string toPath = GlobalVariable.CgiPath;
            if (!Directory.Exists(srcPath))
            {
                return;
            }

            string errorMessage = string.Empty;
            // With no local CGI folder, the archive's folder is copied as it is. Otherwise only
            // AiOnsiteParameter.json is rebuilt from both sides and written, and no other file
            // from the archive's folder is copied.
            if (!Directory.Exists(toPath))
            {
                Directory.CreateDirectory(toPath);
                CommonUtils.DirectoryCopy(srcPath, toPath);
            }
            else
            {
                // jsonData starts as a new object, and each public property is assigned by one of
                // the two passes below, so its constructor defaults do not reach the saved file.
                OnsiteCgiJsonData jsonData = new OnsiteCgiJsonData();
                PropertyInfo[] propertyFiles = typeof(OnsiteCgiJsonData).GetProperties();
                //替換情境

                var model1Label1 = EditPropertyInfo("1");
                var model1Label2 = EditPropertyInfo("2");
                var model1Label3 = EditPropertyInfo("3");
                var model1Label4 = EditPropertyInfo("4");
                var model1Label5 = EditPropertyInfo("5");

                // allOther holds every property outside the five label groups, so each property is
                // assigned by exactly one pass.
                var allOther = propertyFiles.Where(x => model1Label1.Count(y => y.Name == x.Name) <= 0
                                                     && model1Label2.Count(y => y.Name == x.Name) <= 0
                                                     && model1Label3.Count(y => y.Name == x.Name) <= 0
                                                     && model1Label4.Count(y => y.Name == x.Name) <= 0
                                                     && model1Label5.Count(y => y.Name == x.Name) <= 0
                                                     ).ToList();


                SetFinalData(model1Label1, "1", toPath, srcPath, isOverride, ref jsonData);
                SetFinalData(model1Label2, "2", toPath, srcPath, isOverride, ref jsonData);
                SetFinalData(model1Label3, "3", toPath, srcPath, isOverride, ref jsonData);
                SetFinalData(model1Label4, "4", toPath, srcPath, isOverride, ref jsonData);
                SetFinalData(model1Label5, "5", toPath, srcPath, isOverride, ref jsonData);



                // Both files are read again for the non-label pass: cgiJson is the archive's file
                // and cgiJson2 the local one.
                OnsiteCgiJsonData cgiJson = CommonUtils.GetLocalData<OnsiteCgiJsonData>(Path.Combine(srcPath, "AiOnsiteParameter.json"));
                OnsiteCgiJsonData cgiJson2 = CommonUtils.GetLocalData<OnsiteCgiJsonData>(Path.Combine(toPath, "AiOnsiteParameter.json"));

                foreach (PropertyInfo propertyFile in allOther)
                {
                    var val = propertyFile.GetValue(cgiJson);
                    // Non-label fields take the archive's value, with two exceptions. learn_model
                    // always keeps the local value. When isOverride is false, any name containing
                    // model1_ (compared case-insensitively) also keeps the local value.
                    if ((!isOverride && propertyFile.Name.ToLower().Contains("model1_")) || propertyFile.Name.ToLower() == "learn_model")
                    {
                        val = propertyFile.GetValue(cgiJson2);
                    }
                    propertyFile.SetValue(jsonData, val);
                }

                // The merged object replaces the local file through SetOnsiteCgiJsonData.
                SetOnsiteCgiJsonData(jsonData);
            }
        }
        private void CopyZipModelToNewFolder(string zipFullPath, UTF8Encoding encoding, bool isSaveImageListByModel1 = false)
        {
            // Handles model folders 1 to 3, each only when the archive has it. Folders 2 and 3
            // replace their local copies, because the local folder is deleted first. Folder 1 is
            // merged: its files overwrite same-named ones, and local files missing from the
            // archive stay.
            for (int i = 1; i <= 3; i++)
            {
                string srcModelPath = string.Format(@"{0}\data\model{1}\", zipFullPath, i.ToString());
                string srcToModelPath = string.Format(GlobalVariable.DataModelPathN, i.ToString());

                // Replace turns the doubled backslash in the format string into a single one
                // before train.
                string srcModelTrainPath = string.Format(@"{0}\data\model{1}\\train", zipFullPath, i.ToString()).Replace(@"\\", @"\");
                string srcToModelTrainPath = string.Format(GlobalVariable.DataModelTrainPathN, i.ToString());
                if (Directory.Exists(srcModelPath))
                {
                    if (i > 1 && Directory.Exists(srcToModelPath))
                    {
                        Directory.Delete(srcToModelPath, true);
                    }

                    // 抓出所有檔名 ，
                    foreach (string fileName in Directory.GetFiles(srcModelPath))
                    {
                        if (File.Exists(fileName))
                        {
                            FileInfo fileDataItem = new FileInfo(fileName);
                            // image_list.csv is never copied as a file. Its lines are appended
                            // with \r\n to the local list without being compared to lines already
                            // there. For folder 1 this happens only when isSaveImageListByModel1
                            // is true.
                            if (fileDataItem.Name.ToLower() == "image_list.csv".ToLower())
                            {
                                if (i != 1 || isSaveImageListByModel1)
                                {
                                    Directory.CreateDirectory(srcToModelPath);
                                    foreach (string line in File.ReadAllLines(fileName, encoding))
                                    {
                                        File.AppendAllText(Path.Combine(srcToModelPath, "image_list.csv"), $"{line}\r\n", encoding);
                                    }
                                }
                            }
                            else
                            {
                                // Any other file overwrites the local file of the same name, and
                                // the folder is created when needed.
                                string toFileName = Path.Combine(srcToModelPath, fileDataItem.Name);
                                if (!Directory.Exists(srcToModelPath))
                                {
                                    Directory.CreateDirectory(srcToModelPath);
                                }
                                File.Copy(fileName, toFileName, true);
                            }
                        }
                    }

                    // The train subfolder is copied under the same condition as image_list.csv.
                    if (i != 1 || isSaveImageListByModel1)
                        CommonUtils.DirectoryCopy(srcModelTrainPath, srcToModelTrainPath);
                }
            }
        }
        private void CopyZipImagesToNewFolder(string zipFullPath, UTF8Encoding encoding)
        {
            string srcToImagePath = GlobalVariable.DataImagePath;
            // Every file in the archive's images folder is copied into the local image folder,
            // overwriting same names. ImageMap.txt is the exception: it is merged line by line
            // instead of copied.
            string srcImagePath = string.Format(@"{0}\data\images\", zipFullPath);

            if (!Directory.Exists(srcToImagePath))
            {
                Directory.CreateDirectory(srcToImagePath);
            }

            // 抓出所有檔名 ，

            foreach (string fileName in Directory.GetFiles(srcImagePath))
            {
                if (File.Exists(fileName))
                {
                    FileInfo fileDataItem = new FileInfo(fileName);
                    if (fileDataItem.Name.ToLower() == "ImageMap.txt".ToLower())
                    {
                        if (!File.Exists(GlobalVariable.ImageMapTextPath))
                        {
                            File.Create(GlobalVariable.ImageMapTextPath).Close();
                        }

                        // Existing map lines are loaded once, before the merge. An incoming line
                        // is appended with \n only when no existing line equals it exactly, so
                        // entries already registered locally are not added again.
                        string[] allDatas = File.ReadAllLines(GlobalVariable.ImageMapTextPath);
                        List<string> allLines = new List<string>();
                        if (allDatas != null && allDatas.Length > 0)
                        {
                            allLines = allDatas.ToList();
                        }

                        foreach (string line in File.ReadAllLines(fileName, encoding))
                        {
                            if (!allLines.Contains(line))
                            {
                                File.AppendAllText(GlobalVariable.ImageMapTextPath, $"{line}\n", encoding);
                            }
                        }
                    }
                    else
                    {
                        string toFileName = Path.Combine(srcToImagePath, fileDataItem.Name);
                        File.Copy(fileName, toFileName, true);
                    }
                }
            }
        }

        /// <summary>
        /// 取得要學習的影像Id
        /// </summary>
        public List<string> GetLearnImageIds(LearnModelT learnModelT = LearnModelT.LearnModel_1)
        {
            // Model folders are numbered from 1, so the enum's integer value plus one picks the
            // folder: a value of 0 reads model folder 1.
            int modelIndex = (int)learnModelT + 1;
            List<string> imageIds = new List<string>();

            string modelPath = string.Format(GlobalVariable.DataModelPathN, modelIndex.ToString());
            modelPath = Path.Combine(modelPath, "image_list.csv");

            if (!File.Exists(modelPath))
                return imageIds;

            // Each non-empty line contributes its first comma-separated field, so "abc,12,34"
            // gives "abc". A missing list file yields an empty result.
            foreach (string annotationData in File.ReadAllLines(modelPath, Encoding.UTF8))
            {
                if (!string.IsNullOrEmpty(annotationData))
                {
                    string[] annotationArray = annotationData.Split(',');
                    var imageId = annotationArray[0];
                    imageIds.Add(imageId);
                }
            }

            return imageIds;
        }

        /// <summary>
        /// 建立要學習的影像Id
        /// </summary>
        /// <param name="learnImageIds"></param>
        /// <returns></returns>
        public bool CreateLearnImageId(List<string> learnImageIds = null, LearnModelT learnModelT = LearnModelT.LearnModel_1)
        {
            // A null or empty list is replaced by the ids in the chosen model's image_list.csv.
            // LearnData.otd in the data folder is deleted and rewritten with one id per line, each
            // as Base64 of its UTF-8 bytes: "A1" becomes "QTE=". Any exception gives false,
            // possibly after the old file was already removed.
            bool result = true;
            if (learnImageIds == null || learnImageIds.Count <= 0)
            {
                learnImageIds = GetLearnImageIds(learnModelT);
            }

            string imageIdFullPath = Path.Combine(GlobalVariable.DataPath, "LearnData.otd");
            try
            {
                if (File.Exists(imageIdFullPath))
                {
                    File.Delete(imageIdFullPath);
                }

                using (StreamWriter sw = File.CreateText(imageIdFullPath))
                {
                    foreach (string id in learnImageIds)
                    {
                        Byte[] strBuffer = Encoding.UTF8.GetBytes(id);
                        sw.WriteLine(Convert.ToBase64String(strBuffer));
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 刪除OTD(Operator Teaching Data)
        /// </summary>
        /// <returns></returns>
        public bool DeleteLearnImageId()
        {
            // Also returns true when no file existed; false comes only from a delete that throws.
            bool result = true;
            string imageFilePath = Path.Combine(GlobalVariable.DataPath, "LearnData.otd");

            try
            {
                if (File.Exists(imageFilePath))
                {
                    File.Delete(imageFilePath);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public void SetLearnImageIds(List<string> imageIds)
        {
            // Replaces the learning list with one id per line; an empty list leaves an empty file.
            string path = GlobalVariable.DataModelImageListCsvPath;
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.WriteAllLines(path, imageIds.ToArray());
        }

        /// <summary>
        /// 取得ImageMap資料
        /// </summary>
        public List<string> GeteImageMapData(String newPath = "")
        {
            // A null or empty path falls back to the local image folder, and a missing
            // ImageMap.txt gives an empty list rather than an error.
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(newPath))
            {
                newPath = GlobalVariable.DataImagePath;
            }

            string mapPath = Path.Combine(newPath, "ImageMap.txt");
            if (File.Exists(mapPath))
            {
                result = File.ReadAllLines(mapPath).ToList();
            }

            return result;
        }

        /// <summary>
        /// 依照模型取得標記的資料
        /// </summary>
        /// <param name="learnModel"></param>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetAnnotationDataByModel(LearnModelT learnModel, List<string> imageIds)
        {
            Dictionary<string, List<string>> datas = new Dictionary<string, List<string>>();

            // Uses the same numbering as GetLearnImageIds: the enum value plus one selects the
            // model folder.
            string fullPath = string.Format(GlobalVariable.DataModelPathN, (int)learnModel + 1);

            if (!Directory.Exists(fullPath))
                return datas;

            foreach (string file in Directory.GetFiles(fullPath))
            {
                FileInfo fileInfo = new FileInfo(file);
                if (fileInfo.Exists)
                {
                    // The key is the file name with its extension text removed, so "X.csv" gives
                    // "X", and the value is all of its lines. A null or empty imageIds keeps every
                    // file; otherwise only listed ids are kept. Two files with the same base name
                    // but different extensions make Dictionary.Add throw.
                    string imageId = fileInfo.Name.Replace(fileInfo.Extension, "");
                    if (imageIds == null || imageIds.Count <= 0)
                    {
                        datas.Add(imageId, File.ReadAllLines(file).ToList());
                    }
                    else
                    {
                        if (imageIds.Contains(imageId))
                        {
                            datas.Add(imageId, File.ReadAllLines(file).ToList());
                        }
                    }
                }
            }
            return datas;
        }

        /// <summary>
        /// 刪除所有影像資料
        /// </summary>
        /// <param name="imageId">影像Id</param>
        /// <returns></returns>
        public bool DeleteImageProcess(List<string> imageId)
        {
            // Always returns true; failures surface as exceptions. For each id, files in the image
            // folder whose names start with it are deleted, which removes both the original and
            // the resized copy, such as "X.png" and "X_640x480.jpg". Ids equal to ImageMap or
            // ImageMap.txt are skipped here so the map file is not matched.
            bool result = true;

            DirectoryInfo root = new DirectoryInfo(GlobalVariable.DataImagePath);
            foreach (string image in imageId)
            {
                if (image != "ImageMap" && image != "ImageMap.txt")
                {
                    //尋找指定檔名的檔案(檔名為引數)
                    foreach (FileInfo file in root.GetFiles(image + "*.*", SearchOption.TopDirectoryOnly))
                    {
                        //刪除目標檔案
                        file.Delete();
                    }
                }
            }

            //調整ImageMapText
            //影像處理Map紀錄
            UTF8Encoding encoding = new UTF8Encoding(false);
            if (!File.Exists(GlobalVariable.ImageMapTextPath))
            {
                File.Create(GlobalVariable.ImageMapTextPath).Close();
            }

            bool t = false;
            // ReadAllLines has already loaded the whole map before the file is truncated, once, at
            // the first line; each kept line is then appended back. A line is dropped when any
            // given id appears anywhere in its text, not only as its prefix. A map with no lines
            // is never truncated here.
            foreach (string data in File.ReadAllLines(GlobalVariable.ImageMapTextPath, encoding))
            {
                if (!t)
                {
                    t = true;
                    File.WriteAllText(GlobalVariable.ImageMapTextPath, "", encoding);
                }

                bool hasImage = false;
                foreach (string image in imageId)
                {
                    if (data.Contains(image))
                    {
                        hasImage = true;
                        break;
                    }
                }

                if (!hasImage)
                {
                    File.AppendAllText(GlobalVariable.ImageMapTextPath, $"{data}\n", encoding);
                }
            }

            // A map left with no lines is deleted rather than kept empty.
            string[] imageMaps = File.ReadAllLines(GlobalVariable.ImageMapTextPath, encoding);
            if (imageMaps == null || imageMaps.Length == 0)
            {
                File.Delete(GlobalVariable.ImageMapTextPath);
            }

            //調整ImageMap -> Train檔案的情境資料
            root = new DirectoryInfo(GlobalVariable.DataModelPath);
            // Annotation files in the model folder whose names start with each id, such as
            // "X.csv", are deleted as well; ImageMap ids are not excluded in this step.
            foreach (string image in imageId)
            {
                //尋找指定檔名的檔案(檔名為引數)
                foreach (FileInfo file in root.GetFiles(image + "*.*", SearchOption.TopDirectoryOnly))
                {
                    //刪除目標檔案
                    file.Delete();
                }
            }
            return result;
        }

        /// <summary>
        /// 取得Local端AiOsnieParameter.json的值
        /// </summary>
        /// <returns></returns>
        public OnsiteCgiJsonData GetOnsiteCgiJsonData()
        {
            // Reads the parameter file from the CGI folder; the result for a missing or unreadable
            // file depends on CommonUtils.GetLocalData.
            return CommonUtils.GetLocalData<OnsiteCgiJsonData>(Path.Combine(GlobalVariable.CgiPath, "AiOnsiteParameter.json"));
        }

        /// <summary>
        /// 更新AiOsnieParameter.json
        /// </summary>
        public void SetOnsiteCgiJsonData(OnsiteCgiJsonData jsonData)
        {
            string fullPath = Path.Combine(GlobalVariable.CgiPath, "AiOnsiteParameter.json");
            // Overwrites the same file GetOnsiteCgiJsonData reads.
            CommonUtils.SaveDataToLocalFile(jsonData, fullPath, false);
        }

        /// <summary>
        /// 轉成zip file
        /// </summary>
        public bool CreateFilesToZip(string srcPath, string toFileName = "", bool isDelSrc = false, List<string> allImageIds = null)
        {
            // With no toFileName the user picks a target folder, and cancelling returns false
            // before anything on disk changes. Otherwise the archive is written as
            // <yyyyMMdd_HHmmss>.zip in that folder and true is returned.
            System.Windows.Forms.FolderBrowserDialog folderBrowser;
            bool res = true;
            if (string.IsNullOrEmpty(toFileName))
            {
                folderBrowser = null;

                // Dispatcher.Invoke runs the dialog synchronously, so toFileName and res are
                // already set when it returns; a running WPF Application is required.
                InvokeOnUiThread(new Action(() =>
                {
                    folderBrowser = new System.Windows.Forms.FolderBrowserDialog()
                    {
                        ShowNewFolderButton = true,
                    };
                    if (folderBrowser != null && folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        toFileName = folderBrowser.SelectedPath;
                    }
                    else
                    {
                        res = false;
                    }
                }));
            }

            if (!res)
            {
                //囑員取消，使用FileBrowser時。
                return res;
            }

            // The backup is placed in the parent of srcPath, so srcPath must have a parent folder.
            string srcParent = new DirectoryInfo(srcPath).Parent.FullName;
            string backupPath = Path.Combine(srcParent, "_backup");
            // A full copy of srcPath is made in a "_backup" folder next to it. The learning list
            // and the train folder are deleted so the archive leaves them out, and srcPath is
            // rebuilt from this copy afterwards unless isDelSrc deletes it.
            CommonUtils.CopyDirectory(srcPath, backupPath);
            //複製時，刪除學習模式資料
            if (File.Exists(GlobalVariable.DataModelImageListCsvPath))
            {
                File.Delete(GlobalVariable.DataModelImageListCsvPath);
            }
            //複製時，刪除Train模式資料
            if (Directory.Exists(GlobalVariable.DataModelTrainPath))
            {
                Directory.Delete(GlobalVariable.DataModelTrainPath, true);
            }

            DirectoryInfo source = new DirectoryInfo(srcPath);
            string dirName = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string zipPath = Path.Combine(toFileName, dirName + ".zip");
            // ZipFile.CreateFromDirectory throws when the target file exists, so a zip created in
            // the same second is removed first.
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }

            // The archive holds the contents of srcPath, without the folder itself as a top-level
            // entry.
            ZipFile.CreateFromDirectory(source.FullName, zipPath);

            if (isDelSrc)
            {
                source.Delete(true);
            }
            else
            {
                // Restores srcPath from the backup; the backup is removed in either case.
                Directory.Delete(srcPath, true);
                CommonUtils.CopyDirectory(backupPath, srcPath);
            }
            Directory.Delete(backupPath, true);

            return true;
        }

        /// <summary>
        /// Runs the action on the WPF UI thread. Kept apart so that WPF is loaded only when a
        /// dialog is needed.
        /// </summary>
        private static void InvokeOnUiThread(Action action)
        {
            Application.Current.Dispatcher.Invoke(action);
        }

        /// <summary>
        /// Returns the input unchanged when the model folder does not exist. Otherwise the folder
        /// is cleared and the label parameters are reset through InitCgiParameterData(true). The
        /// return value is then a fresh read of the parameter file, and the passed object is
        /// discarded.
        /// </summary>
        public OnsiteCgiJsonData InitLearnData(OnsiteCgiJsonData onsiteCgiJsonData)
        {
            if (!Directory.Exists(GlobalVariable.DataModelPath))
            {
                return onsiteCgiJsonData;
            }

            // Only top-level files are deleted. Subfolders survive, apart from the files directly
            // inside the train folder, when there is one.
            foreach (string file in Directory.GetFiles(GlobalVariable.DataModelPath))
            {
                File.Delete(file);
            }

            if (Directory.Exists(GlobalVariable.DataModelTrainPath))
            {
                foreach (string file in Directory.GetFiles(GlobalVariable.DataModelTrainPath))
                {
                    File.Delete(file);
                }
            }

            InitCgiParameterData(true);
            onsiteCgiJsonData = GetOnsiteCgiJsonData();

            return onsiteCgiJsonData;
        }

        /// <summary>
        /// 依照模型刪除訓練資料
        /// </summary>
        /// <param name="learnModel"></param>
        /// <returns></returns>
        public List<string> InitLearnDataByModel(LearnModelT learnModel = LearnModelT.LearnModel_1)
        {
            // Clears the model and train folders, then keeps only images still listed by model
            // folders 2 and 3 and deletes the rest through DeleteImageProcess. The returned list
            // holds the deleted base names; null means an exception stopped the work, possibly
            // partway through.
            List<string> tempBasicCsv = new List<string>();
            List<string> deleteImageId = new List<string>();
            try
            {
                string fullPath = GlobalVariable.DataModelPath;
                if (Directory.Exists(fullPath))
                {
                    foreach (string file in Directory.GetFiles(fullPath))
                    {
                        File.Delete(file);
                    }
                }

                string fullTrainPath = GlobalVariable.DataModelTrainPath;
                if (Directory.Exists(fullTrainPath))
                {
                    foreach (string file in Directory.GetFiles(fullTrainPath))
                    {
                        File.Delete(file);
                    }
                }

                //Model2 and Model3.csv(檢查用的)
                for (int i = 2; i <= 3; i++)
                {
                    string dPath = string.Format(GlobalVariable.DataModelPathN, i);
                    string csvFileName = Path.Combine(dPath, "image_list.csv");
                    if (File.Exists(csvFileName))
                    {
                        string[] csvLines = File.ReadAllLines(csvFileName);
                        if (csvLines != null)
                        {
                            foreach (string csvLine in csvLines)
                            {
                                if (!string.IsNullOrEmpty(csvLine))
                                {
                                    string id = csvLine.Split(',')[0];
                                    tempBasicCsv.Add(id);
                                }
                            }
                        }
                    }
                }
                // Distinct removes ids that appear in both folders.
                tempBasicCsv = tempBasicCsv.Select(t => t).Distinct().ToList();

                string imagePath = GlobalVariable.DataImagePath;
                //Local影像檔
                foreach (string file in Directory.GetFiles(imagePath))
                {
                    FileInfo fileInfo = new FileInfo(file);
                    // An image survives when its base name contains any collected id. With kept id
                    // "A", "A_640x480" stays and "B" is queued for deletion. When neither csv
                    // exists, every image except ImageMap is queued.
                    string fileName = fileInfo.Name.Replace(fileInfo.Extension, "");
                    if (fileName.ToLower() != "ImageMap".ToLower())
                    {
                        if (tempBasicCsv.Count(x => fileName.Contains(x)) <= 0)
                        {
                            deleteImageId.Add(fileName);
                        }
                    }
                }

                // DeleteImageProcess also drops the matching map lines and the matching files in
                // the model folder.
                DeleteImageProcess(deleteImageId);
            }
            catch
            {
                return null;
            }

            return deleteImageId;
        }

        /// <summary>
        /// 寫入ImageMap資料
        /// </summary>
        /// <returns></returns>
        public bool WriteImageMap(List<string> images, bool isAppend = false)
        {
            bool result = true;
            try
            {
                string fname = GlobalVariable.DataImagePath;
                fname = Path.Combine(fname, "ImageMap.txt");
                // Without isAppend the file is deleted before writing; with it the new lines go
                // after the existing ones.
                if (!isAppend && File.Exists(fname))
                {
                    File.Delete(fname);
                }
                // The file is written without a byte order mark, and any exception makes the
                // method return false.
                UTF8Encoding encoding = new UTF8Encoding(false);

                if (!isAppend)
                {
                    File.WriteAllLines(fname, images, encoding);
                }
                else
                {
                    File.AppendAllLines(fname, images, encoding);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 設定標記資料
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="annotationData"></param>
        public void SetAnnotationData(string imageId, List<string> annotationData)
        {
            // An image's annotation file is <id>.csv in the model folder. It is created first and
            // then deleted when the data is null or empty, so empty input leaves no file;
            // otherwise its lines replace the content.
            string path = Path.Combine(GlobalVariable.DataModelPath, $"{imageId}.csv");
            if (!File.Exists(path))
            {
                File.Create(path).Close();
            }

            if (annotationData == null || annotationData.Count <= 0)
            {
                File.Delete(path);
                return;
            }

            File.WriteAllLines(path, annotationData);
        }

        public void InitCgiParameterData()
        {
            // The public reset gives every attributed property its default and rewrites the file
            // from a new object.
            InitCgiParameterData(false);
        }

        private void InitCgiParameterData(bool isLabel)
        {
            string fullPath = Path.Combine(GlobalVariable.CgiPath, "AiOnsiteParameter.json");

            // isLabel picks the starting point: the saved parameters in label mode, a new object
            // otherwise.
            OnsiteCgiJsonData jsonData = isLabel ? GetOnsiteCgiJsonData() : new OnsiteCgiJsonData();
            PropertyInfo[] propertyFiles = typeof(OnsiteCgiJsonData).GetProperties();
            // Label mode starts from the saved file and resets only the Model1_label fields,
            // keeping each label's augmentation setting.
            if(isLabel)
            {
                // The model1_label match is case-insensitive, and the five augmentation names are
                // excluded by exact lower-case comparison.
                propertyFiles = propertyFiles.Where(x => (x.Name.ToLower().Contains("model1_label")) 
                                                            && x.Name.ToLower() != "model1_label1_augmentation"
                                                            && x.Name.ToLower() != "model1_label2_augmentation"
                                                            && x.Name.ToLower() != "model1_label3_augmentation"
                                                            && x.Name.ToLower() != "model1_label4_augmentation"
                                                            && x.Name.ToLower() != "model1_label5_augmentation"
                                                            ).ToArray();
            }


            foreach (PropertyInfo propertyFile in propertyFiles)
            {
                var attributes = propertyFile.GetCustomAttributes<OnsiteExtendAttribute>();
                // Properties without OnsiteExtendAttribute keep the value jsonData started with: the
                // OnsiteCgiJsonData constructor default, or in label mode the saved value.
                if (attributes != null && attributes.Count() > 0)
                {
                    // Only the first attribute's CgiDefaultVal is used.
                    var attr = attributes.First();
                    propertyFile.SetValue(jsonData, attr.CgiDefaultVal);
                }
            }
            // The whole file is overwritten. In label mode all non-label properties keep their
            // saved values.
            CommonUtils.SaveDataToLocalFile(jsonData, fullPath, false);
        }
        /// <summary>
        /// Creates the folder if needed, saves through CommonUtils.SaveImage and then disposes the
        /// bitmap, so the caller must not use the bitmap afterwards.
        /// </summary>
        public void SaveImageToFile(Bitmap bitmap, string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            CommonUtils.SaveImage(path, bitmap);
            bitmap.Dispose();
        }
    }
}
