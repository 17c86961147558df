using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// 顔撮り用調整データXML (FaceCameraTypeInfo.xml, one file a camera): one entry for the
    /// high-precision mode and one for the normal mode.
    /// </summary>
    public class FaceCameraTypeInfoData : XmlDataBase
    {
        /// <summary>
        /// XML format version; the face best-shot page accepts only "001".
        /// </summary>
        public string XMLFormatVersion { get; set; }

        /// <summary>
        /// 顔撮り用調整データ (per mode)
        /// </summary>
        [XmlArrayItem("FaceCameraTypeInfoDatas")]
        public List<FaceCameraTypeOneData> FaceCameraTypeInfoDatas { get; set; }

        public FaceCameraTypeInfoData()
        {
            this.FaceCameraTypeInfoDatas = new List<FaceCameraTypeOneData>();
        }

        /// <summary>
        /// デフォルト値を設定する: version "001" and both modes with a match count of 5, the count
        /// the page uses when none is stored.
        /// </summary>
        public override void Init()
        {
            this.XMLFormatVersion = "001";
            this.FaceCameraTypeInfoDatas = new List<FaceCameraTypeOneData>();
            foreach (bool isHighPrecisionMode in new[] { true, false })
            {
                FaceCameraTypeOneData oneData = new FaceCameraTypeOneData();
                oneData.Init(isHighPrecisionMode, new List<KeyValueParamData>()
                {
                    new KeyValueParamData() { SetDataParamString = "MatchCount", SetDataValueString = "5" },
                });
                this.FaceCameraTypeInfoDatas.Add(oneData);
            }
        }
    }
}
