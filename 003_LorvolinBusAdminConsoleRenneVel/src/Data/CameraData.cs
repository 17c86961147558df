/*
 * Holds one value read from a camera together with its request status code, a default value and a
 * flag for an app value; only Value and IsAppValue can change after construction.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public class CameraData
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public string StatusCode { get; private set; }

        /// <summary>
        /// 取得值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get; private set; }

        /// <summary>
        /// 是否有APP值
        /// </summary>
        public bool IsAppValue { get; set; }

        public CameraData(string statusCode, string value, string defaultValue = "", bool isAppValue = false)
        {
            this.StatusCode = statusCode;
            this.Value = value;
            this.DefaultValue = defaultValue;
            this.IsAppValue = isAppValue;
        }
    }
}
