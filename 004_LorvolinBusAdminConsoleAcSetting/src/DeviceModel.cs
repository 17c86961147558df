/*
 * Keeps lookup tables of device support levels and firmware-update combinations, and answers
 * checks against them. The fields are static while the properties and constructor are instance
 * members, so every DeviceModel reads and writes one shared set of tables. Constructing an
 * instance replaces all five tables with empty dictionaries. Callers can fill the tables through
 * the property setters or by adding to the dictionaries the getters return. The static checks read
 * the fields directly, so an instance must be constructed before they are called, and the
 * model-range checks use DeviceInfoBasic classification helpers to sort models into cases.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// 機種クラス
    /// </summary>
    public class DeviceModel
    {
        #region 変数

        /// <summary>
        /// カメラ対応状況格納
        /// </summary>
        private static Dictionary<int, int> m_SupportedCameraLevel;

        /// <summary>
        /// レコーダー対応状況格納
        /// </summary>
        private static Dictionary<int, int> m_SupportedRecorderLevel;

        /// <summary>
        /// デコーダ対応状況格納
        /// </summary>
        private static Dictionary<int, int> m_SupportedDecorderLevel;

        /// <summary>
        /// ファームアップ組合せ格納テーブル999
        /// </summary>
        private static Dictionary<int, Dictionary<int, List<int>>> m_FirmverupCombination_999;
        
        /// <summary>
        /// ファームアップ組合せ格納テーブル40x
        /// </summary>
        private static Dictionary<int, Dictionary<int, List<int>>> m_FirmverupCombination_40x;

        #endregion

        #region プロパティ

        /// <summary>
        /// カメラ対応状況格納
        /// </summary>
        public Dictionary<int, int> SupportedCameraLevel
        {
            get
            { return m_SupportedCameraLevel; }
            // Assigning replaces the static table, so the new dictionary is seen by every
            // instance, by SupportedCameraCheck and by SendCameraCgiLevelCheck.
            set
            { m_SupportedCameraLevel = value; }
        }

        /// <summary>
        /// レコーダー対応状況格納
        /// </summary>
        public Dictionary<int, int> SupportedRecorderLevel
        {
            get
            { return m_SupportedRecorderLevel; }
            // Replaces the shared recorder table that SendCameraCgiLevelCheck reads for modelType
            // 0.
            set
            { m_SupportedRecorderLevel = value; }
        }

        /// <summary>
        /// デコーダ対応状況格納
        /// </summary>
        public Dictionary<int, int> SupportedDecorderLevel
        {
            get
            { return m_SupportedDecorderLevel; }
            // Replaces the shared decoder table that SendCameraCgiLevelCheck reads for modelType
            // 3.
            set
            { m_SupportedDecorderLevel = value; }
        }

        /// <summary>
        /// ファームアップ組合せ格納テーブル999
        /// </summary>
        public Dictionary<int, Dictionary<int, List<int>>> FirmverupCombination_999
        {
            get
            { return m_FirmverupCombination_999; }
            // Replaces the shared table that FirmVerUpVersionCheck999 looks up.
            set
            { m_FirmverupCombination_999 = value; }
        }

        /// <summary>
        /// ファームアップ組合せ格納テーブル40x
        /// </summary>
        public Dictionary<int, Dictionary<int, List<int>>> FirmverupCombination_40x
        {
            get
            { return m_FirmverupCombination_40x; }
            // Replaces the shared table that FirmVerUpVersionCheck40x looks up.
            set
            { m_FirmverupCombination_40x = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceModel()
        {
            // The targets are static, so each constructor call discards the entries loaded through
            // earlier instances; create the instance first and load the tables afterwards.
            m_SupportedCameraLevel = new Dictionary<int, int>();

            m_SupportedRecorderLevel = new Dictionary<int, int>();

            m_SupportedDecorderLevel = new Dictionary<int, int>();

            m_FirmverupCombination_999 = new Dictionary<int, Dictionary<int, List<int>>>();

            m_FirmverupCombination_40x = new Dictionary<int, Dictionary<int, List<int>>>();
        }

        /// <summary>
        /// 指定モデル番号のクラスを取得する
        /// </summary>
        /// <param name="model"></param>
        /// <param name="camera"></param>
        /// <returns></returns>
        public bool GetCameraClass(SystemAdmin.ModelCamera model, ref DevSettingData camera)
        {
            //====================
            // 未サポート機種を除外
            //====================
            if (model >= SystemAdmin.ModelCamera.mcEND)
            {
                // Values at or beyond the mcEND sentinel are rejected. This is the only path that
                // returns false, so every in-range model yields true and camera is left
                // unassigned.
                return false;
            }

            // BB and encoder models return early, and all other in-range models reach the final
            // return, both with true.
            if (model != SystemAdmin.ModelCamera.mcNolimit
                && model != SystemAdmin.ModelCamera.mcNone
                && DeviceInfoBasic.IsModelCameraBB(model) == false
                && DeviceInfoBasic.IsModelEncoder(model) == false
                && DeviceInfoBasic.IsModelUniphierS(model) == false)
            {
                // BB,エンコーダ,UniphierS以外
            }
            else if (DeviceInfoBasic.IsModelCameraBB(model) == true
                || DeviceInfoBasic.IsModelEncoder(model) == true)
            {
                // BB,エンコーダの場合
                return true;
            }

            return true;
        }

        /// <summary>
        /// 指定型式、機種のクラスを取得する
        /// </summary>
        /// <param name="model"></param>
        /// <param name="deviceType"></param>
        /// <param name="camera"></param>
        /// <returns></returns>
        public bool GetDeviceClass(int model, SystemAdmin.eSaDeviceKinds deviceType, ref DevSettingData camera)
        {
            //====================
            // 型式により処理選択
            //====================

            if (SystemAdmin.eSaDeviceKinds.saDevice_Camera == deviceType)
            {
                //====================
                // カメラの場合
                //====================
                if (model >= (int)SystemAdmin.ModelCamera.mcEND)
                {
                    // Camera kinds use the same range rule as GetCameraClass. For example, model
                    // == (int)mcEND returns false, while any lower value returns true through one
                    // of the following paths.
                    return false;
                }

                if (model != (int)SystemAdmin.ModelCamera.mcNolimit
                   && model != (int)SystemAdmin.ModelCamera.mcNone
                   && DeviceInfoBasic.IsModelCameraBB((SystemAdmin.ModelCamera)model) == false
                   && DeviceInfoBasic.IsModelEncoder((SystemAdmin.ModelCamera)model) == false
                   && DeviceInfoBasic.IsModelUniphierS((SystemAdmin.ModelCamera)model) == false
                   )
                {
                    // BB,エンコーダデバイス以外
                }
                else if (DeviceInfoBasic.IsModelCameraBB((SystemAdmin.ModelCamera)model) == true
                        || DeviceInfoBasic.IsModelEncoder((SystemAdmin.ModelCamera)model) == true)
                {
                    // BB,エンコーダの場合
                    return true;
                }

                return true;
            }
            else if (SystemAdmin.eSaDeviceKinds.saDevice_NVR == deviceType)
            {
                //====================
                // レコーダーの場合
                //====================
                if (model >= (int)SystemAdmin.ModelNvr.rNrEnd)
                {
                    // Recorder numbers are bounded by the rNrEnd sentinel instead of mcEND.
                    return false;
                }
            }

            // Device kinds other than camera and recorder are not range-checked and return true,
            // as does an in-range recorder.
            return true;
        }

        /// <summary>
        /// モデル対応チェックを行う
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SupportedCameraCheck(SystemAdmin.ModelCamera model)
        {
            //モデル対応チェック関数
            //使用できなければfalseを返す
            bool supported = true;

            // Out-of-range values are rejected before the table is consulted, so a table entry
            // keyed at or above mcEND cannot make this return true.
            if (model >= SystemAdmin.ModelCamera.mcEND)
            {
                return false;
            }

            //BB,エンコーダ,UniphierS系判定 以外に排除する
            if (model != SystemAdmin.ModelCamera.mcNolimit
                && model != SystemAdmin.ModelCamera.mcNone
                && DeviceInfoBasic.IsModelCameraBB(model) == false
                && DeviceInfoBasic.IsModelEncoder(model) == false
                && DeviceInfoBasic.IsModelUniphierS(model) == false
                )
            {
                // BB,エンコーダ,UniphierSのみ処理

                //他のデバイス
                if (DeviceInfoBasic.IsModelUniphierS(model) == false)
                {
                    // Reaching this point means the model is none of the special kinds, so the
                    // inner UniphierS test holds. Every ordinary model is therefore looked up
                    // under the mcNolimit key.
                    model = SystemAdmin.ModelCamera.mcNolimit;
                }
            }
            else
            {
                // BB,エンコーダ
                if (DeviceInfoBasic.IsModelCameraBB(model) == true)
                {
                    // BB models share the mcNolimit key with ordinary models.
                    model = SystemAdmin.ModelCamera.mcNolimit;
                }
                else
                {
                    // Encoder and UniphierS models are looked up under the mcWJBit7 key. So are
                    // mcNolimit and mcNone, unless the BB helper classes them as BB.
                    model = SystemAdmin.ModelCamera.mcWJBit7;
                }
            }

            // Only the collapsed key is checked, so support is decided per group rather than per
            // model. The enum is passed by value, so reassigning model stays local. The stored
            // level is not examined here, so an entry with level 0 still counts as supported.
            if (m_SupportedCameraLevel.ContainsKey((int)model) == true)
            {
                supported = true;
            }
            else
            {
                supported = false;
            }

            return supported;
        }

        /// <summary>
        /// モデルネームを変換する
        /// </summary>
        /// <param name="modelname"></param>
        /// <returns></returns>
        public string ChangeModelName(string modelname)
        {
            //モデル名変換関数
            string tempmodelname = string.Empty;

            // CompareTo is a culture-sensitive comparison. Only a name matching wording entry
            // 110000842 is rewritten; any other name, including null, is returned unchanged.
            if (SharedInstance.Wording.GetWord(110000842).CompareTo( modelname) == 0)
            {
                modelname = "NP24";
            }

            return modelname;
        }

        /// <summary>
        /// カメラ設定用CGI使用レベルチェック
        /// true：対応レベル
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="modelNo"></param>
        /// <returns></returns>
        public static bool SendCameraCgiLevelCheck(int modelType, int modelNo)
        {
            // Starts as false, so each of these returns false: an unhandled modelType (for example
            // 2), a modelNo missing from the chosen table, or a level outside 1 to 3.
            bool ret = false;

            // modelType 1 selects the camera table, 0 selects the recorder table and 3 selects the
            // decoder table.
            if (modelType == 1)
            {
                if (m_SupportedCameraLevel.ContainsKey(modelNo) == true)
                {                                
                    // Levels 1, 2 and 3 pass. For example, a camera stored with level 2 returns
                    // true, while level 0 or 4 returns false.
                    if (m_SupportedCameraLevel[modelNo] == 1 || m_SupportedCameraLevel[modelNo] == 2 || m_SupportedCameraLevel[modelNo] == 3)
                    {
                        ret = true;
                    }
                }                
            }
            else if (modelType == 0)
            {
                if (m_SupportedRecorderLevel.ContainsKey(modelNo) == true)
                {
                    if (m_SupportedRecorderLevel[modelNo] == 1 || m_SupportedRecorderLevel[modelNo] == 2 || m_SupportedRecorderLevel[modelNo] == 3)
                    {
                        ret = true;
                    }
                }
            }
            else if (modelType == 3)
            {
                // The decoder table follows the same 1-to-3 rule as the other two tables.
                if (m_SupportedDecorderLevel.ContainsKey(modelNo) == true)
                {
                    if (m_SupportedDecorderLevel[modelNo] == 1 || m_SupportedDecorderLevel[modelNo] == 2 || m_SupportedDecorderLevel[modelNo] == 3)
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// ファームアップ組合せ格納テーブル(999)からファームバージョンリストを取得する
        /// true：対応レベル
        /// </summary>
        /// <param name="devVersion">保存先のファームバージョンリスト</param>
        /// <param name="versionList">指定したファームバージョンより取得したファームバージョンリスト</param>
        public static bool FirmVerUpVersionCheck999(int devVersion, int desigVersion, ref List<int> versionList)
        {
            // Both keys must exist: the outer dictionary is keyed by devVersion and the inner one
            // by desigVersion. If either key is missing, versionList keeps the value the caller
            // passed in.
            if (m_FirmverupCombination_999.ContainsKey(devVersion) == false
                || m_FirmverupCombination_999[devVersion].ContainsKey(desigVersion) == false)
            {
                return false;
            }
            // The stored list itself is handed back, not a copy, so changes the caller makes to
            // versionList also change the shared table.
            versionList = m_FirmverupCombination_999[devVersion][desigVersion];

            return true;
        }

        /// <summary>
        /// ファームアップ組合せ格納テーブル(40x)からファームバージョンリストを取得する
        /// true：対応レベル
        /// </summary>
        /// <param name="devVersion">保存先のファームバージョンリスト</param>
        /// <param name="versionList">指定したファームバージョンより取得したファームバージョンリスト</param>
        public static bool FirmVerUpVersionCheck40x(int devVersion, int desigVersion, ref List<int> versionList)
        {
            // Same two-level lookup as FirmVerUpVersionCheck999 but against the 40x table, so the
            // two tables can give different answers for the same version pair.
            if (m_FirmverupCombination_40x.ContainsKey(devVersion) == false
                || m_FirmverupCombination_40x[devVersion].ContainsKey(desigVersion) == false)
            {
                return false;
            }
            // As with the 999 table, the returned list is the same instance held in the static
            // table.
            versionList = m_FirmverupCombination_40x[devVersion][desigVersion];

            return true;
        }
    }
}
