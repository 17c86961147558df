/*
 * Holds a flat set of settings as string properties, each tagged with an OnsiteExtend attribute
 * that pairs a lower-case key with a default string. The properties fall into three groups:
 * general detection thresholds, storage and port values; one block each for three detector models,
 * with ten image settings and five labels of seven keys apiece; and level values for human, car,
 * bike and five labels. Every value is a string, including TRUE/FALSE flags and numbers such as
 * "960", so whatever reads these properties has to parse them itself. The class has no methods,
 * and only the level properties at the end have initializers; all the rest start as null until
 * something assigns them.
 */
using static log4net.Appender.FileAppender;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;


namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    /// <summary>
    /// The class has only public auto-properties and no constructor, so a new instance holds
    /// whatever the property initializers give. Here that is null for every property except the
    /// level values at the end, which start with the same strings their attributes name as
    /// defaults.
    /// </summary>
    public class OnsiteCgiJsonData
    {
        #region EXE組込み機能用
        //EXE組込み機能用
        #region Donit helmetmask2の変換
        //Default
        [OnsiteExtend("learn_model", "1")]
        public string Learn_Model { get; set; }

        //Detectorモデル名
        [OnsiteExtend("model1_name", "Detector1")]
        public string Model1_Name { get; set; }

        /// <summary>
        /// The defaults Detector1 to Detector3 line up with the model1_, model2_ and model3_ blocks
        /// further down, which repeat the same label and image keys with only the model number
        /// changed.
        /// </summary>
        [OnsiteExtend("model2_name", "Detector2")]
        public string Model2_Name { get; set; }

        /// <summary>
        /// There are three model-name slots and three per-model blocks. A fourth model would need
        /// its own name property plus a full block of image and label properties written the same
        /// way.
        /// </summary>
        [OnsiteExtend("model3_name", "Detector3")]
        public string Model3_Name { get; set; }

        //Default
        //OffaceRAD用
        [OnsiteExtend("min_det_size_pixel_long_side", "100")]
        public string Min_det_size_pixel_long_side { get; set; }

        /// <summary>
        /// The minimum is given as a long side and a short side, 100 and 50 pixels by default, so
        /// it does not say which image axis each applies to.
        /// </summary>
        [OnsiteExtend("min_det_size_pixel_short_side", "50")]
        public string Min_det_size_pixel_short_side { get; set; }

        /// <summary>
        /// The maximum is keyed by axis instead, 960 for x and 540 for y by default, so it does not
        /// pair one-to-one with the long and short minimums above.
        /// </summary>
        [OnsiteExtend("max_det_size_pixel_x", "960")]
        public string Max_det_size_pixel_x { get; set; }

        [OnsiteExtend("max_det_size_pixel_y", "540")]
        public string Max_det_size_pixel_y { get; set; }

        /// <summary>
        /// The five false-positive thresholds, th_0 to th_4, default to 0, 10, 20, 20 and 20. Only
        /// the first two differ from the rest.
        /// </summary>
        [OnsiteExtend("false_positive_nms_th_0", "0")]
        public string False_positive_nms_th_0 { get; set; }

        /// <summary>
        /// The key ends in the same numeric suffix as the property name, so a key for a sixth
        /// threshold has to be added on both sides together.
        /// </summary>
        [OnsiteExtend("false_positive_nms_th_1", "10")]
        public string False_positive_nms_th_1 { get; set; }

        [OnsiteExtend("false_positive_nms_th_2", "20")]
        public string False_positive_nms_th_2 { get; set; }

        [OnsiteExtend("false_positive_nms_th_3", "20")]
        public string False_positive_nms_th_3 { get; set; }

        [OnsiteExtend("false_positive_nms_th_4", "20")]
        public string False_positive_nms_th_4 { get; set; }

        /// <summary>
        /// The lost-report thresholds start at th_2, with no th_0 or th_1 in this class. Each
        /// defaults to 20, the same as false_positive_nms_th_2 to th_4.
        /// </summary>
        [OnsiteExtend("lost_report_nms_th_2", "20")]
        public string Lost_report_nms_th_2 { get; set; }

        [OnsiteExtend("lost_report_nms_th_3", "20")]
        public string Lost_report_nms_th_3 { get; set; }

        [OnsiteExtend("lost_report_nms_th_4", "20")]
        public string Lost_report_nms_th_4 { get; set; }

        /// <summary>
        /// The value is stored as the string "1" like the other numeric settings. This class holds
        /// no list of allowed values, so any string can be assigned.
        /// </summary>
        [OnsiteExtend("data_storage_place", "1")]
        public string Data_storage_place { get; set; }

        /// <summary>
        /// From and to both default to "1", and nothing in this class checks that they lie in the 1
        /// to 5 range of labels used by the per-model blocks.
        /// </summary>
        [OnsiteExtend("integrate_label_from", "1")]
        public string Integrate_label_from { get; set; }

        /// <summary>
        /// With both defaults at "1", the from and to values name the same label unless one of them
        /// is changed.
        /// </summary>
        [OnsiteExtend("integrate_label_to", "1")]
        public string Integrate_label_to { get; set; }

        [OnsiteExtend("initialize", "")]
        public string Initialize { get; set; }

        /// <summary>
        /// The port is kept as text, "8098" by default. Code that opens a socket with it has to
        /// convert it to an integer and handle a string that does not parse.
        /// </summary>
        [OnsiteExtend("websocket_port", "8098")]
        public string Websocket_port { get; set; }

        //ここからモデル１
        //モデル１-1

        //変更不可
        [OnsiteExtend("model1_label1_name", "Label1")]
        public string Model1_label1_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label1_falsepositive_switch", "FALSE")]
        public string Model1_label1_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label1_lostreport_switch", "FALSE")]
        public string Model1_label1_lostreport_switch { get; set; }

        /// <summary>
        /// Each label of each model carries the same seven keys: name, falsepositive_switch,
        /// lostreport_switch, addtarget_switch, target, stat and augmentation. Only the model and
        /// label numbers in the key change.
        /// </summary>
        [OnsiteExtend("model1_label1_addtarget_switch", "FALSE")]
        public string Model1_label1_addtarget_switch { get; set; }

        /// <summary>
        /// The target defaults to "1" rather than to a TRUE or FALSE flag, so it is a numeric
        /// setting even though it sits among the switches.
        /// </summary>
        [OnsiteExtend("model1_label1_target", "1")]
        public string Model1_label1_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label1_stat", "FALSE")]
        public string Model1_label1_stat { get; set; }

        //画像回転：:90°」
        //デフォルトではfalse
        [OnsiteExtend("model1_image_rotation_90", "FALSE")]
        public string Model1_image_rotation_90 { get; set; }

        /// <summary>
        /// Unlike the 90 and 270 flags here and the 180-degree keys of model2 and model3, this
        /// default is "0" instead of "FALSE". Readers of these strings therefore meet two forms for
        /// the same kind of setting.
        /// </summary>
        [OnsiteExtend("model1_image_rotation_180", "0")]
        public string Model1_image_rotation_180 { get; set; }

        /// <summary>
        /// Rotation is held as three separate flags for 90, 180 and 270 degrees rather than one
        /// angle value, so this class allows more than one of them to be set at the same time.
        /// </summary>
        [OnsiteExtend("model1_image_rotation_270", "FALSE")]
        public string Model1_image_rotation_270 { get; set; }

        /// <summary>
        /// The key string in the attribute is written separately from the property name. Renaming
        /// the property leaves the key unchanged, so the two must be edited together to keep them
        /// matching.
        /// </summary>
        [OnsiteExtend("model1_imade_flip_verticaly", "FALSE")]
        public string Model1_imade_flip_verticaly { get; set; }

        [OnsiteExtend("model1_imade_flip_holizontally", "FALSE")]
        public string Model1_imade_flip_holizontally { get; set; }

        /// <summary>
        /// The switch sits beside separate low and high brightness values. With defaults the switch
        /// is FALSE and both values are 64.
        /// </summary>
        [OnsiteExtend("model1_image_brightness_switch", "FALSE")]
        public string Model1_image_brightness_switch { get; set; }

        /// <summary>
        /// Low and high both default to 64, so with defaults the span from low to high brightness
        /// is zero.
        /// </summary>
        [OnsiteExtend("model1_image_low_brightness", "64")]
        public string Model1_image_low_brightness { get; set; }

        /// <summary>
        /// The value is a string like "64". Code that compares it with the low value must parse
        /// both first, because comparing the strings as text orders "100" before "64".
        /// </summary>
        [OnsiteExtend("model1_image_high_brightness", "64")]
        public string Model1_image_high_brightness { get; set; }

        /// <summary>
        /// Grayscale and add_grayscale are two separate flags, both FALSE by default. This class
        /// does not tie one to the other.
        /// </summary>
        [OnsiteExtend("model1_image_grayscale", "FALSE")]
        public string Model1_image_grayscale { get; set; }

        /// <summary>
        /// This is the last of the ten image keys for model1. Model2 and model3 repeat the same ten
        /// under their own prefixes.
        /// </summary>
        [OnsiteExtend("model1_image_add_grayscale", "FALSE")]
        public string Model1_image_add_grayscale { get; set; }

        //augmentationについてはデフォルトではtrueでいく
        [OnsiteExtend("model1_label1_augmentation", "TRUE")]
        public string Model1_label1_augmentation { get; set; }

        //モデル１-2
        [OnsiteExtend("model1_label2_augmentation", "TRUE")]
        public string Model1_label2_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model1_label2_name", "Label2")]
        public string Model1_label2_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label2_falsepositive_switch", "FALSE")]
        public string Model1_label2_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label2_lostreport_switch", "FALSE")]
        public string Model1_label2_lostreport_switch { get; set; }

        /// <summary>
        /// Labels 2 to 5 list augmentation first in their block, while label 1 of each model lists
        /// it after the image settings. The set of keys is the same either way.
        /// </summary>
        [OnsiteExtend("model1_label2_addtarget_switch", "FALSE")]
        public string Model1_label2_addtarget_switch { get; set; }

        /// <summary>
        /// The default is "1" for every label's target in all three models, so an untouched
        /// configuration gives each label the same target string.
        /// </summary>
        [OnsiteExtend("model1_label2_target", "1")]
        public string Model1_label2_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label2_stat", "FALSE")]
        public string Model1_label2_stat { get; set; }

        //モデル１-3
        [OnsiteExtend("model1_label3_augmentation", "TRUE")]
        public string Model1_label3_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model1_label3_name", "Label3")]
        public string Model1_label3_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label3_falsepositive_switch", "FALSE")]
        public string Model1_label3_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label3_lostreport_switch", "FALSE")]
        public string Model1_label3_lostreport_switch { get; set; }

        /// <summary>
        /// The addtarget switch is kept apart from the target value that follows, so a target
        /// string can be present while the switch stays FALSE.
        /// </summary>
        [OnsiteExtend("model1_label3_addtarget_switch", "FALSE")]
        public string Model1_label3_addtarget_switch { get; set; }

        /// <summary>
        /// Like the other targets this is stored as text, and this class does not bound it.
        /// </summary>
        [OnsiteExtend("model1_label3_target", "1")]
        public string Model1_label3_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label3_stat", "FALSE")]
        public string Model1_label3_stat { get; set; }

        //モデル１-4
        [OnsiteExtend("model1_label4_augmentation", "TRUE")]
        public string Model1_label4_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model1_label4_name", "Label4")]
        public string Model1_label4_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label4_falsepositive_switch", "FALSE")]
        public string Model1_label4_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label4_lostreport_switch", "FALSE")]
        public string Model1_label4_lostreport_switch { get; set; }

        /// <summary>
        /// Label 4 repeats the label 3 layout key for key. Only the digit after "label" changes in
        /// both the key and the property name.
        /// </summary>
        [OnsiteExtend("model1_label4_addtarget_switch", "FALSE")]
        public string Model1_label4_addtarget_switch { get; set; }

        /// <summary>
        /// The same "1" default as every other label target keeps the label 4 block uniform with
        /// the rest.
        /// </summary>
        [OnsiteExtend("model1_label4_target", "1")]
        public string Model1_label4_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label4_stat", "FALSE")]
        public string Model1_label4_stat { get; set; }

        //モデル１-5
        [OnsiteExtend("model1_label5_augmentation", "TRUE")]
        public string Model1_label5_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model1_label5_name", "Label5")]
        public string Model1_label5_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label5_falsepositive_switch", "FALSE")]
        public string Model1_label5_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label5_lostreport_switch", "FALSE")]
        public string Model1_label5_lostreport_switch { get; set; }

        /// <summary>
        /// Label 5 is the highest label number in each model block. The name default "Label5"
        /// matches Label5_level at the end of the class.
        /// </summary>
        [OnsiteExtend("model1_label5_addtarget_switch", "FALSE")]
        public string Model1_label5_addtarget_switch { get; set; }

        /// <summary>
        /// This is the last key of model1. The model2 block that follows starts again at label 1
        /// with the same ordering.
        /// </summary>
        [OnsiteExtend("model1_label5_target", "1")]
        public string Model1_label5_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model1_label5_stat", "FALSE")]
        public string Model1_label5_stat { get; set; }

        ///////////////モデル2
        //モデル2-1

        //変更不可
        [OnsiteExtend("model2_label1_name", "Label1")]
        public string Model2_label1_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label1_falsepositive_switch", "FALSE")]
        public string Model2_label1_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label1_lostreport_switch", "FALSE")]
        public string Model2_label1_lostreport_switch { get; set; }

        /// <summary>
        /// The model2 label 1 block mirrors model1 label 1. Its key prefix is model2_ and every
        /// default is the same.
        /// </summary>
        [OnsiteExtend("model2_label1_addtarget_switch", "FALSE")]
        public string Model2_label1_addtarget_switch { get; set; }

        /// <summary>
        /// The default target is "1", as in model1, so both models start with equal targets for
        /// label 1.
        /// </summary>
        [OnsiteExtend("model2_label1_target", "1")]
        public string Model2_label1_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label1_stat", "FALSE")]
        public string Model2_label1_stat { get; set; }

        //画像回転：:90°」
        //デフォルトではfalse
        [OnsiteExtend("model2_image_rotation_90", "FALSE")]
        public string Model2_image_rotation_90 { get; set; }

        /// <summary>
        /// For model2 the 180-degree default is "FALSE", the same form as its 90 and 270 flags.
        /// </summary>
        [OnsiteExtend("model2_image_rotation_180", "FALSE")]
        public string Model2_image_rotation_180 { get; set; }

        /// <summary>
        /// The 90, 180 and 270 flags of model2 all default to FALSE, so by default no rotation flag
        /// is set for this model.
        /// </summary>
        [OnsiteExtend("model2_image_rotation_270", "FALSE")]
        public string Model2_image_rotation_270 { get; set; }

        /// <summary>
        /// The key keeps its spelling as written, matching the model1 and model3 flip keys apart
        /// from the model number.
        /// </summary>
        [OnsiteExtend("model2_imade_flip_verticaly", "FALSE")]
        public string Model2_imade_flip_verticaly { get; set; }

        [OnsiteExtend("model2_imade_flip_holizontally", "FALSE")]
        public string Model2_imade_flip_holizontally { get; set; }

        /// <summary>
        /// Model2 has its own brightness switch and levels, so brightness can be set per model
        /// rather than once for all models.
        /// </summary>
        [OnsiteExtend("model2_image_brightness_switch", "FALSE")]
        public string Model2_image_brightness_switch { get; set; }

        /// <summary>
        /// The default of 64 is the same low value as model1 and model3.
        /// </summary>
        [OnsiteExtend("model2_image_low_brightness", "64")]
        public string Model2_image_low_brightness { get; set; }

        [OnsiteExtend("model2_image_high_brightness", "64")]
        public string Model2_image_high_brightness { get; set; }

        [OnsiteExtend("model2_image_grayscale", "FALSE")]
        public string Model2_image_grayscale { get; set; }

        /// <summary>
        /// Add_grayscale closes model2's ten image keys. The label 1 augmentation key comes after
        /// it, as in model1.
        /// </summary>
        [OnsiteExtend("model2_image_add_grayscale", "FALSE")]
        public string Model2_image_add_grayscale { get; set; }

        //augmentationについてはデフォルトではtrueでいく
        [OnsiteExtend("model2_label1_augmentation", "TRUE")]
        public string Model2_label1_augmentation { get; set; }

        //モデル２-2
        [OnsiteExtend("model2_label2_augmentation", "TRUE")]
        public string Model2_label2_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model2_label2_name", "Label2")]
        public string Model2_label2_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label2_falsepositive_switch", "FALSE")]
        public string Model2_label2_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label2_lostreport_switch", "FALSE")]
        public string Model2_label2_lostreport_switch { get; set; }

        /// <summary>
        /// The label 2 switches for model2 follow the same FALSE defaults as the label 2 switches
        /// of model1.
        /// </summary>
        [OnsiteExtend("model2_label2_addtarget_switch", "FALSE")]
        public string Model2_label2_addtarget_switch { get; set; }

        /// <summary>
        /// The target is stored per model and per label, so model2 label 2 can differ from model1
        /// label 2 even though both default to "1".
        /// </summary>
        [OnsiteExtend("model2_label2_target", "1")]
        public string Model2_label2_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label2_stat", "FALSE")]
        public string Model2_label2_stat { get; set; }

        //モデル２-3
        [OnsiteExtend("model2_label3_augmentation", "TRUE")]
        public string Model2_label3_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model2_label3_name", "Label3")]
        public string Model2_label3_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label3_falsepositive_switch", "FALSE")]
        public string Model2_label3_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label3_lostreport_switch", "FALSE")]
        public string Model2_label3_lostreport_switch { get; set; }

        /// <summary>
        /// Label 3 of model2 keeps the same seven-key set as every other label block.
        /// </summary>
        [OnsiteExtend("model2_label3_addtarget_switch", "FALSE")]
        public string Model2_label3_addtarget_switch { get; set; }

        [OnsiteExtend("model2_label3_target", "1")]
        public string Model2_label3_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label3_stat", "FALSE")]
        public string Model2_label3_stat { get; set; }

        //モデル２-4
        [OnsiteExtend("model2_label4_augmentation", "TRUE")]
        public string Model2_label4_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model2_label4_name", "Label4")]
        public string Model2_label4_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label4_falsepositive_switch", "FALSE")]
        public string Model2_label4_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label4_lostreport_switch", "FALSE")]
        public string Model2_label4_lostreport_switch { get; set; }

        /// <summary>
        /// The addtarget switch of model2 label 4 defaults to FALSE, like every addtarget switch in
        /// the three models.
        /// </summary>
        [OnsiteExtend("model2_label4_addtarget_switch", "FALSE")]
        public string Model2_label4_addtarget_switch { get; set; }

        [OnsiteExtend("model2_label4_target", "1")]
        public string Model2_label4_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label4_stat", "FALSE")]
        public string Model2_label4_stat { get; set; }

        //モデル２-5
        [OnsiteExtend("model2_label5_augmentation", "TRUE")]
        public string Model2_label5_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model2_label5_name", "Label5")]
        public string Model2_label5_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label5_falsepositive_switch", "FALSE")]
        public string Model2_label5_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label5_lostreport_switch", "FALSE")]
        public string Model2_label5_lostreport_switch { get; set; }

        /// <summary>
        /// This opens the tail of the last label block for model2. After the stat key the model3
        /// block begins.
        /// </summary>
        [OnsiteExtend("model2_label5_addtarget_switch", "FALSE")]
        public string Model2_label5_addtarget_switch { get; set; }

        [OnsiteExtend("model2_label5_target", "1")]
        public string Model2_label5_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model2_label5_stat", "FALSE")]
        public string Model2_label5_stat { get; set; }
        ///モデル３
        /// <summary>
        /// モデル3-1
        /// </summary>
        ///変更不可
        [OnsiteExtend("model3_label1_name", "Label1")]
        public string Model3_label1_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label1_falsepositive_switch", "FALSE")]
        public string Model3_label1_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label1_lostreport_switch", "FALSE")]
        public string Model3_label1_lostreport_switch { get; set; }

        /// <summary>
        /// Model3 label 1 repeats the model1 and model2 label 1 keys, including a FALSE addtarget
        /// default.
        /// </summary>
        [OnsiteExtend("model3_label1_addtarget_switch", "FALSE")]
        public string Model3_label1_addtarget_switch { get; set; }

        [OnsiteExtend("model3_label1_target", "1")]
        public string Model3_label1_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label1_stat", "FALSE")]
        public string Model3_label1_stat { get; set; }

        //画像回転：:90°」
        //デフォルトではfalse
        [OnsiteExtend("model3_image_rotation_90", "FALSE")]
        public string Model3_image_rotation_90 { get; set; }

        /// <summary>
        /// Model3's 180-degree default is "FALSE", matching model2 rather than model1.
        /// </summary>
        [OnsiteExtend("model3_image_rotation_180", "FALSE")]
        public string Model3_image_rotation_180 { get; set; }

        [OnsiteExtend("model3_image_rotation_270", "FALSE")]
        public string Model3_image_rotation_270 { get; set; }

        /// <summary>
        /// The model3 flip keys follow the same written form as the model1 and model2 flip keys,
        /// differing only in the model number.
        /// </summary>
        [OnsiteExtend("model3_imade_flip_verticaly", "FALSE")]
        public string Model3_imade_flip_verticaly { get; set; }

        [OnsiteExtend("model3_imade_flip_holizontally", "FALSE")]
        public string Model3_imade_flip_holizontally { get; set; }

        [OnsiteExtend("model3_image_brightness_switch", "FALSE")]
        public string Model3_image_brightness_switch { get; set; }

        /// <summary>
        /// The low and high brightness levels for model3 both default to 64, as for the other two
        /// models.
        /// </summary>
        [OnsiteExtend("model3_image_low_brightness", "64")]
        public string Model3_image_low_brightness { get; set; }

        [OnsiteExtend("model3_image_high_brightness", "64")]
        public string Model3_image_high_brightness { get; set; }

        [OnsiteExtend("model3_image_grayscale", "FALSE")]
        public string Model3_image_grayscale { get; set; }

        /// <summary>
        /// This is the last image key for model3. With it, each of the three models has its own
        /// copy of all ten image settings.
        /// </summary>
        [OnsiteExtend("model3_image_add_grayscale", "FALSE")]
        public string Model3_image_add_grayscale { get; set; }

        //augmentationについてはデフォルトではtrueでいく
        [OnsiteExtend("model3_label1_augmentation", "TRUE")]
        public string Model3_label1_augmentation { get; set; }

        ///モデル3-2
        [OnsiteExtend("model3_label2_augmentation", "TRUE")]
        public string Model3_label2_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model3_label2_name", "Label2")]
        public string Model3_label2_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label2_falsepositive_switch", "FALSE")]
        public string Model3_label2_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label2_lostreport_switch", "FALSE")]
        public string Model3_label2_lostreport_switch { get; set; }

        /// <summary>
        /// The model3 label 2 switches carry the same FALSE defaults as the matching keys of the
        /// first two models.
        /// </summary>
        [OnsiteExtend("model3_label2_addtarget_switch", "FALSE")]
        public string Model3_label2_addtarget_switch { get; set; }

        [OnsiteExtend("model3_label2_target", "1")]
        public string Model3_label2_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label2_stat", "FALSE")]
        public string Model3_label2_stat { get; set; }

        ///モデル3-3
        [OnsiteExtend("model3_label3_augmentation", "TRUE")]
        public string Model3_label3_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model3_label3_name", "Label3")]
        public string Model3_label3_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label3_falsepositive_switch", "FALSE")]
        public string Model3_label3_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label3_lostreport_switch", "FALSE")]
        public string Model3_label3_lostreport_switch { get; set; }

        /// <summary>
        /// Label 3 of model3 sets its addtarget switch separately from its target value, as every
        /// other label does.
        /// </summary>
        [OnsiteExtend("model3_label3_addtarget_switch", "FALSE")]
        public string Model3_label3_addtarget_switch { get; set; }

        [OnsiteExtend("model3_label3_target", "1")]
        public string Model3_label3_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label3_stat", "FALSE")]
        public string Model3_label3_stat { get; set; }

        ///モデル3-4
        [OnsiteExtend("model3_label4_augmentation", "TRUE")]
        public string Model3_label4_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model3_label4_name", "Label4")]
        public string Model3_label4_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label4_falsepositive_switch", "FALSE")]
        public string Model3_label4_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label4_lostreport_switch", "FALSE")]
        public string Model3_label4_lostreport_switch { get; set; }

        /// <summary>
        /// The switch defaults to FALSE, like the other addtarget switches for model3 label 4 and
        /// its neighbours.
        /// </summary>
        [OnsiteExtend("model3_label4_addtarget_switch", "FALSE")]
        public string Model3_label4_addtarget_switch { get; set; }

        [OnsiteExtend("model3_label4_target", "1")]
        public string Model3_label4_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label4_stat", "FALSE")]
        public string Model3_label4_stat { get; set; }

        ///モデル3-5
        [OnsiteExtend("model3_label5_augmentation", "TRUE")]
        public string Model3_label5_augmentation { get; set; }

        //変更不可
        [OnsiteExtend("model3_label5_name", "Label5")]
        public string Model3_label5_name { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label5_falsepositive_switch", "FALSE")]
        public string Model3_label5_falsepositive_switch { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label5_lostreport_switch", "FALSE")]
        public string Model3_label5_lostreport_switch { get; set; }

        /// <summary>
        /// This is the final label block of the final model. The keys after it are the video and
        /// per-label level values, which have initializers.
        /// </summary>
        [OnsiteExtend("model3_label5_addtarget_switch", "FALSE")]
        public string Model3_label5_addtarget_switch { get; set; }

        /// <summary>
        /// This is the last model target. Like all model-level properties it has no initializer and
        /// stays null until it is assigned, regardless of the "1" named in its attribute.
        /// </summary>
        [OnsiteExtend("model3_label5_target", "1")]
        public string Model3_label5_target { get; set; }

        //デフォルトではfalse
        [OnsiteExtend("model3_label5_stat", "FALSE")]
        public string Model3_label5_stat { get; set; }
        #endregion
        #endregion




        #region Offace Video検査機能用
        //human
        [OnsiteExtend("human_level", "80")]
        public string Human_level { get; set; } = "80";

        //car
        [OnsiteExtend("car_level", "30")]
        public string Car_level { get; set; } = "30";

        //bike
        [OnsiteExtend("bike_level", "45")]
        public string Bike_level { get; set; } = "45";
        #endregion

        #region 図番用
        //Label1
        [OnsiteExtend("label1_level", "50")]
        public string Label1_level { get; set; } = "50";

        //Label2
        [OnsiteExtend("label2_level", "50")]
        public string Label2_level { get; set; } = "50";

        //Label3
        [OnsiteExtend("label3_level", "50")]
        public string Label3_level { get; set; } = "50";

        //Label4
        [OnsiteExtend("label4_level", "50")]
        public string Label4_level { get; set; } = "50";

        //Label5
        [OnsiteExtend("label5_level", "50")]
        public string Label5_level { get; set; } = "50";
        #endregion

    }
}
