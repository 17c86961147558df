namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Version strings for the saved file formats. They are compared as text, so the zero padding
    /// is kept.
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// System version
        /// </summary>
        public const string StrGarsaVikSettingSYSVersion = @"006";
        /// <summary>
        /// XML version
        /// </summary>
        public const string StrGarsaVikSettingXMLVersion = @"001";
        /// <summary>
        /// Scene version
        /// </summary>
        public const string StrSceneFileXMLVersion = @"004";
        /// <summary>
        /// CalculateAngle
        /// </summary>
        public const string StrCalculateAngleXMLVersion = @"002";
        /// <summary>
        /// BestImageAdjust
        /// </summary>
        public const string StrBestImageAdjustXMLVersion = @"002";
        /// <summary>
        /// about face camera's type.
        /// </summary>
        public const string StrFaceCameraTypeInfoXMLVersion = @"001";
    }
}
