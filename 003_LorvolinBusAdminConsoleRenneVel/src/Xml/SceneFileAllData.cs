/*
 * Builds the default scene presets for the XML file. Each preset pairs a target (human or car), a
 * place, an IR condition, a speed and a direction with the image modes it covers and the camera
 * CGI key/value settings it sends. The static constructor prepares shared tables once, in a fixed
 * order: it sorts every ImageModeT by the frame rate the image mode manager reports, reads the CGI
 * parameter names, resolves their values, pairs names with values, and assembles the pairs into
 * per-scene lists. Init then combines those mode buckets and parameter lists into 32 SceneFileData
 * presets and sets the format version.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;
using System.Xml.Serialization;

 namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// An instance holds only the format version and the preset list. All lookup tables are static,
    /// so XmlSerializer, which ignores static members, never writes them. They are built once per
    /// process, before the first instance is created or any static member is used.
    /// </summary>
    public class SceneFileAllData : XmlDataBase
    {
        #region Properties

        /// <summary>
        /// Init sets this to "004". It is serialized as a plain element next to the preset list.
        /// </summary>
        public string XMLFormatVersion { get; set; }

        /// <summary>
        /// XmlSerializer wraps the list in an element named after the property and names each
        /// SceneFileData item SceneFiles as well, so the output nests SceneFiles elements inside a
        /// SceneFiles element.
        /// </summary>
        [XmlArrayItem("SceneFiles")]
        public List<SceneFileData> SceneFiles { get; set; }

        #endregion Properties
        #region FileFileDataList

        /// <summary>
        /// Human buckets, filled by MakeImageModeList from each mode's reported frame rate: 12.5 or
        /// 25 fps, 50 fps, 60 fps, and everything else. The switch sends each mode to exactly one
        /// of these four.
        /// </summary>
        static private List<ImageModeT> humanImageModeList_Except_12P5_25_50_60;
        static private List<ImageModeT> humanImageModeList_12P5_25;
        static private List<ImageModeT> humanImageModeList_50;
        static private List<ImageModeT> humanImageModeList_60;

        /// <summary>
        /// The car buckets split the same modes only two ways, 50 or 60 fps against the rest. A 25
        /// fps mode therefore sits in humanImageModeList_12P5_25 and also in
        /// carImageModeList_Except_50_60.
        /// </summary>
        static private List<ImageModeT> carImageModeList_Except_50_60;
        static private List<ImageModeT> carImageModeList_50_60;

        /// <summary>
        /// Receives every ImageModeT value, whatever its fps, in the order GetEnumValues yields
        /// them.
        /// </summary>
        static private List<ImageModeT> m_AllImageModeList;

        #endregion

        #region CgiParam KeyStr

        /// <summary>
        /// CGI parameter names, each taken from the SetParam text of a CgiParamMgr model in
        /// MakeCgiKeyStr. Each name becomes the key of one or more key/value entries below.
        /// </summary>
        static private string m_StrMEGASD;
        static private string m_StrALCELC;
        static private string m_StrBW;
        static private string m_StrWHITEBAL;
        static private string m_StrSENSITIVITY;
        static private string m_StrAUTO;
        static private string m_StrBLC;
        static private string m_StrHLCLEVEL;
        static private string m_StrAGC;
        static private string m_StrCONTRAST;
        static private string m_StrH264FPRIORITY;
        static private string m_StrSTREAM_QUAL;
        static private string m_StrCONTRAST_Level;
        static private string m_StrCHROMA;
        static private string m_StrAPERTURE;
        static private string m_StrPEDESTAL;



        #endregion

        #region CgiParam ValueStr

        /// <summary>
        /// Value strings, resolved in MakeCgiValueStr from enum attribute values, a CommonResource
        /// constant or fixed literals. Each one is paired with exactly one key above.
        /// </summary>
        static private string m_StrMEGASD_On;
        static private string m_StrMEGASD_Off;
        static private string m_StrALCELC_Hz50;
        static private string m_StrALCELC_Hz60;
        static private string m_StrALCELC_Shutter;
        static private string m_StrBW_Auto1;
        static private string m_StrBW_Auto2;
        static private string m_StrBW_Off;
        static private string m_StrWHITEBAL_ATW1;
        static private string m_StrSENSITIVITY_1_2000s;
        static private string m_StrSENSITIVITY_1_1000s;
        static private string m_StrSENSITIVITY_1_500s;
        static private string m_StrAUTO_ADJUST_Off;
        static private string m_StrBLC_Hlc;
        static private string m_StrBLC_Off;
        static private string m_StrHLCLEVEL_5;
        static private string m_StrAGC_4;
        static private string m_StrCONTRAST_AUTO_Off;
        static private string m_StrH264FPRIORITY_VBR;
        static private string m_StrSTREAM_QUAL_0;
        static private string m_StrCONTRAST_LEVEL_192;
        static private string m_StrCHROMA_154;
        static private string m_StrAPERTURE_19;
        static private string m_StrPEDESTAL_115;


        #endregion

        #region CgiParam

        /// <summary>
        /// Key/value entries built in MakeCgiSceneParamData. Each is a single setting, and the same
        /// entry can appear in many scene lists.
        /// </summary>
        static private KeyValueParamData m_MEGASD_On;
        static private KeyValueParamData m_MEGASD_Off;
        static private KeyValueParamData m_ALCELC_Hz50;
        static private KeyValueParamData m_ALCELC_Hz60;
        static private KeyValueParamData m_ALCELC_Shutter;
        static private KeyValueParamData m_BW_Auto1;
        static private KeyValueParamData m_BW_Auto2;
        static private KeyValueParamData m_BW_Off;
        static private KeyValueParamData m_WHITEBAL_ATW1;
        static private KeyValueParamData m_SENSITIVITY_1_2000s;
        static private KeyValueParamData m_SENSITIVITY_1_1000s;
        static private KeyValueParamData m_SENSITIVITY_1_500s;
        static private KeyValueParamData m_AUTO_ADJUST_Off;
        static private KeyValueParamData m_BLC_Hlc;
        static private KeyValueParamData m_BLC_Off;
        static private KeyValueParamData m_HLCLEVEL_5;
        static private KeyValueParamData m_AGC_4;
        static private KeyValueParamData m_CONTRAST_AUTO_Off;
        static private KeyValueParamData m_H264FPRIORITY_VBR;
        static private KeyValueParamData m_STREAM_QUAL_0;
        static private KeyValueParamData m_CONTRAST_LEVEL_192;
        static private KeyValueParamData m_CHROMA_154;
        static private KeyValueParamData m_APERTURE_19;
        static private KeyValueParamData m_PEDESTAL_115;


        #endregion


        #region CgiParam ParamList
        /// <summary>
        /// Human lists hold the six boost entries first, then four scene settings. The place (50
        /// Hz, 60 Hz or outdoor) chooses the ALCELC value, and the IR condition chooses MEGASD and
        /// BW.
        /// </summary>
        static private List<KeyValueParamData> m_Human_50Hz_InIR_Auto2;
        static private List<KeyValueParamData> m_Human_50Hz_ExtIR_Auto1;
        static private List<KeyValueParamData> m_Human_50Hz_NoIR_Off;

        static private List<KeyValueParamData> m_Human_60Hz_InIR_Auto2;
        static private List<KeyValueParamData> m_Human_60Hz_ExtIR_Auto1;
        static private List<KeyValueParamData> m_Human_60Hz_NoIR_Off;

        static private List<KeyValueParamData> m_Human_OutDoor_InIR_Auto2;
        static private List<KeyValueParamData> m_Human_OutDoor_ExtIR_Auto1;
        static private List<KeyValueParamData> m_Human_OutDoor_NoIR_Off;


        /// <summary>
        /// Boost groups that form the shared head of every human list. Image quality has two
        /// entries, contrast has four, and the combined list holds all six in that order.
        /// </summary>
        static private List<KeyValueParamData> m_Human_ImageQualityBoostOn;
        static private List<KeyValueParamData> m_Human_ContrastBoostOn;
        static private List<KeyValueParamData> m_Human_ImageQualityBoostOn_And_ContrastBoostOn;


        /// <summary>
        /// Car lists carry no boost entries. They differ by speed band and by front or behind, and
        /// the ExtIR set repeats the InIR contents.
        /// </summary>
        static private List<KeyValueParamData> m_Car_InIR_More50_Front;
        static private List<KeyValueParamData> m_Car_InIR_More50_Behind;
        static private List<KeyValueParamData> m_Car_InIR_Less50_Front;
        static private List<KeyValueParamData> m_Car_InIR_Less50_Behind;

        static private List<KeyValueParamData> m_Car_ExtIr_More50_Front;
        static private List<KeyValueParamData> m_Car_ExtIR_More50_Behind;
        static private List<KeyValueParamData> m_Car_ExtIR_Less50_Front;
        static private List<KeyValueParamData> m_Car_ExtIR_Less50_Behind;

        #endregion



        #region Constructors

        /// <summary>
        /// Runs once, before first use. The five steps must stay in this order because each one
        /// reads fields the step before it filled; reordering them would leave unset values inside
        /// the entries or lists rather than raise an error. Any exception thrown here surfaces as a
        /// TypeInitializationException, and the type stays unusable for the rest of the process.
        /// </summary>
        static SceneFileAllData()
        {
            // Independent of the CGI steps, but ImageModeInfoMgrBase.Instance must already be able
            // to answer GetTargetImageFps while this type is initializing.
            SceneFileAllData.MakeImageModeList();

            // Key names are needed before any entry can be built.
            SceneFileAllData.MakeCgiKeyStr();

            // Value strings come second; within this step one value copies another, so its own
            // line order matters too.
            SceneFileAllData.MakeCgiValueStr();

            // Needs both the key strings and the value strings from the two previous calls.
            SceneFileAllData.MakeCgiSceneParamData();

            // Needs the finished entries; the lists hold whatever these fields contain at this
            // moment.
            SceneFileAllData.MakeCgiSceneParamDataList();

        }


        /// <summary>
        /// Builds the boost groups first because every human list is seeded from the combined
        /// group. The car lists use no boost entries and depend only on the single entries.
        /// </summary>
        static private void MakeCgiSceneParamDataList()
        {
            // Image-quality boost: the H264 priority entry and the stream quality entry, both
            // tagged ImageQualityBoostOn.
            m_Human_ImageQualityBoostOn = new List<KeyValueParamData>() { m_H264FPRIORITY_VBR, m_STREAM_QUAL_0 };

            // Contrast boost: contrast level, chroma, aperture and pedestal, all four tagged
            // ContrastBoostOn.
            m_Human_ContrastBoostOn = new List<KeyValueParamData>() { m_CONTRAST_LEVEL_192, m_CHROMA_154, m_APERTURE_19, m_PEDESTAL_115 };



            // The combined group is a new list filled by two AddRange calls, so it holds the two
            // image-quality entries followed by the four contrast entries, six in all.
            m_Human_ImageQualityBoostOn_And_ContrastBoostOn = new List<KeyValueParamData>();
            m_Human_ImageQualityBoostOn_And_ContrastBoostOn.AddRange(m_Human_ImageQualityBoostOn);
            // The order of the AddRange calls fixes the order of the first six entries in every
            // human list.
            m_Human_ImageQualityBoostOn_And_ContrastBoostOn.AddRange(m_Human_ContrastBoostOn);


            #region Human_50Hz

            // The constructor copies the six combined entries into a new list, and the initializer
            // braces then call Add, so the four scene settings follow them. Each human list ends
            // up with ten entries, boost entries first. InIR uses MEGASD On with BW Auto2.
            m_Human_50Hz_InIR_Auto2 = new List<KeyValueParamData> (m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_On,m_ALCELC_Hz50,m_BW_Auto2,m_WHITEBAL_ATW1};

            // ExtIR sets MEGASD Off and uses BW Auto1. WHITEBAL ATW1 is the same in all nine human
            // lists.
            m_Human_50Hz_ExtIR_Auto1 = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_Off,m_ALCELC_Hz50,m_BW_Auto1,m_WHITEBAL_ATW1};

            // NoIR keeps MEGASD On but sets BW Off.
            m_Human_50Hz_NoIR_Off = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_On,m_ALCELC_Hz50,m_BW_Off,m_WHITEBAL_ATW1};

            #endregion


            #region Human_60Hz

            // Same three IR variants as the 50 Hz set; only the ALCELC value changes to the Hz60
            // one.
            m_Human_60Hz_InIR_Auto2 = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_On,m_ALCELC_Hz60,m_BW_Auto2,m_WHITEBAL_ATW1 };

            m_Human_60Hz_ExtIR_Auto1 = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_Off,m_ALCELC_Hz60,m_BW_Auto1,m_WHITEBAL_ATW1};

            m_Human_60Hz_NoIR_Off = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_On,m_ALCELC_Hz60,m_BW_Off,m_WHITEBAL_ATW1};

            #endregion


            #region Human_OutDoor

            // Outdoor variants use the ALCELC shutter value in place of Hz50 or Hz60. MEGASD, BW
            // and WHITEBAL follow the same IR pattern as the indoor lists.
            m_Human_OutDoor_InIR_Auto2 = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_On,m_ALCELC_Shutter,m_BW_Auto2, m_WHITEBAL_ATW1 };

            m_Human_OutDoor_ExtIR_Auto1 = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_Off,m_ALCELC_Shutter,m_BW_Auto1,m_WHITEBAL_ATW1};

            m_Human_OutDoor_NoIR_Off = new List<KeyValueParamData>(m_Human_ImageQualityBoostOn_And_ContrastBoostOn)
            { m_MEGASD_On,m_ALCELC_Shutter,m_BW_Off,m_WHITEBAL_ATW1};

            #endregion


            #region Car

            // Front lists have eight entries: MEGASD Off, plus BLC Hlc followed by HLCLEVEL 5.
            // Speed picks the sensitivity: above 50 front gets 1_2000s, above 50 behind gets
            // 1_1000s, and below 50 both get 1_500s.
            m_Car_InIR_More50_Front = new List<KeyValueParamData>()
            {m_MEGASD_Off,m_ALCELC_Shutter,m_SENSITIVITY_1_2000s,m_AUTO_ADJUST_Off,m_BLC_Hlc,m_HLCLEVEL_5,m_AGC_4,m_CONTRAST_AUTO_Off};

            // Behind lists have seven entries: MEGASD On and BLC Off, with no HLCLEVEL entry.
            // ALCELC shutter, AUTO_ADJUST Off, AGC 4 and CONTRAST_AUTO Off appear in all eight car
            // lists.
            m_Car_InIR_More50_Behind = new List<KeyValueParamData>()
            {m_MEGASD_On,m_ALCELC_Shutter,m_SENSITIVITY_1_1000s,m_AUTO_ADJUST_Off,m_BLC_Off,m_AGC_4,m_CONTRAST_AUTO_Off};

            // Below 50 front differs from above 50 front only in its sensitivity entry, 1_500s
            // instead of 1_2000s.
            m_Car_InIR_Less50_Front = new List<KeyValueParamData>()
            {m_MEGASD_Off,m_ALCELC_Shutter,m_SENSITIVITY_1_500s,m_AUTO_ADJUST_Off,m_BLC_Hlc,m_HLCLEVEL_5,m_AGC_4,m_CONTRAST_AUTO_Off};

            // Below 50 behind uses 1_500s, the same sensitivity as below 50 front.
            m_Car_InIR_Less50_Behind = new List<KeyValueParamData>()
            {m_MEGASD_On,m_ALCELC_Shutter,m_SENSITIVITY_1_500s,m_AUTO_ADJUST_Off,m_BLC_Off,m_AGC_4,m_CONTRAST_AUTO_Off};

            // The ExtIR car lists hold the same entries in the same order as the InIR lists above.
            // They are still separate list objects, so each preset in Init gets its own list.
            m_Car_ExtIr_More50_Front = new List<KeyValueParamData>()
            {m_MEGASD_Off,m_ALCELC_Shutter,m_SENSITIVITY_1_2000s,m_AUTO_ADJUST_Off,m_BLC_Hlc,m_HLCLEVEL_5,m_AGC_4,m_CONTRAST_AUTO_Off};

            m_Car_ExtIR_More50_Behind = new List<KeyValueParamData>()
            {m_MEGASD_On,m_ALCELC_Shutter,m_SENSITIVITY_1_1000s,m_AUTO_ADJUST_Off,m_BLC_Off,m_AGC_4,m_CONTRAST_AUTO_Off};

            m_Car_ExtIR_Less50_Front = new List<KeyValueParamData>()
            {m_MEGASD_Off,m_ALCELC_Shutter,m_SENSITIVITY_1_500s,m_AUTO_ADJUST_Off,m_BLC_Hlc,m_HLCLEVEL_5,m_AGC_4,m_CONTRAST_AUTO_Off};

            // Last car list; it matches m_Car_InIR_Less50_Behind entry for entry.
            m_Car_ExtIR_Less50_Behind = new List<KeyValueParamData>()
            {m_MEGASD_On,m_ALCELC_Shutter,m_SENSITIVITY_1_500s,m_AUTO_ADJUST_Off,m_BLC_Off,m_AGC_4,m_CONTRAST_AUTO_Off};

            #endregion

        }

        /// <summary>
        /// Each entry pairs a key string with a value string, and keys repeat across alternatives
        /// (MEGASD On and Off share m_StrMEGASD). Every scene list built afterwards takes just one
        /// alternative from each such group.
        /// </summary>
        static private void MakeCgiSceneParamData()
        {
            // On and Off differ only in the value string; both use the key read from the Sd
            // request model.
            m_MEGASD_On = new KeyValueParamData()
            { SetDataParamString = m_StrMEGASD, SetDataValueString = m_StrMEGASD_On };

            m_MEGASD_Off = new KeyValueParamData()
            { SetDataParamString = m_StrMEGASD, SetDataValueString = m_StrMEGASD_Off };

            // The three ALCELC alternatives share one key; place decides which one a human list
            // gets, and car lists always use the shutter one.
            m_ALCELC_Hz50 = new KeyValueParamData()
            { SetDataParamString = m_StrALCELC, SetDataValueString = m_StrALCELC_Hz50 };

            m_ALCELC_Hz60 = new KeyValueParamData()
            { SetDataParamString = m_StrALCELC, SetDataValueString = m_StrALCELC_Hz60 };

            m_ALCELC_Shutter = new KeyValueParamData()
            { SetDataParamString = m_StrALCELC, SetDataValueString = m_StrALCELC_Shutter };

            // Only the two BW Auto entries set SimpleString; every other entry leaves it unset.
            m_BW_Auto1 = new KeyValueParamData()
            { SetDataParamString = m_StrBW, SetDataValueString = m_StrBW_Auto1, SimpleString = m_StrBW_Auto1 };

            m_BW_Auto2 = new KeyValueParamData()
            { SetDataParamString = m_StrBW, SetDataValueString = m_StrBW_Auto2, SimpleString = m_StrBW_Auto1 };

            m_BW_Off = new KeyValueParamData()
            { SetDataParamString = m_StrBW, SetDataValueString = m_StrBW_Off };

            m_WHITEBAL_ATW1 = new KeyValueParamData()
            { SetDataParamString = m_StrWHITEBAL, SetDataValueString = m_StrWHITEBAL_ATW1 };

            // Three sensitivity alternatives share one key, and each car list holds exactly one of
            // them.
            m_SENSITIVITY_1_2000s = new KeyValueParamData()
            { SetDataParamString = m_StrSENSITIVITY, SetDataValueString = m_StrSENSITIVITY_1_2000s };

            m_SENSITIVITY_1_1000s = new KeyValueParamData()
            { SetDataParamString = m_StrSENSITIVITY, SetDataValueString = m_StrSENSITIVITY_1_1000s };

            m_SENSITIVITY_1_500s = new KeyValueParamData()
            { SetDataParamString = m_StrSENSITIVITY, SetDataValueString = m_StrSENSITIVITY_1_500s };

            m_AUTO_ADJUST_Off = new KeyValueParamData()
            { SetDataParamString = m_StrAUTO, SetDataValueString = m_StrAUTO_ADJUST_Off };

            // BLC Hlc goes only into front car lists, which also add HLCLEVEL 5; BLC Off goes into
            // behind lists.
            m_BLC_Hlc = new KeyValueParamData()
            { SetDataParamString = m_StrBLC, SetDataValueString = m_StrBLC_Hlc };

            m_BLC_Off = new KeyValueParamData()
            { SetDataParamString = m_StrBLC, SetDataValueString = m_StrBLC_Off };

            // HLC level is built from the literal "5" and is used only in front car lists.
            m_HLCLEVEL_5 = new KeyValueParamData()
            { SetDataParamString = m_StrHLCLEVEL, SetDataValueString = m_StrHLCLEVEL_5 };

            m_AGC_4 = new KeyValueParamData()
            { SetDataParamString = m_StrAGC, SetDataValueString = m_StrAGC_4 };

            m_CONTRAST_AUTO_Off = new KeyValueParamData()
            { SetDataParamString = m_StrCONTRAST, SetDataValueString = m_StrCONTRAST_AUTO_Off };

            // The six boost entries also carry a Flag holding the SceneParamFlagT member name as
            // text, here "ImageQualityBoostOn" and "ContrastBoostOn" for the contrast four. No
            // other entry sets a Flag.
            m_H264FPRIORITY_VBR = new KeyValueParamData()
            {
                SetDataParamString = m_StrH264FPRIORITY,
                SetDataValueString = m_StrH264FPRIORITY_VBR,
                Flag = SceneParamFlagT.ImageQualityBoostOn.ToString()
            };

            m_STREAM_QUAL_0 = new KeyValueParamData()
            {
                SetDataParamString = m_StrSTREAM_QUAL,
                SetDataValueString = m_StrSTREAM_QUAL_0,
                Flag = SceneParamFlagT.ImageQualityBoostOn.ToString()
            };

            m_CONTRAST_LEVEL_192 = new KeyValueParamData()
            {
                SetDataParamString = m_StrCONTRAST_Level,
                SetDataValueString = m_StrCONTRAST_LEVEL_192,
                Flag = SceneParamFlagT.ContrastBoostOn.ToString()
            };

            // Chroma, like the other contrast entries, carries the ContrastBoostOn flag text.
            m_CHROMA_154 = new KeyValueParamData()
            {
                SetDataParamString = m_StrCHROMA,
                SetDataValueString = m_StrCHROMA_154,
            Flag = SceneParamFlagT.ContrastBoostOn.ToString()
            };

            m_APERTURE_19 = new KeyValueParamData()
            {
                SetDataParamString = m_StrAPERTURE,
                SetDataValueString = m_StrAPERTURE_19,
                Flag = SceneParamFlagT.ContrastBoostOn.ToString()
            };

            m_PEDESTAL_115 = new KeyValueParamData()
            {
                SetDataParamString = m_StrPEDESTAL,
                SetDataValueString = m_StrPEDESTAL_115,
            Flag = SceneParamFlagT.ContrastBoostOn.ToString()
            };




        }
        /// <summary>
        /// Most values are the Value of the attribute on an enum member, looked up through
        /// CommonResource. A few are fixed numeric strings, and one is a CommonResource constant.
        /// </summary>
        static private void MakeCgiValueStr()
        {

            // Also feeds AUTO_ADJUST Off further down, so this line must stay above that copy.
            m_StrMEGASD_On = CommonResource.GetEnumAttributeByField(EnableT.On).Value;
            m_StrMEGASD_Off = CommonResource.GetEnumAttributeByField(EnableT.Off).Value;

            // The Hz50 and Hz60 strings come from two AlcElcT members; only human lists use them.
            m_StrALCELC_Hz50 = CommonResource.GetEnumAttributeByField(AlcElcT.flickeress).Value;
            m_StrALCELC_Hz60 = CommonResource.GetEnumAttributeByField(AlcElcT.flickeress_60).Value;
            // The shutter value is a CommonResource constant, not an enum attribute lookup.
            m_StrALCELC_Shutter = CommonResource.ALCELC_Shutter;


            // Auto1 and Auto2 come from distinct BlackWhiteT members and are paired with ExtIR and
            // InIR respectively.
            m_StrBW_Auto1 = CommonResource.GetEnumAttributeByField(BlackWhiteT.Auto1IRLightOff).Value;
            m_StrBW_Auto2 = CommonResource.GetEnumAttributeByField(BlackWhiteT.Auto2IRLightOn).Value;
            m_StrBW_Off = CommonResource.GetEnumAttributeByField(BlackWhiteT.Off).Value;

            m_StrWHITEBAL_ATW1 = CommonResource.GetEnumAttributeByField(WhiteBalanceT.atw1).Value;


            m_StrSENSITIVITY_1_2000s = CommonResource.GetEnumAttributeByField(SlowShutterT.SlowShutter_1_2000).Value;
            m_StrSENSITIVITY_1_1000s = CommonResource.GetEnumAttributeByField(SlowShutterT.SlowShutter_1_1000).Value;
            m_StrSENSITIVITY_1_500s = CommonResource.GetEnumAttributeByField(SlowShutterT.SlowShutter_1_500).Value;

            // AUTO_ADJUST Off reuses the EnableT.Off string; placed before the line that sets
            // m_StrMEGASD_Off, it would copy null.
            m_StrAUTO_ADJUST_Off = m_StrMEGASD_Off;

            // ReviseList_2 supplies the Hlc value and ReviseList_0 the Off value for BLC.
            m_StrBLC_Hlc = CommonResource.GetEnumAttributeByField(ReviseListT.ReviseList_2).Value;
            m_StrBLC_Off = CommonResource.GetEnumAttributeByField(ReviseListT.ReviseList_0).Value;

            // HLC level and AGC are literal strings rather than lookups, and each is used by every
            // car list that carries that key.
            m_StrHLCLEVEL_5 = "5";
            m_StrAGC_4 = "4";

            m_StrCONTRAST_AUTO_Off = CommonResource.GetEnumAttributeByField(AdjustEnableT.AdjustEnable_0).Value;

            m_StrH264FPRIORITY_VBR = CommonResource.GetEnumAttributeByField(H264FpriorityT.H264Fpriority_4).Value;

            m_StrSTREAM_QUAL_0 = CommonResource.GetEnumAttributeByField(StreamQualT.StreamQual_0).Value;

            // The four contrast-boost values are fixed literals. Every human list shares them, so
            // changing one here changes all eighteen human presets that use these lists.
            m_StrCONTRAST_LEVEL_192 = "192";
            m_StrCHROMA_154 = "154";
            m_StrAPERTURE_19 = "19";
            m_StrPEDESTAL_115 = "115";


        }

        /// <summary>
        /// Each key is the SetParam text of the CGI request model that CgiParamMgr returns for a
        /// CgiReqT member.
        /// </summary>
        static private void MakeCgiKeyStr()
        {
            // The MEGASD key, shared by the On and Off entries, comes from the Sd request model.
            m_StrMEGASD = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Sd).SetParam;
            m_StrALCELC = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Alc_elc).SetParam;
            m_StrBW = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Black_white).SetParam;
            m_StrWHITEBAL = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Whitebalance).SetParam;
            m_StrSENSITIVITY = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Slowshutter).SetParam;
            m_StrAUTO = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Auto_adjust).SetParam;
            m_StrBLC = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Blc).SetParam;
            m_StrHLCLEVEL = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Hlc_level).SetParam;
            m_StrAGC = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Agc).SetParam;
            m_StrCONTRAST = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Contrast_auto).SetParam;
            m_StrH264FPRIORITY = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.H264FPRIORITY).SetParam;
            m_StrSTREAM_QUAL = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.STREAM_QUAL).SetParam;
            m_StrCONTRAST_Level = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Contrast_level).SetParam;
            m_StrCHROMA = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Chroma).SetParam;
            // The aperture key is read from the Sharpness request model.
            m_StrAPERTURE = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Sharpness).SetParam;
            m_StrPEDESTAL = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Pedestal).SetParam;
        }
       
        /// <summary>
        /// Classifies every ImageModeT value by the frame rate that ImageModeInfoMgrBase reports
        /// for it, filling one human bucket, one car bucket and the full list.
        /// </summary>
        static private void MakeImageModeList()
        {
            // All seven lists start empty and are filled only by the loop below.
            humanImageModeList_Except_12P5_25_50_60 = new List<ImageModeT>();
            humanImageModeList_12P5_25 = new List<ImageModeT>();
            humanImageModeList_50 = new List<ImageModeT>();
            humanImageModeList_60 = new List<ImageModeT>();
            carImageModeList_Except_50_60 = new List<ImageModeT>();
            carImageModeList_50_60 = new List<ImageModeT>();
            m_AllImageModeList = new List<ImageModeT>();

            // Walks every declared enum value once, so each mode appears exactly once in each of
            // the three groupings.
            foreach (ImageModeT imageMode in typeof(ImageModeT).GetEnumValues())
            {
                // This one lookup decides both buckets. Any fps other than 12.5, 25, 50 or 60
                // falls to the default branch.
                ImageFpsT modeFps = ImageModeInfoMgrBase.Instance.GetTargetImageFps(imageMode);

                // Human split: 12.5 and 25 share one bucket, 50 and 60 each get their own, and
                // anything else goes to the remainder. A 60 fps mode, for example, goes to
                // humanImageModeList_60.
                switch (modeFps)
                {
                    case ImageFpsT.Fps_12Point5:
                    case ImageFpsT.Fps_25:
                        humanImageModeList_12P5_25.Add(imageMode);
                        break;
                    case ImageFpsT.Fps_50:
                        humanImageModeList_50.Add(imageMode);
                        break;
                    case ImageFpsT.Fps_60:
                        humanImageModeList_60.Add(imageMode);
                        break;

                    default:
                        humanImageModeList_Except_12P5_25_50_60.Add(imageMode);
                        break;
                }

                // The car split is independent of the switch: that 60 fps mode also lands in
                // carImageModeList_50_60, while a 25 fps mode goes to
                // carImageModeList_Except_50_60.
                if(modeFps == ImageFpsT.Fps_50 || modeFps == ImageFpsT.Fps_60)
                {
                    carImageModeList_50_60.Add(imageMode);
                }
                else
                {
                    carImageModeList_Except_50_60.Add(imageMode);
                }

                // Every mode is recorded here regardless of its fps.
                m_AllImageModeList.Add(imageMode);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Replaces any earlier content: SceneFiles gets a new list, so calling Init again yields
        /// the same 32 presets, 20 human and 12 car, rather than duplicates. The order of the Add
        /// calls below is the order of the presets in the file.
        /// </summary>
        public override void Init()
        {
            // Version text written alongside the presets.
            this.XMLFormatVersion = "004";
            SceneFiles = new List<SceneFileData>();

            //Human_50_InIR
            {
                
                // Nine human presets cover every place and IR pairing for modes outside 12.5, 25,
                // 50 and 60 fps. Human scenes do not vary by speed or direction, so both take
                // DefaultErrorValue.
                SceneFileData sceneData   = new SceneFileData();
                // The static mode and parameter lists are passed as they are, so the same list
                // objects reach several presets.
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.BuiltInIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_50Hz_InIR_Auto2);
                SceneFiles.Add(sceneData);
                    

            }


            //Human_50_ExtIR
            {
                

                SceneFileData sceneData   = new SceneFileData();
                // ExternalIR pairs with the Auto1 list, which has MEGASD Off.
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, 
                    humanImageModeList_Except_12P5_25_50_60, m_Human_50Hz_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }

            //Human_50_NoIR
            {
                

                SceneFileData sceneData = new SceneFileData();
                // NoIR pairs with the BW Off list.
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.NoIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_50Hz_NoIR_Off);
                SceneFiles.Add(sceneData);

            }

            //Human_60_InIR
            {
                

                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor60Hz, SceneIRConditionsT.BuiltInIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_60Hz_InIR_Auto2);
                SceneFiles.Add(sceneData);

            }

            //Human_60_ExtIR
            {

                

                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor60Hz, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_60Hz_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }

            //Human_60_NoIR
            {
                


                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor60Hz, SceneIRConditionsT.NoIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_60Hz_NoIR_Off);
                SceneFiles.Add(sceneData);

            }

            //Human_Outdoor_InIR
            {
                


                SceneFileData sceneData 
                    = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.BuiltInIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_OutDoor_InIR_Auto2);
                SceneFiles.Add(sceneData);

            }

            //Human_Outdoor_ExtIR
            {
                


                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_OutDoor_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }

            //Human_Outdoor_NoIR
            {
                

                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.NoIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_Except_12P5_25_50_60, m_Human_OutDoor_NoIR_Off);
                SceneFiles.Add(sceneData);

            }

            //Human_50_InIR_12P5_25fps
            {
                


                // Modes at 12.5 or 25 fps get six presets: 50 Hz indoor and outdoor, each with all
                // three IR conditions. This bucket gets no 60 Hz indoor preset.
                SceneFileData sceneData   = new SceneFileData();
                // Reuses the 50 Hz InIR parameter list; only the mode list differs from the first
                // preset.
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.BuiltInIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_12P5_25, m_Human_50Hz_InIR_Auto2);
                SceneFiles.Add(sceneData);


            }
            //Human_50_ExtIR_12P5_25fps
            {
                


                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_12P5_25, m_Human_50Hz_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }

            //Human_50_NoIR_12P5_25fps
            {
                

                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.NoIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_12P5_25, m_Human_50Hz_NoIR_Off);
                SceneFiles.Add(sceneData);

            }

            //Human_Outdoor_InIR_12P5_25fps
            {
                


                SceneFileData sceneData 
                    = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.BuiltInIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_12P5_25, m_Human_OutDoor_InIR_Auto2);
                SceneFiles.Add(sceneData);

            }

            //Human_Outdoor_ExtIR_12P5_25fps
            {
                


                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_12P5_25, m_Human_OutDoor_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }

            //Human_Outdoor_NoIR_12P5_25fps
            {
                

                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.NoIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_12P5_25, m_Human_OutDoor_NoIR_Off);
                SceneFiles.Add(sceneData);

            }


            //Human_50_ExtIR_60fps
            {
                



                // 60 fps modes get only ExternalIR presets, one for each place, three in all.
                SceneFileData sceneData = new SceneFileData();
                // If no mode reports this fps, the bucket is empty and the preset is still added
                // with an empty mode list.
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_60, m_Human_50Hz_ExtIR_Auto1);
                SceneFiles.Add(sceneData);


            }

            //Human_60_ExtIR_60fps
            {


                

                // The only 60 Hz indoor preset outside the default bucket.
                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor60Hz, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_60, m_Human_60Hz_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }



            //Human_Outdoor_ExtIR_60fps
            {


               

                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_60, m_Human_OutDoor_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }


            //Human_50_ExtIR_50fps
            {
                


                // 50 fps modes get two ExternalIR presets, 50 Hz indoor and outdoor; there is no
                // 60 Hz indoor one.
                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Indoor50Hz, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_50, m_Human_50Hz_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }


            //Human_Outdoor_ExtIR_50fps
            {
                


                SceneFileData sceneData = new SceneFileData();
                sceneData.Init(SceneTargetT.Human, ScenePlaceT.Outdoor, SceneIRConditionsT.ExternalIR, SceneSpeedT.DefaultErrorValue, SceneDirectionT.DefaultErrorValue, humanImageModeList_50, m_Human_OutDoor_ExtIR_Auto1);
                SceneFiles.Add(sceneData);

            }

            #region Car


            //Car
            {



                // Car presets pass ScenePlaceT.DefaultErrorValue, and speed and direction choose
                // the parameter list instead. These first eight cover every mix of IR, speed and
                // direction for modes other than 50 or 60 fps.
                SceneFileData sceneData = new SceneFileData();
                // Built-in IR, above 50, front: this preset gets the 1_2000s sensitivity and the
                // HLC settings.
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.BuiltInIR, SceneSpeedT.Morethan50, SceneDirectionT.TakenFront,
                    carImageModeList_Except_50_60, m_Car_InIR_More50_Front);
                SceneFiles.Add(sceneData);
            }

            //Car
            {



                // Same speed taken from behind: 1_1000s sensitivity and BLC Off.
                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.BuiltInIR, SceneSpeedT.Morethan50, SceneDirectionT.TakenBehind,
                      carImageModeList_Except_50_60, m_Car_InIR_More50_Behind);
                SceneFiles.Add(sceneData);
            }

            //Car
            {


                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.BuiltInIR, SceneSpeedT.Lessthan50, SceneDirectionT.TakenFront,
                      carImageModeList_Except_50_60, m_Car_InIR_Less50_Front);
                SceneFiles.Add(sceneData);
            }

            //Car
            {



                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.BuiltInIR, SceneSpeedT.Lessthan50, SceneDirectionT.TakenBehind,
                      carImageModeList_Except_50_60, m_Car_InIR_Less50_Behind);
                SceneFiles.Add(sceneData);
            }

            //Car
            {

                // ExternalIR presets repeat the four InIR combinations with the matching ExtIR
                // lists.
                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.ExternalIR, SceneSpeedT.Morethan50, SceneDirectionT.TakenFront,
                      carImageModeList_Except_50_60, m_Car_ExtIr_More50_Front);
                SceneFiles.Add(sceneData);
            }

            //Car
            {


                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.ExternalIR, SceneSpeedT.Morethan50, SceneDirectionT.TakenBehind,
                      carImageModeList_Except_50_60, m_Car_ExtIR_More50_Behind);
                SceneFiles.Add(sceneData);
            }

            //Car
            {


                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.ExternalIR, SceneSpeedT.Lessthan50, SceneDirectionT.TakenFront,
                      carImageModeList_Except_50_60, m_Car_ExtIR_Less50_Front);
                SceneFiles.Add(sceneData);
            }

            //Car
            {



                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.ExternalIR, SceneSpeedT.Lessthan50, SceneDirectionT.TakenBehind,
                      carImageModeList_Except_50_60, m_Car_ExtIR_Less50_Behind);
                SceneFiles.Add(sceneData);
            }

            //Car
            {



                // Modes at 50 or 60 fps get only four front-facing car presets, covering both IR
                // sources and both speeds. No Behind preset exists for this bucket.
                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.BuiltInIR, SceneSpeedT.Morethan50, SceneDirectionT.TakenFront,
                    carImageModeList_50_60, m_Car_InIR_More50_Front);
                SceneFiles.Add(sceneData);
            }

            //Car
            {

                SceneFileData sceneData   = new SceneFileData();
                // Below 50 front: the same entries as the above-50 front list except for the
                // 1_500s sensitivity.
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.BuiltInIR, SceneSpeedT.Lessthan50, SceneDirectionT.TakenFront,
                      carImageModeList_50_60, m_Car_InIR_Less50_Front);
                SceneFiles.Add(sceneData);
            }

            //Car
            {



                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.ExternalIR, SceneSpeedT.Morethan50, SceneDirectionT.TakenFront,
                      carImageModeList_50_60, m_Car_ExtIr_More50_Front);
                SceneFiles.Add(sceneData);
            }

            //Car
            {



                SceneFileData sceneData   = new SceneFileData();
                sceneData.Init(SceneTargetT.Car, ScenePlaceT.DefaultErrorValue, SceneIRConditionsT.ExternalIR, SceneSpeedT.Lessthan50, SceneDirectionT.TakenFront,
                      carImageModeList_50_60, m_Car_ExtIR_Less50_Front);
                SceneFiles.Add(sceneData);
            }

            #endregion Car

        }
        #endregion Methods
    }
}
