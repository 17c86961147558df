/*
 * Starts and stops two helper executables under the work path, talks to them over named pipes on
 * the local host, and reshapes the detection boxes they return. Each request creates a new
 * NamedPipeClientStreamHelper and connects to pipe "ictoot1" or "activeguardcod1" on the machine
 * named by GetLocalIP. COD results then pass through UpdateCodData, which reads the image height
 * and stretches BODY and UPSHOT boxes downward from an UPSHOT box's height. The started processes
 * are kept in static properties so a later stop call can kill them.
 */
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;

namespace GarsaVik.AiOnsiteCommonLib.Utils
{
    public class LibraryUtils
    {

        /// <summary>
        /// CodProcess
        /// </summary>
        private static Process CodProcessWork { get; set; }

        /// <summary>
        /// OotProcess
        /// </summary>
        private static Process OotProcessWork { get; set; }

        /// <summary>
        /// 本機IP
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIP()
        {
            // Each IPv4 address overwrites the previous one, so the last one listed wins; null is
            // returned when the host has none.
            string localIP = null;
            // 獲取本機的 IPv4
            System.Net.IPHostEntry host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            foreach (var item in host.AddressList)
            {
                if (item.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    localIP = item.ToString();
                }
            }
            return localIP;
        }

        /// <summary>
        /// 啟動OOT
        /// </summary>
        /// <param name="isStart"></param>
        public static void StartOrStopOOT(bool isStart = true)
        {
            if (isStart)
            {
                // The executable is expected at
                // WorkPath\AIOnsiteOfflineTool\Data\Plugin\oot\oot.exe; when it is missing, the
                // call does nothing.
                string ootToolExe = System.IO.Path.Combine(GarsaVik.AiOnsiteOfflineCommonLib.Common.GlobalVariable.WorkPath, "AIOnsiteOfflineTool") + @"\Data\Plugin\oot\oot.exe";

                if (System.IO.File.Exists(ootToolExe))
                {
                    FileInfo fileInfo = new FileInfo(ootToolExe);
                    // Each start replaces the stored Process, so a later stop kills only the most
                    // recently started one.
                    OotProcessWork = new System.Diagnostics.Process();
                    OotProcessWork.StartInfo.WorkingDirectory = fileInfo.DirectoryName;
                    // With UseShellExecute at its .NET Framework default of true, the bare file
                    // name is resolved in WorkingDirectory.
                    OotProcessWork.StartInfo.FileName = fileInfo.Name;
                    OotProcessWork.Start();
                }
            }
            else
            {
                if (OotProcessWork != null)
                {
                    try
                    {
                        // Any exception, such as the process having already exited, is swallowed
                        // and Close is then skipped, so stopping never throws.
                        Process.GetProcessById(OotProcessWork.Id).Kill();
                        OotProcessWork.Close();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 啟動OOT
        /// </summary>
        public async static Task<OotOutputData> UseOOTStart()
        {
            // Opens a fresh connection per call; the wrappers below differ only in the request
            // they have the helper send.
            var namedPipeClient = new NamedPipeClientStreamHelper(GetLocalIP(), "ictoot1");
            return await namedPipeClient.UseOOTStart();
        }

        /// <summary>
        /// 開始學習
        /// </summary>
        /// <param name="ootInputData"></param>
        public async static Task<OotOutputData> StartLearnByOOT(OotInputData ootInputData)
        {
            var namedPipeClient = new NamedPipeClientStreamHelper(GetLocalIP(), "ictoot1");
            return await namedPipeClient.StartLearnByOOT(ootInputData);
        }

        /// <summary>
        /// 停止學習
        /// </summary>
        public async static Task<OotOutputData> StopLearnByOOT()
        {
            var namedPipeClient = new NamedPipeClientStreamHelper(GetLocalIP(), "ictoot1");
            return await namedPipeClient.StopLearnByOOT();
        }

        /// <summary>
        /// 取得學習狀態
        /// </summary>
        public async static Task<OotOutputData> GetLearnStatus()
        {
            var namedPipeClient = new NamedPipeClientStreamHelper(GetLocalIP(), "ictoot1");
            return await namedPipeClient.GetLearnStatus();
        }

        /// <summary>
        /// 偵測模型啟動停止
        /// </summary>
        /// <param name="isStart"></param>
        public async static Task<OotOutputData> DetectionStartOrStop(bool isStart, string modelPath)
        {
            var namedPipeClient = new NamedPipeClientStreamHelper(GetLocalIP(), "ictoot1");
            return await namedPipeClient.DetectionStartOrStop(isStart, modelPath);
        }


        /// <summary>
        /// 取得推論結果
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public async static Task<OotOutputData> GetDetectionData(string filePath)
        {
            var namedPipeClient = new NamedPipeClientStreamHelper(GetLocalIP(), "ictoot1");
            OotOutputData ootOutputData = await namedPipeClient.GetDetectionData(filePath);
            List<DetectionResData> detectionResData = new List<DetectionResData>();
            // On failure, or when the reply has no objects, Object becomes an empty list, never
            // null.
            if (ootOutputData.Result && ootOutputData.Object != null)
            {
                foreach (var obj in ootOutputData.Object)
                {
                    // Scores become percentages rounded to the nearest whole number, changed in
                    // place on the received objects: 0.876 gives 87.6, then 88. GetCodData floors
                    // instead and gives 87.
                    obj.Score = Math.Round(obj.Score*100);
                    detectionResData.Add(obj);
                }
            }
            ootOutputData.Object = new List<DetectionResData>(detectionResData);
            return ootOutputData;
        }




        /// <summary>
        /// 啟動或是關閉cod
        /// </summary>
        /// <param name="isStart"></param>
        public static void StartOrStopCOD(bool isStart = true)
        {
            if (isStart)
            {
                string codToolExe = System.IO.Path.Combine(GarsaVik.AiOnsiteOfflineCommonLib.Common.GlobalVariable.WorkPath, "AIOnsiteOfflineTool") + @"\Data\Plugin\cod\cod.exe";

                // Same layout as the OOT tool, under Data\Plugin\cod; a missing executable means
                // nothing is started, and each start replaces the stored Process.
                if (System.IO.File.Exists(codToolExe))
                {
                    FileInfo fileInfo = new FileInfo(codToolExe);
                    CodProcessWork = new System.Diagnostics.Process();
                    CodProcessWork.StartInfo.WorkingDirectory = fileInfo.DirectoryName ;
                    CodProcessWork.StartInfo.FileName = fileInfo.Name;
                    CodProcessWork.Start();
                }
            }
            else
            {
                if(CodProcessWork != null)
                {
                    try
                    {
                        Process.GetProcessById(CodProcessWork.Id).Kill();
                        CodProcessWork.Close();
                    }catch { }                 
                }
            }
        }

        /// <summary>
        /// 取得身體的更新資料，並做繪圖
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public async static Task<List<RectangleInfoData>> GetCodData(string filePath, int personJudgmentThresholdValue, bool isCalculate = true)
        {
            var namedPipeClient = new NamedPipeClientStreamHelper(GetLocalIP(),"activeguardcod1");

            // A missing file returns an empty list without connecting, which also keeps the image
            // load in UpdateCodData from failing.
            if (!File.Exists(filePath))
            { 
                return new List<RectangleInfoData>(); 
            }


            // The helper puts the path into its JSON request without escaping, so each backslash
            // is doubled here: C:\img\a.jpg becomes C:\\img\\a.jpg, which is how a JSON string
            // spells single backslashes.
            string format = filePath.Replace("\\", "\\\\");
            List<RectangleInfoData> rectangleInfoDatas = await namedPipeClient.GetCodData(format);
            // With isCalculate false, boxes come back as received, with StartPoint and EndPoint
            // set by the helper.
            if (isCalculate)
            {
                UpdateCodData(filePath, personJudgmentThresholdValue, ref rectangleInfoDatas);
            }

            return rectangleInfoDatas;
        }

        /// <summary>
        /// Copies each record into a RectangleInfoData, runs the box adjustment, then writes back
        /// only Xmin, Ymin, Xmax and Ymax; ShowScore and the points stay on the copies. Records are
        /// matched by DetIndex, so when several share one (such as the default -1), every copy
        /// writes into the first such record and the last copy wins. Returns the same list it was
        /// given.
        /// </summary>
        public static List<DetectionResData> UpdateCodData(string filePath, int personJudgmentThresholdValue, List<DetectionResData> detectionResData)
        {

            // A null list comes back unchanged, before the image is opened.
            if (detectionResData == null)
            {
                return detectionResData;
            }

            List<RectangleInfoData> datas = new List<RectangleInfoData>();

            foreach (var _tmp in detectionResData)
            {
                datas.Add(new RectangleInfoData() 
                {
                    DetIndex = _tmp.DetIndex,
                    Label = (ObjectLabelT)_tmp.Label,
                    Xmin = _tmp.Xmin,
                    Ymin = _tmp.Ymin,
                    Xmax = _tmp.Xmax,
                    Ymax = _tmp.Ymax,
                    Score = _tmp.Score,
                    ShowScore =_tmp.ShowScore,
                    Upshot_Score = _tmp.Upshot_score,
                    Upshot_Xmin = _tmp.Upshot_xmim,
                    Upshot_Ymin = _tmp.Upshot_ymin,
                    Upshot_Xmax = _tmp.Upshot_xmax,
                    Upshot_Ymax = _tmp.Upshot_ymax,
                });
            }


            // Label is copied above, so the BODY and UPSHOT adjustments apply to the matching
            // records.
            UpdateCodData(filePath, personJudgmentThresholdValue, ref datas);

            foreach (var rectData in datas)
            {
                int indexTmp = detectionResData.FindIndex(x => x.DetIndex == rectData.DetIndex);
                if (indexTmp >-1)
                {
                    detectionResData[indexTmp].Xmin = rectData.Xmin;
                    detectionResData[indexTmp].Ymin = rectData.Ymin;
                    detectionResData[indexTmp].Xmax = rectData.Xmax;
                    detectionResData[indexTmp].Ymax = rectData.Ymax;
                }
            }

            return detectionResData;
        }

        /// <summary>
        /// 取得身體的更新資料，並做繪圖
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static void UpdateCodData(string filePath, int personJudgmentThresholdValue, ref List<RectangleInfoData> rectangleInfoDatas)
        {
            // The image height is the only thing read from the file. Image.FromFile throws if the
            // file cannot be loaded, and disposing the image at once releases the file.
            int height;
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(filePath))
            {
                height = image.Height;
            }

            //計算各個資料的顯示scroe
            foreach (RectangleInfoData item in rectangleInfoDatas)
            {
                // Every record, whatever its label, first gets points from its current box.
                item.StartPoint = new Point(item.Xmin, item.Ymin);
                item.EndPoint = new Point(item.Xmax, item.Ymax);

                if (item.Label == ObjectLabelT.BODY)
                {
                    // ShowScore only rises to the upshot score; otherwise it keeps what it had.
                    if (item.Upshot_Score > item.Score)
                    {
                        item.ShowScore = item.Upshot_Score;
                    }

                    // DrawGraphicsUtils converts the body threshold for comparison with
                    // Upshot_Score.
                    var upshotScore = DrawGraphicsUtils.BodyScoreToUpshotScore(personJudgmentThresholdValue);

                    // A BODY with a score at or below the threshold, whose upshot score passes the
                    // converted threshold, takes the upshot box stretched downward.
                    if (item.Score <= personJudgmentThresholdValue && item.Upshot_Score > upshotScore)
                    {
                        double height_tmp = System.Math.Abs(item.Upshot_Ymax - item.Upshot_Ymin);
                        // The bottom becomes the top plus three times the box height, capped at
                        // the last pixel row. Upshot_Ymin 100 and Upshot_Ymax 160 give 100 + 3 ×
                        // 60 = 280; in an image 250 high it is capped at 249.
                        double ey = height_tmp * 3 + item.Upshot_Ymin < height ? height_tmp * 3 + item.Upshot_Ymin : height - 1;

                        item.StartPoint = new Point(item.Upshot_Xmin, item.Upshot_Ymin);
                        item.EndPoint = new Point(item.Upshot_Xmax, ey);
                        item.Xmin = item.StartPoint.X;
                        item.Ymin = item.StartPoint.Y;
                        item.Xmax = item.EndPoint.X;
                        item.Ymax = item.EndPoint.Y;
                    }
                }

                // Every UPSHOT box is stretched the same way from its own box; a BODY handled
                // above keeps its label, so it is not stretched twice.
                if (item.Label == ObjectLabelT.UPSHOT)
                {

                    double height_tmp = System.Math.Abs(item.Ymax - item.Ymin);
                    double ey = height_tmp * 3 + item.Ymin < height ? height_tmp * 3 + item.Ymin : height - 1;

                    item.StartPoint = new Point(item.Xmin, item.Ymin);
                    item.EndPoint = new Point(item.Xmax, ey);
                    item.Xmin = item.StartPoint.X;
                    item.Ymin = item.StartPoint.Y;
                    item.Xmax = item.EndPoint.X;
                    item.Ymax = item.EndPoint.Y;
                }
            }
        }
    }
}
