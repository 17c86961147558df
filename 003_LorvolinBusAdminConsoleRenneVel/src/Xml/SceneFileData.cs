/*
 * Describes one scene file entry for XML. Five scene conditions (target, place, IR lighting, speed
 * and direction) are written as attributes, followed by the supported image modes and the picture
 * adjustment values as key-value pairs. The constructor puts every condition at its
 * DefaultErrorValue, so an entry that was never initialized, or was read without one of those
 * attributes, stays recognisable as unset. Init replaces all seven values together.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// シーンファイルXML項目
    /// </summary>
    public class SceneFileData : XmlDataBase
    {
        #region プロパティ
        /// <summary>
        /// シーンターゲット
        /// </summary>
        [XmlAttribute]
        public SceneTargetT SceneTarget { get; set; }

        /// <summary>
        /// 設置場所
        /// </summary>
        [XmlAttribute]
        public ScenePlaceT ScenePlace { get; set; }

        /// <summary>
        /// 照明条件
        /// </summary>
        [XmlAttribute]
        public SceneIRConditionsT SceneIRConditions { get; set; }

        /// <summary>
        /// スピード
        /// </summary>
        [XmlAttribute]
        public SceneSpeedT SceneSpeed { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        [XmlAttribute]
        public SceneDirectionT SceneDirection { get; set; }

        /// <summary>
        /// サポート動作画像リスト
        /// </summary>
        [XmlArrayItem]
        public List<ImageModeT> SupportImageModeList { get; set; }

        /// <summary>
        /// 画質調整
        /// </summary>
        [XmlArrayItem]
        public List<KeyValueParamData> PictureAdjustData { get; set; }
        #endregion

        /// <summary>
        /// デフォルトコンストラクトー
        /// </summary>
        public SceneFileData()
        {
            // Each condition starts at its DefaultErrorValue, which stays in place unless Init or
            // the deserializer sets a real value.
            SceneTarget = SceneTargetT.DefaultErrorValue;
            ScenePlace = ScenePlaceT.DefaultErrorValue;
            SceneIRConditions = SceneIRConditionsT.DefaultErrorValue;
            SceneSpeed = SceneSpeedT.DefaultErrorValue;
            SceneDirection = SceneDirectionT.DefaultErrorValue;
            // Both lists start empty rather than null, so code reading a fresh entry can iterate
            // them directly.
            SupportImageModeList = new List<ImageModeT>();
            PictureAdjustData = new List<KeyValueParamData>();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="sceneTarget">シーンターゲット</param>
        /// <param name="scenePlace">設置場所</param>
        /// <param name="sceneIRConditions">照明条件</param>
        /// <param name="sceneSpeed">スピード</param>
        /// <param name="sceneDirection">方向</param>
        /// <param name="supportImageModeList">サポート動作画像モード</param>
        /// <param name="pictureAdjustData">画質調整</param>
        public void Init(SceneTargetT sceneTarget,
            ScenePlaceT scenePlace,
            SceneIRConditionsT sceneIRConditions,
            SceneSpeedT sceneSpeed,
            SceneDirectionT sceneDirection,
            List<ImageModeT> supportImageModeList,
            List<KeyValueParamData> pictureAdjustData
        )
        {
            // Init overwrites all five conditions, replacing the DefaultErrorValue placeholders
            // set by the constructor with the values passed in.
            this.SceneTarget = sceneTarget;
            this.ScenePlace = scenePlace;
            this.SceneIRConditions = sceneIRConditions;
            this.SceneSpeed = sceneSpeed;
            this.SceneDirection = sceneDirection;
            // Both lists are stored by reference, not copied. A null argument replaces the empty
            // lists from the constructor with null.
            this.SupportImageModeList = supportImageModeList;
            this.PictureAdjustData = pictureAdjustData;
        }
    }
}
