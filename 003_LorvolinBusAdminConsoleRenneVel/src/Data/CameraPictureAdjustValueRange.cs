/*
 * Fetches and caches, per camera MAC address, the key/value map that HttpHelper returns for
 * picture-adjustment value ranges, and turns any communication error from that fetch into a result
 * triple. SetPictureAdjustValueRange picks a device-wide or per-channel request, stores the map
 * under the MAC and reports the outcome. GetPictureAdjustValueRangeOfCGI and
 * CheckIsPictureAdjustValue only read that store, so they return empty or false for a camera until
 * a Set call has run for its MAC. One shared instance holds the store for all callers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// ホワイトバランス、露出補償のタブ制御の為、
    /// カメラ毎の調整値情報を格納する
    /// </summary>
    public class CameraPictureAdjustValueRange
    {
        ///<value>このクラスのシングルトンインスタンス</value>
        public static CameraPictureAdjustValueRange Instance { get { return instance; } }
        ///<value>CGIJSON情報</value>
        private Dictionary<string, Dictionary<string, string>> PictureAdjustValueRange { get { return pictureAdjustValueRange; } }
        ///<summary>
        ///CGIのJSONを整形しカメラ毎の情報を格納する
        ///</summary>
        ///<param name="macAddress">カメラのマックアドレス</param>
        ///</returns>
        public object[] SetPictureAdjustValueRange(string macAddress)
        {
            Dictionary<string, string> pictureAdjustValueRangeInfo = null;
            CameraInfoModel camInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(macAddress);

            //複数カメラ対応機種かつ非パノラマ且つ非４画面のとき
            if (camInfoModel.IsNextMultiCamera())
            {
                // On multi-camera devices, panorama or quad view requests the device-wide range,
                // while a single-camera view passes this camera's channel number.
                if (ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode())
                {
                    //パノラマ画像もしくは４画面の時
                    pictureAdjustValueRangeInfo = HttpHelper.GetValueRangeOfCGI(macAddress);
                }
                else
                {
                    //個別カメラの時
                    pictureAdjustValueRangeInfo = HttpHelper.GetValueRangeOfCGI(macAddress, camInfoModel.CameraChannelNo);
                }
            }
            else
            {
                pictureAdjustValueRangeInfo = HttpHelper.GetValueRangeOfCGI(macAddress);
            }
            // The map is stored even when it carries a failing responseCode, and a repeat fetch
            // for the same MAC replaces the earlier map instead of merging into it.
            if (PictureAdjustValueRange.ContainsKey(macAddress))
            {
                PictureAdjustValueRange[macAddress] = pictureAdjustValueRangeInfo;
            }
            else
            {
                PictureAdjustValueRange.Add(macAddress, pictureAdjustValueRangeInfo);
            }

            // The triple is {isError, message, status code}; "D" formats OK as its number, so
            // success returns {false, "", "200"}.
            object[] retVal = { false, "", HttpStatusCode.OK.ToString("D") };
            //responseCodeはCGIからではなくcs側のもの、通信周りはここで管理する
            if (pictureAdjustValueRangeInfo.ContainsKey("responseCode"))
            {
                string responseCode = pictureAdjustValueRangeInfo["responseCode"];
                // A code rejected by IsResponseCode flips the triple to an error holding the
                // message looked up for that code and the code itself.
                if (!HttpHelper.IsResponseCode(responseCode))
                {
                    retVal[0] = true;
                    retVal[1] = CommonFunc.GetErrorMsg<HttpStatusCodeT>(responseCode);
                    retVal[2] = responseCode;
                }
            }
            return retVal;
        }


        ///<summary>
        ///カメラ毎のJSON情報を返す
        ///</summary>
        ///<param name="macAddress">カメラのマックアドレス</param>
        ///<param name="getParam">取得したい値</param>
        ///</returns>
        public string GetPictureAdjustValueRangeOfCGI(string macAddress, string getParam)
        {
            string pictureAdjustValueRange = string.Empty;
            //カメラ情報があるかのチェック
            if (PictureAdjustValueRange.Keys.Contains(macAddress))
            {
                // TryGetValue sets the out value to null on a missing key, so a known camera
                // without that parameter yields null, while an unknown camera yields string.Empty.
                PictureAdjustValueRange[macAddress].TryGetValue(getParam, out pictureAdjustValueRange);
            }
            return pictureAdjustValueRange;
        }
        ///<summary>
        ///カメラ毎のJSON情報に指定の値があるかを返す
        ///</summary>
        ///<param name="macAddress">カメラのマックアドレス</param>
        ///<param name="getParam">取得したい値</param>
        ///</returns>
        public bool CheckIsPictureAdjustValue(string macAddress, string getParam)
        {
            //カメラ情報があるかのチェック
            if (PictureAdjustValueRange.Keys.Contains(macAddress)
                && PictureAdjustValueRange[macAddress].Keys.Contains(getParam))
            {
                // Only the presence of the key is checked; its value may still be any string,
                // including an empty one.
                return true;
            }
            return false;
        }

        private Dictionary<string, Dictionary<string, string>> pictureAdjustValueRange =
           new Dictionary<string, Dictionary<string, string>>();
        private static readonly CameraPictureAdjustValueRange instance
            = new CameraPictureAdjustValueRange(); //シングルトン生成
    }
}
