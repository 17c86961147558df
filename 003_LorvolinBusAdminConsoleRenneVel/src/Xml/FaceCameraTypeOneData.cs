/*
 * Holds one face-capture setting record for XML: a high-precision-mode flag as an attribute and
 * its setting values as a list of key-value pairs, both set together by Init.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// 顔撮り用調整データXMLの項目単位の定義
    /// </summary>
    public class FaceCameraTypeOneData
    {
        /// <summary>
        /// 高精度モードかどうか
        /// </summary>
        [XmlAttribute]
        public bool IsHighPrecisionMode { get; set; }

        /// <summary>
        /// 高精度モードの設定値
        /// </summary>
        [XmlArrayItem]
        public List<KeyValueParamData> SettingData { get; set; }

        /// <summary>
        /// 顔撮りのXMLのデフォルトコンストラクター（必須）
        /// </summary>
        public FaceCameraTypeOneData()
        {
            // An empty list means a record that is never initialized still has a usable
            // SettingData instead of null.
            this.SettingData = new List<KeyValueParamData>();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="isHighPrecisionMode">高精度モードかどうか</param>
        /// <param name="settingDataList">高精度モードの設定値</param>
        public void Init(bool isHighPrecisionMode,
            List<KeyValueParamData> settingDataList)
        {
            this.IsHighPrecisionMode = isHighPrecisionMode;
            // The given list reference is kept as is, and a null argument leaves SettingData null.
            this.SettingData = settingDataList;
        }
    }
}
