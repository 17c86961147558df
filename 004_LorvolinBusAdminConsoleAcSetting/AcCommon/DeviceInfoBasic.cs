using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 機種の系統判定
    /// </summary>
    public static class DeviceInfoBasic
    {
        /// <summary>
        /// BB系カメラ (none of the models in SystemAdmin.ModelCamera)
        /// </summary>
        private static readonly HashSet<SystemAdmin.ModelCamera> BbModels = new HashSet<SystemAdmin.ModelCamera>();

        /// <summary>
        /// エンコーダ系 (mcWJBit7 is the entry DeviceModel looks encoders up under)
        /// </summary>
        private static readonly HashSet<SystemAdmin.ModelCamera> EncoderModels = new HashSet<SystemAdmin.ModelCamera> { SystemAdmin.ModelCamera.mcWJBit7 };

        /// <summary>
        /// UniphierS系 (none of the models in SystemAdmin.ModelCamera)
        /// </summary>
        private static readonly HashSet<SystemAdmin.ModelCamera> UniphierSModels = new HashSet<SystemAdmin.ModelCamera>();

        /// <summary>
        /// BB系カメラか
        /// </summary>
        public static bool IsModelCameraBB(SystemAdmin.ModelCamera model)
        {
            return BbModels.Contains(model);
        }

        /// <summary>
        /// エンコーダか
        /// </summary>
        public static bool IsModelEncoder(SystemAdmin.ModelCamera model)
        {
            return EncoderModels.Contains(model);
        }

        /// <summary>
        /// UniphierS系か
        /// </summary>
        public static bool IsModelUniphierS(SystemAdmin.ModelCamera model)
        {
            return UniphierSModels.Contains(model);
        }
    }
}
