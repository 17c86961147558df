/*
 * Gives wording ids to the names that the option enums and pages use. Most names point at a
 * LanConsts constant, and the rest take a value of their own. Every member is a compile-time
 * constant, either a const field or an explicit enum value, so the compiler copies the number into
 * each place that names it; changing a value here means rebuilding every assembly that uses it.
 * The own values run from 99001 to 99085 across all the classes here, in the order they appear,
 * with no gap or repeat, so a new one should take the next number after 99085.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Text ids the option enums name as StringResourceIds.*; each points at its LanConsts id.
    /// Ids with no LanConsts counterpart get their own value (99001 and up).
    /// </summary>
    public static class StringResourceIds
    {
        /// <summary>
        /// CamLayout_25 to CamLayout_50 take 99001 to 99026 in step with their suffix, so
        /// CamLayout_n is 98976 + n; for n = 30 that gives 99006, as written. By that rule a
        /// CamLayout_51 would get 99027, which eAudioTLimit_0 already holds, so a new layout id
        /// needs a value after 99085.
        /// </summary>
        public const int CamLayout_25 = 99001;
        public const int CamLayout_26 = 99002;
        public const int CamLayout_27 = 99003;
        public const int CamLayout_28 = 99004;
        public const int CamLayout_29 = 99005;
        public const int CamLayout_30 = 99006;
        public const int CamLayout_31 = 99007;
        public const int CamLayout_32 = 99008;
        public const int CamLayout_33 = 99009;
        public const int CamLayout_34 = 99010;
        public const int CamLayout_35 = 99011;
        public const int CamLayout_36 = 99012;
        public const int CamLayout_37 = 99013;
        public const int CamLayout_38 = 99014;
        public const int CamLayout_39 = 99015;
        public const int CamLayout_40 = 99016;
        public const int CamLayout_41 = 99017;
        public const int CamLayout_42 = 99018;
        public const int CamLayout_43 = 99019;
        public const int CamLayout_44 = 99020;
        public const int CamLayout_45 = 99021;
        public const int CamLayout_46 = 99022;
        public const int CamLayout_47 = 99023;
        public const int CamLayout_48 = 99024;
        public const int CamLayout_49 = 99025;
        public const int CamLayout_50 = 99026;
        /// <summary>
        /// These initializers compile only because each LanConsts member they name is itself a
        /// constant. If a LanConsts entry became a static field or property, this class would no
        /// longer build.
        /// </summary>
        public const int eAudioIn = LanConsts.Audio_MicInput;
        public const int eAudioOut = LanConsts.Audio_AudioOutput;
        public const int eAudioOutInt_1280 = LanConsts.Audio_1280ms;
        public const int eAudioOutInt_160 = LanConsts.Audio_160ms2;
        public const int eAudioOutInt_320 = LanConsts.Audio_320ms;
        public const int eAudioOutInt_640 = LanConsts.Audio_640ms;
        public const int eAudioOutSensHigh = LanConsts.Audio_OutputPCToCameraHigh;
        public const int eAudioOutSensLow = LanConsts.Audio_OutputPCToCameraLow;
        public const int eAudioOutSensMiddle = LanConsts.Audio_OutputPCToCameraMiddle;
        /// <summary>
        /// The eAudioTLimit values follow the text order of the names (0, 1, 10, 2, 6, 7, 8, 9),
        /// not the number in the name: eAudioTLimit_10 is 99029 and eAudioTLimit_2 is 99030.
        /// Working an id out from the suffix would give the wrong one, so name the constant.
        /// </summary>
        public const int eAudioTLimit_0 = 99027;
        public const int eAudioTLimit_1 = 99028;
        public const int eAudioTLimit_10 = 99029;
        public const int eAudioTLimit_2 = 99030;
        public const int eAudioTLimit_6 = 99031;
        public const int eAudioTLimit_7 = 99032;
        public const int eAudioTLimit_8 = 99033;
        public const int eAudioTLimit_9 = 99034;
        /// <summary>
        /// The LanConsts name, not the name here, tells which text is meant. For example,
        /// eBlackWhiteAuto2 points at ImageQuality_AutoIRLightOn and eBlackWhiteAuto3 at
        /// ImageQuality_Auto3SCC.
        /// </summary>
        public const int eBlackWhiteAuto = LanConsts.ImageQuality_Auto;
        public const int eBlackWhiteAuto1 = LanConsts.ImageQuality_Auto1Normal;
        public const int eBlackWhiteAuto1IRLightOff = LanConsts.ImageQuality_AutoIRLightOff;
        public const int eBlackWhiteAuto2 = LanConsts.ImageQuality_AutoIRLightOn;
        public const int eBlackWhiteAuto2IRLight = LanConsts.ImageQuality_Auto2IRLight;
        public const int eBlackWhiteAuto3 = LanConsts.ImageQuality_Auto3SCC;
        public const int eBlackWhiteLevelHigh = LanConsts.ImageQuality_High;
        public const int eBlackWhiteLevelLow = LanConsts.ImageQuality_Low;
        public const int eBlackWhiteOn = LanConsts.ImageQuality_On;
        public const int eBlackWhiteOnIRLightOff = LanConsts.ImageQuality_OnIRLightOff;
        public const int eBlackWhiteOnIRLightOn = LanConsts.ImageQuality_OnIRLightOn;
        /// <summary>
        /// Each eBlackWhiteTime_n points at an ImageQuality text named with the same number and
        /// "s", except eBlackWhiteTime_60, which points at ImageQuality_1min.
        /// </summary>
        public const int eBlackWhiteTime_10 = LanConsts.ImageQuality_10s;
        public const int eBlackWhiteTime_2 = LanConsts.ImageQuality_2s;
        public const int eBlackWhiteTime_30 = LanConsts.ImageQuality_30s;
        public const int eBlackWhiteTime_60 = LanConsts.ImageQuality_1min;
        /// <summary>
        /// The interval setup index is one lower than its target's number: index 0 leads to
        /// BestShot_Interval1 and index 2 to BestShot_Interval3. For size, index 0 is BestShot_Face
        /// and index 1 is BestShot_Human.
        /// </summary>
        public const int eBsIntervalSetup_0 = LanConsts.BestShot_Interval1;
        public const int eBsIntervalSetup_1 = LanConsts.BestShot_Interval2;
        public const int eBsIntervalSetup_2 = LanConsts.BestShot_Interval3;
        public const int eBsSizeSetup_0 = LanConsts.BestShot_Face;
        public const int eBsSizeSetup_1 = LanConsts.BestShot_Human;
        /// <summary>
        /// Going by their targets, eHigh, eMiddle and eLow are the Audio_Mic levels and eLine* are
        /// the Audio_Line levels. eInout and eInoutFull lead to the half-duplex and full-duplex
        /// texts.
        /// </summary>
        public const int eHigh = LanConsts.Audio_MicHigh;
        public const int eInout = LanConsts.Audio_InteractiveHalf_duplex;
        public const int eInoutFull = LanConsts.Audio_InteractiveFull_duplex;
        public const int eLineHigh = LanConsts.Audio_LineHigh;
        public const int eLineLow = LanConsts.Audio_LineLow;
        public const int eLineMiddle = LanConsts.Audio_LineMiddle;
        public const int eLow = LanConsts.Audio_MicLow;
        public const int eMiddle = LanConsts.Audio_MicMiddle;
        /// <summary>
        /// eOff shares Common_Off2 with ResourceT.STR_OFF, so both names show the same text, and
        /// changing the target of one moves only that name.
        /// </summary>
        public const int eOff = LanConsts.Common_Off2;
    }

    /// <summary>
    /// Text ids named by their number (IDS_STRINGnnnnn = nnnnn); each points at its LanConsts id.
    /// Ids with no LanConsts counterpart get their own value (99001 and up).
    /// </summary>
    public static class SystemResourceID
    {
        /// <summary>
        /// The bitrate names from 61843 to 61873 point at kbps texts whose numbers rise with the
        /// name: 61843 is Stream_64kbps and 61873 is Stream_24576kbps. 61874, after the last rate,
        /// points at Stream_Free.
        /// </summary>
        public const int IDS_STRING61843 = LanConsts.Stream_64kbps;
        public const int IDS_STRING61844 = LanConsts.Stream_128kbps;
        public const int IDS_STRING61845 = LanConsts.Stream_256kbps;
        public const int IDS_STRING61846 = LanConsts.Stream_384kbps;
        public const int IDS_STRING61847 = LanConsts.Stream_512kbps;
        public const int IDS_STRING61848 = LanConsts.Stream_768kbps;
        public const int IDS_STRING61849 = LanConsts.Stream_1024kbps;
        public const int IDS_STRING61850 = LanConsts.Stream_1536kbps;
        public const int IDS_STRING61851 = LanConsts.Stream_2048kbps;
        public const int IDS_STRING61852 = LanConsts.Stream_3072kbps;
        public const int IDS_STRING61853 = LanConsts.Stream_4096kbps;
        public const int IDS_STRING61854 = LanConsts.Stream_5120kbps;
        public const int IDS_STRING61855 = LanConsts.Stream_6144kbps;
        public const int IDS_STRING61856 = LanConsts.Stream_7168kbps;
        public const int IDS_STRING61857 = LanConsts.Stream_8192kbps;
        public const int IDS_STRING61858 = LanConsts.Stream_9126kbps;
        public const int IDS_STRING61859 = LanConsts.Stream_10240kbps;
        public const int IDS_STRING61860 = LanConsts.Stream_11264kbps;
        public const int IDS_STRING61861 = LanConsts.Stream_12288kbps;
        public const int IDS_STRING61862 = LanConsts.Stream_13312kbps;
        public const int IDS_STRING61863 = LanConsts.Stream_14336kbps;
        public const int IDS_STRING61864 = LanConsts.Stream_15360kbps;
        public const int IDS_STRING61865 = LanConsts.Stream_16384kbps;
        public const int IDS_STRING61866 = LanConsts.Stream_17408kbps;
        public const int IDS_STRING61867 = LanConsts.Stream_18432kbps;
        public const int IDS_STRING61868 = LanConsts.Stream_19456kbps;
        public const int IDS_STRING61869 = LanConsts.Stream_20480kbps;
        public const int IDS_STRING61870 = LanConsts.Stream_21504kbps;
        public const int IDS_STRING61871 = LanConsts.Stream_22528kbps;
        public const int IDS_STRING61872 = LanConsts.Stream_23552kbps;
        public const int IDS_STRING61873 = LanConsts.Stream_24576kbps;
        public const int IDS_STRING61874 = LanConsts.Stream_Free;
        /// <summary>
        /// There is one name for each ImageQuality_Max* text. Their order does not follow the
        /// figures in the target names (62089 is Max3_100s and 62090 is Max1_30s), so look each one
        /// up instead of counting from 62078.
        /// </summary>
        public const int IDS_STRING62078 = LanConsts.ImageQuality_Max1_10000s;
        public const int IDS_STRING62079 = LanConsts.ImageQuality_Max1_4000s;
        public const int IDS_STRING62080 = LanConsts.ImageQuality_Max1_2000s;
        public const int IDS_STRING62081 = LanConsts.ImageQuality_Max1_1000s;
        public const int IDS_STRING62082 = LanConsts.ImageQuality_Max1_500s;
        public const int IDS_STRING62083 = LanConsts.ImageQuality_Max1_250s;
        public const int IDS_STRING62084 = LanConsts.ImageQuality_Max1_120s;
        public const int IDS_STRING62085 = LanConsts.ImageQuality_Max1_100s;
        public const int IDS_STRING62086 = LanConsts.ImageQuality_Max2_120s;
        public const int IDS_STRING62087 = LanConsts.ImageQuality_Max2_100s;
        public const int IDS_STRING62088 = LanConsts.ImageQuality_Max3_120s;
        public const int IDS_STRING62089 = LanConsts.ImageQuality_Max3_100s;
        public const int IDS_STRING62090 = LanConsts.ImageQuality_Max1_30s;
        public const int IDS_STRING62091 = LanConsts.ImageQuality_Max1_15s;
        public const int IDS_STRING62092 = LanConsts.ImageQuality_Max1_7point5s;
        public const int IDS_STRING62093 = LanConsts.ImageQuality_Max1_5s;
        public const int IDS_STRING62094 = LanConsts.ImageQuality_Max1_3s;
        public const int IDS_STRING62095 = LanConsts.ImageQuality_Max1_50s;
        /// <summary>
        /// 62096 to 62101 are the _25s family (Max1, 2, 4, 6, 10, 16), and 62102 to 62106 are the
        /// _30s family from Max2 to Max16.
        /// </summary>
        public const int IDS_STRING62096 = LanConsts.ImageQuality_Max1_25s;
        public const int IDS_STRING62097 = LanConsts.ImageQuality_Max2_25s;
        public const int IDS_STRING62098 = LanConsts.ImageQuality_Max4_25s;
        public const int IDS_STRING62099 = LanConsts.ImageQuality_Max6_25s;
        public const int IDS_STRING62100 = LanConsts.ImageQuality_Max10_25s;
        public const int IDS_STRING62101 = LanConsts.ImageQuality_Max16_25s;
        public const int IDS_STRING62102 = LanConsts.ImageQuality_Max2_30s;
        public const int IDS_STRING62103 = LanConsts.ImageQuality_Max4_30s;
        public const int IDS_STRING62104 = LanConsts.ImageQuality_Max6_30s;
        public const int IDS_STRING62105 = LanConsts.ImageQuality_Max10_30s;
        public const int IDS_STRING62106 = LanConsts.ImageQuality_Max16_30s;
    }

    /// <summary>
    /// Text ids the option enums name as (int)ResourceT.*; each points at its LanConsts id.
    /// Ids with no LanConsts counterpart get their own value (99001 and up).
    /// </summary>
    public enum ResourceT
    {
        /// <summary>
        /// ResourceT is an enum, so callers cast its members to int to use them as text ids. Every
        /// value is explicit, so inserting or reordering members changes no number.
        /// </summary>
        STR_AI_SCDAREA_1 = LanConsts.Stream_GopOnLow_AI,
        STR_AI_SCDAREA_2 = LanConsts.Stream_GopOnMid_AI,
        STR_AI_SCDAREA_3 = LanConsts.Stream_GopOnAdvanced_AI,
        STR_AI_SCDAREA_4 = LanConsts.Stream_GopOnFrameRate_AI,
        STR_ALL_AREA = LanConsts.Common_AllArea,
        /// <summary>
        /// The STR_BR ladder points at the Stream image-quality texts: 0 at Stream_0SuperFine, 1 at
        /// Stream_ImageQuality1Fine, 5 at Stream_ImageQuality5Normal and 9 at
        /// Stream_ImageQuality9Low, with plain numbered texts in between.
        /// </summary>
        STR_BR_0 = LanConsts.Stream_0SuperFine,
        STR_BR_1 = LanConsts.Stream_ImageQuality1Fine,
        STR_BR_2 = LanConsts.Stream_ImageQuality2,
        STR_BR_3 = LanConsts.Stream_ImageQuality3,
        STR_BR_4 = LanConsts.Stream_ImageQuality4,
        STR_BR_5 = LanConsts.Stream_ImageQuality5Normal,
        STR_BR_6 = LanConsts.Stream_ImageQuality6,
        STR_BR_7 = LanConsts.Stream_ImageQuality7,
        STR_BR_8 = LanConsts.Stream_ImageQuality8,
        STR_BR_9 = LanConsts.Stream_ImageQuality9Low,
        /// <summary>
        /// There are two on/off pairs. STR_DISABLE and STR_ENABLE use Common_Off1 and Common_On1,
        /// while the _USE pair uses Common_NotUse and Common_Use. STR_OFF further down uses
        /// Common_Off2, which is a different id from STR_DISABLE.
        /// </summary>
        STR_DISABLE = LanConsts.Common_Off1,
        STR_DISABLE_USE = LanConsts.Common_NotUse,
        STR_ENABLE = LanConsts.Common_On1,
        STR_ENABLE_USE = LanConsts.Common_Use,
        /// <summary>
        /// STR_FACE_1 and STR_FACE_2 have no LanConsts target, so they hold the own values 99035
        /// and 99036. The STR_FC members start at 2; Enum.Parse on "STR_FC_1" would find no member.
        /// </summary>
        STR_FACE_1 = 99035,
        STR_FACE_2 = 99036,
        STR_FC_2 = LanConsts.Stream_SmartFacialCoding_Viqs,
        STR_FC_3 = LanConsts.Stream_SmartFacialCoding_On,
        STR_FINE = LanConsts.Stream_FineImageQualityPriority,
        STR_JPEG = LanConsts.Common_JPEG1,
        STR_LOW = LanConsts.Stream_LowMotionPriority,
        STR_NORMAL = LanConsts.Stream_Normal,
        STR_OFF = LanConsts.Common_Off2,
        /// <summary>
        /// STR_SCDAREA starts at 2 while STR_AI_SCDAREA starts at 1, over the same four GopOn
        /// texts. STR_SCDAREA_2 leads to Stream_GopOnLow and STR_AI_SCDAREA_1 to its _AI form.
        /// </summary>
        STR_SCDAREA_2 = LanConsts.Stream_GopOnLow,
        STR_SCDAREA_3 = LanConsts.Stream_GopOnMid,
        STR_SCDAREA_4 = LanConsts.Stream_GopOnAdvanced,
        STR_SCDAREA_5 = LanConsts.Stream_GopOnFrameRate,
        /// <summary>
        /// The SNMP suffixes do not follow their targets' order: 8 is V12, 9 is V3 and 10 is V123;
        /// 2 is MD5, 3 is SHA1, 6 is DES and 7 is AES.
        /// </summary>
        STR_SNMP_10 = LanConsts.SNMP_V123,
        STR_SNMP_2 = LanConsts.SNMP_MD5,
        STR_SNMP_3 = LanConsts.SNMP_SHA1,
        STR_SNMP_6 = LanConsts.SNMP_DES,
        STR_SNMP_7 = LanConsts.SNMP_AES,
        STR_SNMP_8 = LanConsts.SNMP_V12,
        STR_SNMP_9 = LanConsts.SNMP_V3,
        /// <summary>
        /// The order, 12-hour then 24-hour, is the same as Constant.Is24Hours, where Hours12 = 0
        /// and Hours24 = 1. The suffix here is that key plus one.
        /// </summary>
        STR_TIME_DISP_1 = LanConsts.DateTimeNTP_Format_12h,
        STR_TIME_DISP_2 = LanConsts.DateTimeNTP_Format_24h,
        /// <summary>
        /// Suffixes 1 to 5 lead to DDMMYYYY, MMDDYYYY, DDMmmYYYY, YYYYMMDD and MmmDDYYYY. The last
        /// member has no trailing comma, so add one before appending a member.
        /// </summary>
        STR_TIME_FORMAT_1 = LanConsts.DateTimeNTP_DDMMYYYY,
        STR_TIME_FORMAT_2 = LanConsts.DateTimeNTP_MMDDYYYY,
        STR_TIME_FORMAT_3 = LanConsts.DateTimeNTP_DDMmmYYYY,
        STR_TIME_FORMAT_4 = LanConsts.DateTimeNTP_YYYYMMDD,
        STR_TIME_FORMAT_5 = LanConsts.DateTimeNTP_MmmDDYYYY
    }

    /// <summary>
    /// Text ids the option enums name as R.*.
    /// Ids with no LanConsts counterpart get their own value (99001 and up).
    /// </summary>
    public static class R
    {
        /// <summary>
        /// The sizes are listed in the text order of their names, so 1280x1280 comes before
        /// 320x180. The targets follow no single pattern: 1600x1200 uses Stream_ImgSize1600, but
        /// 1280x720 uses Stream_ImgSize1280_720. A size therefore cannot be turned into a LanConsts
        /// name by rule.
        /// </summary>
        public const int H264Size_1280x1280 = LanConsts.Stream_ImgSize1280_1280;
        public const int H264Size_1280x720 = LanConsts.Stream_ImgSize1280_720;
        public const int H264Size_1280x960 = LanConsts.Stream_ImgSize1280_960;
        public const int H264Size_1600x1200 = LanConsts.Stream_ImgSize1600;
        public const int H264Size_1920x1080 = LanConsts.Stream_ImgSize1920;
        public const int H264Size_2048x1536 = LanConsts.Stream_ImgSize2048;
        public const int H264Size_2192x2192 = LanConsts.Stream_ImgSize2192;
        public const int H264Size_2560x1440 = LanConsts.Stream_ImgSize2560;
        public const int H264Size_2560x1920 = LanConsts.Stream_ImgSize2560_1920;
        public const int H264Size_2688x1520 = LanConsts.Stream_ImgSize2688;
        public const int H264Size_2992x2992 = LanConsts.Stream_ImgSize2992;
        public const int H264Size_3072x1728 = LanConsts.Stream_ImgSize3072_1728;
        public const int H264Size_3072x2304 = LanConsts.Stream_ImgSize3072_2304;
        /// <summary>
        /// 320x240 and 640x480 lead to Stream_ImgSizeQVGA and Stream_ImgSizeVGA rather than to
        /// numbered names.
        /// </summary>
        public const int H264Size_320x180 = LanConsts.Stream_ImgSize320;
        public const int H264Size_320x240 = LanConsts.Stream_ImgSizeQVGA;
        public const int H264Size_320x320 = LanConsts.Stream_ImgSize320_320;
        public const int H264Size_3328x1872 = LanConsts.Stream_ImgSize3328;
        public const int H264Size_3840x2160 = LanConsts.Stream_ImgSize3840;
        public const int H264Size_400x300 = LanConsts.Stream_ImgSize400_300;
        public const int H264Size_640x360 = LanConsts.Stream_ImgSize640;
        public const int H264Size_640x480 = LanConsts.Stream_ImgSizeVGA;
        public const int H264Size_640x640 = LanConsts.Stream_ImgSize640_640;
        public const int H264Size_800x600 = LanConsts.Stream_ImgSize800;
        /// <summary>
        /// HEATMAP_MAP_n_SECOND points at Heatmap_Metadata_Interval_n for n = 1, 5 and 15.
        /// </summary>
        public const int HEATMAP_MAP_15_SECOND = LanConsts.Heatmap_Metadata_Interval_15;
        public const int HEATMAP_MAP_1_SECOND = LanConsts.Heatmap_Metadata_Interval_1;
        public const int HEATMAP_MAP_5_SECOND = LanConsts.Heatmap_Metadata_Interval_5;
        /// <summary>
        /// From here to Str_Heatmap_FD_People_Counter, every name has an own value, 99037 to 99082,
        /// given in the text order of the names.
        /// </summary>
        public const int HTTP_200 = 99037;
        public const int HTTP_401 = 99038;
        public const int HTTP_404 = 99039;
        public const int HTTP_503 = 99040;
        public const int HTTP_Alarm_0 = 99041;
        public const int HTTP_Alarm_128 = 99042;
        /// <summary>
        /// ImageModeT suffixes are sorted as text, so a value is not a base plus the suffix:
        /// ImageModeT_0 is 99043, ImageModeT_2 is 99049 and ImageModeT_4 is 99064. Only 38 suffixes
        /// have a name; 3, 6, 7, 9 and 10 are among those with none.
        /// </summary>
        public const int ImageModeT_0 = 99043;
        public const int ImageModeT_1 = 99044;
        public const int ImageModeT_11 = 99045;
        public const int ImageModeT_12 = 99046;
        public const int ImageModeT_18 = 99047;
        public const int ImageModeT_19 = 99048;
        public const int ImageModeT_2 = 99049;
        public const int ImageModeT_20 = 99050;
        public const int ImageModeT_21 = 99051;
        public const int ImageModeT_22 = 99052;
        public const int ImageModeT_24 = 99053;
        public const int ImageModeT_25 = 99054;
        public const int ImageModeT_26 = 99055;
        public const int ImageModeT_27 = 99056;
        public const int ImageModeT_28 = 99057;
        public const int ImageModeT_29 = 99058;
        public const int ImageModeT_30 = 99059;
        public const int ImageModeT_35 = 99060;
        public const int ImageModeT_36 = 99061;
        public const int ImageModeT_38 = 99062;
        public const int ImageModeT_39 = 99063;
        public const int ImageModeT_4 = 99064;
        public const int ImageModeT_40 = 99065;
        public const int ImageModeT_41 = 99066;
        public const int ImageModeT_42 = 99067;
        public const int ImageModeT_43 = 99068;
        public const int ImageModeT_44 = 99069;
        public const int ImageModeT_45 = 99070;
        public const int ImageModeT_46 = 99071;
        public const int ImageModeT_47 = 99072;
        public const int ImageModeT_48 = 99073;
        public const int ImageModeT_49 = 99074;
        public const int ImageModeT_5 = 99075;
        public const int ImageModeT_50 = 99076;
        public const int ImageModeT_51 = 99077;
        public const int ImageModeT_52 = 99078;
        public const int ImageModeT_53 = 99079;
        public const int ImageModeT_8 = 99080;
        public const int Str_Heatmap_FD_Object = 99081;
        public const int Str_Heatmap_FD_People_Counter = 99082;
        /// <summary>
        /// Unlike the ImageModeT names, the two Str_ImageModeFSPS names point at LanConsts
        /// ImageMode texts.
        /// </summary>
        public const int Str_ImageModeFSPS25 = LanConsts.ImageMode_25FPS_360Degree;
        public const int Str_ImageModeFSPS30 = LanConsts.ImageMode_30FPS_360Degree;
    }

    /// <summary>
    /// Text ids of the SMTP page.
    /// Ids with no LanConsts counterpart get their own value (99001 and up).
    /// </summary>
    public enum LangId
    {
        /// <summary>
        /// LangId is an enum, so its members need a cast to int where an int id is wanted. Its name
        /// differs only in letter case from LangID in LanguageIdHolders.cs and from LanguageID
        /// below. C# treats all three as separate types, so the exact spelling decides which set of
        /// ids a caller gets.
        /// </summary>
        group1_tab_page1 = LanConsts.Con3_Tab1,
        group1_tab_page2 = LanConsts.Con3_Tab2,
        group1_tab_page3 = LanConsts.Con3_Tab3,
        group1_tab_page4 = LanConsts.Con3_Tab4,
        /// <summary>
        /// page1_alm_recog_err and page1_smtp_host have the own values 99083 and 99084; the other
        /// page1 members point at SMTP texts.
        /// </summary>
        page1_alm_recog_err = 99083,
        page1_camtitle = LanConsts.SMTP_UseCameraTitle,
        page1_smtp_alm_dest = LanConsts.SMTP_DestinationNotify,
        page1_smtp_alm_external_sw = LanConsts.SMTP_ForAlarmByExtSW,
        page1_smtp_body = LanConsts.SMTP_EmailBody,
        page1_smtp_body_alarm = LanConsts.SMTP_EmailBodyAlarm,
        page1_smtp_clear_msg = LanConsts.SMTP_DeleteSelDestination,
        page1_smtp_host = 99084,
        page1_smtp_subject = LanConsts.SMTP_EmailSubject,
        page1_smtp_subject_alarm = LanConsts.SMTP_EmailSubjectAlarm,
        page1_smtp_subject_diag = LanConsts.SMTP_EmailSubjectDiag,
        page1_smtp_sw_name = LanConsts.SMTP_TerminalName,
        /// <summary>
        /// window_loading shares Common_Popup_Communicating with CommonStr.KEY_60560.
        /// </summary>
        window_loading = LanConsts.Common_Popup_Communicating
    }

    /// <summary>
    /// Text ids named IDS_I540000_Mnnn (= 60nnn) and others.
    /// Ids with no LanConsts counterpart get their own value (99001 and up).
    /// </summary>
    public static class LanguageID
    {
        /// <summary>
        /// LanguageID holds int constants, so unlike LangId its members need no cast. M527 to M530
        /// point at Common_OK, Common_Cancel, Common_Yes and Common_No. M539 to M541 point at the
        /// data-save, data-revoke and no-page-move popup texts.
        /// </summary>
        public const int IDS_I540000_M500 = LanConsts.Common_Status;
        public const int IDS_I540000_M527 = LanConsts.Common_OK;
        public const int IDS_I540000_M528 = LanConsts.Common_Cancel;
        public const int IDS_I540000_M529 = LanConsts.Common_Yes;
        public const int IDS_I540000_M530 = LanConsts.Common_No;
        public const int IDS_I540000_M539 = LanConsts.Common_Popup_DataSave;
        public const int IDS_I540000_M540 = LanConsts.Common_Popup_DataRevoke;
        public const int IDS_I540000_M541 = LanConsts.Common_Popup_NotPageMove;
        public const int IDS_I540000_M567 = LanConsts.Common_Notice;
        /// <summary>
        /// SID_S_1057 does not follow the IDS_I540000 naming. It has the own value 99085, the
        /// highest of the own values here.
        /// </summary>
        public const int SID_S_1057 = 99085;
    }

    /// <summary>
    /// Text ids named by their number (KEY_nnnnn = nnnnn); each points at its LanConsts id.
    /// Ids with no LanConsts counterpart get their own value (99001 and up).
    /// </summary>
    public static class CommonStr
    {
        /// <summary>
        /// KEY_60586 and KEY_60587 share Common_Use and Common_NotUse with ResourceT.STR_ENABLE_USE
        /// and STR_DISABLE_USE.
        /// </summary>
        public const int KEY_60560 = LanConsts.Common_Popup_Communicating;
        public const int KEY_60586 = LanConsts.Common_Use;
        public const int KEY_60587 = LanConsts.Common_NotUse;
        /// <summary>
        /// The alarm keys mostly place a _Tip text next to the text it goes with, as KEY_62756
        /// (Alarm_VMDAlarm_Tip) and KEY_62757 (Alarm_ToVMD) do. Numbers in the gaps, such as 62758,
        /// have no name here.
        /// </summary>
        public const int KEY_62750 = LanConsts.Alarm_AlarmTitle;
        public const int KEY_62751 = LanConsts.Alarm_TerminalAlarm;
        public const int KEY_62752 = LanConsts.Alarm_TerminalAlarm_Tip;
        public const int KEY_62756 = LanConsts.Alarm_VMDAlarm_Tip;
        public const int KEY_62757 = LanConsts.Alarm_ToVMD;
        public const int KEY_62759 = LanConsts.Alarm_SCDAlarm_Tip;
        public const int KEY_62760 = LanConsts.Alarm_ToSCD;
        public const int KEY_62762 = LanConsts.Alarm_AudioDetectionAlarm_Tip;
        public const int KEY_62763 = LanConsts.Alarm_ToAudioDetection;
        public const int KEY_62787 = LanConsts.Alarm_OutputTerminal;
        public const int KEY_62802 = LanConsts.Alarm_AUXTitle;
        public const int KEY_62809 = LanConsts.Alarm_CameraActionOnAlarm;
        public const int KEY_62811 = LanConsts.Alarm_AlarmE_mail_Tip;
        public const int KEY_62812 = LanConsts.Alarm_E_mailSMTP;
        public const int KEY_62814 = LanConsts.Alarm_AlarmImage_Tip;
        public const int KEY_62815 = LanConsts.Alarm_SDMemoryCardSetup;
        public const int KEY_62817 = LanConsts.Alarm_LorvolinAlarmProtocol_Tip;
        public const int KEY_62818 = LanConsts.Alarm_LorvolinAlarmProtocolNotification;
        public const int KEY_62820 = LanConsts.Alarm_HTTPAlarmNotification_Tip;
        public const int KEY_62821 = LanConsts.Alarm_HTTPAlarmNotificationSetup;
        public const int KEY_62823 = LanConsts.Alarm_SNMP_Tip;
        public const int KEY_62824 = LanConsts.Alarm_ToSNMPSetting;
    }

    /// <summary>
    /// Text ids named by their number (LAN_ID_nnnnn = nnnnn); each points at its LanConsts id.
    /// </summary>
    public static class CommonConst
    {
        /// <summary>
        /// LAN_ID_60602 points at the delete-warning popup text and LAN_ID_62195 at the
        /// image-mode-changed popup text.
        /// </summary>
        public const int LAN_ID_60602 = LanConsts.Common_Popup_Msg_IsNeedDeleteWarning;
        public const int LAN_ID_62195 = LanConsts.ImageQuality_Popup_ImageModeChanged;
    }

    /// <summary>
    /// Message window title ids named by their number (Message_Text_nnnnn = nnnnn).
    /// </summary>
    public static class LanResources
    {
        /// <summary>
        /// These are the confirm, error and warning window titles. 60539 to 60542 have no name
        /// here.
        /// </summary>
        public const int Message_Text_60537 = LanConsts.Common_Popup_Confirm;
        public const int Message_Text_60538 = LanConsts.Common_Popup_Error;
        public const int Message_Text_60543 = LanConsts.Common_Popup_Warning;
    }
}
