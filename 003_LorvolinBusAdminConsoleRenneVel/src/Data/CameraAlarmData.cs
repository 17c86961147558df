/*
 * Holds the alarm state of a camera: three terminal alarm strings, several single flags,
 * per-channel flag dictionaries for motion, scene change, intrusion, loitering, direction and line
 * crossing, and per-channel alarm object strings. A shared instance is reached through Instance,
 * and it keeps further instances keyed by MAC in CameraAlarmDataByMac, so per-camera data hangs
 * off that one object. The constructor is public, so callers may also create standalone instances.
 * GetAlarmObject turns a raw alarm string into either the string itself or an empty result.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
	/// カメラ状態取得で利用するデータ格納シングルトンクラス
	/// </summary>
	public class CameraAlarmData
    {
        #region 【変数】
        /// <summary>
        /// 端子1アラーム
        /// </summary>
        private string terminal1;

        /// <summary>
        /// 端子2アラーム
        /// </summary>
        private string terminal2;

        /// <summary>
        /// 端子3アラーム
        /// </summary>
        private string terminal3;

        /// <summary>
        /// モーション検知
        /// </summary>
        private Dictionary<CameraChannelNoT, bool> motiondetectDic;

        /// <summary>
        /// 音声入力検知
        /// </summary>
        private bool audiodetect;

        /// <summary>
        /// 音声アラーム分類
        /// </summary>
        private string audioClassification;

        /// <summary>
        /// 外部アラーム通知コマンド
        /// </summary>
        private bool command;

        /// <summary>
        /// 画面変化検知（シーンチェンジ検知）
        /// </summary>
        private Dictionary<CameraChannelNoT, bool> scenechangeDic;

        /// <summary>
        /// 侵入検知
        /// </summary>
        private Dictionary<CameraChannelNoT, bool> intruderDic;

        /// <summary>
        /// うろつき検知
        /// </summary>
        private Dictionary<CameraChannelNoT, bool> loiteringDic;

        /// <summary>
        /// 逆行検知
        /// </summary>
        private Dictionary<CameraChannelNoT, bool> directionDic;

        /// <summary>
        /// アラーム発報中オブジェクト数
        /// </summary>
        private bool objectValue;

        /// <summary>
        /// ラインクロス検知
        /// </summary>
        private Dictionary<CameraChannelNoT, bool> crosslineDic;

        /// <summary>
        /// SDRECアラーム
        /// </summary>
        private bool sdrec;

        /// <summary>
        /// 画面変化検知（スチルイメージアラーム分類）
        /// </summary>
        /// <remarks>注釈：文字列での取得を想定し、ディクショナリには文字列を格納する</remarks>
        private Dictionary<CameraChannelNoT, string> alarmObjectDic;
        #endregion


        #region コンストラクト
        /// <summary>
        /// Camera Alarm Dataクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CameraAlarmData()
        {
            // Every per-channel dictionary starts empty rather than null, so callers can index or
            // add channels at once; the string fields stay null and the flags false until they are
            // set.
            MotiondetectDic = new Dictionary<CameraChannelNoT, bool>();
            ScenechangeDic = new Dictionary<CameraChannelNoT, bool>();
            IntruderDic = new Dictionary<CameraChannelNoT, bool>();
            LoiteringDic = new Dictionary<CameraChannelNoT, bool>();
            DirectionDic = new Dictionary<CameraChannelNoT, bool>();
            CrosslineDic = new Dictionary<CameraChannelNoT, bool>();
            AlarmObjectDic = new Dictionary<CameraChannelNoT, string>();
        }
        #endregion


        #region プロパティ
        /// <summary>
        /// インスタンスをシングルトンで取得できるようにします
        /// </summary>
        public static CameraAlarmData Instance
        {
            // Returns the one static instance; the field is readonly, so the same object is
            // returned on every call.
            get { return instance; }
        }

        /// <summary>
        /// MAC単位のCameraAlarmData
        /// Key：MAC
        /// Value：CameraAlarmData
        /// </summary>
        public Dictionary<string, CameraAlarmData> CameraAlarmDataByMac
        {
            // Each instance creates its own empty map, including the instances stored as values in
            // it; the map itself cannot be replaced, only its entries changed.
            get { return cameraAlarmDataByMac; }
        }
        private Dictionary<string, CameraAlarmData> cameraAlarmDataByMac = new Dictionary<string, CameraAlarmData>();

        /// <summary>
        /// Initialized once, before the first access to Instance, by the same public constructor
        /// that any other instance uses.
        /// </summary>
        private static readonly CameraAlarmData instance = new CameraAlarmData();


        /// <summary>
        /// 端子1アラーム
        /// </summary>
        public string Terminal1
        {
            get { return terminal1; }
            set { terminal1 = value; }
        }

        /// <summary>
        /// 端子2アラーム
        /// </summary>
        public string Terminal2
        {
            get { return terminal2; }
            set { terminal2 = value; }
        }

        /// <summary>
        /// 端子3アラーム
        /// </summary>
        public string Terminal3
        {
            get { return terminal3; }
            set { terminal3 = value; }
        }

        /// <summary>
        /// モーション検知
        /// </summary>
        public Dictionary<CameraChannelNoT, bool> MotiondetectDic
        {
            // The setter accepts any dictionary, including null, and replaces the empty one made
            // by the constructor.
            get { return motiondetectDic; }
            set { motiondetectDic = value; }
        }

        /// <summary>
        /// 音声入力検知
        /// </summary>
        public bool Audiodetect
        {
            get { return audiodetect; }
            set { audiodetect = value; }
        }

        /// <summary>
        /// 音声アラーム分類
        /// </summary>
        public string AudioClassification
        {
            get { return audioClassification; }
            set { audioClassification = value; }
        }

        /// <summary>
        /// 外部アラーム通知コマンド
        /// </summary>
        public bool Command
        {
            get { return command; }
            set { command = value; }
        }

        /// <summary>
        /// 画面変化検知（シーンチェンジ検知）
        /// </summary>
        public Dictionary<CameraChannelNoT, bool> ScenechangeDic
        {
            get { return scenechangeDic; }
            set { scenechangeDic = value; }
        }

        /// <summary>
        /// 侵入検知
        /// </summary>
        public Dictionary<CameraChannelNoT, bool> IntruderDic
        {
            get { return intruderDic; }
            set { intruderDic = value; }
        }

        /// <summary>
        /// うろつき検知
        /// </summary>
        public Dictionary<CameraChannelNoT, bool> LoiteringDic
        {
            get { return loiteringDic; }
            set { loiteringDic = value; }
        }

        /// <summary>
        /// 逆行検知
        /// </summary>
        public Dictionary<CameraChannelNoT, bool> DirectionDic
        {
            get { return directionDic; }
            set { directionDic = value; }
        }

        /// <summary>
        /// アラーム発報中オブジェクト数
        /// </summary>
        public bool ObjectValue
        {
            get { return objectValue; }
            set { objectValue = value; }
        }

        /// <summary>
        /// ラインクロス検知
        /// </summary>
        public Dictionary<CameraChannelNoT, bool> CrosslineDic
        {
            get { return crosslineDic; }
            set { crosslineDic = value; }
        }

        /// <summary>
        /// SDRECアラーム
        /// </summary>
        public bool Sdrec
        {
            get { return sdrec; }
            set { sdrec = value; }
        }

        /// <summary>
        /// 画面変化検知（スチルイメージアラーム分類）
        /// </summary>
        public Dictionary<CameraChannelNoT, string> AlarmObjectDic
        {
            // Values are strings, not flags, so a channel can keep an alarm classification as
            // text, such as the result of GetAlarmObject.
            get { return alarmObjectDic; }
            set { alarmObjectDic = value; }
        }
        #endregion


        #region メソッド
        /// <summary>
		/// 文字列「false」「none」はString.Empty、それ以外は返却します
		/// </summary>
		/// <param name="val">取得オブジェクト数値</param>
		/// <returns>カメラレベルのアラーム結果文字列</returns>
		public string GetAlarmObject(string val)
        {
            // Starts as an empty string, so every rejected input returns "" and never null.
            string ret = "";
            // Null and empty input skip the checks and fall through to the empty result.
            if (!string.IsNullOrEmpty(val))
            {
                // Lowercasing uses the current culture, so "FALSE", "False" and "NONE" are all
                // rejected; for example "None" yields "", while "person" is returned unchanged
                // with its original casing.
                if (!val.ToLower().Equals("false") && !val.ToLower().Equals("none"))
                {
                    ret = val;
                }
            }
            return ret;
        }
        #endregion
    }
}
