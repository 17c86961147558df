/*
 * Builds the default best-image-quality adjustment document. A static constructor runs once,
 * before the first instance is created or any static member is used. It resolves the CGI parameter
 * keys and values, pairs them into shared KeyValueParamData entries, and assembles one fixed list
 * for each power frequency. Init then fills the serializable properties with format version "002"
 * and two ImageAdjustOneData entries, 50Hz first and 60Hz second, each pointing at its static
 * list. The two lists hold the same seven settings in the same order and differ only in the
 * slow-shutter value.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// ベスト画質用調整データXML項目
    /// </summary>
    public class BestImageAdjustData : XmlDataBase
    {
        #region デフォルト設定数値

        /// <summary>
        /// 自動調整(CGIパラメータ値)
        /// </summary>
        private static string m_StrAUTO;

        /// <summary>
        /// 自動調整 CGIパラメータ値：入(On)
        /// </summary>
        private static string m_StrAUTO_ADJUST_On;

        /// <summary>
        /// 感度制限(CGIパラメータ値)
        /// </summary>
        private static string m_StrAGC;

        /// <summary>
        /// 感度制限 CGIパラメータ値：6
        /// </summary>
        private static string m_StrAGC_6;

        /// <summary>
        /// スローシャッター(CGIパラメータ値)
        /// </summary>
        private static string m_StrSLOWSHUTTER;

        /// <summary>
        /// スローシャッター CGIパラメータ値：スローシャッター1/100期間
        /// </summary>
        private static string m_StrSLOWSHUTTER_1_100;

        /// <summary>
        /// スローシャッター CGIパラメータ値：スローシャッター1/120期間
        /// </summary>
        private static string m_StrSLOWSHUTTER_1_120;

        /// <summary>
        /// 超解像(CGIパラメータ値)
        /// </summary>
        private static string m_StrMEGASD;

        /// <summary>
        /// 超解像 CGIパラメータ値：入(On)
        /// </summary>
        private static string m_StrMEGASD_On;

        /// <summary>
        /// 超解像レベル(CGIパラメータ値)
        /// </summary>
        private static string m_StrSDLEVEL;

        /// <summary>
        /// 超解像レベル CGIパラメータ値：29
        /// </summary>
        private static string m_StrSDLEVEL_29;

        /// <summary>
        /// 白黒(CGIパラメータ値)
        /// </summary>
        private static string m_StrBW;

        /// <summary>
        /// 白黒 CGIパラメータ値：切(Off)
        /// </summary>
        private static string m_StrBW_Off;

        /// <summary>
        /// 2次元DNR(CGIパラメータ値)
        /// </summary>
        private static string m_StrDNR;

        /// <summary>
        /// 2次元DNR CGIパラメータ値：128
        /// </summary>
        private static string m_StrDNR_128;
        #endregion

        #region CGIパラメータデータ
        /// <summary>
        /// 自動調整 CGIパラメータデータ：入(On)
        /// </summary>
        private static KeyValueParamData m_AUTO_ADJUST_On;

        /// <summary>
        /// 感度制限 CGIパラメータデータ：6
        /// </summary>
        private static KeyValueParamData m_AGC_6;

        /// <summary>
        /// スローシャッター CGIパラメータデータ：スローシャッター1/100期間
        /// </summary>
        private static KeyValueParamData m_SLOWSHUTTER_1_100;

        /// <summary>
        /// スローシャッター CGIパラメータデータ：スローシャッター1/120期間
        /// </summary>
        private static KeyValueParamData m_SLOWSHUTTER_1_120;

        /// <summary>
        /// 超解像 CGIパラメータデータ：入(On)
        /// </summary>
        private static KeyValueParamData m_MEGASD_On;

        /// <summary>
        /// 超解像レベル CGIパラメータデータ：29
        /// </summary>
        private static KeyValueParamData m_SDLEVEL_29;

        /// <summary>
        /// 白黒 CGIパラメータデータ：切(Off)
        /// </summary>
        private static KeyValueParamData m_BW_Off;

        /// <summary>
        /// 2次元DNR CGIパラメータデータ：128
        /// </summary>
        private static KeyValueParamData m_DNR_128;
        #endregion

        #region CGIパラメータデータリスト
        /// <summary>
        /// ベスト画質用調整値50Hzリスト
        /// </summary>
        private static List<KeyValueParamData> m_Best_Image_Adjust_50Hz;

        /// <summary>
        /// ベスト画質用調整値60Hzリスト
        /// </summary>
        private static List<KeyValueParamData> m_Best_Image_Adjust_60Hz;
        #endregion

        /// <summary>
        /// ベスト画質用調整値XMLフォーマットバージョン
        /// </summary>
        public string XMLFormatVersion { get; set; }

        /// <summary>
        /// ベスト画質用調整値リスト
        /// </summary>
        [XmlArrayItem("BestImageAdjustDatas")]
        public List<ImageAdjustOneData> BestImageAdjustDatas { get; set; }

        #region コンストラクター
        /// <summary>
        /// コンストラクター
        /// </summary>
        static BestImageAdjustData()
        {
            // Key strings must come first because MakeCgiParamData copies m_StrAUTO and the other
            // key fields into each pair; running it before this step would leave those pairs with
            // null keys.
            MakeCgiKeyStr();

            // Value strings for auto adjust, slow shutter, super-resolution and black-white come
            // from the Value of each enum field's attribute, while AGC 6, SD level 29 and DNR 128
            // are plain literals.
            MakeCgiValueStr();

            // Pairs are built only after both key and value strings exist, and each
            // KeyValueParamData keeps the string references current at this moment, so later
            // reassignment of the string fields would not reach them.
            MakeCgiParamData();

            // Lists come last because they hold references to the pair objects; if this ran
            // earlier, those fields would still be null and both lists would contain null entries.
            MakeCgiParamDataList();
        }

        /// <summary>
        /// CGIパラメータデータリスト生成
        /// </summary>
        private static void MakeCgiParamDataList()
        {
            //リスト生成
            m_Best_Image_Adjust_50Hz = new List<KeyValueParamData>
            {
                // 自動調整
                m_AUTO_ADJUST_On,

                // 感度制限
                m_AGC_6,

                // スローシャッター
                m_SLOWSHUTTER_1_100,

                // 超解像
                m_MEGASD_On,

                // 超解像レベル
                m_SDLEVEL_29,

                // 白黒
                m_BW_Off,

                // 2次元DNR
                m_DNR_128
            };

            // This list has the same seven entries in the same order as the 50Hz list, except that
            // slow shutter uses the 1/120 value instead of 1/100. The other six entries are the
            // same objects, shared by both lists.
            m_Best_Image_Adjust_60Hz = new List<KeyValueParamData>
            {
                // 自動調整
                m_AUTO_ADJUST_On,

                // 感度制限
                m_AGC_6,

                // スローシャッター
                m_SLOWSHUTTER_1_120,

                // 超解像
                m_MEGASD_On,

                // 超解像レベル
                m_SDLEVEL_29,

                // 白黒
                m_BW_Off,

                // 2次元DNR
                m_DNR_128
            };

        }

        /// <summary>
        /// CGIパラメータデータ生成
        /// </summary>
        private static void MakeCgiParamData()
        {
            //自動調整
            m_AUTO_ADJUST_On = new KeyValueParamData { SetDataParamString = m_StrAUTO, SetDataValueString = m_StrAUTO_ADJUST_On };

            //感度制限
            m_AGC_6 = new KeyValueParamData { SetDataParamString = m_StrAGC, SetDataValueString = m_StrAGC_6 };

            //スローシャッター
            m_SLOWSHUTTER_1_100 = new KeyValueParamData { SetDataParamString = m_StrSLOWSHUTTER, SetDataValueString = m_StrSLOWSHUTTER_1_100 };

            //スローシャッター
            m_SLOWSHUTTER_1_120 = new KeyValueParamData { SetDataParamString = m_StrSLOWSHUTTER, SetDataValueString = m_StrSLOWSHUTTER_1_120 };

            //超解像
            m_MEGASD_On = new KeyValueParamData { SetDataParamString = m_StrMEGASD, SetDataValueString = m_StrMEGASD_On };

            //超解像レベル
            m_SDLEVEL_29 = new KeyValueParamData { SetDataParamString = m_StrSDLEVEL, SetDataValueString = m_StrSDLEVEL_29 };

            //白黒
            m_BW_Off = new KeyValueParamData { SetDataParamString = m_StrBW, SetDataValueString = m_StrBW_Off };

            //2次元DNR
            m_DNR_128 = new KeyValueParamData { SetDataParamString = m_StrDNR, SetDataValueString = m_StrDNR_128 };

        }

        /// <summary>
        /// CGIパラメータ設定値文字列生成
        /// </summary>
        private static void MakeCgiValueStr()
        {
            //入(On)
            m_StrAUTO_ADJUST_On = CommonResource.GetEnumAttributeByField(EnableT.On).Value;

            //6
            m_StrAGC_6 = "6";

            //スローシャッター1/100期間
            m_StrSLOWSHUTTER_1_100 = CommonResource.GetEnumAttributeByField(SlowShutterT.SlowShutter_1_100).Value;

            //スローシャッター1/120期間
            m_StrSLOWSHUTTER_1_120 = CommonResource.GetEnumAttributeByField(SlowShutterT.SlowShutter_1_120).Value;

            //入(On)
            m_StrMEGASD_On = CommonResource.GetEnumAttributeByField(EnableT.On).Value;

            //29
            m_StrSDLEVEL_29 = "29";

            //切(Off)
            m_StrBW_Off = CommonResource.GetEnumAttributeByField(BlackWhiteT.Off).Value;

            //128
            m_StrDNR_128 = "128";
        }

        /// <summary>
        /// CGIパラメータキー文字列生成
        /// </summary>
        private static void MakeCgiKeyStr()
        {
            //自動調整
            m_StrAUTO = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Auto_adjust).SetParam;
            //感度制限
            m_StrAGC = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Agc).SetParam;
            //スローシャッター
            m_StrSLOWSHUTTER = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Slowshutter).SetParam;
            //超解像
            m_StrMEGASD = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Sd).SetParam;
            //超解像レベル
            m_StrSDLEVEL = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Sd_level).SetParam;
            //白黒
            m_StrBW = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Black_white).SetParam;
            //2次元DNR
            m_StrDNR = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Dnr).SetParam;
        }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public override void Init()
        {
            //XMLフォーマットバージョン
            this.XMLFormatVersion = "002";

            //ベスト画質用調整値リスト初期化
            BestImageAdjustDatas = new List<ImageAdjustOneData>();

            //ベスト画質用調整値リスト_50Hz
            ImageAdjustOneData imageAdjustOneData50Hz = new ImageAdjustOneData();
            // The CgiParam attribute of both entries is the Sd model's SetParamStr for either
            // frequency. The static 50Hz list itself is handed over rather than a copy, so every
            // instance's 50Hz entry refers to that one list.
            imageAdjustOneData50Hz.Init(
                CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Sd).SetParamStr,
                FaceGuidancePowerFrequencyT.FaceGuidancePowerFrequency_50,
                m_Best_Image_Adjust_50Hz);
            // The 50Hz entry is added first, so it is serialized at index 0 and the 60Hz entry at
            // index 1.
            this.BestImageAdjustDatas.Add(imageAdjustOneData50Hz);

            //ベスト画質用調整値リスト_60Hz
            ImageAdjustOneData imageAdjustOneData60Hz = new ImageAdjustOneData();
            // This entry has the same shape as the 50Hz entry; only the frequency enum and the
            // static list passed in differ.
            imageAdjustOneData60Hz.Init(
                CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Sd).SetParamStr,
                FaceGuidancePowerFrequencyT.FaceGuidancePowerFrequency_60,
                m_Best_Image_Adjust_60Hz);
            // Because BestImageAdjustDatas is replaced with a new list at the start of Init,
            // calling Init again resets it to exactly these two entries instead of appending more.
            this.BestImageAdjustDatas.Add(imageAdjustOneData60Hz);
        }
    }
}
