namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// システム管理の定義 (機種、デバイス種別、仕向け)
    /// </summary>
    public class SystemAdmin
    {
        /// <summary>
        /// カメラ機種. Only the models that the code names; mcEND marks the end of the range.
        /// </summary>
        public enum ModelCamera
        {
            mcNone = 0,
            mcNolimit,
            mcWJBit7,
            mcEND,
        }

        /// <summary>
        /// デバイス種別. The values are the modelType codes of DeviceModel.SendCameraCgiLevelCheck
        /// (0 recorder, 1 camera, 3 decoder).
        /// </summary>
        public enum eSaDeviceKinds
        {
            saDevice_NVR = 0,
            saDevice_Camera = 1,
            saDevice_Decoder = 3,
        }

        /// <summary>
        /// レコーダー機種. rNrEnd marks the end of the range.
        /// </summary>
        public enum ModelNvr
        {
            rNrNone = 0,
            rNrEnd,
        }

        /// <summary>
        /// 仕向け
        /// </summary>
        public enum CountryDestinationTypes
        {
            NoLink = 0,
            Japan,
            Overseas,
            Overseas_Ch,
            Europe,
        }
    }
}
