/*
 * Acts as the view model for an AI app's action schedule page. It finds the app's install ID and
 * preferences through PageSwitch and loads them into CameraInfo. It also turns edited CGI
 * parameters back into write-command parameters. The constructor reduces the per-app request table
 * to one request per base key for the chosen app number. AddChangedDic and
 * GetAdamCgiParamModelByGetDataIndex use this table in reverse to find the base request. The
 * install ID is fetched lazily and cached in m_InstallId, which all the fetching methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class ActionScheduleAdamPageViewModel : AIViewModelBase
    {
        /// <summary>
        /// Holds one model for each base request, shared by every instance. The SetParam of a model
        /// names the key written into changedDic.
        /// </summary>
        public static Dictionary<CgiReqT, CgiParamModel> s_CgiParamModelDic = new CgiParamModelCtrl_AI_360Degree().GetCgiParamModelDic();

        /// <summary>
        /// Maps each function ID to an app name sent as "appName" and a value sent as
        /// "s_appDataType". Both face best-shot IDs share the same app name. Indexing with an ID
        /// that is not listed throws.
        /// </summary>
        private static Dictionary<FunctionIDT?, string[]> s_FunctionIDParamDic = new Dictionary<FunctionIDT?, string[]>()
        {
            {FunctionIDT.AI360DegreeApp,new[]{"iVmdApp",AI_VMD_APP_DATA_TYPE_VALUE_271}},
            {FunctionIDT.HumanBestshotApp,new[]{"HumanBestshotApp",AI_VMD_APP_DATA_TYPE_VALUE_5}},
            {FunctionIDT.VehicleBestshotApp,new[]{"VehicleBestshotApp",AI_VMD_APP_DATA_TYPE_VALUE_5}},
            {FunctionIDT.FaceBestshotApp,new[]{"FaceBestshotApp",AI_VMD_APP_DATA_TYPE_VALUE_5}},
            {FunctionIDT.FaceBestShotOptionApp,new[]{"FaceBestshotApp",AI_VMD_APP_DATA_TYPE_VALUE_5}}
        };

        private FunctionIDT? m_FunctionID;
        private string m_InstallId;
        private const string AI_VMD_APP_DATA_TYPE_VALUE_5 = "5";
        private const string AI_VMD_APP_DATA_TYPE_VALUE_271 = "271";
        /// <summary>
        /// Holds the status of the latest PageSwitch call that receives it by ref. It starts at
        /// "200".
        /// </summary>
        private string m_HttpCode = "200";
        /// <summary>
        /// Maps each base request to the request used by the selected app number.
        /// </summary>
        private Dictionary<CgiReqT, CgiReqT> m_AdamMgrDic;

        public ActionScheduleAdamPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, FunctionIDT funcId, ExtAppNoT actionScheduleAppNo, Dictionary<CgiReqT, Dictionary<ExtAppNoT, CgiReqT>> adamMgrDic, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            this.EnlargeThumbnailViewModel = enlargeThumbnailViewModel;
            this.m_FunctionID = funcId;
            this.m_AdamMgrDic = new Dictionary<CgiReqT, CgiReqT>();

            foreach (var item in adamMgrDic)
            {
                // Keeps only the entry for actionScheduleAppNo. If an inner dictionary lacks that
                // app number, the indexer throws KeyNotFoundException.
                this.m_AdamMgrDic.Add(item.Key, item.Value[actionScheduleAppNo]);
            }
        }

        /// <summary>
        /// WEBからデータ獲得
        /// </summary>
        public override string InitCameraJsonData(bool isCopyData = true)
        {
            // Only the preference call updates this local. The install-ID lookup writes its status
            // to m_HttpCode instead, so this method returns the preference call's status.
            var httpCode = "200";
            if (this.m_FunctionID.HasValue)
            {
                Dictionary<string, AI_VMDAreaJsonData> preferenceInfo;

                //p135最初情報
                if (string.IsNullOrEmpty(this.m_InstallId))
                {
                    // Runs only while no install ID is cached, so later calls reuse the first one.
                    string statusCode;
                    PageSwitch.IsGetApplicationByFuncId(this.EnlargeThumbnailViewModel.MacAddress, this.m_FunctionID.Value, ref this.m_HttpCode, out this.m_InstallId, out statusCode);
                }

                //Get
                PageSwitch.IsGetApplicationPreference(this.EnlargeThumbnailViewModel.MacAddress, this.m_FunctionID.Value, this.m_InstallId,
                     out preferenceInfo, ref httpCode);
                var isBestShot = CameraInfoModelMgr.Instance.GetCameraModelInfo().IsBestShot(this.m_FunctionID.Value);
                // The best-shot flag passed here tells CameraInfo how to load the preference data.
                CameraInfo.Instance.ExpandInitCameraAdamData(this.EnlargeThumbnailViewModel.GetMacAddress(), preferenceInfo,
                    isBestShot, this.EnlargeThumbnailViewModel);
            }
            return httpCode;
        }


        /// <summary>
        /// WriteCommandパラメータ生成
        /// </summary>
        /// <param name="pramDic"></param>
        public override void GetPramDic(Dictionary<String, String> pramDic)
        {
            if (pramDic != null)
            {
                //SettingPage_RecordScheduleAdamと違う設定
                pramDic.Add("appName", s_FunctionIDParamDic[m_FunctionID][0]);
                // Only 360-degree and next multi cameras get an installId entry. For example,
                // HumanBestshotApp on another model adds appName "HumanBestshotApp" and
                // s_appDataType "5". Add throws if pramDic already holds any of these keys.
                if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera() || CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
                {
                    //p135最初情報
                    if (string.IsNullOrEmpty(this.m_InstallId))
                    {
                        String statusCode;
                        PageSwitch.IsGetApplicationByFuncId(this.EnlargeThumbnailViewModel.MacAddress, this.m_FunctionID.Value, ref this.m_HttpCode, out this.m_InstallId, out statusCode);
                    }

                    pramDic.Add("installId", this.m_InstallId);
                }
                pramDic.Add("s_appDataType", s_FunctionIDParamDic[m_FunctionID][1]);
            }
        }

        /// <summary>
        /// ビジネスロジック用CgiParamModel情報追加
        /// </summary>
        /// <param name="cgiParamModel"></param>
        /// <param name="changedDic"></param>
        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<String, String> changedDic)
        {
            // Finds the base key whose mapped request equals this model's request. When nothing
            // matches, FirstOrDefault yields the default CgiReqT key.
            var getDataIndex = this.m_AdamMgrDic.FirstOrDefault(v => v.Value == cgiParamModel.CgiReq).Key;
            if (getDataIndex != CgiReqT.NULL)
            {
                var setParam = s_CgiParamModelDic[getDataIndex].SetParam;
                if (cgiParamModel.SetValue == null)
                {
                    //デフォルト値をセット
                    changedDic[setParam] = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), getDataIndex);
                }
                else
                {
                    changedDic[setParam] = cgiParamModel.SetValue.ToString();
                }
            }
        }

        /// <summary>
        /// アプリ種別取得処理
        /// </summary>
        /// <returns></returns>
        public override ExpandAppMethodType GetCurrentPageAppMethodType()
        {
            // Best-shot function IDs map to the best-shot method. Every other ID maps to the alarm
            // method.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsBestShot(this.m_FunctionID.Value))
            {
                return ExpandAppMethodType.AppMethodBestShot;
            }
            else
            {
                return ExpandAppMethodType.AppMethodAlm;
            }
        }

        public override bool IsNoLoadedFlag()
        {
            return true;
        }

        /// <summary>
        /// Uses the same reverse lookup as AddChangedDic. It returns the shared static model, or
        /// null when the key is CgiReqT.NULL.
        /// </summary>
        public CgiParamModel GetAdamCgiParamModelByGetDataIndex(CgiReqT getDataCgiReq)
        {
            CgiParamModel cgiParamModel = null;
            var getDataIndex = this.m_AdamMgrDic.FirstOrDefault(v => v.Value == getDataCgiReq).Key;
            if (getDataIndex != CgiReqT.NULL)
            {
                cgiParamModel = s_CgiParamModelDic[getDataIndex];
            }
            return cgiParamModel;
        }

        public string GetSelectItemData()
        {
            //プレビューと保存状態が異なる設定気兼
            string appPriority;
            // Unlike InitCameraJsonData, this always fetches the install ID again and overwrites
            // the cache. The priority output is not used.
            PageSwitch.IsGetApplicationByFuncId(this.EnlargeThumbnailViewModel.MacAddress, this.m_FunctionID.Value, ref this.m_HttpCode, out this.m_InstallId, out appPriority);

            Dictionary<string, AI_VMDAreaJsonData> preferenceInfo;
            PageSwitch.IsGetApplicationPreference(this.EnlargeThumbnailViewModel.MacAddress, this.m_FunctionID.Value, this.m_InstallId, out preferenceInfo, ref m_HttpCode);
            var isBestShot = CameraInfoModelMgr.Instance.GetCameraModelInfo().IsBestShot(this.m_FunctionID.Value);
            CameraInfo.Instance.ExpandInitCameraAdamData(this.EnlargeThumbnailViewModel.GetMacAddress(), preferenceInfo, isBestShot, this.EnlargeThumbnailViewModel);

            // Both fetches write to m_HttpCode, so the value returned is the status from the
            // preference call.
            return m_HttpCode;
        }
    }
}
