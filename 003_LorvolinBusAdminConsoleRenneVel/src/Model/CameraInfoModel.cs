using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using Newtonsoft.Json.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// One connected camera: where and how to reach it, its kind and model, the launcher's options
    /// and the AI extension apps installed on it. CameraInfoModelMgr keeps one per MAC address.
    /// </summary>
    public class CameraInfoModel
    {
        private List<ExtAppData> m_ExtAppList = new List<ExtAppData>();

        private CameraChannelNoT m_SelectChannelNoByUser;

        public CameraInfoModel(GarsaVikConfigurationToolStartUpClass info, GarsaVikSettingData settingData)
        {
            No = info.No;
            IpAddress = info.IpAddress;
            HttpPort = info.HttpPort;
            HttpsState = info.HttpsState;
            UserName = info.UserName;
            Password = new SecureString();
            foreach (char c in info.Password ?? string.Empty)
            {
                Password.AppendChar(c);
            }
            Password.MakeReadOnly();
            MacAddress = info.MacAddress;
            CameraType = (CameraTypeT)info.CameraType;
            CameraModel = CameraModel_Factory.Create(CameraType, info.CameraModel ?? string.Empty);
            CameraChannelNo = (CameraChannelNoT)info.CameraChannelNo;
            m_SelectChannelNoByUser = CameraChannelNo;
            CameraTitle = info.CameraTitle;
            DestinationArea = (DestinationT)info.DestinationArea;
            Version = info.Version;
            OptionDataClass = info.OptionDataClass ?? new OptionDataClass();
            ProSettingDataXml = settingData;
            OnvifServiceURI = info.OnvifServiceURI;
            OnvifPTZServiceURI = info.OnvifPTZServiceURI;
            OnvifProfileTokenH264 = info.OnvifProfileTokenH264;
            OnvifProfileTokenJPEG = info.OnvifProfileTokenJPEG;
            IsOwnerWindowMaximized = info.IsOwnerWindowMaximized;
            OwnerWindowTop = info.OwnerWindowTop;
            OwnerWindowLeft = info.OwnerWindowLeft;
            OwnerWindowWidth = info.OwnerWindowWidth;
            OwnerWindowHeight = info.OwnerWindowHeight;
        }

        public int No { get; private set; }
        public string IpAddress { get; private set; }
        public int HttpPort { get; private set; }
        public bool HttpsState { get; private set; }

        /// <summary>
        /// "http://" or "https://"
        /// </summary>
        public string NetworkTP
        {
            get { return HttpsState ? "https://" : "http://"; }
        }

        public string UserName { get; private set; }
        public SecureString Password { get; private set; }
        public string MacAddress { get; private set; }
        public CameraTypeT CameraType { get; private set; }

        /// <summary>
        /// 機種種別(CameraTypeTの値)
        /// </summary>
        public int CameraTypeInfo
        {
            get { return (int)CameraType; }
        }

        public CameraModel CameraModel { get; private set; }
        public CameraChannelNoT CameraChannelNo { get; set; }
        public string CameraTitle { get; private set; }
        public DestinationT DestinationArea { get; private set; }
        public string Version { get; private set; }
        public OptionDataClass OptionDataClass { get; private set; }
        public GarsaVikSettingData ProSettingDataXml { get; private set; }
        public string OnvifServiceURI { get; private set; }
        public string OnvifPTZServiceURI { get; private set; }
        public string OnvifProfileTokenH264 { get; private set; }
        public string OnvifProfileTokenJPEG { get; private set; }

        /// <summary>
        /// 起動元ウィンドウの位置と状態
        /// </summary>
        public bool IsOwnerWindowMaximized { get; private set; }
        public double OwnerWindowTop { get; private set; }
        public double OwnerWindowLeft { get; private set; }
        public double OwnerWindowWidth { get; private set; }
        public double OwnerWindowHeight { get; private set; }

        #region Camera kind
        public bool IsNextCamera()
        {
            return CameraType == CameraTypeT.Next_S_Camera;
        }

        public bool IsNextMultiCamera()
        {
            return CameraType == CameraTypeT.Next_Multi_Camera;
        }

        public bool IsHighSCamera()
        {
            return CameraType == CameraTypeT.High_S_Camera;
        }

        public bool IsAICamera()
        {
            return CameraType == CameraTypeT.AI_X_Camera;
        }

        public bool IsAI360DegreeCamera()
        {
            return CameraType == CameraTypeT.AI_360Degree_Camera;
        }

        public bool IsIPROminiAICamera()
        {
            return CameraType == CameraTypeT.IPROmini_AI_Camera;
        }

        /// <summary>
        /// True when the camera is one of the six kinds this tool has tables for.
        /// </summary>
        public bool IsStandardExistsCamera()
        {
            switch (CameraType)
            {
                case CameraTypeT.Next_S_Camera:
                case CameraTypeT.AI_X_Camera:
                case CameraTypeT.AI_360Degree_Camera:
                case CameraTypeT.IPROmini_AI_Camera:
                case CameraTypeT.Next_Multi_Camera:
                case CameraTypeT.High_S_Camera:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when the given kinds (flags) include this camera's kind.
        /// </summary>
        public bool IsSupportByCameraType(CameraTypeT cameraType)
        {
            return cameraType.HasFlag(CameraType);
        }

        /// <summary>
        /// AI camera with firmware below 1.6.
        /// </summary>
        public bool IsAICameraVerLessThan1Point6()
        {
            return IsAICamera() && CompareVersion(1, 6) < 0;
        }

        /// <summary>
        /// The SMTP password takes 128 characters from firmware 1.6 on (AI camera) and on the other
        /// kinds.
        /// </summary>
        public bool IsMoreThanVersionForSmtpPassWord()
        {
            return !IsAICameraVerLessThan1Point6();
        }

        /// <summary>
        /// Compares Version ("1.60", "2.01"...) with major.minor: negative when older. An unreadable
        /// version counts as new.
        /// </summary>
        private int CompareVersion(int major, int minor)
        {
            if (string.IsNullOrEmpty(Version))
            {
                return 1;
            }
            string[] parts = Version.Trim().TrimStart('V', 'v').Split('.');
            int verMajor;
            int verMinor = 0;
            if (!int.TryParse(parts[0], out verMajor))
            {
                return 1;
            }
            if (parts.Length > 1 && parts[1].Length > 0)
            {
                int.TryParse(parts[1].Substring(0, 1), out verMinor);
            }
            if (verMajor != major)
            {
                return verMajor - major;
            }
            return verMinor - minor;
        }
        #endregion

        #region Channel
        public CameraChannelNoT GetSelectChannelNoByUser()
        {
            return m_SelectChannelNoByUser;
        }

        public void SetSelectChannelNoByUserToChannel1()
        {
            m_SelectChannelNoByUser = CameraChannelNoT.Channel1;
        }
        #endregion

        #region AI extension apps
        /// <summary>
        /// Reads the installed extension apps again from the camera (HttpHelper.GetApplicationInfo,
        /// adam.cgi getApplicationList).
        /// Returns { http code, installed FunctionIDT list }, or null for a camera kind that no AI
        /// app supports.
        /// </summary>
        public object[] SetAIAppInfo()
        {
            if (!typeof(FunctionIDT).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Any(f => GetFunctionAttribute(f) != null && GetFunctionAttribute(f).CameraType.HasFlag(CameraType)))
            {
                m_ExtAppList = new List<ExtAppData>();
                return null;
            }

            Tuple<string, string> reply = HttpHelper.GetApplicationInfo(MacAddress);
            m_ExtAppList = ToExtAppList(reply.Item2);
            return new object[] { reply.Item1, GetExtAppIdList() };
        }

        /// <summary>
        /// The reply's appList holds one object per installed app (funcId, installId, version,
        /// channel, remainTrialTime).
        /// </summary>
        private static List<ExtAppData> ToExtAppList(string appList)
        {
            var list = new List<ExtAppData>();
            try
            {
                if (!string.IsNullOrEmpty(appList))
                {
                    foreach (JObject app in JArray.Parse(appList).OfType<JObject>())
                    {
                        list.Add(new ExtAppData
                        {
                            FuncId = (string)app["funcId"],
                            InstallId = (string)app["installId"],
                            Version = (string)app["version"],
                            Channel = (string)app["channel"],
                            RemainTrialTime = (string)app["remainTrialTime"]
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, appList);
            }
            return list;
        }

        private static EnumAttribute GetFunctionAttribute(FieldInfo field)
        {
            return field.GetCustomAttributes(typeof(EnumAttribute), false).OfType<EnumAttribute>().FirstOrDefault();
        }

        private static FunctionIDT? ToFunctionId(string funcId)
        {
            foreach (FieldInfo field in typeof(FunctionIDT).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                EnumAttribute attribute = GetFunctionAttribute(field);
                if (attribute != null && attribute.Value == funcId)
                {
                    return (FunctionIDT)field.GetValue(null);
                }
            }
            return null;
        }

        /// <summary>
        /// Installed apps that this tool knows, in the camera's slot order.
        /// </summary>
        public List<FunctionIDT> GetExtAppIdList()
        {
            return m_ExtAppList.Select(a => ToFunctionId(a.FuncId)).Where(id => id.HasValue).Select(id => id.Value).ToList();
        }

        public bool IsExtAppExists()
        {
            return GetExtAppIdList().Count > 0;
        }

        public bool IsInstallByFuncId(FunctionIDT funcId)
        {
            return GetExtAppIdList().Contains(funcId);
        }

        /// <summary>
        /// The first installed app, or null when none is installed.
        /// </summary>
        public FunctionIDT? GetDefaultFunctionID()
        {
            var list = GetExtAppIdList();
            return list.Count > 0 ? list[0] : (FunctionIDT?)null;
        }

        /// <summary>
        /// The camera slot (ExtAppNo1-5) that holds the app, or ExtAppNoErr. With isAll the slot is
        /// counted over every installed app, known to this tool or not.
        /// </summary>
        public ExtAppNoT GetExtAppIndexByFuncId(FunctionIDT funcId, bool isAll = false)
        {
            int index = isAll
                ? m_ExtAppList.FindIndex(a => ToFunctionId(a.FuncId) == funcId)
                : GetExtAppIdList().IndexOf(funcId);
            if (index < 0 || index > (int)ExtAppNoT.ExtAppNo5)
            {
                return ExtAppNoT.ExtAppNoErr;
            }
            return (ExtAppNoT)index;
        }

        public bool IsBestShot(FunctionIDT funcId)
        {
            return funcId == FunctionIDT.FaceBestshotApp || funcId == FunctionIDT.HumanBestshotApp || funcId == FunctionIDT.VehicleBestshotApp;
        }

        /// <summary>
        /// Apps whose action schedule is kept in the app's own preference (adam.cgi) rather than in
        /// the camera's ext schedule parameters: the best-shot apps.
        /// </summary>
        public bool IsActionScheduleAdam(FunctionIDT funcId)
        {
            return IsBestShot(funcId);
        }
        #endregion
    }
}
