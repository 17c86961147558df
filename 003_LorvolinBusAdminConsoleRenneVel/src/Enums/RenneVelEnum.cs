/*
 * Declares the option lists for a camera administration console, one enum per setting, grouped
 * into regions for cutout, image adjustment, video parameters, AI detection and input checks. Most
 * members carry a Common.Enum attribute that pairs a string with a number, one CameraTypeT
 * argument and one or more CgiReqT keys. ImageSelectT and ImageRatioT carry only a Description
 * string, InputLimitT only a Common.BaseEnum number, and the two JpegStreamChanged enums carry no
 * attribute at all. Underlying values follow declaration order from zero unless set, so members
 * given explicit numbers after the implicit ones must continue that count without colliding.
 */
using System.ComponentModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    #region 切出し設定
    /// <summary>
    /// 切出し形式
    /// </summary>
    public enum ImagePatternT
    {
        /// <summary>
        /// Members here take implicit values in declaration order, so CeilingAndWall_FishEye is 0
        /// and Wall_FishEye_Panorama is 10. Every attributed member is tied to
        /// CameraTypeT.AI_360Degree_Camera and the single CgiReqT.ImagePattern key.
        /// </summary>
        [Common.Enum("fisheye", 61762, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]    // 魚眼のみ
        CeilingAndWall_FishEye,     // 天井壁寄せ

        [Common.Enum("wpanorama", 61763, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]  // パノラマのみ
        Ceiling_Double_Panorama,     // 天井壁寄せ

        [Common.Enum("ptz_4", 61764, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]      // 4画面
        Ceiling_4_PTZ,     // 天井壁寄せ

        [Common.Enum("ptz_1", 61765, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]      // １画面
        Ceiling_1_PTZ,     // 天井壁寄せ

        [Common.Enum("double_2_f", 61766, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]     // 魚眼＋パノラマ
        Ceiling_FishEye_Double_Panorama,     // 天井壁寄せ

        [Common.Enum("double_f_4", 61767, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]     // 魚眼＋4画面
        Ceiling_FishEye_4_PTZ,     // 天井壁寄せ

        [Common.Enum("4stream", 61768, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)] // 4アップストリーム
        Ceiling_4_Stream,     // 天井壁寄せ

        /// <summary>
        /// The wall members start here at value 7. Wall_Panorama and Wall_FishEye_Panorama have
        /// strings not used by any ceiling member, unlike the two PTZ members that follow.
        /// </summary>
        [Common.Enum("panorama", 61769, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]   // パノラマのみ
        Wall_Panorama,     // 壁

        /// <summary>
        /// Wall_4_PTZ repeats the string "ptz_4" and number 61764 of Ceiling_4_PTZ, and Wall_1_PTZ
        /// likewise repeats Ceiling_1_PTZ. The attribute data alone therefore cannot tell the
        /// ceiling and wall variants apart; only the member value does, 8 versus 2 and 9 versus 3.
        /// </summary>
        [Common.Enum("ptz_4", 61764, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]      // 4画面
        Wall_4_PTZ,     // 壁

        [Common.Enum("ptz_1", 61765, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]      // １画面
        Wall_1_PTZ,     // 壁

        [Common.Enum("double_1_f", 61770, CameraTypeT.AI_360Degree_Camera, CgiReqT.ImagePattern)]      // 魚眼＋パノラマ
        Wall_FishEye_Panorama,     // 壁
        // Names the code uses besides the members above
        Wall = 11,
        /// <summary>
        /// Wall is set to 11, directly after the implicit 0 to 10, and these continue 12 to 14, all
        /// without an attribute, so code reading Common.Enum must allow for none. An attributed
        /// member appended after Wall_FishEye_Panorama would also take 11 and duplicate Wall.
        /// </summary>
        Wall_PanomorphSurround = 12,
        Wall_TrimmingHalfView = 13,
        Wall_PanomorphSurround_TrimmingHalfView = 14
    }

    /// <summary>
    /// 画像サイズ選択
    /// </summary>
    public enum ImageSelectT
    {
        /// <summary>
        /// Underlying values run 0 to 7 by position and do not match the digit in each name:
        /// Select_1Point3 is 0, Select_4 is 3, Select_8 is 6 and Select_9 is 7, because there is no
        /// Select_7. The descriptions mix forms such as "2m" with pixel sizes such as "2688x1520"
        /// for Select_4 and Select_6.
        /// </summary>
        [Description("1_3m")]
        Select_1Point3,// 1
        [Description("2m")]
        Select_2,// 2
        [Description("3m")]
        Select_3,// 3
        [Description("2688x1520")]
        Select_4,// 4
        [Description("5m")]
        Select_5,// 5
        [Description("3328x1872")]
        Select_6,// 6
        [Description("8m")]
        Select_8,// 8
        [Description("9m")]
        Select_9// 9
    }

    /// <summary>
    /// 画質アスペクト比
    /// </summary>
    public enum ImageRatioT
    {
        /// <summary>
        /// The Description strings write the ratio with an underscore, as in "16_9", and the
        /// members are valued 0, 1 and 2 in this order.
        /// </summary>
        [Description("16_9")]
        Ratio16_9,

        [Description("4_3")]
        Ratio4_3,

        [Description("1_1")]
        Ratio1_1
    }
    #endregion

    #region カメラ設定 - 画像調整
    /// <summary>
    /// 画像の回転
    /// </summary>
    public enum ImageRotationT
    {
        /// <summary>
        /// Each rotation lists four CgiReqT keys, IMAGE_ROTATION through IMAGE_ROTATION_CH4, under
        /// CameraTypeT.All_Camera, so one member describes the same choice for every channel. The
        /// string matches the angle in the member name.
        /// </summary>
        [Common.Enum("0", 61024, CameraTypeT.All_Camera, CgiReqT.IMAGE_ROTATION, CgiReqT.IMAGE_ROTATION_CH2, CgiReqT.IMAGE_ROTATION_CH3, CgiReqT.IMAGE_ROTATION_CH4)]    // 0
        ImageRotation_0,

        [Common.Enum("90", 61025, CameraTypeT.All_Camera, CgiReqT.IMAGE_ROTATION, CgiReqT.IMAGE_ROTATION_CH2, CgiReqT.IMAGE_ROTATION_CH3, CgiReqT.IMAGE_ROTATION_CH4)]  // 90
        ImageRotation_90,

        [Common.Enum("180", 61026, CameraTypeT.All_Camera, CgiReqT.IMAGE_ROTATION, CgiReqT.IMAGE_ROTATION_CH2, CgiReqT.IMAGE_ROTATION_CH3, CgiReqT.IMAGE_ROTATION_CH4)]      // 180
        ImageRotation_180,

        /// <summary>
        /// ImageRotation_270 is 3. EqualsImageRotationOn after it is given 4 explicitly and has no
        /// attribute, so it carries no rotation string.
        /// </summary>
        [Common.Enum("270", 61027, CameraTypeT.All_Camera, CgiReqT.IMAGE_ROTATION, CgiReqT.IMAGE_ROTATION_CH2, CgiReqT.IMAGE_ROTATION_CH3, CgiReqT.IMAGE_ROTATION_CH4)]      // 270
        ImageRotation_270,
        // Names the code uses besides the members above
        EqualsImageRotationOn = 4
    }
    /// <summary>
    /// LED
    /// </summary>
    public enum LedT
    {
        /// <summary>
        /// The camera types are combined with | into one CameraTypeT argument, and both members use
        /// the single CgiReqT.LED key. Their enum values, 0 and 1, equal their strings.
        /// </summary>
        [Common.Enum("0", 61031, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera,
            CgiReqT.LED)]
        Led_0,// 0
        [Common.Enum("1", 61030, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera,
            CgiReqT.LED)]
        Led_1// 1
    }

    /// <summary>
    /// 動画保存間隔
    /// </summary>
    public enum ImgSaveIntervalT
    {
        /// <summary>
        /// The strings give the interval in seconds, as in the trailing comments, from "0.08" to
        /// "1". Each member lists three CgiReqT keys, so one choice list serves Sd_interval_Manual,
        /// Sd_pre_interval and Sd_interval. Enum values are positions 0 to 8, not seconds; for
        /// example, ImgSaveInterval_1 is 8.
        /// </summary>
        [Common.Enum("0.08", 61458, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point08,// 0.08s
        [Common.Enum("0.1", 61459, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point1,// 0.1s
        [Common.Enum("0.17", 61460, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point17,// 0.17s
        [Common.Enum("0.2", 61461, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point2,// 0.2s
        [Common.Enum("0.28", 61462, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point28,// 0.28s
        [Common.Enum("0.33", 61463, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point33,// 0.33s
        [Common.Enum("0.42", 61464, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point42,// 0.42s
        [Common.Enum("0.5", 61465, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_0point5,// 0.5s
        [Common.Enum("1", 61466, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera),
            CgiReqT.Sd_interval_Manual, CgiReqT.Sd_pre_interval, CgiReqT.Sd_interval)]
        ImgSaveInterval_1,// 1s
    }

    /// <summary>
    /// 言語
    /// </summary>
    public enum LanguageT
    {
        /// <summary>
        /// The string codes are not contiguous (99, 0, 1, 5, 7, 9, then 11 to 14), while the enum
        /// values run 0 to 9 by position, so Language_99 is 0 and Language_5 is 3. Casting the
        /// number in a name to LanguageT would therefore give the wrong member; conversion has to
        /// go through the attribute string.
        /// </summary>
        [Common.Enum("99", 61046, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]    // 99
        Language_99,

        [Common.Enum("0", 61047, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]     // 0
        Language_0,

        [Common.Enum("1", 61048, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]     // 1
        Language_1,

        [Common.Enum("5", 61049, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]     // 5
        Language_5,

        [Common.Enum("7", 61050, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]     // 7
        Language_7,

        [Common.Enum("9", 61051, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]     // 9
        Language_9,

        [Common.Enum("11", 61052, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]    // 11
        Language_11,

        [Common.Enum("12", 61053, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]    // 12
        Language_12,

        [Common.Enum("13", 61054, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]    // 13
        Language_13,

        [Common.Enum("14", 61055, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.LANGUAGE)]    // 14
        Language_14
    }

    /// <summary>
    /// 取付方法
    /// </summary>
    public enum LayoutT
    {
        /// <summary>
        /// CeilingAndWall and Ceiling both carry "ceiling" and differ only in the number, so the
        /// string alone cannot tell them apart. Their enum values are 0 and 1, and Wall is 2.
        /// </summary>
        [Common.Enum("ceiling", 61759, CameraTypeT.AI_360Degree_Camera, CgiReqT.Layout)]     // 天井
        CeilingAndWall,     // 天井壁寄せ

        [Common.Enum("ceiling", 61760, CameraTypeT.AI_360Degree_Camera, CgiReqT.Layout)]    // 天井
        Ceiling,     // 天井

        [Common.Enum("wall", 61761, CameraTypeT.AI_360Degree_Camera, CgiReqT.Layout)]    // 壁
        Wall,     // 壁
        // Names the code uses besides the members above
        CeilingWallFisheye = 3,
        /// <summary>
        /// CeilingWallFisheye is 3, right after Wall at 2, and PlurinomialFisheye is 4; neither has
        /// an attribute.
        /// </summary>
        PlurinomialFisheye = 4
    }

    /// <summary>
    /// IR LED連動
    /// </summary>
    public enum IrLedSyncT
    {
        /// <summary>
        /// The strings are the mode names themselves, all under the Ir_led_sync key, and the
        /// members are valued 0 to 3 in this order.
        /// </summary>
        [Common.Enum("Off", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.Ir_led_sync)]     // Off
        Off,     // Off

        [Common.Enum("AutoH", 62130, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.Ir_led_sync)]  // AutoH
        AutoH,

        [Common.Enum("AutoM", 62131, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.Ir_led_sync)] // AutoM
        AutoM,

        [Common.Enum("AutoL", 62132, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera, CgiReqT.Ir_led_sync)]  // AutoL
        AutoL,
    }

    #endregion

    #region カメラ設定 - 映像パラメーター
    /// <summary>
    /// JPEG StreamChanged　Call Function列挙型
    /// </summary>
    public enum JpegStreamChangedFuncT
    {
        /// <summary>
        /// These members have no attributes and are plain codes, valued 0 to 12 by position from
        /// Default to AutoChangeByTransmissionType.
        /// </summary>
        Default,
        AutoChangeResolution,
        AutoChangeJpegAndStreamFps,
        AutoChangeBandWidth,
        AutoChangeQuality,
        AutoChangeSmartCoding,
        AutoChangeRefreshTime,
        AutoByPrivacyGuard,
        AutoChangeFpriority,
        AutoChangeByStreamResolution,
        AutoChangeStreamFps,
        AutoChangeByRtspMode,
        AutoChangeByTransmissionType,
        // Names the code uses besides the members above
        SetJpegStreamPath = 13,
        /// <summary>
        /// SetJpegStreamPath is 13, one past AutoChangeByTransmissionType at 12, and the list ends
        /// with RequestData at 16. A member appended after AutoChangeByTransmissionType would also
        /// take 13 and duplicate SetJpegStreamPath.
        /// </summary>
        ForbitChangedEvent = 14,
        RecoverChangedEvent = 15,
        RequestData = 16
    }

    /// <summary>
    /// JPEG StreamChanged　Send列挙型
    /// </summary>
    public enum JpegStreamChangedT
    {
        /// <summary>
        /// Values run by position: Default 0, InitializeComponent 1, ImageMode 2 and Stream1H264 3.
        /// Groups of four follow, one per stream, for encode type (4 to 7), resolution (8 to 11)
        /// and Fpriority (12 to 15).
        /// </summary>
        Default,
        InitializeComponent,
        ImageMode,
        Stream1H264,
        Stream1EncodeType,
        Stream2EncodeType,
        Stream3EncodeType,
        Stream4EncodeType,
        Stream1Resolution,
        Stream2Resolution,
        Stream3Resolution,
        Stream4Resolution,
        Stream1Fpriority,
        Stream2Fpriority,
        Stream3Fpriority,
        Stream4Fpriority,
        /// <summary>
        /// Stream1NrFrameRate at 16 has no counterpart for streams 2 to 4. The later groups
        /// therefore start at 17 for smart coding, 21 for RTSP mode and 25 for transmission type.
        /// </summary>
        Stream1NrFrameRate,
        Stream1SmartCoding,
        Stream2SmartCoding,
        Stream3SmartCoding,
        Stream4SmartCoding,
        Stream1RtspMode,
        Stream2RtspMode,
        Stream3RtspMode,
        Stream4RtspMode,
        Stream1TransmissionType,
        Stream2TransmissionType,
        Stream3TransmissionType,
        Stream4TransmissionType,
        // Names the code uses besides the members above
        RecoverChangedEventAndRequest = 29,
        /// <summary>
        /// RecoverChangedEventAndRequest is 29, directly after Stream4TransmissionType at 28, and
        /// SetJpegStreamPathAndForbitChangedEvent is 30. A member appended after
        /// Stream4TransmissionType would also take 29 and duplicate RecoverChangedEventAndRequest.
        /// </summary>
        SetJpegStreamPathAndForbitChangedEvent = 30
    }
    #endregion

    #region カメラ設定 - AI
    /// <summary>
    /// 全方位設定差込線
    /// </summary>
    public enum LineInOutT
    {
        /// <summary>
        /// Each line count lists eight CgiReqT keys, Det_fig1 to Det_fig8, so one choice list
        /// covers all eight figures. The strings "1" to "3" are one more than the enum values 0 to
        /// 2.
        /// </summary>
        [Common.Enum("1", 85017, CameraTypeT.AI_360Degree_Camera, CgiReqT.Det_fig1_line_LineCount, CgiReqT.Det_fig2_line_LineCount, 
            CgiReqT.Det_fig3_line_LineCount, CgiReqT.Det_fig4_line_LineCount, CgiReqT.Det_fig5_line_LineCount, 
            CgiReqT.Det_fig6_line_LineCount, CgiReqT.Det_fig7_line_LineCount, CgiReqT.Det_fig8_line_LineCount)]
        LineInOut_1,       // 1　

        [Common.Enum("2", 85018, CameraTypeT.AI_360Degree_Camera, CgiReqT.Det_fig1_line_LineCount, CgiReqT.Det_fig2_line_LineCount,
            CgiReqT.Det_fig3_line_LineCount, CgiReqT.Det_fig4_line_LineCount, CgiReqT.Det_fig5_line_LineCount,
            CgiReqT.Det_fig6_line_LineCount, CgiReqT.Det_fig7_line_LineCount, CgiReqT.Det_fig8_line_LineCount)]
        LineInOut_2,       // 2

        [Common.Enum("3", 85019, CameraTypeT.AI_360Degree_Camera, CgiReqT.Det_fig1_line_LineCount, CgiReqT.Det_fig2_line_LineCount,
            CgiReqT.Det_fig3_line_LineCount, CgiReqT.Det_fig4_line_LineCount, CgiReqT.Det_fig5_line_LineCount,
            CgiReqT.Det_fig6_line_LineCount, CgiReqT.Det_fig7_line_LineCount, CgiReqT.Det_fig8_line_LineCount)]
        LineInOut_3,       // 3
    }

    /// <summary>
    /// 全方位_不審者時間の設定
    /// </summary>
    public enum IntruderTimeSetupT
    {
        /// <summary>
        /// The strings are seconds, per the comments, from "2" to "100", under both intruder_time
        /// and intruder_time_360Degree. Enum values are positions, so IntruderTimeSetup_100 is 7.
        /// </summary>
        [Common.Enum("2", 80111, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]        // 2秒
        IntruderTimeSetup_2,       // 2秒

        [Common.Enum("4", 80112, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]        // 4秒
        IntruderTimeSetup_4,       // 4秒

        [Common.Enum("10", 80113, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]       // 10秒
        IntruderTimeSetup_10,       // 10秒

        [Common.Enum("20", 80114, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]       // 20秒
        IntruderTimeSetup_20,       // 20秒

        [Common.Enum("30", 80115, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]       // 30秒
        IntruderTimeSetup_30,       // 30秒

        [Common.Enum("40", 80116, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]       // 40秒
        IntruderTimeSetup_40,       // 40秒

        [Common.Enum("50", 80117, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]       // 50秒
        IntruderTimeSetup_50,       // 50秒

        [Common.Enum("100", 80118, CameraTypeT.All_Camera, CgiReqT.intruder_time, CgiReqT.intruder_time_360Degree)]       // 100秒
        IntruderTimeSetup_100,       // 100秒
    }

    /// <summary>
    /// 侵入物検知_検知対象サイズの下1限値
    /// </summary>
    public enum Ivmd3dSizeMinSetupT
    {
        /// <summary>
        /// The strings run from "10" to "90" in steps of 10 under ivmd3d_size_min, so
        /// Ivmd3dSizeMinSetup_90 has value 8.
        /// </summary>
        [Common.Enum("10", 80416, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]        // 10m
        Ivmd3dSizeMinSetup_10,

        [Common.Enum("20", 80417, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 20m
        Ivmd3dSizeMinSetup_20,

        [Common.Enum("30", 80418, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 30m
        Ivmd3dSizeMinSetup_30,

        [Common.Enum("40", 80419, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 40m
        Ivmd3dSizeMinSetup_40,

        [Common.Enum("50", 80420, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 50m
        Ivmd3dSizeMinSetup_50,

        [Common.Enum("60", 80421, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 60m
        Ivmd3dSizeMinSetup_60,

        [Common.Enum("70", 80422, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 70m
        Ivmd3dSizeMinSetup_70,

        [Common.Enum("80", 80423, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 80m
        Ivmd3dSizeMinSetup_80,

        [Common.Enum("90", 80424, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_min)]       // 90m
        Ivmd3dSizeMinSetup_90,
    }

    /// <summary>
    /// 侵入物検知_検知対象サイズの上限値
    /// </summary>
    public enum Ivmd3dSizeMaxSetupT
    {
        /// <summary>
        /// The strings run from "100" to "300" in steps of 50, then "1000", under ivmd3d_size_max,
        /// all above the largest lower limit of 90. Ivmd3dSizeMaxSetup_1000 is 5.
        /// </summary>
        [Common.Enum("100", 80407, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_max)]        // 100m
        Ivmd3dSizeMaxSetup_100,

        [Common.Enum("150", 80408, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_max)]       // 150m
        Ivmd3dSizeMaxSetup_150,

        [Common.Enum("200", 80409, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_max)]       // 200m
        Ivmd3dSizeMaxSetup_200,

        [Common.Enum("250", 80410, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_max)]       // 250m
        Ivmd3dSizeMaxSetup_250,

        [Common.Enum("300", 80411, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_max)]       // 300m
        Ivmd3dSizeMaxSetup_300,

        [Common.Enum("1000", 80440, CameraTypeT.All_Camera, CgiReqT.ivmd3d_size_max)]       // 1000m
        Ivmd3dSizeMaxSetup_1000,
    }

    /// <summary>
    /// 侵入物検知_レイの形
    /// </summary>
    public enum IvmdInfoSetupT
    {
        /// <summary>
        /// The string equals the enum value, 0 to 3, and each member serves both ivmd_info and
        /// CommonSet_ivmd_info_add.
        /// </summary>
        [Common.Enum("0", 60503, CameraTypeT.All_Camera, CgiReqT.ivmd_info, CgiReqT.CommonSet_ivmd_info_add)]        // 検知対象オブジェクトに基づいて形を表示
        IvmdInfoSetup_0,

        [Common.Enum("1", 80129, CameraTypeT.All_Camera, CgiReqT.ivmd_info, CgiReqT.CommonSet_ivmd_info_add)]        // ひし形
        IvmdInfoSetup_1,

        [Common.Enum("2", 80151, CameraTypeT.All_Camera, CgiReqT.ivmd_info, CgiReqT.CommonSet_ivmd_info_add)]        // 四角形
        IvmdInfoSetup_2,

        [Common.Enum("3", 80130, CameraTypeT.All_Camera, CgiReqT.ivmd_info, CgiReqT.CommonSet_ivmd_info_add)]        // 円
        IvmdInfoSetup_3
    }

    /// <summary>
    /// 侵入物検知_最上部レイの色
    /// </summary>
    public enum IvmdInfoTypeSetupT
    {
        /// <summary>
        /// The strings "0" to "2" equal the enum values, and the trailing comments name the colour
        /// for each.
        /// </summary>
        [Common.Enum("0", 80131, CameraTypeT.All_Camera, CgiReqT.ivmd_info_type)]        // 緑
        IvmdInfoTypeSetup_0,

        [Common.Enum("1", 80132, CameraTypeT.All_Camera, CgiReqT.ivmd_info_type)]        // 黄
        IvmdInfoTypeSetup_1,

        [Common.Enum("2", 80133, CameraTypeT.All_Camera, CgiReqT.ivmd_info_type)]        // 赤
        IvmdInfoTypeSetup_2,
    }

    /// <summary>
    /// 侵入物検知_距離設定
    /// </summary>
    public enum Ivmd3dTypeT
    {
        /// <summary>
        /// disable takes 0 and manual is set to 2, so no member has value 1. Casting 1 to
        /// Ivmd3dTypeT gives a value that Enum.IsDefined reports as undefined.
        /// </summary>
        [Common.Enum("disable", 60501, CameraTypeT.All_Camera, CgiReqT.ivmd3d_type)]
        disable,


        [Common.Enum("manual", 60502, CameraTypeT.All_Camera, CgiReqT.ivmd3d_type)]
        manual = 2,
    }

    /// <summary>
    /// 画像保存_IP通知方法
    /// </summary>
    public enum IpNotifMethodT
    {
        /// <summary>
        /// Both choices use the single MIE_GIP key, and their strings "0" and "1" equal the enum
        /// values.
        /// </summary>
        [Common.Enum("0", 63727,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera,
            CgiReqT.MIE_GIP)]// IPｱﾄﾞﾚｽ
        IpNotifMethod_0,     // IPｱﾄﾞﾚｽ

        [Common.Enum("1", 63728,
            CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera | CameraTypeT.Next_Multi_Camera,
            CgiReqT.MIE_GIP)]// ﾎｽﾄ名
        IpNotifMethod_1,     // ﾎｽﾄ名
    }
    #endregion

    #region 入力チェック
    /// <summary>
    /// 入力チェック結果
    /// </summary>
    public enum InputLimitT
    {
        /// <summary>
        /// Common.BaseEnum takes only a number, with no string, camera type or CgiReqT key. The
        /// results are valued 0 to 11 by position, with OK as 0.
        /// </summary>
        [Common.BaseEnum(60527)]
        OK,

        [Common.BaseEnum(60535)]
        InputWrong,

        [Common.BaseEnum(60562)]
        InputEven,

        [Common.BaseEnum(60563)]
        IpError,

        [Common.BaseEnum(60564)]
        PortError,

        [Common.BaseEnum(60565)]
        PortExist,

        [Common.BaseEnum(60566)]
        NeedInput0,

        [Common.BaseEnum(60545)]
        PasswordLess,

        [Common.BaseEnum(60544)]
        PasswordMore,

        [Common.BaseEnum(60546)]
        PasswordSafe,

        [Common.BaseEnum(60547)]
        SameToUserName,

        [Common.BaseEnum(60548)]
        DiffrencePassword,
        // Names the code uses besides the members above
        INPUT_LIMIT_OFF = OK,
        /// <summary>
        /// INPUT_LIMIT_OFF and NoError are aliases of OK, all with value 0, so a comparison with
        /// any of the three matches the same result. A switch cannot use two of them as case
        /// labels, and ToString on 0 may return any of the three names.
        /// </summary>
        NoError = OK
    }
    #endregion
}
