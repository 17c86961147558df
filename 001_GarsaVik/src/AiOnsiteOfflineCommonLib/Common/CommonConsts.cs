/*
 * Shared constants of the offline learning tool: work-folder and plugin paths, file names and
 * extensions, format strings for string.Format, paging and label names, image base sizes and
 * drawing colors. The const members are inlined into the code that uses them, so changing one
 * means rebuilding every assembly that reads it. The static fields from IMAGE_SIZE down are
 * mutable and read at run time, so an assignment anywhere changes them for all code that reads
 * them afterwards. Colors come as WPF System.Windows.Media.Color and, where GDI+ drawing needs
 * them, as System.Drawing.Color.
 */
using System.Windows;
using System.Windows.Media;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Common
{
    /// <summary>
    /// 通用定数クラス
    /// </summary>
    public class CommonConsts
    {
        // 作業フォルダ
        public const string OUTPUT_PATH = @"d:\AIOnsiteOfflineTool\";
        /// <summary>
        /// PROJECT_FOLDER_NAME equals the last folder of OUTPUT_PATH, while PROJECT_NAME is a
        /// different string, so the two are not interchangeable.
        /// </summary>
        public const string PROJECT_NAME = @"AIOnSiteLearningOffline";
        public const string PROJECT_FOLDER_NAME = @"AIOnsiteOfflineTool";
        public const string OUTPUT_SAVE_IMAGE = "SaveImage";
        public const string OUTPUT_LEARN_FOLDER = "Learn";
        public const string FILE_LEARN_IMAGE_ID = "LearnData.otd";

        /******cod start ***************/
        public const string STR_PLUGIN_PATH = @"\Data\Plugin";
        public const string FILE_IMAGE_LIST = "image_list.csv";
        public const string COD_NAME_PIPE = "activeguardcod1";
        /// <summary>
        /// Starts with a backslash and extends STR_PLUGIN_PATH, so it joins by plain concatenation
        /// to a base directory that has no trailing separator.
        /// </summary>
        public const string COD_PATH = @"\Data\Plugin\cod\cod.exe";
        /******cod end  ***************/

        /******oot start ***************/
        //oot メッセージ
        public const string OOT_MSG_LEARNING = "Learning";
        public const string OOT_MSG_MODEL_NOT_FOUND = "Model Not Found";
        public const string OOT_NAME_PIPE = "ictoot1";
        /// <summary>
        /// Same layout as COD_PATH, one folder over: Data\Plugin\oot\oot.exe below the base
        /// directory.
        /// </summary>
        public const string OOT_PATH = @"\Data\Plugin\oot\oot.exe";
        /// <summary>
        /// A registered encoding name usable with Encoding.GetEncoding; LanguageUtils reads the
        /// .LANG files as UTF-8, not with this.
        /// </summary>
        public const string ENCODING_S_JIS = @"Shift_JIS";
        public const string OOT_RES_SUCCEEDED = @"succeeded";
        public const string OOT_VERSION = "1.0.0";
        public const string OOT_LEARN_START_KEY = "train_start";
        public const string OOT_LEARN_APP_KEY = "ict";
        /******oot end  ***************/

        // 画像の拡張子
        public const string IMAGE_TYPE_JPG = ".jpg";
        /// <summary>
        /// IMAGE_TYPE_* and STR_FILE_TYPE_* hold the same ".png" and ".jpg", each with the leading
        /// dot that Path.GetExtension also returns.
        /// </summary>
        public const string IMAGE_TYPE_PNG = ".png";

        // 多言語ファイル
        public const string LANG_FILE_PATH = "\\Data\\";
        /// <summary>
        /// LanguageUtils.InitLangData builds its search as GetCurrentDirectory() + LANG_FILE_PATH
        /// with the pattern "*" + this extension, so LANG_FILE_PATH must keep its leading and
        /// trailing backslashes.
        /// </summary>
        public const string LANG_FILE_EXTENTION = ".LANG";

        // スリーブ時間
        public const int INT_THREAD_WAIT_TIME = 100;

        // スリーブ1秒
        public const int INT_SLEEP_1S = 1000;

        // スリーブ3秒
        public const int INT_SLEEP_3S = 3000;

        // 言語
        public const string LAN_JP = "japanese";
        /// <summary>
        /// InitLangData only tests the lower-cased file path for LAN_JP; a file whose path lacks it
        /// loads as English whatever else it contains.
        /// </summary>
        public const string LAN_EN = "english";

        /// <summary>
        /// Both schemes carry their "://" separator, so a host only needs to be appended.
        /// </summary>
        public const string STR_HTTP = "http://";
        public const string STR_HTTPS = "https://";
        /// <summary>
        /// Joined in order with a value, STR_HTTP_ADDRESS, STR_PARAMATER_CH and STR_EQUALS give a
        /// query fragment such as "&amp;ch=1".
        /// </summary>
        public const string STR_HTTP_ADDRESS = "&";
        public const string STR_PARAMATER_CH = "ch";
        public const string STR_EQUALS = "=";
        public const string STR_STILL_PICTURE_IMAGE = "Image";
        public const string STR_STILL_PCITUTR_TYPE = "Type";
        /// <summary>
        /// The status code is kept as text, so it is compared against a string, not an int.
        /// </summary>
        public const string STR_HTTP_200 = "200";
        public const string STR_HTTP_STATUS = "status";
        public const string STR_SPACE = " ";
        /// <summary>
        /// 1000 × 90 = 90,000; on the millisecond scale of INT_SLEEP_1S that is 90 seconds.
        /// </summary>
        public const int HttpTimeout = 1000 * 90;
        /// <summary>
        /// string.Format(STR_IMAGE_URL, 640) gives "/cgi-bin/camera?resolution=640"; the scheme and
        /// host still have to be put in front.
        /// </summary>
        public const string STR_IMAGE_URL = "/cgi-bin/camera?resolution={0}";
        public const string STR_COLON = ":";
        public const string STR_CANCEL = "cancel";
        public const string STR_OK = "ok";
        public const string STR_NO = "no";
        public const string STR_FILE_TYPE_ZIP = ".zip";
        public const string STR_FILE_TYPE_PNG = ".png";
        public const string STR_FILE_TYPE_JPG = ".jpg";
        public const string STR_FILE_TYPE_CSV = ".csv";
        /// <summary>
        /// string.Format(STR_ZIP_IMAGE_FOLDER, @"C:\w") gives "C:\w\data\images\"; the trailing
        /// backslash lets a file name follow directly.
        /// </summary>
        public const string STR_ZIP_IMAGE_FOLDER = @"{0}\data\images\";
        public const string STR_FILE_NAME_IMAGE_MAP = "ImageMap";
        public const string STR_ZIP_IMAGE_MAP_FILE_NAME = @"ImageMap.txt";
        public const string STR_ZIP_IMAGE_MAP_FILE_PATH = @"{0}\ImageMap.txt";
        /// <summary>
        /// Takes two arguments: ("C:\w", 2) gives "C:\w\data\model2\".
        /// </summary>
        public const string STR_ZIP_MODEL_FOLDER = @"{0}\data\model{1}\";
        public const string STR_ZIP_CGI_FOLDER = @"CGI_Parameter";
        public const string STR_PAGING = "Paging";
        public const string STR_ZIP_MODEL_TRAIN_FOLDER = @"{0}\data\model{1}\\train";
        /// <summary>
        /// The char form suits string.Split(char), the string form suits concatenation and
        /// string.Join.
        /// </summary>
        public const char CHR_COMMA = ',';
        public const string STR_COMMA = ",";
        public const char TRANSVERSE_LINE = '-';
        public const char UNDER_LINE = '_';
        public const char CHR_X = 'x';
        public const char COLON = ':';
        public const char POINT = '.';
        /// <summary>
        /// ("ImageMap", "txt") gives "ImageMap.txt"; the extension goes in without its dot, so
        /// passing STR_FILE_TYPE_CSV would give "ImageMap..csv".
        /// </summary>
        public const string FILE_NAME = "{0}.{1}";
        public const string STR_DELETE = "del";
        public const string CGI_PARMETER_FILE_NAME = "AiOnsiteParameter.json";
        /// <summary>
        /// Equals the 640 width shared by all three BASE_IMAGE_POINT values.
        /// </summary>
        public const int IMG_RESOLUTION_BASE = 640;
        /// <summary>
        /// Seventeen digits with no separators and milliseconds in fff, so at fixed width the text
        /// order of two stamps matches their time order.
        /// </summary>
        public const string DATE_TIME_FORMAT_YMDHMSF = "yyyyMMddHHmmssfff";
        /// <summary>
        /// Fifteen characters, with the date and time parts split by an underscore and no
        /// milliseconds.
        /// </summary>
        public const string DATE_TIME_FORMAT_YMD_HMS = "yyyyMMdd_HHmmss";
        // Enter(LinuxSystem)コード
        public const string ENTER_LINUX = "\n";
        // Enter(WindowsSystem)コード
        public const string ENTER_WINDOWS = "\r\n";
        // 新規
        public const string STR_NEW = "New";
        public const string STR_FIRST_PAGE = "FirstPage";
        public const string STR_LAST_PAGE = "LastPage";
        public const string STR_ONLY_ONE_PAGE = "OnlyOne";
        public const string STR_PREVIOUS_PAGE = "PreviousPage";
        public const string STR_NEXT_PAGE = "NextPage";
        /// <summary>
        /// Lower-case, whereas bool.ToString() yields "True" and "False", so an ordinal comparison
        /// between the two does not match.
        /// </summary>
        public const string STR_TRUE = "true";
        public const string STR_FALSE = "false";
        // 数値
        public const int INT_0 = 0, INT_1 = 1, INT_2 = 2, INT_3 = 3, INT_4 = 4, INT_5 = 5, INT_6 = 6, INT_7 = 7,
                    INT_8 = 8, INT_9 = 9, INT_10 = 10, INT_11 = 11, INT_12 = 12, INT_13 = 13, INT_20 = 20,
                    INT_30 = 30, INT_40 = 40, INT_50 = 50, INT_100 = 100;
        /// <summary>
        /// Dividing by the double keeps the fraction: 45 / DOUBLE_100 is 0.45, while 45 / INT_100
        /// is 0 in integer division.
        /// </summary>
        public const double DOUBLE_100 = 100.0;
        // 数値
        public const string STR_0 = "0", STR_1 = "1", STR_2 = "2", STR_3 = "3", STR_4 = "4", STR_5 = "5", STR_6 = "6", STR_7 = "7", STR_8 = "8",
                    STR_9 = "9", STR_10 = "10", STR_100 = "100";

        // Label名
        public const string STR_LABEL1_NAME = "Label1";
        public const string STR_LABEL2_NAME = "Label2";
        public const string STR_LABEL3_NAME = "Label3";
        public const string STR_LABEL4_NAME = "Label4";
        public const string STR_LABEL5_NAME = "Label5";

        /// <summary>
        /// Twelve characters, the length of a six-byte MAC address written in hex without
        /// separators.
        /// </summary>
        public const string STR_FORMAT_MAC = "FFFFFFFFFFFF";
        public const int INT_WAIT_POPUP_WIDTH = 300;

        // ホームディレクト配下のデータ格納パス
        public const string STR_WORK_IMAGE_PATH_FOLDER_NAME = @"Data\Images";

        // ヒント画像1
        public const string STR_HINT_IMAGE_1 = @"Hint1.png";

        // ヒント画像2
        public const string STR_HINT_IMAGE_2 = @"Hint2.png";

        // ヒント画像3
        public const string STR_HINT_IMAGE_3 = @"Hint3.png";

        // 画像なし
        public const string STR_NO_IMAGE = @"NoImage.jpg";

        // 画像収集ページヒント
        public const string STR_IMAGE_COLLECTION_HINT = @"ImageCollectionHint.png";

        // 画像状態設定ページ1
        public const string STR_IMAGE_OBJ_SET_HINT_1 = "NewDetection.png";

        // 画像状態設定ページ2
        public const string STR_IMAGE_OBJ_SET_HINT_2 = "FalseDetection.png";

        // 画像状態設定ページ3
        public const string STR_IMAGE_OBJ_SET_HINT_3 = "MissDetection.png";

        // GRID：ページサイズ
        public const int PAGE_SIZE = 20;

        // 行列
        public const int INT_MATRIX_SIZE = 224;

        /// <summary>
        /// Holds the same 640 by 360 as BASE_IMAGE_POINT_16_9 but is a separate field, so assigning
        /// one leaves the other unchanged.
        /// </summary>
        public static Point IMAGE_SIZE = new Point(640, 360);

        /// <summary>
        /// X carries the width and Y the height in these base sizes; 640 by 640 is the 1:1 case.
        /// </summary>
        public static Point BASE_IMAGE_POINT_1_1 = new Point(640, 640);

        /// <summary>
        /// 640 / 16 = 40 and 360 / 9 = 40, so this is the 16:9 base.
        /// </summary>
        public static Point BASE_IMAGE_POINT_16_9 = new Point(640, 360);

        /// <summary>
        /// 640 / 4 = 160 and 480 / 3 = 160, so this is the 4:3 base.
        /// </summary>
        public static Point BASE_IMAGE_POINT_4_3 = new Point(640, 480);

        // 枠線の色: 深紅（Crimson）
        public static System.Windows.Media.Color AREA_UP_COLOR = System.Windows.Media.Color.FromRgb(220, 20, 60);
        // ヒートマップの色
        public static System.Windows.Media.Color HEATMAP_COLOR = System.Windows.Media.Color.FromArgb(80, 255, 127, 80);
        /// <summary>
        /// Alpha 0 makes the color fully transparent whatever its RGB; DRAW_TRANSPARENT_COLOR below
        /// is the same value as a System.Drawing.Color.
        /// </summary>
        public static System.Windows.Media.Color TRANSPARENT_COLOR = System.Windows.Media.Color.FromArgb(0, 0, 0, 0);
        public static System.Drawing.Color DRAW_TRANSPARENT_COLOR = System.Drawing.Color.FromArgb(0, 0, 0, 0);
        /// <summary>
        /// Alpha 100 of 255, about 39 percent opaque black.
        /// </summary>
        public static System.Drawing.Color DRAW_BLACK_COLOR = System.Drawing.Color.FromArgb(100, 0, 0, 0);
        public static System.Windows.Media.Color DRAW_ORANGE = System.Windows.Media.Color.FromRgb(255, 95, 0);
        public static System.Windows.Media.Color DRAW_GREEN = System.Windows.Media.Color.FromRgb(0, 176, 80);
        public static System.Windows.Media.Color DRAW_BLUE = System.Windows.Media.Color.FromRgb(0, 112, 192);
        /// <summary>
        /// Same RGB as POLYGON_LINE_COLOR, but a separate field.
        /// </summary>
        public static System.Windows.Media.Color DRAW_SIMULATOR_BLUE = System.Windows.Media.Color.FromRgb(0, 15, 255);
        public static System.Windows.Media.Color DRAW_WHITE = System.Windows.Media.Color.FromRgb(255, 255, 255);
        public static System.Windows.Media.Color DRAW_YELLOW = System.Windows.Media.Color.FromRgb(255, 255, 0);
        public static System.Windows.Media.Color DRAW_GREY = System.Windows.Media.Color.FromRgb(166, 166, 166);
        public static System.Windows.Media.Color LIGHT_BLUE = System.Windows.Media.Color.FromRgb(0, 255, 255);
        /// <summary>
        /// Alpha 160 of 255, about 63 percent opaque; LEARNING_FILL_DRAWING_COLOR repeats the same
        /// ARGB for System.Drawing, so the two must change together.
        /// </summary>
        public static System.Windows.Media.Color LEARNING_FILL_COLOR = System.Windows.Media.Color.FromArgb(160, 0, 0, 0);
        public static System.Drawing.Color LEARNING_FILL_DRAWING_COLOR = System.Drawing.Color.FromArgb(160, 0, 0, 0);
        public static System.Windows.Media.Color SELECTED_LINE_STROKE = System.Windows.Media.Color.FromArgb(255, 255, 255, 255);
        public static System.Windows.Media.Color POLYGON_LINE_COLOR = System.Windows.Media.Color.FromRgb(0, 15, 255);
        /// <summary>
        /// A mutable static, not a const, so its value can be changed at run time.
        /// </summary>
        public static int LabelFontSize = 18;
        public static string LEAR_VALID_AREA_FLG = "1111";
        /// <summary>
        /// Sixteen zeros, which read as four four-digit fields of 0000.
        /// </summary>
        public static string LEAR_DEFAULT_AREA_VAL = "0000000000000000";
        /// <summary>
        /// 639 and 359 are one less than the 640 by 360 base in each axis.
        /// </summary>
        public static Point ALL_AREA_16_9_E = new Point(639, 359);
        /// <summary>
        /// Reads as four zero-padded four-digit fields, 0000 0000 0639 0359, the last two matching
        /// ALL_AREA_16_9_E.
        /// </summary>
        public static string ALL_AREA_16_9_E_STR = "0000000006390359";
        /// <summary>
        /// The 16:9 end point with its axes swapped: 359 by 639.
        /// </summary>
        public static Point ALL_AREA_16_9_90_E = new Point(359, 639);
        public static string ALL_AREA_16_9_90_E_STR = "0000000003590639";
        public static Point ALL_AREA_4_3_E = new Point(639, 479);
        /// <summary>
        /// 0000 0000 0639 0479, the last two fields matching ALL_AREA_4_3_E.
        /// </summary>
        public static string ALL_AREA_4_3_E_STR = "0000000006390479";
        public static Point ALL_AREA_1_1_E = new Point(639, 639);
        /// <summary>
        /// 0000 0000 0639 0639, the last two fields matching ALL_AREA_1_1_E.
        /// </summary>
        public static string ALL_AREA_1_1_E_STR = "0000000006390639";

        public static int THEME_DARK = 1;
        // テーマカラーイメージ
        public static string STYLE_PERSON = "garsavikSet_person";
        public static string STYLE_CAR = "garsavikSet_car";
        public static string STYLE_TWO_WHEELER = "garsavikSet_two_wheeler";
        public static string STYLE_REMOVE = "garsavikSet_AiOnsite_Remove";
        public static string STYLE_NUMBER_1 = "garsavikSet_Number1";
        public static string STYLE_NUMBER_2 = "garsavikSet_Number2";
        public static string STYLE_NUMBER_3 = "garsavikSet_Number3";
        public static string STYLE_NUMBER_4 = "garsavikSet_Number4";
        public static string STYLE_NUMBER_5 = "garsavikSet_Number5";
        public static string STR_ONSITE_FOLDER = "OnsiteLearning";
    }
}
