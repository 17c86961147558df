/*
 * Builds the default contents of an XML-serializable table that, for each of five sensor types,
 * each image ratio and each supported rotation, lists three size parameters as key/value strings:
 * horizontal size, vertical size and cell size. A static constructor prepares this data once in
 * four ordered steps: key names, value strings, key/value pairs built from those strings, then one
 * three-entry list per sensor, ratio and rotation combination. The instance method Init then sets
 * the format version and fills CalculateAngleDatas with thirty entries, handing each entry its
 * sensor type, ratio, rotation and the matching prepared list. The pairs and lists are static, so
 * every instance that calls Init draws on the same prepared data.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// CalculateAngle XML format class
    /// </summary>
    public class CalculateAngle : XmlDataBase
    {
        /// <summary>
        /// HSIZE Key
        /// </summary>
        public const string SIZE_KEY_HSIZE = "HSize";

        /// <summary>
        /// VSIZE Key
        /// </summary>
        public const string SIZE_KEY_VSIZE = "VSize";

        /// <summary>
        /// CELLSIZE Key
        /// </summary>
        public const string SIZE_KEY_CELLSIZE = "CellSize";

        /// <summary>
        /// XML format version
        /// </summary>
        public string XMLFormatVersion { get; set; }

        /// <summary>
        /// CalculateAngleDatas
        /// </summary>
        [XmlArrayItem("CalculateAngleDatas")]
        public List<CalculateAngleOneData> CalculateAngleDatas { get; set; }

        #region let's make easy to read param data list

        /// <summary>
        /// Parameter key names, copied from the public SIZE_KEY constants by MakeKeyStr; every
        /// KeyValueParamData built below uses one of these three as its parameter string.
        /// </summary>
        private static string m_StrHSIZE;
        private static string m_StrVSIZE;
        private static string m_StrCELLSIZE;
        /// <summary>
        /// Horizontal size values as text, set by MakeValueStr; they must be assigned before
        /// MakeParamData reads them, or the pairs would carry null values.
        /// </summary>
        private static string m_StrHSIZE_1080;
        private static string m_StrHSIZE_1440;
        private static string m_StrHSIZE_1458;
        private static string m_StrHSIZE_1920;
        private static string m_StrHSIZE_2160;
        private static string m_StrHSIZE_2592;
        private static string m_StrHSIZE_2880;
        private static string m_StrHSIZE_3840;
        /// <summary>
        /// Vertical size values as text; several numbers repeat those of the horizontal set because
        /// the 90 and 270 lists swap the two axes.
        /// </summary>
        private static string m_StrVSIZE_1080;
        private static string m_StrVSIZE_1458;
        private static string m_StrVSIZE_1920;
        private static string m_StrVSIZE_1944;
        private static string m_StrVSIZE_2160;
        private static string m_StrVSIZE_2592;
        private static string m_StrVSIZE_3840;
        /// <summary>
        /// Cell size values as text, kept exactly as written, for example "1.45", so no number
        /// formatting is involved when the pairs are built.
        /// </summary>
        private static string m_StrCELLSIZE_1_45;
        private static string m_StrCELLSIZE_2;
        private static string m_StrCELLSIZE_2_9;

        /// <summary>
        /// One key/value pair per distinct size value; MakeParamData creates them and
        /// MakeParamDataList places them into the per-camera lists, where one pair field is used by
        /// many lists.
        /// </summary>
        private static KeyValueParamData m_HSIZE_1080;
        private static KeyValueParamData m_HSIZE_1440;
        private static KeyValueParamData m_HSIZE_1458;
        private static KeyValueParamData m_HSIZE_1920;
        private static KeyValueParamData m_HSIZE_2160;
        private static KeyValueParamData m_HSIZE_2592;
        private static KeyValueParamData m_HSIZE_2880;
        private static KeyValueParamData m_HSIZE_3840;
        private static KeyValueParamData m_VSIZE_1080;
        private static KeyValueParamData m_VSIZE_1458;
        private static KeyValueParamData m_VSIZE_1920;
        private static KeyValueParamData m_VSIZE_1944;
        private static KeyValueParamData m_VSIZE_2160;
        private static KeyValueParamData m_VSIZE_2592;
        private static KeyValueParamData m_VSIZE_3840;
        private static KeyValueParamData m_CELLSIZE_1_45;
        private static KeyValueParamData m_CELLSIZE_2;
        private static KeyValueParamData m_CELLSIZE_2_9;

        /// <summary>
        /// Runs once before the first instance is created or any static member is used, so Init can
        /// rely on every list below already being filled. The four steps depend on each other in
        /// this order: pairs read the key and value strings, and lists read the pairs. Moving a
        /// step earlier would leave nulls in the pairs or in the lists rather than raise an error.
        /// </summary>
        static CalculateAngle()
        {
            MakeKeyStr();
            MakeValueStr();
            MakeParamData();
            // Last step, because every list built here reads pair fields that MakeParamData must
            // already have set.
            MakeParamDataList();
        }

        /// <summary>
        /// Builds the thirty three-entry lists, each in the order horizontal size, vertical size,
        /// cell size. For ratio 16:9 the 90 and 270 lists swap the horizontal and vertical values
        /// of the 0 and 180 lists; ratio 4:3 has only 0 and 180 lists.
        /// </summary>
        private static void MakeParamDataList()
        {
            // Example: 3840 by 2160 gives 3840 / 2160 ≈ 1.78, the 16:9 ratio this list is named
            // for, with cell size 2.
            m_Camera_Info_IMX334_16_9_0 = new List<KeyValueParamData>
            {
                m_HSIZE_3840,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            // The 90-degree list turns the same frame on its side: horizontal 2160, vertical 3840.
            m_Camera_Info_IMX334_16_9_90 = new List<KeyValueParamData>
            {
                m_HSIZE_2160,
                m_VSIZE_3840,
                m_CELLSIZE_2
            };

            // A 180-degree turn keeps the axes, so this list holds the same values as the 0-degree
            // one.
            m_Camera_Info_IMX334_16_9_180 = new List<KeyValueParamData>
            {
                m_HSIZE_3840,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX334_16_9_270 = new List<KeyValueParamData>
            {
                m_HSIZE_2160,
                m_VSIZE_3840,
                m_CELLSIZE_2
            };

            // The 4:3 frame keeps the vertical size of 2160 and narrows the horizontal one to
            // 2880, since 2880 / 2160 ≈ 1.33.
            m_Camera_Info_IMX334_4_3_0 = new List<KeyValueParamData>
            {
                m_HSIZE_2880,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX334_4_3_180 = new List<KeyValueParamData>
            {
                m_HSIZE_2880,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            // This camera's 16:9 frame is 2592 by 1458; 2592 / 1458 ≈ 1.78.
            m_Camera_Info_IMX335_16_9_0 = new List<KeyValueParamData>
            {
                m_HSIZE_2592,
                m_VSIZE_1458,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX335_16_9_90 = new List<KeyValueParamData>
            {
                m_HSIZE_1458,
                m_VSIZE_2592,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX335_16_9_180 = new List<KeyValueParamData>
            {
                m_HSIZE_2592,
                m_VSIZE_1458,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX335_16_9_270 = new List<KeyValueParamData>
            {
                m_HSIZE_1458,
                m_VSIZE_2592,
                m_CELLSIZE_2
            };

            // Here the 4:3 frame keeps the horizontal size of 2592 and raises the vertical one to
            // 1944 instead, since 2592 / 1944 ≈ 1.33.
            m_Camera_Info_IMX335_4_3_0 = new List<KeyValueParamData>
            {
                m_HSIZE_2592,
                m_VSIZE_1944,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX335_4_3_180 = new List<KeyValueParamData>
            {
                m_HSIZE_2592,
                m_VSIZE_1944,
                m_CELLSIZE_2
            };

            // These lists use cell size 2.9 and a 1920 by 1080 frame for 16:9.
            m_Camera_Info_IMX462_16_9_0 = new List<KeyValueParamData>
            {
                m_HSIZE_1920,
                m_VSIZE_1080,
                m_CELLSIZE_2_9
            };

            m_Camera_Info_IMX462_16_9_90 = new List<KeyValueParamData>
            {
                m_HSIZE_1080,
                m_VSIZE_1920,
                m_CELLSIZE_2_9
            };

            m_Camera_Info_IMX462_16_9_180 = new List<KeyValueParamData>
            {
                m_HSIZE_1920,
                m_VSIZE_1080,
                m_CELLSIZE_2_9
            };

            m_Camera_Info_IMX462_16_9_270 = new List<KeyValueParamData>
            {
                m_HSIZE_1080,
                m_VSIZE_1920,
                m_CELLSIZE_2_9
            };

            // 4:3 at 1440 by 1080: the vertical size stays and 1440 / 1080 ≈ 1.33.
            m_Camera_Info_IMX462_4_3_0 = new List<KeyValueParamData>
            {
                m_HSIZE_1440,
                m_VSIZE_1080,
                m_CELLSIZE_2_9
            };

            m_Camera_Info_IMX462_4_3_180 = new List<KeyValueParamData>
            {
                m_HSIZE_1440,
                m_VSIZE_1080,
                m_CELLSIZE_2_9
            };

            // Same sizes and cell size as the IMX334 lists, but built as separate list objects.
            m_Camera_Info_IMX678_16_9_0 = new List<KeyValueParamData>
            {
                m_HSIZE_3840,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX678_16_9_90 = new List<KeyValueParamData>
            {
                m_HSIZE_2160,
                m_VSIZE_3840,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX678_16_9_180 = new List<KeyValueParamData>
            {
                m_HSIZE_3840,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX678_16_9_270 = new List<KeyValueParamData>
            {
                m_HSIZE_2160,
                m_VSIZE_3840,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX678_4_3_0 = new List<KeyValueParamData>
            {
                m_HSIZE_2880,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            m_Camera_Info_IMX678_4_3_180 = new List<KeyValueParamData>
            {
                m_HSIZE_2880,
                m_VSIZE_2160,
                m_CELLSIZE_2
            };

            // Same frame sizes as the IMX334 and IMX678 lists, but with cell size 1.45.
            m_Camera_Info_IMX715_16_9_0 = new List<KeyValueParamData>
            {
                m_HSIZE_3840,
                m_VSIZE_2160,
                m_CELLSIZE_1_45
            };

            m_Camera_Info_IMX715_16_9_90 = new List<KeyValueParamData>
            {
                m_HSIZE_2160,
                m_VSIZE_3840,
                m_CELLSIZE_1_45
            };

            m_Camera_Info_IMX715_16_9_180 = new List<KeyValueParamData>
            {
                m_HSIZE_3840,
                m_VSIZE_2160,
                m_CELLSIZE_1_45
            };

            m_Camera_Info_IMX715_16_9_270 = new List<KeyValueParamData>
            {
                m_HSIZE_2160,
                m_VSIZE_3840,
                m_CELLSIZE_1_45
            };

            m_Camera_Info_IMX715_4_3_0 = new List<KeyValueParamData>
            {
                m_HSIZE_2880,
                m_VSIZE_2160,
                m_CELLSIZE_1_45
            };

            m_Camera_Info_IMX715_4_3_180 = new List<KeyValueParamData>
            {
                m_HSIZE_2880,
                m_VSIZE_2160,
                m_CELLSIZE_1_45
            };
        }

        /// <summary>
        /// Wraps every size string into a KeyValueParamData whose SetDataParamString is the key and
        /// SetDataValueString is the number. Must run after MakeKeyStr and MakeValueStr, because it
        /// reads both sets of string fields at the moment it runs.
        /// </summary>
        private static void MakeParamData()
        {

            // Horizontal pairs all use the HSize key.
            m_HSIZE_1080 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_1080
            };

            m_HSIZE_1440 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_1440
            };

            m_HSIZE_1458 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_1458
            };

            m_HSIZE_1920 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_1920
            };

            m_HSIZE_2160 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_2160
            };

            m_HSIZE_2592 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_2592
            };

            m_HSIZE_2880 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_2880
            };

            m_HSIZE_3840 = new KeyValueParamData
            {
                SetDataParamString = m_StrHSIZE,
                SetDataValueString = m_StrHSIZE_3840
            };

            // Vertical pairs all use the VSize key.
            m_VSIZE_1080 = new KeyValueParamData
            {
                SetDataParamString = m_StrVSIZE,
                SetDataValueString = m_StrVSIZE_1080
            };

            m_VSIZE_1458 = new KeyValueParamData
            {
                SetDataParamString = m_StrVSIZE,
                SetDataValueString = m_StrVSIZE_1458
            };

            m_VSIZE_1920 = new KeyValueParamData
            {
                SetDataParamString = m_StrVSIZE,
                SetDataValueString = m_StrVSIZE_1920
            };

            m_VSIZE_1944 = new KeyValueParamData
            {
                SetDataParamString = m_StrVSIZE,
                SetDataValueString = m_StrVSIZE_1944
            };

            m_VSIZE_2160 = new KeyValueParamData
            {
                SetDataParamString = m_StrVSIZE,
                SetDataValueString = m_StrVSIZE_2160
            };

            m_VSIZE_2592 = new KeyValueParamData
            {
                SetDataParamString = m_StrVSIZE,
                SetDataValueString = m_StrVSIZE_2592
            };

            m_VSIZE_3840 = new KeyValueParamData
            {
                SetDataParamString = m_StrVSIZE,
                SetDataValueString = m_StrVSIZE_3840
            };

            // Cell size pairs all use the CellSize key.
            m_CELLSIZE_1_45 = new KeyValueParamData
            {
                SetDataParamString = m_StrCELLSIZE,
                SetDataValueString = m_StrCELLSIZE_1_45
            };

            m_CELLSIZE_2 = new KeyValueParamData
            {
                SetDataParamString = m_StrCELLSIZE,
                SetDataValueString = m_StrCELLSIZE_2
            };

            m_CELLSIZE_2_9 = new KeyValueParamData
            {
                SetDataParamString = m_StrCELLSIZE,
                SetDataValueString = m_StrCELLSIZE_2_9
            };
        }

        /// <summary>
        /// Fills the value strings that MakeParamData pairs with the keys; being text, they reach
        /// the pairs exactly as written here.
        /// </summary>
        private static void MakeValueStr()
        {
            m_StrHSIZE_1080 = "1080";
            m_StrHSIZE_1440 = "1440";
            m_StrHSIZE_1458 = "1458";
            m_StrHSIZE_1920 = "1920";
            m_StrHSIZE_2160 = "2160";
            m_StrHSIZE_2592 = "2592";
            m_StrHSIZE_2880 = "2880";
            m_StrHSIZE_3840 = "3840";
            m_StrVSIZE_1080 = "1080";
            m_StrVSIZE_1458 = "1458";
            m_StrVSIZE_1920 = "1920";
            m_StrVSIZE_1944 = "1944";
            m_StrVSIZE_2160 = "2160";
            m_StrVSIZE_2592 = "2592";
            m_StrVSIZE_3840 = "3840";
            // Three cell sizes: 1.45, 2 and 2.9; each camera's lists use exactly one of them for
            // every ratio and rotation.
            m_StrCELLSIZE_1_45 = "1.45";
            m_StrCELLSIZE_2 = "2";
            m_StrCELLSIZE_2_9 = "2.9";
        }

        /// <summary>
        /// Copies the three public key constants into the static fields the pairs are built from;
        /// it runs first in the static constructor.
        /// </summary>
        private static void MakeKeyStr()
        {
            m_StrHSIZE = SIZE_KEY_HSIZE;
            m_StrVSIZE = SIZE_KEY_VSIZE;
            m_StrCELLSIZE = SIZE_KEY_CELLSIZE;
        }

        #endregion

        #region Camera information param

        /// <summary>
        /// One list per camera, ratio and rotation, filled by MakeParamDataList; Init passes each
        /// one to its own CalculateAngleOneData entry.
        /// </summary>
        private static List<KeyValueParamData> m_Camera_Info_IMX334_16_9_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX334_16_9_90;
        private static List<KeyValueParamData> m_Camera_Info_IMX334_16_9_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX334_16_9_270;
        private static List<KeyValueParamData> m_Camera_Info_IMX334_4_3_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX334_4_3_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX335_16_9_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX335_16_9_90;
        private static List<KeyValueParamData> m_Camera_Info_IMX335_16_9_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX335_16_9_270;
        private static List<KeyValueParamData> m_Camera_Info_IMX335_4_3_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX335_4_3_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX462_16_9_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX462_16_9_90;
        private static List<KeyValueParamData> m_Camera_Info_IMX462_16_9_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX462_16_9_270;
        private static List<KeyValueParamData> m_Camera_Info_IMX462_4_3_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX462_4_3_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX678_16_9_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX678_16_9_90;
        private static List<KeyValueParamData> m_Camera_Info_IMX678_16_9_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX678_16_9_270;
        private static List<KeyValueParamData> m_Camera_Info_IMX678_4_3_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX678_4_3_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX715_16_9_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX715_16_9_90;
        private static List<KeyValueParamData> m_Camera_Info_IMX715_16_9_180;
        private static List<KeyValueParamData> m_Camera_Info_IMX715_16_9_270;
        private static List<KeyValueParamData> m_Camera_Info_IMX715_4_3_0;
        private static List<KeyValueParamData> m_Camera_Info_IMX715_4_3_180;

        #endregion
        /// <summary>
        /// Initialize this class.
        /// </summary>
        public override void Init()
        {
            // Marks the format version stored with this data.
            XMLFormatVersion = "002";
            // A new list on each call, so calling Init again replaces the entries instead of
            // adding a second set. The XmlArrayItem attribute on this property makes each entry
            // serialize as an element named CalculateAngleDatas.
            CalculateAngleDatas = new List<CalculateAngleOneData>();
            // Each entry is given a sensor type, ratio and rotation plus the prepared list for
            // that combination; entries go in order of sensor type, then 16:9 before 4:3, then
            // rising rotation.
            CalculateAngleOneData cData = new CalculateAngleOneData();
            // SENSOR_TYPE_1 is paired with the IMX334 lists.
            cData.Init(SensorTypeT.SENSOR_TYPE_1, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX334_16_9_0);
            CalculateAngleDatas.Add(cData);

            CalculateAngleOneData cData_2 = new CalculateAngleOneData();
            cData_2.Init(SensorTypeT.SENSOR_TYPE_1, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_90,
                m_Camera_Info_IMX334_16_9_90);
            CalculateAngleDatas.Add(cData_2);

            CalculateAngleOneData cData_3 = new CalculateAngleOneData();
            cData_3.Init(SensorTypeT.SENSOR_TYPE_1, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX334_16_9_180);
            CalculateAngleDatas.Add(cData_3);

            CalculateAngleOneData cData_4 = new CalculateAngleOneData();
            cData_4.Init(SensorTypeT.SENSOR_TYPE_1, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_270,
                m_Camera_Info_IMX334_16_9_270);
            CalculateAngleDatas.Add(cData_4);

            CalculateAngleOneData cData_5 = new CalculateAngleOneData();
            // For 4:3 only rotations 0 and 180 are added, matching the lists MakeParamDataList
            // builds; no 4:3 entry exists for 90 or 270.
            cData_5.Init(SensorTypeT.SENSOR_TYPE_1, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX334_4_3_0);
            CalculateAngleDatas.Add(cData_5);

            CalculateAngleOneData cData_6 = new CalculateAngleOneData();
            cData_6.Init(SensorTypeT.SENSOR_TYPE_1, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX334_4_3_180);
            CalculateAngleDatas.Add(cData_6);

            CalculateAngleOneData cData_7 = new CalculateAngleOneData();
            // SENSOR_TYPE_2 is paired with the IMX335 lists, starting with the 2592 by 1458 frame.
            cData_7.Init(SensorTypeT.SENSOR_TYPE_2, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX335_16_9_0);
            CalculateAngleDatas.Add(cData_7);

            CalculateAngleOneData cData_8 = new CalculateAngleOneData();
            cData_8.Init(SensorTypeT.SENSOR_TYPE_2, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_90,
                m_Camera_Info_IMX335_16_9_90);
            CalculateAngleDatas.Add(cData_8);

            CalculateAngleOneData cData_9 = new CalculateAngleOneData();
            cData_9.Init(SensorTypeT.SENSOR_TYPE_2, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX335_16_9_180);
            CalculateAngleDatas.Add(cData_9);

            CalculateAngleOneData cData_10 = new CalculateAngleOneData();
            cData_10.Init(SensorTypeT.SENSOR_TYPE_2, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_270,
                m_Camera_Info_IMX335_16_9_270);
            CalculateAngleDatas.Add(cData_10);

            CalculateAngleOneData cData_11 = new CalculateAngleOneData();
            cData_11.Init(SensorTypeT.SENSOR_TYPE_2, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX335_4_3_0);
            CalculateAngleDatas.Add(cData_11);

            CalculateAngleOneData cData_12 = new CalculateAngleOneData();
            cData_12.Init(SensorTypeT.SENSOR_TYPE_2, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX335_4_3_180);
            CalculateAngleDatas.Add(cData_12);

            CalculateAngleOneData cData_13 = new CalculateAngleOneData();
            // SENSOR_TYPE_3 is paired with the IMX462 lists, the only ones with cell size 2.9.
            cData_13.Init(SensorTypeT.SENSOR_TYPE_3, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX462_16_9_0);
            CalculateAngleDatas.Add(cData_13);

            CalculateAngleOneData cData_14 = new CalculateAngleOneData();
            cData_14.Init(SensorTypeT.SENSOR_TYPE_3, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_90,
                m_Camera_Info_IMX462_16_9_90);
            CalculateAngleDatas.Add(cData_14);

            CalculateAngleOneData cData_15 = new CalculateAngleOneData();
            cData_15.Init(SensorTypeT.SENSOR_TYPE_3, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX462_16_9_180);
            CalculateAngleDatas.Add(cData_15);

            CalculateAngleOneData cData_16 = new CalculateAngleOneData();
            cData_16.Init(SensorTypeT.SENSOR_TYPE_3, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_270,
                m_Camera_Info_IMX462_16_9_270);
            CalculateAngleDatas.Add(cData_16);

            CalculateAngleOneData cData_17 = new CalculateAngleOneData();
            cData_17.Init(SensorTypeT.SENSOR_TYPE_3, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX462_4_3_0);
            CalculateAngleDatas.Add(cData_17);

            CalculateAngleOneData cData_18 = new CalculateAngleOneData();
            cData_18.Init(SensorTypeT.SENSOR_TYPE_3, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX462_4_3_180);
            CalculateAngleDatas.Add(cData_18);

            CalculateAngleOneData cData_19 = new CalculateAngleOneData();
            // SENSOR_TYPE_4 is paired with the IMX678 lists.
            cData_19.Init(SensorTypeT.SENSOR_TYPE_4, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX678_16_9_0);
            CalculateAngleDatas.Add(cData_19);

            CalculateAngleOneData cData_20 = new CalculateAngleOneData();
            cData_20.Init(SensorTypeT.SENSOR_TYPE_4, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_90,
                m_Camera_Info_IMX678_16_9_90);
            CalculateAngleDatas.Add(cData_20);

            CalculateAngleOneData cData_21 = new CalculateAngleOneData();
            cData_21.Init(SensorTypeT.SENSOR_TYPE_4, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX678_16_9_180);
            CalculateAngleDatas.Add(cData_21);

            CalculateAngleOneData cData_22 = new CalculateAngleOneData();
            cData_22.Init(SensorTypeT.SENSOR_TYPE_4, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_270,
                m_Camera_Info_IMX678_16_9_270);
            CalculateAngleDatas.Add(cData_22);

            CalculateAngleOneData cData_23 = new CalculateAngleOneData();
            cData_23.Init(SensorTypeT.SENSOR_TYPE_4, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX678_4_3_0);
            CalculateAngleDatas.Add(cData_23);

            CalculateAngleOneData cData_24 = new CalculateAngleOneData();
            cData_24.Init(SensorTypeT.SENSOR_TYPE_4, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX678_4_3_180);
            CalculateAngleDatas.Add(cData_24);

            CalculateAngleOneData cData_25 = new CalculateAngleOneData();
            // SENSOR_TYPE_5 is paired with the IMX715 lists, the only ones with cell size 1.45.
            cData_25.Init(SensorTypeT.SENSOR_TYPE_5, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX715_16_9_0);
            CalculateAngleDatas.Add(cData_25);

            CalculateAngleOneData cData_26 = new CalculateAngleOneData();
            cData_26.Init(SensorTypeT.SENSOR_TYPE_5, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_90,
                m_Camera_Info_IMX715_16_9_90);
            CalculateAngleDatas.Add(cData_26);

            CalculateAngleOneData cData_27 = new CalculateAngleOneData();
            cData_27.Init(SensorTypeT.SENSOR_TYPE_5, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX715_16_9_180);
            CalculateAngleDatas.Add(cData_27);

            CalculateAngleOneData cData_28 = new CalculateAngleOneData();
            cData_28.Init(SensorTypeT.SENSOR_TYPE_5, ImageRatioT.Ratio16_9, ImageRotationT.ImageRotation_270,
                m_Camera_Info_IMX715_16_9_270);
            CalculateAngleDatas.Add(cData_28);

            CalculateAngleOneData cData_29 = new CalculateAngleOneData();
            cData_29.Init(SensorTypeT.SENSOR_TYPE_5, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_0,
                m_Camera_Info_IMX715_4_3_0);
            CalculateAngleDatas.Add(cData_29);

            CalculateAngleOneData cData_30 = new CalculateAngleOneData();
            cData_30.Init(SensorTypeT.SENSOR_TYPE_5, ImageRatioT.Ratio4_3, ImageRotationT.ImageRotation_180,
                m_Camera_Info_IMX715_4_3_180);
            // The thirtieth and last entry: five sensor types times six combinations each, four
            // 16:9 rotations and two 4:3 rotations.
            CalculateAngleDatas.Add(cData_30);
        }
    }
}
