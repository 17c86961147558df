using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// Manages individual camera model information.
    /// </summary>
    public class CameraInfoModelMgr
    {
        /// <summary>
        /// Created eagerly when the class is first used, although the public constructor still
        /// allows separate instances with their own records.
        /// </summary>
        private static readonly CameraInfoModelMgr instance = new CameraInfoModelMgr();

        /// <summary>
        /// Gets the singleton instance of the CameraInfoModelMgr.
        /// </summary>
        public static CameraInfoModelMgr Instance
        {
            get
            {
                return instance;
            }
        }

        public CameraInfoModelMgr()
        {
        }

        private Dictionary<string, CameraInfoModel> cameraModelByMac = new Dictionary<string, CameraInfoModel>();
        private Dictionary<string, CameraInfoModel> CameraModelByMac
        {
            get
            {
                return cameraModelByMac;
            }
        }

        /// <summary>
        /// Sets the camera model information.
        /// </summary>
        /// <param name="info">Camera tool start up information</param>
        /// <param name="settingData">GarsaVikSettingData</param>
        /// <returns>AIApp information. If AIApp is not supported, null is returned.</returns>
        public object[] SetCameraModelInfo(GarsaVikConfigurationToolStartUpClass info, GarsaVikSettingData settingData)
        {
            // A new model is built for every call, so a repeated address replaces the stored
            // record instead of merging into it.
            CameraInfoModel cameraInfoModel = new CameraInfoModel(info, settingData);
            // Dictionary keys are compared case-sensitively, so the same address in different
            // letter case is stored as two records.
            if (cameraModelByMac.ContainsKey(info.MacAddress))
            {
                cameraModelByMac[info.MacAddress] = cameraInfoModel;
            }
            else
            {
                cameraModelByMac.Add(info.MacAddress, cameraInfoModel);
            }

            return cameraInfoModel.SetAIAppInfo();
        }

        /// <summary>
        /// Obtains the camera model information.
        /// </summary>
        /// <returns>Camera model information</returns>
        public CameraInfoModel GetCameraModelInfo()
        {
            // Dictionary order is not guaranteed, so with several cameras stored the record
            // returned is not tied to any particular one; with none stored this returns null.
            return cameraModelByMac.FirstOrDefault().Value;
        }

        /// <summary>
        /// Gets the camera model information.
        /// </summary>
        /// <param name="mac">Camera MAC address</param>
        /// <returns>Camera model information</returns>
        public CameraInfoModel GetCameraModelInfoByMac(string mac)
        {
            CameraInfoModel info = null;
            // The null check is needed because ContainsKey throws on a null key; an unknown or
            // null address yields null.
            if (mac != null && cameraModelByMac.ContainsKey(mac))
            {
                info = cameraModelByMac[mac];
            }

            return info;
        }
    }
}
