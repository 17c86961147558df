/*
 * Backs a DDNS settings page with region and service selections, a camera URL field and localized
 * labels. After load, changing SelectRegionItem refills CameraUrl from the stored DDNS_CameraURL
 * only when the stored region equals the selection; every change resets the service selection to
 * its first entry. On submit, CheckDDNS runs when DDNS is among the changes. AddChangedDic passes
 * DDINT and MIE_ACCESS values through only for matching pending DDNS services.
 * CameraModifyResultProcessBefore sets the NeedSleep and ProgressCompletedExecute flags for this
 * page.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class DDNSPageViewModel : BaseViewModel
    {
        #region property

        private string ddnsLabel = null;
        public string DDNSLabel
        {
            get { return this.ddnsLabel; }
            set
            {
                this.ddnsLabel = value;
                this.OnPropertyChanged("DDNSLabel");
            }
        }

        private string functionDescription = null;
        public string FunctionDescription
        {
            get { return this.functionDescription; }
            set
            {
                this.functionDescription = value;
                this.OnPropertyChanged("FunctionDescription");
            }
        }

        private string oNVIFFunctionDescription = null;
        public string ONVIFFunctionDescription
        {
            get { return this.oNVIFFunctionDescription; }
            set
            {
                this.oNVIFFunctionDescription = value;
                this.OnPropertyChanged("ONVIFFunctionDescription");
            }
        }

        private string oNVIFDescription = null;
        public string ONVIFDescription
        {
            get { return this.oNVIFDescription; }
            set
            {
                this.oNVIFDescription = value;
                this.OnPropertyChanged("ONVIFDescription");
            }
        }

        private int selectRegionIndex = 0;
        public int SelectRegionIndex
        {
            get { return this.selectRegionIndex; }
            set
            {
                this.selectRegionIndex = value;
                this.OnPropertyChanged("SelectRegionIndex");
            }
        }

        /// <summary>
        /// Once loaded, the stored URL is shown only when the stored region matches the new
        /// selection; any other region clears the field. The loaded check guards only the URL step,
        /// so the service index reset below runs even before load.
        /// </summary>
        private KeyValuePair<int, string> selectRegionItem;
        public KeyValuePair<int, string> SelectRegionItem
        {
            get { return this.selectRegionItem; }
            set
            {
                this.selectRegionItem = value;
                if (IsLoadedFlag())
                {
                    if (CameraInfo.Instance.GetCameraDataByCgiReq<DdnsRegionT>(this.GetMacAddress(), CgiReqT.Region) == (DdnsRegionT)selectRegionItem.Key)
                    {
                        CameraUrl = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.DDNS_CameraURL);
                    }
                    else
                    {
                        CameraUrl = string.Empty;
                    }
                }
                // Setting -1 before 0 makes the bound service selector move off and back onto the
                // first entry, even if the index was already 0.
                this.SelectDDNSIndex = -1;
                this.SelectDDNSIndex = 0;
                this.OnPropertyChanged("SelectRegionItem");
            }
        }

        private int selectDDNSIndex;
        public int SelectDDNSIndex
        {
            get { return this.selectDDNSIndex; }
            set
            {
                this.selectDDNSIndex = value;
                this.OnPropertyChanged("SelectDDNSIndex");
            }
        }

        private KeyValuePair<int, string> selectDDNSItem;
        public KeyValuePair<int, string> SelectDDNSItem
        {
            get { return this.selectDDNSItem; }
            set
            {
                this.selectDDNSItem = value;                
                this.OnPropertyChanged("SelectDDNSItem");
            }
        }

        private string cameraUrl = null;
        public string CameraUrl
        {
            get { return this.cameraUrl; }
            set
            {
                this.cameraUrl = value;
                this.OnPropertyChanged("CameraUrl");
            }
        }

        #endregion

        public DDNSPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #region Method

        public override void InitInfoByCameraData(string mac)
        {
            IsAllModify = false;

            IsAllModify = true;

            // When the current service selection is DdnsService_1, the region index gets the same
            // -1-then-0 reset, so its selector re-selects the first entry.
            if (this.SelectDDNSItem.Key == (int)DdnsServiceT.DdnsService_1)
            {
                this.SelectRegionIndex = -1;
                this.SelectRegionIndex = 0;
            }
        }
        public override void InitCommandByPage()
        {
        }

        public override void SetWindowRange(dynamic obj)
        {
            SetViewWidth(644);
            SetViewHeight(830);
        }

        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            this.DDNSLabel = CommonFunc.GetLanguageStr(63700);
            this.FunctionDescription = CommonFunc.GetLanguageStr(63729);
            this.ONVIFFunctionDescription = CommonFunc.GetLanguageStr(63730);
            this.ONVIFDescription = CommonFunc.GetLanguageStr(63731);
        }

        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.Region,
                CgiReqT.DDNS,
                CgiReqT.DDHOST,
                CgiReqT.DDINT,
                CgiReqT.MIE_GIP,
                CgiReqT.MIE_ACCESS
            };
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // The collection initializer appends DDNS_CameraURL to the copy, so the stored URL
            // that SelectRegionItem reads is fetched with the page data.
            return new List<CgiReqT>(this.m_CgiReqCheckList)
            {
                 CgiReqT.DDNS_CameraURL,
            };
        }

        /// <summary>
        /// Both flags are set after the base call, so they replace anything the base assigns for
        /// this page.
        /// </summary>
        public override void CameraModifyResultProcessBefore()
        {
            base.CameraModifyResultProcessBefore();
            this.NeedSleep = true;
            this.ProgressCompletedExecute = true;
        }

        /// <summary>
        /// Returning false stops the submit. The check runs only when the DDNS request is among the
        /// parameters being sent.
        /// </summary>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            List<CgiReqT> needCheckCgiReqList = new List<CgiReqT> { CgiReqT.DDNS };
            if (IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, needCheckCgiReqList))
            {
                return CheckDDNS();
            }
            return true;
        }

        /// <summary>
        /// Only DDINT and MIE_ACCESS with a non-null value are handled here; everything else goes
        /// through the base logic. DDINT is written only when the pending DDNS value equals the
        /// attribute value of DdnsService_3, and MIE_ACCESS only when it equals that of
        /// DdnsService_2; otherwise the entry is left out. Any exception, such as from a pending
        /// DDNS model with no SetValue, is logged and the entry is skipped.
        /// </summary>
        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            try
            {
                HttpHelper.GetRandomnum(this.EnlargeThumbnailViewModel.MacAddress);
                if (cgiParamModel.SetValue == null || (cgiParamModel.CgiReq != CgiReqT.DDINT && cgiParamModel.CgiReq != CgiReqT.MIE_ACCESS))
                {
                    base.AddChangedDic(cgiParamModel, changedDic);
                }
                else
                {
                    if (cgiParamModel.CgiReq == CgiReqT.DDINT)
                    {
                        if (CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.DDNS).SetValue.Equals(CommonResource.GetEnumAttributeByField(DdnsServiceT.DdnsService_3).Value))
                        {
                            changedDic[cgiParamModel.SetParam] = cgiParamModel.SetValue.ToString();                            
                        }
                    }
                    else
                    {
                        if (CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.DDNS).SetValue.Equals(CommonResource.GetEnumAttributeByField(DdnsServiceT.DdnsService_2).Value))
                        {
                            changedDic[cgiParamModel.SetParam] = cgiParamModel.SetValue.ToString();
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// True only when the selected region is ddns4.
        /// </summary>
        public override bool IsDDNSAddChangeDic()
        {
            return this.SelectRegionItem.Key == (int)DdnsRegionT.ddns4;
        }

        /// <summary>
        /// Blocks a change to DdnsService_2 while the camera reports a 90 or 270 degree image
        /// rotation. The user is shown message 63734 with only an OK button, and the submit is
        /// stopped.
        /// </summary>
        private bool CheckDDNS()
        {
            if (this.SelectDDNSItem.Key == (int)DdnsServiceT.DdnsService_2 && CameraInfo.Instance.IsImageRotate90And270(this.GetMacAddress()))
            {
                CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeThumbnailViewModel.EnlargeWindow, new List<dynamic> { 63734 }, MessageIconT.Info);
                return false;
            }

            return true;
        }

        #endregion
    }
}
