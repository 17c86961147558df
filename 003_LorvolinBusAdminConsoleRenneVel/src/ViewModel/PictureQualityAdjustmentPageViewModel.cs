using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Picture quality adjustment page: reads its parameters from the camera when the page opens and writes the changed ones with
    /// the set button (BaseViewModel)
    /// </summary>
    public class PictureQualityAdjustmentPageViewModel : BaseViewModel
    {
        public PictureQualityAdjustmentPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        /// <summary>
        /// The page (set by its constructor)
        /// </summary>
        public System.Windows.Controls.Page View { get; set; }

        /// <summary>
        /// The super dynamic graph was drawn (CustomGrid)
        /// </summary>
        public bool IsSuperDynamicGraphFinished { get; set; }

        /// <summary>
        /// The white balance graph was drawn (CustomGrid)
        /// </summary>
        public bool IsWhiteBalanceGraphFinished { get; set; }

        /// <summary>
        /// Picture adjustment values read from the camera, saved with a still picture
        /// </summary>
        public PictureQualityAdjustmentData GetSaveData()
        {
            var data = new PictureQualityAdjustmentData();
            data.ImageSaveTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The cache holds the open page's requests only: the five values are read from the camera into it
            CameraInfo.Instance.SetCameraDataByDic(GetMacAddress(), HttpHelper.GetDataByColumn(GetCgiReqAllList(), GetMacAddress(), null));
            foreach (CgiReqT cgi in GetCgiReqAllList())
            {
                data.ImageAdjustData.Add(new KeyValueParamData()
                {
                    SetDataParamString = cgi.ToString(),
                    SetDataValueString = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgi),
                });
            }
            return data;
        }

        /// <summary>
        /// Writes the picture adjustment saved with a still picture (the XML GetSaveData wrote) back to the camera
        /// </summary>
        public void GetPARestoreResult(string folderPath, string xmlFileName)
        {
            var data = XmlHelper.ReadOrWriteXml<PictureQualityAdjustmentData>(folderPath, xmlFileName, GetMacAddress(), out bool isSuccess) as PictureQualityAdjustmentData;
            if (!isSuccess || data == null)
            {
                return;
            }
            var changedDic = new Dictionary<string, string>();
            foreach (KeyValueParamData param in data.ImageAdjustData)
            {
                if (param.SetDataValueString != null && Enum.TryParse(param.SetDataParamString, out CgiReqT cgi) && GetCgiReqAllList().Contains(cgi))
                {
                    changedDic[param.SetDataParamString] = param.SetDataValueString;
                }
            }
            if (changedDic.Count > 0)
            {
                string httpRes = CameraModifyHttpProcess(changedDic);
                UpdateInfoAction?.Invoke(httpRes, HttpHelper.IsResponseCode(httpRes));
            }
        }

        public override void InitInfoByCameraData(string mac)
        {
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void InitCommandByPage()
        {
        }

        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.Brightness,
                CgiReqT.Chroma,
                CgiReqT.Contrast_level,
                CgiReqT.Sharpness,
                CgiReqT.Whitebalance,
            };
        }

        /// <summary>
        /// The requests read when the page opens: a copy of m_CgiReqCheckList, so callers cannot change it
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            return new List<CgiReqT>(m_CgiReqCheckList);
        }
    }

    /// <summary>
    /// Picture adjustment file saved with a still picture: parameter name / value pairs
    /// </summary>
    public class PictureQualityAdjustmentData : XmlDataBase
    {
        /// <summary>Title of the saved still picture (empty: none)</summary>
        public string ImageTitle { get; set; }

        /// <summary>Save time of the still picture</summary>
        public string ImageSaveTime { get; set; }

        public List<KeyValueParamData> ImageAdjustData { get; set; } = new List<KeyValueParamData>();
    }
}
