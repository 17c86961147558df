using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;

// AI_Heatmap_ConfirmWindow and EnlargeThumbnailViewModel name this namespace.
namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel
{
    /// <summary>
    /// The heat-map report window: fetches the heat-map CSV and its background JPEG from the
    /// heat-map application (adam.cgi, appMethod "map", a "--myboundary" multipart answer) and
    /// shows them on the window's live control once the window is loaded.
    /// </summary>
    public class AI_HeatmapConfirmWindowViewModel : WindowBaseViewModel
    {
        #region 属性

        private int no;
        /// <summary>
        /// Camera number shown in the title.
        /// </summary>
        public int No
        {
            get { return no; }
            set { no = value; OnPropertyChanged("No"); OnPropertyChanged("WindowTitle"); }
        }

        private string ipAddress;
        /// <summary>
        /// Camera address shown in the title.
        /// </summary>
        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; OnPropertyChanged("IpAddress"); OnPropertyChanged("WindowTitle"); }
        }

        private int fontSizeType;
        public int FontSizeType
        {
            get { return fontSizeType; }
            set { fontSizeType = value; OnPropertyChanged("FontSizeType"); }
        }

        /// <summary>
        /// "No / address" title of the window.
        /// </summary>
        public string WindowTitle
        {
            get { return No.ToString() + " / " + IpAddress; }
        }

        /// <summary>
        /// Time period of the report (the time header of the CSV part).
        /// </summary>
        public string TimePeriod { get; private set; }

        /// <summary>
        /// Status code of the last fetch.
        /// </summary>
        public string HttpResult { get; private set; }

        /// <summary>
        /// Where the CSV and the JPEG of the camera are kept. Before a fetch the CSV path holds
        /// {0} and {1} for the start and end stamp (yyyyMMddHHmm) of the report; the fetch fills
        /// them in.
        /// </summary>
        public string CsvFilePath { get; private set; }
        public string JpgFilePath { get; private set; }

        #endregion

        public AI_HeatmapConfirmWindowViewModel(EnlargeThumbnailViewModel vm, Action<string, bool> setUpdateInfo)
            : base(vm, setUpdateInfo)
        {
        }

        /// <summary>
        /// Clears the result of the previous report.
        /// </summary>
        public void InitModel()
        {
            TimePeriod = string.Empty;
            HttpResult = string.Empty;
            string mac = GetMacAddress() ?? string.Empty;
            CsvFilePath = Path.Combine(SharedInstance.AppDataPath, "Heatmap_" + mac + "_{0}_{1}.csv");
            JpgFilePath = Path.Combine(SharedInstance.AppDataPath, "Heatmap_" + mac + ".jpg");
        }

        /// <summary>
        /// Asks the heat-map application for its map and writes the CSV and the JPEG; with isLoad
        /// a CSV of the same period already on disk is written again, without it kept.
        /// </summary>
        public void GetCSVAndJPGInfo(bool isLoad)
        {
            try
            {
                if (string.IsNullOrEmpty(CsvFilePath))
                {
                    InitModel();
                }
                Directory.CreateDirectory(SharedInstance.AppDataPath);
                string appData = PageSwitch.GetDescriptionByInfo(ExpandAppMethodType.AppMethodMap, typeof(ExpandAppMethodType)) + "}";
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("methodName", "sendDataToAdamApplication");
                dic.Add("installId", PageSwitch.CurrentInstallId);
                dic.Add("s_appData", HttpHelper.IsToBase64(appData));
                string csvPath = CsvFilePath;
                string jpgPath = JpgFilePath;
                string[] ret = HttpHelper.HttpPostHeatmapCsvAndImage(GetMacAddress(), "adam.cgi", dic, csvPath, jpgPath, isLoad);
                HttpResult = ret[0];
                TimePeriod = ret[2] ?? string.Empty;
                if (!string.IsNullOrEmpty(ret[3]))
                {
                    CsvFilePath = ret[3];
                }
                if (!HttpHelper.IsResponseCode(HttpResult) && UpdateInfoAction != null)
                {
                    bool isSuccess = false;
                    UpdateInfoAction(GetErrorMsg(HttpResult, ref isSuccess), isSuccess);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Shows the period and hands the CSV and the JPEG to the window's live control.
        /// </summary>
        public void ConfirmWindowLoadedEvent(AI_Heatmap_ConfirmWindow window)
        {
            try
            {
                window.Title = WindowTitle;
                window.txtTimePeriod.Text = TimePeriod;
                var ctrl = window.LiveControl.AxipropsapiCtrl;
                string mac = GetMacAddress();
                DrawGraphicsHelper.ClearAnalyticsTargetFile(mac, ctrl, DrawAnalyticsTargetT.HeatMap);
                if (File.Exists(CsvFilePath))
                {
                    DrawGraphicsHelper.AddAnalyticsTargetFile(mac, ctrl, DrawAnalyticsTargetT.HeatMap, CsvFilePath);
                }
                if (File.Exists(JpgFilePath))
                {
                    DrawGraphicsHelper.DrawAnalyticsimage(mac, ctrl, DrawAnalyticsTargetT.HeatMap, JpgFilePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
    }
}
