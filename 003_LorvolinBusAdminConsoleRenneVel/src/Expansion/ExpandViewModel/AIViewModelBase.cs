/*
 * Shared view-model behaviour for AI application setting pages: it reads an application's settings
 * from the camera after the base camera read, and writes changed settings back by posting a packed
 * string to the camera's CGI endpoint. A write goes CameraModify to PostCameraData to GetCgiPram,
 * which calls GetSetInfo to join each changed key and value after SpecialProcessForValue has
 * passed it through SpecialProcessFuncDic. HttpRes carries the response code from the Before steps
 * of a modify or initialize to the steps that follow, and each successful write is followed by
 * InitCameraJsonData to reload the page's data. Subclasses shape the request through virtual hooks
 * for method type, extra parameters, per-key value handling and page reset.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class AIViewModelBase : BaseViewModel
    {
        /// <summary>
        /// Per-key value converters applied while the set string is built; keys must match the keys
        /// of the changed dictionary passed to CameraModify. Filled once in each constructor from
        /// GetSpecialProcessFuncDic.
        /// </summary>
        public Dictionary<string, Func<string, string>> SpecialProcessFuncDic; 

        public AIViewModelBase(EnlargeThumbnailViewModel vm, Action<string, bool> setUpdateInfo)
            : base(vm, setUpdateInfo)
        {
            // GetSpecialProcessFuncDic is virtual and called from the constructor, so a subclass
            // override runs before that subclass's constructor body and cannot rely on values that
            // body sets.
            SpecialProcessFuncDic = GetSpecialProcessFuncDic();
        }

        public AIViewModelBase()
        {
            SpecialProcessFuncDic = GetSpecialProcessFuncDic();
        }

        public override void InitInfoByCameraData(string mac)
        {
            IsAllModify = false;
            // Assigning false before true makes the final assignment always a change from false,
            // whatever the value was before.
            IsAllModify = true;
        }

        public override void InitCommandByPage()
        {
        }

        public override object[] InitCameraInfo(string mac, bool isGetCapabilityInfo = false)
        {
            var returnValue = base.InitCameraInfo(mac, isGetCapabilityInfo);
            // The extra application read happens only when IsLoadedFlag or the overridable
            // IsNoLoadedFlag is true.
            if (IsLoadedFlag() || IsNoLoadedFlag())
            {
                // Index 0 is the error flag, 1 the message and 2 the response code; the
                // application data is read only when the base read reported no error and a success
                // code.
                if (!Convert.ToBoolean(returnValue[0]) && HttpHelper.IsResponseCode(Convert.ToString(returnValue[2])))
                {
                    string curResult = InitCameraJsonData();
                    if (!HttpHelper.IsResponseCode(curResult))
                    {
                        // A failed application read turns an otherwise good result into an error
                        // carrying that read's code and its message.
                        returnValue[0] = true;
                        returnValue[1] = CommonFunc.GetErrorMsg<HttpStatusCodeT>(curResult);
                        returnValue[2] = curResult;
                    }
                }
            }
            return returnValue;
        }

        public virtual bool IsNoLoadedFlag()
        {
            return false;
        }

        public virtual string InitCameraJsonData(bool isCopyData = true)
        {
            // Stays "200" when there is no function ID, so pages without one report success
            // without any request.
            var ret = "200";
            var funcId = GetCurrentFunctionID();

            if (funcId != null)
            {
                // The result code comes back through ret by reference.
                PageSwitch.IsGetApplicationPreference(GetMacAddress(), funcId.Value, PageSwitch.CurrentInstallId,
                                                      isCopyData, ref ret);
            }

            return ret;
        }

        private FunctionIDT? GetCurrentFunctionID()
        {
            // Any exception while reading the menu selection or camera model is logged and leaves
            // the result null, which InitCameraJsonData treats as nothing to read.
            FunctionIDT? iD = null;
            try
            {
                SubItem subItem = GetEnlargeThumbnailViewMode().MenuViewModel.MenuSelectSubItem;
                // On a 360-degree AI camera the schedule action page is mapped to the 360-degree
                // app function, taking priority over the sub-item's own function ID.
                if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera() && subItem.PageUrlType == typeof(SettingPage_Action_Schedule))
                {
                    iD = FunctionIDT.AI360DegreeApp;
                }
                else if (subItem.FunctionID.HasValue)
                {
                    iD = subItem.FunctionID.Value;
                }
                else
                {
                    iD = null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return iD;
        }

        public override string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            return CameraModify(changedDic);
        }

        public override void CameraModifyResultProcessBefore()
        {
            // Set before the try so it holds even when the base step or the reload throws.
            ProgressCompletedExecute = true;
            try
            {
                base.CameraModifyResultProcessBefore();
                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    // After a successful write, HttpRes is replaced by the reload's code, so a
                    // later failure to read back is reported as the result.
                    HttpRes = InitCameraJsonData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            var flag = false;
            try
            {
                if (HttpHelper.IsResponseCode(httpRes))
                {
                    // The flag can only start true when the response was a success and every model
                    // in the list reports its change applied.
                    flag = IsAllChangedSuccess(setToCameraCgiParamModelList);
                }

                if (UpdateInfoAction != null)
                {
                    var msg = string.Empty;
                    // A non-set-button action such as a delete takes its message from
                    // GetDelErrorMsg; both message builders may change the flag through ref.
                    if (!IsSetButtonClick)
                    {
                        msg = GetDelErrorMsg(httpRes, ref flag);
                    }
                    else {
                        msg = GetErrorMsg(httpRes, ref flag);
                    }
                    UpdateInfoAction.Invoke(msg, flag);
                }
                // The page reset and clearing of pending values run whether or not the write
                // succeeded; an exception anywhere is logged and the flag is returned as it stood.
                ResetSettingPageStatus();
                ClearCgiSetValue(setToCameraCgiParamModelList);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return flag;
        }

        public override void InitializeBefore()
        {
            var tempDic = new Dictionary<string, string>();
            tempDic.Add("initialize", "1");

            // An initialize is a write of the single pair initialize=1 through the page's normal
            // method type.
            HttpRes = CameraModify(tempDic);

            if (HttpHelper.IsResponseCode(HttpRes))
            {
                HttpRes = InitCameraJsonData();
            }
        }

        public override void InitializeAfter()
        {
            string strMsg;
            if (HttpHelper.IsResponseCode(HttpRes))
            {
                strMsg = CommonFunc.GetLanguageStr(LanguageID.SID_S_1057);
            }
            else
            {
                strMsg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes);
                UpdateInfoAction.Invoke(strMsg, false);
                return;
            }

            UpdateInfoAction.Invoke(strMsg, true);
            // The page is refreshed only on success; the failure branch returns before this.
            InitializedRefreshPageInfo();
        }

        /// <summary>
        /// 切换中英文状态下，判断画图状态.
        /// </summary>
        /// <param name="obj"></param>
        public override void SelectDrawGraphics(object obj)
        {
            base.SelectDrawGraphics(obj);
            try
            {
                DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        public string CameraModify(Dictionary<string, string> changedDic)
        {
            // An exception during the post is reported by PostCameraData as a failure code;
            // any other exception here is logged and reported as "200".
            var httpRes = "200";
            try
            {
                var appMethodType = GetCurrentPageAppMethodType();
                var returnValue = PostCameraData(changedDic, appMethodType);
                // Element 0 of the post result is the response code.
                httpRes = returnValue[0];
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return httpRes;
        }

        /// <summary>
        /// 发送数据，并返回结果
        /// </summary>
        /// <param name="changedDic"></param>
        /// <returns></returns>
        public string[] PostCameraData(Dictionary<string, string> changedDic, ExpandAppMethodType appMethodType = ExpandAppMethodType.AppMethodAlm)
        {
            // Default result before posting: code "200" with no body; a throw yields a failure code.
            var returnValue = new string[2] { "200", null };
            try
            {
                var test = GetCgiPram(changedDic, appMethodType);
                returnValue = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", test, null, "", "");

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
                // A throw while building or posting becomes the ServiceUnavailable code (503) with
                // no body, so callers see a failure code instead of an exception.
                returnValue = new string[2] { ((int)System.Net.HttpStatusCode.ServiceUnavailable).ToString(), null };
            }
            return returnValue;
        }

        /// <summary>
        /// Maps each request's set-parameter name to the camera's default value for it;
        /// Dictionary.Add throws if two requests share a name.
        /// </summary>
        public Dictionary<string, string> GetDeleteDefaultValue(List<CgiReqT> deleteCgiList)
        {
            Dictionary<string, string> retDic = new Dictionary<string, string>();

            foreach (CgiReqT reqT in deleteCgiList)
            {
                var defaultValue = CameraInfo.Instance.GetCameraDefaultValueByIndex(GetMacAddress(), reqT);
                retDic.Add(CgiParamMgr.GetCgiParamModelByIndex(reqT).SetParam, defaultValue);
            }
            return retDic;
        }
        /// <summary>
        /// Same as GetDeleteDefaultValue but keyed by the request enum.
        /// </summary>
        public Dictionary<CgiReqT, string> GetDeleteCgiDefaultValue(List<CgiReqT> deleteCgiList)
        {
            Dictionary<CgiReqT, string> retDic = new Dictionary<CgiReqT, string>();

            foreach (CgiReqT reqT in deleteCgiList)
            {
                var defaultValue = CameraInfo.Instance.GetCameraDefaultValueByIndex(GetMacAddress(), reqT);
                retDic.Add(CgiParamMgr.GetCgiParamModelByIndex(reqT).CgiReq, defaultValue);
            }
            return retDic;
        }

        /// <summary>
        /// Nulls the pending SetValue of each model so an old value is not sent again; a null or
        /// empty list does nothing.
        /// </summary>
        public void ClearCgiSetValue(List<CgiParamModel> cmpCgi)
        {
            if (cmpCgi != null && cmpCgi.Count > 0)
            {
                for (int i = 0; i < cmpCgi.Count; i++)
                {
                    if (cmpCgi[i].SetValue != null)
                    {
                        cmpCgi[i].SetValue = null;
                    }
                }
            }
        }

        public Dictionary<string, string> GetCgiPram(Dictionary<string, string> changedDic, ExpandAppMethodType appMethodType = ExpandAppMethodType.AppMethodAlm)
        {
            string strInfo = string.Empty;
            Dictionary<string, string> pramDic = new Dictionary<string, string>();
            // A null or empty change set gives an empty parameter dictionary and no set string is
            // built.
            if (changedDic != null && changedDic.Count > 0)
            {
                GetSetInfo(changedDic, appMethodType, ref strInfo);
                var setInfo = HttpHelper.IsToBase64(strInfo);
                // Entries go in this order: methodName, the entries GetPramDic adds, then
                // s_appData.
                pramDic.Add("methodName", "sendDataToAdamApplication");
                GetPramDic(pramDic);
                pramDic.Add("s_appData", setInfo);
            }

            return pramDic;
        }

        /// <summary>
        /// Takes an already built set string and sends it unconverted; a null or empty string gives
        /// an empty dictionary.
        /// </summary>
        public Dictionary<string, string> GetCgiPram(string strInfo)
        {
            Dictionary<string, string> pramDic = new Dictionary<string, string>();
            if (strInfo.IsNotNullOrEmpty())
            {
                pramDic.Add("methodName", "sendDataToAdamApplication");
                GetPramDic(pramDic);
                pramDic.Add("s_appData", strInfo);
            }
            return pramDic;
        }

        public void GetSetInfo(Dictionary<string, string> changedDic, ExpandAppMethodType appMethodType, ref string strData)
        {
            try
            {
                // The method type's description starts the string; when it is empty, the first
                // pair opens with "{" instead of a comma.
                strData = PageSwitch.GetDescriptionByInfo(appMethodType, typeof(ExpandAppMethodType));
                var strKeyData = string.Empty;

                int num1 = 0;
                foreach (var kvp in changedDic)
                {
                    if ((num1 == 0) && (string.IsNullOrEmpty(strData)))
                    {
                        // With an empty description and changes {a:1, b:2}, the loop builds
                        // "{{a:1}" then "{{a:1},{b:2}", and the closing brace below gives
                        // "{{a:1},{b:2}}"; with description D the result is "D,{a:1},{b:2}}".
                        strKeyData += "{" + SetInfoData(kvp.Value, kvp.Key);
                    }
                    else
                    {
                        strKeyData += "," + SetInfoData(kvp.Value, kvp.Key);
                    }
                    num1++;

                }
                strData += strKeyData + "}";
            }
            catch (Exception ex)
            {
                // On an exception strData keeps the description alone, since the joined pairs are
                // appended only after the loop.
                LogHelper.WriteLog(ex, "");
            }
        }

        private string SetInfoData(string value, string sKey)
        {
            SpecialProcessForValue(sKey, ref value);
            // Key and value are written as they stand, without quoting, after any special
            // processing.
            return "{" + sKey + ":" + value +"}";
        }

        /// <summary>
        /// Subclasses can override to send other app parameters; each key may be added only once
        /// per dictionary.
        /// </summary>
        public virtual void GetPramDic(Dictionary<string, string> pramDic)
        {
            if (pramDic != null)
            {
                pramDic.Add("appName", "iVmdApp");
                pramDic.Add("s_appDataType", "0");
            }
        }

        #region  界面特殊处理
        //界面特殊的处理
        private void SpecialProcessForValue(string sKey, ref string value)
        {
            //特殊处理
            if (SpecialProcessFuncDic.Count > 0 && SpecialProcessFuncDic.ContainsKey(sKey))
            {
                // Only keys present in the dictionary are converted; other values pass through
                // unchanged.
                value = SpecialProcessFuncDic[sKey].Invoke(value);
            }
        }
        #endregion

        #region 删除
        public virtual List<CgiReqT> GetDeleteCgiList(TabItemT selectedIndex = TabItemT.TabIndexAll)
        {
            return new List<CgiReqT>();
        }
        #endregion

        #region 功能函数
        //继承类可以重写这个函数，来实现当前界面特殊处理数据
        public virtual Dictionary<string, Func<string, string>> GetSpecialProcessFuncDic()
        {
            return new Dictionary<string, Func<string, string>>();
        }
        /// <summary>
        /// A per-key converter for SpecialProcessFuncDic: null or empty values are returned as they
        /// are, others go to CommonFunc.ChkUserEncryption together with their length.
        /// </summary>
        public string EncryptionFunc(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return CommonFunc.ChkUserEncryption(value, "<ENCRYPTION_KEY>", value.Length);
            }
            return value;
        }
        #endregion

        /// <summary>
        /// 获取当前页面使用的接口类型
        /// </summary>
        /// <returns></returns>
        public virtual ExpandAppMethodType GetCurrentPageAppMethodType()
        {
            // Used by CameraModify for every write from the page, including an initialize.
            return ExpandAppMethodType.AppMethodAlm;
        }
        /// <summary>
        /// Initialized刷新页面信息
        /// </summary>
        public virtual void InitializedRefreshPageInfo()
        {
            // In this class InitInfoByCameraData only cycles IsAllModify.
            InitInfoByCameraData(GetMacAddress());
        }
        
        /// <summary>
        /// Called after every modify result, success or failure.
        /// </summary>
        public virtual void ResetSettingPageStatus()
        {
        }
    }
}
