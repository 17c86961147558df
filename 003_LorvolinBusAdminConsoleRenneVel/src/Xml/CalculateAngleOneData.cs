/*
 * Holds one angle-calculation record for XML serialization: the sensor type, image ratio and
 * rotation are written as attributes, and the angle settings as a list of key-value pairs. Init
 * sets all four values in one call.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// 計算角度用データの項目単位の定義
    /// </summary>
    public class CalculateAngleOneData
    {
        /// <summary>
        /// センサー
        /// </summary>
        [XmlAttribute]
        public SensorTypeT Sensor { get; set; }

        /// <summary>
        /// 映像フォーマット
        /// </summary>
        [XmlAttribute]
        public ImageRatioT ImageRatio { get; set; }

        /// <summary>
        /// 映像回転
        /// </summary>
        [XmlAttribute]
        public ImageRotationT ImageRotation { get; set; }

        /// <summary>
        /// 計算角度用設定値
        /// </summary>
        [XmlArrayItem]
        public List<KeyValueParamData> AngleData { get; set; }

        /// <summary>
        /// 計算角度用データのデフォルトコンストラクター（必須）
        /// </summary>
        public CalculateAngleOneData()
        {
            // The serializer requires this parameterless constructor, and starting with an empty
            // list means a record that never goes through Init has an empty AngleData rather than
            // null.
            this.AngleData = new List<KeyValueParamData>();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="sensor">センサー</param>
        /// <param name="imageRatio">映像フォーマット</param>
        /// <param name="imageRotation">映像回転</param>
        /// <param name="imageAdjustDataList">計算角度用取得データリスト</param>
        public void Init(SensorTypeT sensor, ImageRatioT imageRatio, ImageRotationT imageRotation,
            List<KeyValueParamData> imageAdjustDataList)
        {
            this.Sensor = sensor;
            this.ImageRatio = imageRatio;
            this.ImageRotation = imageRotation;
            // The caller's list is stored by reference, not copied, so later changes the caller
            // makes show up here; passing null leaves AngleData null.
            this.AngleData = imageAdjustDataList;
        }
    }
}
