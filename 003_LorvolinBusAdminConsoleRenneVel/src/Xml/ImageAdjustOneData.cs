/*
 * Holds one image-quality adjustment record for XML: a CGI parameter string and a power frequency
 * as attributes, plus the adjustment values as key-value pairs. BestImageAdjustData creates one
 * such record per frequency and fills it through Init.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// SceneFile等の画質調整値情報
    /// </summary>
    public class ImageAdjustOneData
    {
        /// <summary>
        /// CGIパラメータ
        /// </summary>
        [XmlAttribute]
        public string CgiParam { get; set; }

        /// <summary>
        /// ベスト画質用の設定値のCGIパラメータ
        /// </summary>
        [XmlAttribute]
        public FaceGuidancePowerFrequencyT PowerFrequency { get; set; }

        /// <summary>
        /// 画質調整値
        /// </summary>
        [XmlArrayItem]
        public List<KeyValueParamData> ImageAdjustData { get; set; }

        /// <summary>
        /// ベスト画質用の設定値情報のデフォルトコンストラクター（必須）
        /// </summary>
        public ImageAdjustOneData()
        {
            // An empty list means a record created by the serializer or by new, without a later
            // Init, never exposes a null ImageAdjustData.
            this.ImageAdjustData = new List<KeyValueParamData>();
        }

        /// <summary>
        /// ベスト画質用の設定値情報の初期化
        /// </summary>
        /// <param name="cgiParam">CGIパラメータ</param>
        /// <param name="powerFrequency">商用電源周波数</param>
        /// <param name="imageAdjustDataList">画質調整値リスト</param>
        public void Init(string cgiParam,
            FaceGuidancePowerFrequencyT powerFrequency,
            List<KeyValueParamData> imageAdjustDataList)
        {
            this.CgiParam = cgiParam;
            this.PowerFrequency = powerFrequency;
            // The list is kept by reference. BestImageAdjustData passes its static lists here, so
            // the records for the same frequency in all of its instances share one list.
            this.ImageAdjustData = imageAdjustDataList;
        }
    }
}
