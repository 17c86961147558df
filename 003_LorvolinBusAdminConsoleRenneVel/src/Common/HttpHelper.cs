/*
 * Handles every HTTP exchange between the console and a camera's CGI endpoints: URLs are built
 * from the camera model looked up by MAC, requests carry the model's credentials, and replies
 * become status-code strings, key/value maps, JSON nodes, images or files. Most public methods
 * first ping the camera when the model's PingCheck option is on, and report "500" without sending
 * anything if the ping fails. All requests share one certificate callback, which
 * SetCertValidOption configures, and each request first removes its host from the shared per-host
 * result table. Form parameters pass through GetParamString, which encrypts credential fields with
 * a random number that is also sent as Randomnum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

using System.Web;
using Newtonsoft.Json.Linq;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Every member except the CertValidData property is static, so the flags, caches and per-host
    /// table below are shared by all callers in the process.
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// Buffer size in bytes for copying a download to disk and for copying an upload file into
        /// the multipart body; it limits each read, not the total size.
        /// </summary>
        private const int MaxCharCount = 1024;

        /// <summary>
        /// Backing store for CertValidData. It is static even though it is reached through an
        /// instance property, so a value set through any HttpHelper instance is seen through all of
        /// them.
        /// </summary>
        private static CertValidationData _certValidData;

        /// <summary>
        /// Maps each request host to the CertValidationData that the certificate callback built for
        /// the latest handshake to that host. It is created on the first callback, so readers must
        /// allow for null, and every request method removes its host's entry before sending.
        /// </summary>
        private static Hashtable _certValidDataTable;

        public CertValidationData CertValidData 
        { 
            get 
            { 
                return _certValidData; 
            } 
            set 
            { 
                _certValidData = value; 
            }
        }

        /// <summary>
        /// Cached map from the special response types to their getdata parameter names. It is built
        /// on first access from GetSpecialCgiReqDic and reused afterwards, so it reflects what
        /// CgiParamMgr reported as supported at that moment.
        /// </summary>
        private static Dictionary<CgiReqT, string> specialCgiReqDic = null;
        private static Dictionary<CgiReqT, string> SpecialCgiReqDic 
        {
            get 
            {
                if (specialCgiReqDic == null)
                {
                    specialCgiReqDic = GetSpecialCgiReqDic();
                }
                return specialCgiReqDic; 
            }
        }

        /// <summary>
        /// Cached map from the user-name and password request types to their parameter models.
        /// GetParamString uses it to decide which posted values are encrypted and reads MaxLength
        /// from the matching model.
        /// </summary>
        private static Dictionary<CgiReqT, CgiParamModel> specialCgiCgiParamModelDic = null;
        private static Dictionary<CgiReqT, CgiParamModel> SpecialCgiCgiParamModelDic 
        {
            get 
            {
                if (specialCgiCgiParamModelDic == null)
                {
                    specialCgiCgiParamModelDic = GetSpecialCgiCgiParamModelDic();
                }
                return specialCgiCgiParamModelDic; 
            }
        }

        /// <summary>
        /// Set by SetCertValidOption. When false, the certificate callback returns true for every
        /// handshake without checking anything.
        /// </summary>
        private static bool _certValid = false;

        /// <summary>
        /// Set by SetCertValidOption. When true, the callback also compares the chain's
        /// verification time with the certificate's validity period.
        /// </summary>
        private static bool _certValidTime = false;

        /// <summary>
        /// Builds the set of response keys that need per-key parsing in SetSpecialCgiReqValue. Only
        /// types that CgiParamMgr reports as supported are kept, each mapped to its GetParam name.
        /// The listed types are distinct, so Add never meets a duplicate key.
        /// </summary>
        private static Dictionary<CgiReqT, string> GetSpecialCgiReqDic()
        {
            Dictionary<CgiReqT, string> reqKvs = new Dictionary<CgiReqT, string>();

            List<CgiReqT> speciaList = new List<CgiReqT>()
                                           {
                                               CgiReqT.audio_th_gunshot, 
                                               CgiReqT.audio_th_scream,
                                               CgiReqT.audio_th_vehicleHorn, 
                                               CgiReqT.audio_th_glassBreak, 
                                               CgiReqT.Inuser_name,
                                               CgiReqT.HttpUrl1, 
                                               CgiReqT.HttpUrl2, 
                                               CgiReqT.HttpUrl3,
                                               CgiReqT.HttpUrl4, 
                                               CgiReqT.HttpUrl5, 
                                               CgiReqT.BLCMASK, 
                                               CgiReqT.MASKAREA_WB_16, 
                                               CgiReqT.IMAGEFPS
                                           };
            foreach (CgiReqT temp in speciaList.FindAll(c => CgiParamMgr.IsCgiSupport(c)))
            {
                reqKvs.Add(temp, CgiParamMgr.GetCgiParamModelByIndex(temp).GetParam);
            }
            return reqKvs;
        }

        /// <summary>
        /// Collects the parameter models for the user-name and password types, both the plain and
        /// the setdata_ variants, and keeps only the ones the camera supports.
        /// </summary>
        private static Dictionary<CgiReqT, CgiParamModel> GetSpecialCgiCgiParamModelDic()
        {
            Dictionary<CgiReqT, CgiParamModel> returnMap = new Dictionary<CgiReqT, CgiParamModel>();

            List<CgiReqT> paramList = new List<CgiReqT>();
            paramList.Add(CgiReqT.setdata_Inuser_name);
            paramList.Add(CgiReqT.Inuser_name);
            paramList.Add(CgiReqT.Inpassword);
            paramList.Add(CgiReqT.setdata_Inpassword);

            foreach (CgiReqT temp in paramList.FindAll(c => CgiParamMgr.IsCgiSupport(c)))
            {
                returnMap.Add(temp, CgiParamMgr.GetCgiParamModelByIndex(temp));
            }

            return returnMap;
        }

        /// <summary>
        /// Turns one getdata response line into the value for a key listed by GetSpecialCgiReqDic.
        /// cgiKeyAndValue is the whole decoded line, index points just past the first comma, and
        /// pairKey is the text before that comma. The request type is found by matching pairKey
        /// against the map's parameter names; the caller has already confirmed that a match exists.
        /// </summary>
        private static string SetSpecialCgiReqValue(
            string cgiKeyAndValue, 
            int index, 
            string pairKey)
        {
            string returnStr = string.Empty;
            CgiReqT reqT = GetSpecialCgiReqDic().FirstOrDefault(c => c.Value.Equals(pairKey)).Key;
            switch (reqT)
            {
                case CgiReqT.IMAGEFPS:
                    // Only newline characters are trimmed here, not quotes, so any quotes around a
                    // frame-rate value stay in the result.
                    returnStr = cgiKeyAndValue.Substring(index).Trim("\n".ToCharArray()[0]);
                    break;
                case CgiReqT.Inuser_name:
                    // User names are decoded from the whole line, not just the part after the
                    // comma. Quotes are removed and the line is split on commas into key, encoded
                    // text and a second field. For key,"abc","xyz" the parts are key, abc and xyz,
                    // and ChkDecode receives abc, xyz and 3. Any other number of parts leaves the
                    // result empty.
                    string[] strnUserNames = cgiKeyAndValue.Replace("\"", string.Empty).Split(",".ToCharArray()[0]);
                    if (strnUserNames.Length == 3)
                    {
                        returnStr = CommonFunc.ChkDecode(strnUserNames[1], strnUserNames[2], strnUserNames[1].Length);
                    }
                    break;
                case CgiReqT.audio_th_gunshot:
                case CgiReqT.audio_th_scream:
                case CgiReqT.audio_th_vehicleHorn:
                case CgiReqT.audio_th_glassBreak:
                    returnStr = cgiKeyAndValue.Substring(index).Trim("\"".ToCharArray()[0]);
                    // Audio thresholds are parsed as numbers, rounded to one decimal with halves
                    // going away from zero, and then formatted by ToStrForCamera for this type.
                    // For example, "2.25" becomes 2.3 before formatting.
                    returnStr = Math.Round(returnStr.ToDoubleValue(true), 1, MidpointRounding.AwayFromZero).ToStrForCamera(reqT);
                    break;
                case CgiReqT.HttpUrl1:
                case CgiReqT.HttpUrl2:
                case CgiReqT.HttpUrl3:
                case CgiReqT.HttpUrl4:
                case CgiReqT.HttpUrl5:
                    returnStr = cgiKeyAndValue.Substring(index).Trim("\"".ToCharArray()[0]);
                    // An empty URL value is replaced with the fixed comalarm.cgi path, so these
                    // fields are never returned blank.
                    if (string.IsNullOrEmpty(returnStr))
                    {
                        returnStr = "/cgi-bin/comalarm.cgi?CMD=01";
                    }
                    break;
                default :
                    // Any other special key only loses the double quotes around the text after the
                    // comma.
                    returnStr = cgiKeyAndValue.Substring(index).Trim("\"".ToCharArray()[0]);
                    break;
            }
            return returnStr; 
        }

        /// <summary>
        /// Appends to the caller's list the image and encoding settings that getdata always
        /// fetches, skipping any already present, and returns that same list, now modified. The
        /// channel expansion at the end only affects H264, H264_2 and Auto_adjust entries the
        /// caller supplied, because none of the defaults above add them.
        /// </summary>
        private static List<CgiReqT> AddDefaultListValue(List<CgiReqT> parameter)
        {
            AddListValue(CgiReqT.IMAGE_ROTATION, parameter);
            AddListValue(CgiReqT.IMG_MODE, parameter);
            AddListValue(CgiReqT.ImagePattern, parameter);
            AddListValue(CgiReqT.Layout, parameter);
            AddListValue(CgiReqT.IMAGEFPS, parameter);
            AddListValue(CgiReqT.LIVESIZE, parameter);
            AddListValue(CgiReqT.LIVESIZE2, parameter);
            AddListValue(CgiReqT.H264SIZE, parameter);
            AddListValue(CgiReqT.H264SIZE_2, parameter);
            AddListValue(CgiReqT.H264SIZE_3, parameter);
            AddListValue(CgiReqT.H264SIZE_4, parameter);
            AddListValue(CgiReqT.ENCODE_TYPE, parameter);
            AddListValue(CgiReqT.ENCODE_TYPE_2, parameter);
            AddListValue(CgiReqT.ENCODE_TYPE_3, parameter);
            AddListValue(CgiReqT.ENCODE_TYPE_4, parameter);
            AddListValue(CgiReqT.H264MTD, parameter);
            AddListValue(CgiReqT.H264MTD_2, parameter);
            AddListValue(CgiReqT.H264MTD_3, parameter);
            AddListValue(CgiReqT.H264MTD_4, parameter);
            AddListValue(CgiReqT.H264BWC, parameter);
            AddListValue(CgiReqT.H264BWC_2, parameter);
            AddListValue(CgiReqT.H264BWC_3, parameter);
            AddListValue(CgiReqT.H264BWC_4, parameter);
            AddListValue(CgiReqT.H264NRFRAMERATE, parameter);
            AddListValue(CgiReqT.H264NRFRAMERATE_2, parameter);
            AddListValue(CgiReqT.H264NRFRAMERATE_3, parameter);
            AddListValue(CgiReqT.H264NRFRAMERATE_4, parameter);
            AddListValue(CgiReqT.SMART_VIQS, parameter);
            AddListValue(CgiReqT.SMART_FACE, parameter);
            AddListValue(CgiReqT.SMART_PSKIP, parameter);
            AddListValue(CgiReqT.Audio, parameter);
            // 複数CHのカメラでは、以下のCGIに限り他CHの分も取得する
            MakeMultiWhenNextMulti(CgiReqT.H264, parameter);
            MakeMultiWhenNextMulti(CgiReqT.H264_2, parameter);
            MakeMultiWhenNextMulti(CgiReqT.Auto_adjust, parameter);
            return parameter;
        }

        /// <summary>
        /// Checks the currently selected camera, not a camera chosen by MAC. Only when
        /// IsNextMultiCamera is true and cgiReq is already in the list does it add the
        /// other-channel variants of cgiReq; AddListValue skips any that are already present.
        /// </summary>
        private static void MakeMultiWhenNextMulti(CgiReqT cgiReq, List<CgiReqT> parameter)
        {
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera()
                  && parameter.Contains(cgiReq))
            {
                foreach (CgiReqT diffCgiReq in CgiChannelMgr.GetCgiChannelListExceptChannel1(cgiReq))
                {
                    AddListValue(diffCgiReq, parameter);
                }
            }
        }

        #region ProcessingView

        /// <summary>
        /// Adds cgiReq only if it is absent, so the list keeps its insertion order without repeats.
        /// Exceptions, such as one from a null list, are logged and not rethrown.
        /// </summary>
        private static void AddListValue(CgiReqT cgiReq, List<CgiReqT> source)
        {
            try
            {
                if (!source.Contains(cgiReq))
                {
                    source.Add(cgiReq);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        #endregion

        #region 取得 response data
        /// <summary>
        /// Reads the whole body as UTF-8. When isReplaceCharBackslash is true, each pair of
        /// consecutive backslashes becomes one. Any error is logged and leaves the result as an
        /// empty string.
        /// </summary>
        private static string GetDataFromResponse(HttpWebResponse response, bool isReplaceCharBackslash = true)
        {
            var data = string.Empty;
            try
            {
               
                data = new StreamReader(response.GetResponseStream(), Encoding.UTF8).ReadToEnd();

                if (isReplaceCharBackslash)
                {
                    data = data.Replace(@"\\", @"\");
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return data;
        }
        #endregion
        
        #region 將傳入dictionary加密轉成key=word&key=word..格式
        /// <summary>
        /// Builds a form or query string from dic. Each key is mapped to its channel-1
        /// set-parameter name; credential fields found in SpecialCgiCgiParamModelDic are encrypted
        /// with randomnum and that model's MaxLength, other values are percent-escaped, and every
        /// pair ends with '&amp;'. randomnum is generated when empty and written back through ref.
        /// For {k: "a b"} where k maps to itself, the result is
        /// k=a%20b&amp;Randomnum=&lt;value&gt;.
        /// </summary>
        private static string GetParamString(Dictionary<string, string> dic, string mac, ref string randomnum)
        {
            string returnStr = string.Empty;

            string cgiPairKey = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(randomnum))
                {
                    randomnum = GetRandomnum(mac);
                }

                if (dic != null)
                {
                    foreach (var tempDict in dic)
                    {
                        cgiPairKey = CgiChannelMgr.GetChannelNSetParamByChannel1(tempDict.Key);
                        // A value is treated as a credential only when the mapped parameter name
                        // equals the GetParam of one of the special models.
                        if (SpecialCgiCgiParamModelDic.Values.Any(v => v.GetParam.Equals(cgiPairKey)))
                        {
                            CgiParamModel model2 = SpecialCgiCgiParamModelDic.FirstOrDefault(v =>
                                                       v.Value.GetParam.Equals(cgiPairKey)).Value;
                            // The value is encrypted first and percent-escaped afterwards.
                            // MaxLength must have a value for these models; if it does not,
                            // reading it throws, and the catch returns only the pairs already
                            // built plus Randomnum.
                            returnStr +=  cgiPairKey + "=" + Uri.EscapeDataString(CommonFunc.ChkUserEncryption(tempDict.Value, randomnum, model2.MaxLength.Value));
                        }
                        else
                        {
                            string encoded = Uri.EscapeDataString(tempDict.Value);
                            returnStr += cgiPairKey + "=" + encoded;
                        }
                        returnStr += "&";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            // Randomnum is appended even when dic is null or an exception stopped the loop, so the
            // result always ends with this field. With a null dic the result is just
            // Randomnum=<value>.
            returnStr += "Randomnum=" + randomnum;
            
            return returnStr;
        }
        #endregion

        /// <summary>
        /// Reduces a response to a status string. A header named status, matched
        /// case-insensitively, takes priority: its value is upper-cased, trimmed and stripped of
        /// spaces, then checked against each HttpStatusCodeT description. The first description
        /// contained in it becomes the result; if none matches, the raw header value is returned. A
        /// null response or null headers, or any exception, gives "500". A non-HTTP response
        /// without that header gives "200".
        /// </summary>
        private static string GetHttpWebResponseCode(WebResponse webRes)
        {
            var returnValue = "200";
            string webResCode = "200";

            try
            {
                // web response
                if (webRes != null && webRes.Headers != null)
                {
                    var findResCode = false;
                    foreach (string headerName in webRes.Headers.Keys)
                    {
                        if (headerName.ToLower().Equals("status"))
                        {
                            returnValue = webRes.Headers[headerName];
                            webResCode = returnValue.ToUpper().Trim().Replace(" ", string.Empty);
                            // The first description contained in the normalized header wins, in
                            // the order the helper returns them. For a header of 404 Not Found the
                            // text becomes 404NOTFOUND, so a description of 404 matches and "404"
                            // is returned.
                            foreach (var httpStatusAttr in DescriptionHelper.GetEnumFiledDescriptionByType<EnumExtendAttribute>(typeof(HttpStatusCodeT)))
                            {
                                if (webResCode.Contains(httpStatusAttr.Value.Value))
                                {
                                    returnValue = httpStatusAttr.Value.Value;
                                    break;
                                }
                            }
                            findResCode = true;
                            break;
                        }
                    }

                    if (!findResCode && webRes is HttpWebResponse)
                    {
                        HttpStatusCode statusCode = ((HttpWebResponse)webRes).StatusCode;
                        // Without a status header, 204 is reported as "200" as well, and any other
                        // status gives its number, such as "401".
                        if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NoContent)
                        {
                            returnValue = "200";
                        }
                        else
                        {
                            returnValue = ((int)statusCode).ToString();
                        }
                    }
                }
                else
                {
                    returnValue = "500";
                }
            }
            catch(Exception ex)
            {
                returnValue = "500";
                LogHelper.WriteLog(ex, string.Empty);
            }

            return returnValue;
        }

        /// <summary>
        /// Streams the response body to path in MaxCharCount-byte chunks, creating the file or
        /// truncating an existing one. On success it closes both streams and the response and
        /// returns true. On failure it closes them, deletes the partial file and returns false. The
        /// file is opened before the try, so a bad path throws to the caller instead of returning
        /// false.
        /// </summary>
        private static bool DownLoadFile(HttpWebResponse response, string path)
        {
            Stream outStream = response.GetResponseStream();
            Stream fileStream = new FileStream(path, FileMode.Create);
            try
            {
              byte[] buff = new byte[MaxCharCount];
              int readLen = outStream.Read(buff, 0, buff.Length);
              while (readLen > 0)
                {
                    fileStream.Write(buff, 0, readLen);
                    readLen = outStream.Read(buff, 0, buff.Length);
                }
                fileStream.Close();
                outStream.Close();
                response.Close();
                return true;
            }
            catch (Exception ex)
            {
                fileStream.Close();
                outStream.Close();
                response.Close();
                if(File.Exists(path)) File.Delete(path);
                LogHelper.WriteLog(ex, string.Empty);
                return false;
            } 
        }

        /// <summary>
        /// サーバー証明書検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns>
        /// true チェックOK
        /// false チェックNG
        /// </returns>
        private static bool OnRemoteCertificateValidationCallback(
            object sender,
            System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Runs during each HTTPS handshake made by the requests in this class. It starts from
            // accepted and clears returnValue when a chain error is not purely a validity-time
            // error, when the certificate is missing or the name does not match, or, with
            // _certValidTime, when the connection time is outside the certificate's period. Each
            // outcome and a result code are recorded in a CertValidationData stored under the
            // request's host.
            bool returnValue = true;

            CertValidationData certValiddata = new CertValidationData();
            var attributes = "サーバー証明書検証";
            var info = "OnRemoteCertificateValidationCallback";

            // Senders that are not HttpWebRequest are accepted without a table entry, because the
            // host key is taken from the request.
            if (!(sender is HttpWebRequest))
            {
                LogHelper.WriteDebugLog(null, attributes + "->" + info + "sender変換失敗");
                return true;
            }

            HttpWebRequest request = (HttpWebRequest)sender;

            //証明書検査リトライではじめにコールバック関数が呼び出された際にDictionaryの初期化を行う
            if (_certValidDataTable == null)
            {
                _certValidDataTable = new Hashtable();
            }

            //検証OFFはそのまま次の処理へ
            if (_certValid == false)
            {
                // With checking turned off, any older entry for the host is removed, so the table
                // only holds results of checks that actually ran.
                if (_certValidDataTable.ContainsKey(request.Host) == true)
                {
                    _certValidDataTable.Remove(request.Host);
                }
                LogHelper.WriteDebugLog(null, request.Host + "->" + attributes + "->" + info + " Optionによるチェックスルー");
                return true;
            }

            //各エラー項目の検証
            certValiddata.SetServerData(certificate);
            certValiddata.SetRootData(chain);

            LogHelper.WriteDebugLog(null, request.Host + "->" + attributes + "->" + info + " エラー値の出力:" + sslPolicyErrors.ToString());

            // Chain errors are tolerated only when every chain status is limited to NotTimeValid
            // or NotTimeNested and at least one status is NotTimeValid. NotTimeValid alone keeps
            // the chain trusted. UntrustedRoot sets OTHER_ERROR and rejects. NotTimeNested alone
            // leaves INVALID_TIME false and also rejects.
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                //InvalidTimeがエラーか否かを判定しておく
                bool INVALID_TIME = false;
                bool OTHER_ERROR = false;
                foreach (var ChainStatus in chain.ChainStatus)
                {
                    //InvalidTimeならば
                    if ((ChainStatus.Status & X509ChainStatusFlags.NotTimeValid) == X509ChainStatusFlags.NotTimeValid)
                    {
                        INVALID_TIME = true;
                    }
                    //InvalidTime以外のエラーならば
                    if ((ChainStatus.Status & ~(X509ChainStatusFlags.NotTimeValid | X509ChainStatusFlags.NotTimeNested)) != X509ChainStatusFlags.NoError)
                    {
                        OTHER_ERROR = true;
                    }
                    LogHelper.WriteDebugLog(null, request.Host + "->" + attributes + "->" + info + " チェーンエラー:" + ChainStatus.Status.ToString());
                }

                //InvalidTime以外のエラーの場合
                if (!INVALID_TIME || OTHER_ERROR)
                {
                    certValiddata.bTrustedChain = false;
                    returnValue = false;
                }
                else
                {
                    // An expired chain still counts as trusted at this point; whether the validity
                    // period is enforced depends on the _certValidTime check below.
                    certValiddata.bTrustedChain = true;
                }
            }
            else
            {
                certValiddata.bTrustedChain = true;
            }

            // A missing certificate or a host-name mismatch is recorded in bNotRevoded and rejects
            // the connection.
            if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNotAvailable | SslPolicyErrors.RemoteCertificateNameMismatch)) != SslPolicyErrors.None)
            {
                certValiddata.bNotRevoded = false;
                returnValue = false;
            }
            else
            {
                certValiddata.bNotRevoded = true;
            }

            //証明書検査開始
            if (_certValidTime == true)
            {
                //タイムゾーンを考慮した期限切れチェック
                if (ValidationServerCertificate(certificate, chain) == false)
                {
                    certValiddata.bValidTime = false;
                    returnValue = false;
                    LogHelper.WriteDebugLog(null, request.Host + "->" + attributes + "->" + info + " 有効期限切れ:" + certificate.GetCertHashString() + " " + certificate.GetExpirationDateString());
                }
                else
                {
                    certValiddata.bValidTime = true;
                }
            }
            else
            {
                certValiddata.bValidTime = true;
            }

            //エラー値の確定(優先順に格納を行う)
            if (certValiddata.bNotRevoded == false)
            {
                // Name and chain failures share code 28057 and take priority over the
                // validity-time code 28058. A result of 0 means every recorded check passed.
                certValiddata.Result = 28057;
            }
            else if (certValiddata.bTrustedChain == false)
            {
                certValiddata.Result = 28057;
            }
            else if (certValiddata.bValidTime == false)
            {
                certValiddata.Result = 28058;
            }
            else
            {
                certValiddata.Result = 0;
            }

            // Each host keeps only its latest result; a later handshake to the same host replaces
            // it.
            if (_certValidDataTable.ContainsKey(request.Host) == true)
            {
                _certValidDataTable[request.Host] = certValiddata;
            }
            else
            {
                _certValidDataTable.Add(request.Host, certValiddata);
            }
            return returnValue;
        }

        /// <summary>
        /// サーバー証明書の有効期間チェック
        /// </summary>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private static bool ValidationServerCertificate(System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain)
        {

            // Returns false when either date string fails to parse, or when the chain's
            // VerificationTime is outside the certificate's period. Both bounds are inclusive, so
            // a time equal to the start or the end passes. The strings are parsed with
            // DateTime.TryParse under the current culture.
            bool returnValue = true;

            DateTime serverCertValidFrom;
            DateTime serverCertValidTo;

            // 接続時間を取得
            DateTime connectTime = chain.ChainPolicy.VerificationTime;

            // カメラのサーバー証明書の有効開始日・有効終了日を取得
            if (!DateTime.TryParse(certificate.GetEffectiveDateString(), out serverCertValidFrom))
            {
                returnValue = false;
            }
            if (!DateTime.TryParse(certificate.GetExpirationDateString(), out serverCertValidTo))
            {
                returnValue = false;
            }

            // サーバー時間がカメラのサーバー証明書の有効期間内じゃない場合、対象証明書への接続を破棄する。
            
            if ((connectTime < serverCertValidFrom) || (connectTime > serverCertValidTo))
            {
                returnValue = false;
            }


            return returnValue;

        }

        /// <summary>
        /// Builds the channel query fragment: ch= followed by the text MyExtensions.ToStr gives for
        /// the channel. Callers add the leading ? or &amp; themselves.
        /// </summary>
        private static string GetChannelNoParameter(CameraChannelNoT cameraChannelNo)
        {
            return "ch=" + MyExtensions.ToStr(cameraChannelNo, false);
        }

        /// <summary>
        /// Sets the two process-wide certificate flags that every later handshake callback reads;
        /// there is no per-camera setting.
        /// </summary>
        public static void SetCertValidOption(bool certValid, bool certValidTime)
        {
            _certValid = certValid;
            _certValidTime = certValidTime;
        }

        #region getdata
        public static Dictionary<string, CameraData> GetDataByColumn(List<CgiReqT> parameterList, string mac, Dictionary<string, CameraData> multiDic)
        {
            // Fetches many settings in one POST to getdata and returns them keyed by their
            // channel-1 parameter name, with the HTTP result under responseCode. Values for
            // per-channel parameters go into multiDic under their own names, and also into the
            // result when their channel is the camera's current channel. A null parameterList
            // returns "200" without sending a request, and a failed ping returns "500".
            LogHelper.WriteLogFuncIn();
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Dictionary<string, CameraData> returnMap = new Dictionary<string, CameraData>();
            CameraData cameraData = null;
            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
            string cgiParam = "";
            string post = string.Empty;
            Dictionary<string, CameraChannelNoT> multiChannelMap = new Dictionary<string, CameraChannelNoT>();

            try
            {
                // The responseCode slot is added first with a null value, so every exit path can
                // overwrite it through the indexer.
                returnMap.Add("responseCode", cameraData);
                // When PingCheck is on and the camera does not answer the ping, "500" is reported
                // and no HTTP request is made.
                if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
                {
                    cameraData = new CameraData("500", "500", "", false);
                    returnMap["responseCode"] = cameraData;
                    return returnMap;
                }

                StringBuilder strUrl = new StringBuilder();
                strUrl.Append(model.NetworkTP);
                strUrl.Append(model.IpAddress);
                strUrl.Append(":");
                strUrl.Append(model.HttpPort);
                strUrl.Append("/cgi-bin/");
                strUrl.Append("getdata");

                if (parameterList != null)
                {
                    // Works on a copy, so the caller's list is not changed by the defaults or by
                    // the support filter. RemoveAll runs after the defaults are added, so
                    // unsupported defaults never reach the request.
                    List<CgiReqT> reqList = new List<CgiReqT>(parameterList);
                    AddDefaultListValue(reqList).RemoveAll(c => !CgiParamMgr.IsCgiSupport(c));
                    post = "req=";
                    List<string> addedParams = new List<string>();
                    foreach (CgiReqT cgiReq in reqList)
                    {
                        CgiReqT req = cgiReq;
                        // Per-channel parameters keep their own name and record their channel, so
                        // response lines can be routed later. All other requests are first
                        // rewritten to the request for the camera's current channel, and the
                        // parameter name is taken from that.
                        if (MyExtensions.IsMultiChannelNCgi(req, model))
                        {
                            cgiParam = CgiParamMgr.GetCgiParamModelByIndex(req).GetParam;
                            multiChannelMap.Add(cgiParam, CgiChannelMgr.GetChannelNoByCgiReq(req));
                        }
                        else
                        {
                            req = MyExtensions.ToChannelNCgiReq(req, model.CameraChannelNo);
                            cgiParam = CgiParamMgr.GetCgiParamModelByIndex(req).GetParam;
                        }

                        //パスワード系とinstallidは取得しない
                        if (MyExtensions.IsPasswordCgiReq(req) || req == CgiReqT.installid || string.IsNullOrEmpty(cgiParam))
                        {
                            // An empty parameter name is skipped along with the password types and
                            // installid, so no empty entry enters the list.
                            continue;
                        }

                        // Different request types can resolve to the same parameter name, and
                        // addedParams keeps each name only once. Requests resolving to A, B and A
                        // give req=A,B, after the trailing comma is removed below.
                        if (!addedParams.Contains(cgiParam))
                        {
                            post += cgiParam;
                            post += ",";
                            addedParams.Add(cgiParam);
                        }
                    }
                    // Removes the trailing comma, turning req=A,B, into req=A,B. If no name was
                    // added, post is just req= with no comma; Remove(-1) then throws, and the
                    // generic catch reports "500".
                    post = post.Remove(post.LastIndexOf(","));
                }
                else
                {
                    cameraData = new CameraData("200", "200", "", false);
                    returnMap["responseCode"] = cameraData;
                    return returnMap;
                }

                request = (HttpWebRequest)WebRequest.Create(strUrl.ToString());
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the Shift-JIS byte count of post, which matches the Shift-JIS
                // writer below. The two encodings must stay the same, or the bytes written will
                // not match the declared length.
                request.ContentLength = Encoding.GetEncoding("sjis").GetByteCount(post);
                request.Credentials = new NetworkCredential(model.UserName, model.Password);
                request.KeepAlive = false;
                request.AllowAutoRedirect = true;
                request.CookieContainer = new CookieContainer();
                request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                // Removing the host's previous result means that any entry present after the call
                // comes from this request's handshake. If no handshake happens, as over plain
                // HTTP, no entry remains.
                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
                {
                    _certValidDataTable.Remove(request.Host);
                }

                using (StreamWriter writer = new StreamWriter(request.GetRequestStream(), Encoding.GetEncoding("sjis")))
                {
                    writer.Write(post);
                }
                response = (HttpWebResponse)request.GetResponse();

                // Double backslashes in the body are collapsed and the body is split into
                // CRLF-separated lines, each of the form key,value.
                string[] lines = GetDataFromResponse(response, true).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                string separator = ",";
                // The status of this successful response is stored in every CameraData built from
                // this body.
                string responseCode = GetHttpWebResponseCode(response);
                cameraData = new CameraData(responseCode, responseCode, "", false);
                returnMap["responseCode"] = cameraData;

                foreach (string line in lines)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }

                    // Each line is HTML-decoded and split at the first comma. For key,"5" pairKey
                    // is key, index becomes 4, and the value part is "5" with its quotes. A line
                    // without a comma keeps the whole line as pairKey, and because index goes from
                    // -1 to 0, the whole line is also its value.
                    string value = HttpUtility.HtmlDecode(line);
                    int index = value.IndexOf(separator);
                    string pairKey = value;
                    if (index > 0)
                    {
                        pairKey = value.Substring(0, index);
                    }
                    index++;

                    // Keys in the special map get per-key parsing in SetSpecialCgiReqValue; this
                    // rebuilds the map through GetSpecialCgiReqDic rather than using the cached
                    // property.
                    if (GetSpecialCgiReqDic().Any(i => i.Value.Equals(pairKey)))
                    {
                        value = SetSpecialCgiReqValue(value, index, pairKey);
                    }
                    else if (value.Substring(index).Contains("\\\""))
                    {
                        value = value.Substring(index).Replace("\\", "");
                    }
                    else
                    {
                        value = value.Substring(index).Trim("\"".ToCharArray()[0]);
                    }

                    cameraData = new CameraData(responseCode, value, "", false);
                    // Per-channel values go into multiDic under their own name and, when their
                    // channel is the camera's current one, also into the result under the
                    // channel-1 name. When multiDic is null they take the else branch like any
                    // other key.
                    if (multiChannelMap.ContainsKey(pairKey) && multiDic != null)
                    {
                        MyExtensions.AddOrUpdate<string, CameraData>(multiDic, pairKey, cameraData);
                        if (multiChannelMap[pairKey].Equals(model.CameraChannelNo))
                        {
                            pairKey = CgiChannelMgr.GetChannel1GetParamByChannelN(pairKey);
                            MyExtensions.AddOrUpdate<string, CameraData>(returnMap, pairKey, cameraData);
                        }
                    }
                    else
                    {
                        pairKey = CgiChannelMgr.GetChannel1GetParamByChannelN(pairKey);
                        MyExtensions.AddOrUpdate<string, CameraData>(returnMap, pairKey, cameraData);
                    }
                }
            }
            catch (WebException ex)
            {
                // An HTTP error status arrives as a WebException. Its response may be null, as on
                // a timeout, which gives "500"; a 401 without a status header gives "401".
                string errorCode = GetHttpWebResponseCode(ex.Response);
                cameraData = new CameraData(errorCode, errorCode, "", false);
                returnMap["responseCode"] = cameraData;
                LogHelper.WriteLog(ex, post);
            }
            catch (Exception ex)
            {
                cameraData = new CameraData("500", "500", "", false);
                returnMap["responseCode"] = cameraData;
                LogHelper.WriteLog(ex, post);
            }
            finally
            {
                // Closing the response and aborting the request in finally releases the connection
                // on every path, including the early returns inside the try.
                if (response != null)
                {
                    response.Close();
                    response = null;
                }

                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
                LogHelper.WriteLogFuncOut();
            }

            return returnMap;
        }
        #endregion

        #region InitCameraInfo
        public static object[] InitCameraInfo(string mac, BaseViewModel viewModel, bool isGetCapabilityInfo = false)
        {
            // Takes the CGI list for the page from the view model's GetShowPageCgiList and passes
            // it to the list overload.
            return InitCameraInfo(mac, viewModel.GetShowPageCgiList(), isGetCapabilityInfo);
        }

        public static object[] InitCameraInfo(string mac, List<CgiReqT> cgiList, bool isGetCapabilityInfo = false)
        {
            //[0]:エラー有無、[1]:エラーメッセージ、[2]:httpコード
            object[] returnValue = new object[] { false, "", "200" };
            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);

            try
            {
                // Camera data is loaded through CameraInfo.SetCameraData. Capability data is
                // requested only when asked for and only if the first step succeeded, so the
                // reported code comes from the first step that failed. An exception is logged, and
                // the array then still reports no error.
                string resCode = CameraInfo.Instance.SetCameraData(model.MacAddress, cgiList);
                if (!IsResponseCode(resCode))
                {
                    returnValue[0] = true;
                    returnValue[1] = CommonFunc.GetErrorMsg<HttpStatusCodeT>(resCode);
                    returnValue[2] = resCode;
                }

                if (isGetCapabilityInfo && !Convert.ToBoolean(returnValue[0]))
                {
                    resCode = CameraCapabilityInfo.Instance.SetCameraCapabilityInfo(model.MacAddress);
                    if (!IsResponseCode(resCode))
                    {
                        returnValue[0] = true;
                        returnValue[1] = CommonFunc.GetErrorMsg<HttpStatusCodeT>(resCode);
                        returnValue[2] = resCode;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return returnValue;
        }
        #endregion

        #region CheckResponseCode
        /// <summary>
        /// Only "200" and "204" count as success; null, empty or any other text gives false.
        /// </summary>
        public static bool IsResponseCode(string resCode)
        {
            bool returnValue = false;

            if (!string.IsNullOrEmpty(resCode))
            {
                if ("200".Equals(resCode) || "204".Equals(resCode))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Treats "500" and "503" as worth retrying; the Close methods and the plugin download
        /// below retry on exactly these codes.
        /// </summary>
        public static bool IsRetryResponseCode(string resCode)
        {
            bool returnValue = false;
            if (!string.IsNullOrEmpty(resCode))
            {
                if ("500".Equals(resCode) || "503".Equals(resCode))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// Converts a map with mixed key types into named POST parameters and returns only the HTTP
        /// code. CgiReqT keys become their SetParam names, and when path is empty the first such
        /// key supplies the CGI path from SetParamStr. String keys are used as given, and keys of
        /// other types are ignored. Two keys that resolve to the same name make Dictionary.Add
        /// throw out of this method.
        /// </summary>
        public static string SendCgiCommand(string mac, Dictionary<object, string> cgiAndVal, string path = "")
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (var cgiVal in cgiAndVal)
            {
                if (cgiVal.Key is CgiReqT)
                {
                    if (string.IsNullOrEmpty(path))
                    {
                        path = CgiParamMgr.GetCgiParamModelByIndex((CgiReqT)cgiVal.Key).SetParamStr;
                    }
                    
                    values.Add(CgiParamMgr.GetCgiParamModelByIndex((CgiReqT)cgiVal.Key).SetParam, cgiVal.Value);
                }
                else if (cgiVal.Key is string)
                {
                    values.Add(cgiVal.Key.ToString(), cgiVal.Value);
                }
            }

            return HttpPost(mac, path, values, null)[0];
        }

        /// <summary>
        /// Returns the first code in list order that is not a success, or "200" when every code
        /// succeeds or the list is empty.
        /// </summary>
        public static string GetHttpCode(List<string> httpResCodeList)
        {
            string returnValue = "200";
            foreach (string tempCode in httpResCodeList)
            {
                if (!IsResponseCode(tempCode))
                {
                    returnValue = tempCode;
                    break;
                }
            }
            return returnValue;
        }

        public static string[] HttpPost(string mac, string path, Dictionary<string, string> postData, string randomnum = null, string addUrl = "", string downLoadFilePath = "")
        {
            // Posts postData to the camera and returns [HTTP code, extracted text]. An HTML_KEY
            // entry selects one line of the reply; without it the whole body is returned. With
            // downLoadFilePath the body is saved to that file instead, and the text stays empty.
            // addUrl replaces the /cgi-bin/ prefix. The outer finally fills both slots on every
            // path, including the return after a failed ping.
            LogHelper.WriteLogFuncIn();

            var returnResult = "200";

            //返り値、[0]にはhttpコード、[1]にはhtml_keyの値
            string[] str = new string[2];
            string line = string.Empty;
            string lineget = string.Empty;
            string keyData = string.Empty;

            try
            {
                string post = string.Empty;
                //データ取得アドレス
                string url = string.Empty;

                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
                //ネットワーク未接続でアプリケーションが返答しなくなることの修正
                if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
                {
                    //500サーバ内部エラー
                    returnResult = "500";
                    str[0] = returnResult;
                    str[1] = string.Empty;
                    return str;
                }

                if (postData != null)
                {
                    // HTML_KEY only selects the reply line, so it is taken out before encoding to
                    // keep it out of the body. This changes the dictionary the caller passed in.
                    if(postData.ContainsKey("HTML_KEY"))
                    {
                        keyData = postData["HTML_KEY"];
                        postData.Remove("HTML_KEY");
                    }
                    // randomnum is passed by ref; when null or empty, a fresh number is generated
                    // for this post.
                    post = GetParamString(postData, mac, ref randomnum);
                }
                url = model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString();
                if (string.IsNullOrEmpty(addUrl))
                {
                    url += "/cgi-bin/";
                }
                else
                {
                    url += addUrl;
                }
                url += path;

                //post時に漢字対応
                UTF8Encoding uTF8Encoding = new UTF8Encoding(false);
                char[] charData = uTF8Encoding.GetChars(Encoding.UTF8.GetBytes(post));

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                request.Credentials = new NetworkCredential(model.UserName, model.Password);
                request.KeepAlive = false;
                request.AllowAutoRedirect = true;
                request.CookieContainer = new CookieContainer();
                //タイムアウト時間の設定を行う
                request.Timeout = 30 * 1000;
                request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
                {
                    _certValidDataTable.Remove(request.Host);
                }
                HttpWebResponse response = null;
                try
                {
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream(), uTF8Encoding))
                    {
                        writer.Write(charData, 0, charData.Length);
                    } 
                    response = (HttpWebResponse)request.GetResponse();
                    returnResult = GetHttpWebResponseCode(response);

                    if (!string.IsNullOrEmpty(downLoadFilePath))
                    {
                        // A failed file write turns the result into "500", which
                        // IsRetryResponseCode treats as retryable.
                        returnResult = DownLoadFile(response, downLoadFilePath) ? returnResult : "500";
                    }

                    else
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            if (!string.IsNullOrEmpty(keyData))
                            {
                                // Lines are matched case-insensitively against keyData. The value
                                // is the text between the first and second '=', trimmed and with
                                // semicolons removed. For var html_key = "abc"; the result is
                                // "abc", quotes included. If no line matches, the text stays
                                // empty.
                                while (reader.Peek() != -1)
                                {
                                    line = reader.ReadLine();
                                    if (line.ToLower().Contains(keyData.ToLower()))
                                    {
                                        lineget = line.Split("=".ToCharArray()[0])[1].Trim().Replace(";", string.Empty);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                lineget = reader.ReadToEnd();
                            }
                        }
                    }

                }
                catch (WebException ex)
                {
                    // An error status raised as a WebException keeps its code, and the body is not
                    // read.
                    returnResult = GetHttpWebResponseCode(ex.Response);
                    LogHelper.WriteLog(ex, string.Format("HttpCode={0}", returnResult));
                }
                catch (Exception ex)
                {
                    returnResult = "500";
                    LogHelper.WriteLog(ex, string.Empty);
                }
                finally
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                str[0] = returnResult;
                str[1] = lineget;
                LogHelper.WriteLogFuncOut();
            }

            return str;
        }

        public static Image GetServerOverlayImage(string imageSourcePath)
        {
            // Downloads an image from a complete URL and decodes it. It returns null after a
            // failed ping, for a URL that does not create an HttpWebRequest, or on any error. The
            // ping check uses the currently selected camera, not one chosen by MAC.
            Image imgReturn = null;
            try
            {
                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfo();

                if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
                {
                    return null;
                }

                // A random number is appended as the rnd query parameter, so each call requests a
                // different URL. Because ?rnd= is added directly, imageSourcePath should not
                // already contain a query.
                WebRequest request = WebRequest.Create(imageSourcePath + "?rnd=" + new Random().Next().ToString());

                HttpWebRequest webRequest = request as HttpWebRequest;

                if (webRequest != null)
                {
                    webRequest.ServerCertificateValidationCallback += OnRemoteCertificateValidationCallback;

                    if (_certValidDataTable != null && _certValidDataTable.ContainsKey(webRequest.Host) == true)
                    {
                        _certValidDataTable.Remove(webRequest.Host);
                    }

                    imgReturn = Image.FromStream(request.GetResponse().GetResponseStream());
                }
                else
                {
                    LogHelper.WriteLogInfo("request == null");
                }

            }
            catch (WebException ex)
            {
                imgReturn = null;
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", GetHttpWebResponseCode(ex.Response)));
            }
            catch (Exception ex)
            {
                imgReturn = null;
                LogHelper.WriteLog(ex, string.Empty);
            }
            return imgReturn;
        }

        public static string HttpGet(string mac, string path, Dictionary<string, string> getDataParameter, string randomnum, string key = "", string addUrl = "")
        {
            // Sends a GET with the encoded parameters as the query and returns one string whose
            // meaning depends on key. With "responseCode" it is the HTTP code, with an empty key
            // the whole body, and with any other key the value from the first line that contains
            // that key. Errors return the code from GetHttpWebResponseCode or "500". After a
            // failed ping it returns "500" for responseCode and an empty string otherwise.
            LogHelper.WriteLogFuncIn();

            // This setting applies to the whole process: it sets TLS 1.1 and 1.2 for every later
            // request that goes through ServicePointManager, not just this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // 通信NG時、空文字を返却する
            var returnStr = string.Empty;

            string get = string.Empty;
            //データ取得アドレス
            string url = string.Empty;
            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);

            try
            {
                if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
                {
                    //「responseCode」のようにで、Http_codeを取得する場合、下記のようにする
                    if ("responseCode".Equals(key))
                    {
                        return "500";
                    }
                    return string.Empty;
                }

                if (getDataParameter != null)
                {
                    get = GetParamString(getDataParameter, mac, ref randomnum);
                }

                url = model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString();
                if (string.IsNullOrEmpty(addUrl))
                {
                    url += "/cgi-bin/";
                }
                else
                {
                    url += addUrl;
                }
                url += path;

                // The ? is appended even when get is empty, so the URL then ends in ?.
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url + "?" + get);
                request.Method = "GET";
                request.Credentials = new NetworkCredential(model.UserName, model.Password);
                request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
                {
                    _certValidDataTable.Remove(request.Host);
                }

                HttpWebResponse response = null;
                string line2 = "";
                // Set before the request, so a key that matches no line returns "200" rather than
                // an empty string.
                returnStr = "200";
                try
                {
                    response = (HttpWebResponse)request.GetResponse();

                    //「responseCode」のようにで、Http_codeを取得する場合、下記のようにする
                    if ("responseCode".Equals(key))
                    {
                        returnStr = GetHttpWebResponseCode(response);
                    }
                    //通常のGetデータの場合
                    else
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                        {
                            if (!string.IsNullOrEmpty(key))
                            {
                                while (reader.Peek() != -1)
                                {
                                    line2 = reader.ReadLine();
                                    // The line is lower-cased but key is not, so only a lowercase
                                    // key can match. The value is taken between the first and
                                    // second '=', as in HttpPost.
                                    if (line2.ToLower().Contains(key))
                                    {
                                        returnStr = line2.Split("=".ToCharArray()[0])[1].Trim().Replace(";", string.Empty);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                returnStr = reader.ReadToEnd();
                            }
                        }
                    }
                }
                //返事の大まかなエラーをここで捕獲できる。400幾　や　500幾のエラー
                catch (WebException ex)
                {
                    returnStr = GetHttpWebResponseCode(ex.Response);
                    LogHelper.WriteLog(ex, string.Format("HttpCode={0}", returnStr));
                    return returnStr;
                }
                catch (Exception ex)
                {
                    returnStr = "500";
                    LogHelper.WriteLog(ex, string.Empty);
                    return returnStr;
                }
                finally
                {
                    if (response != null)
                    {
                        response.Close();
                    }

                    if (request != null)
                    {
                        request.Abort();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                LogHelper.WriteLogFuncOut();
            }

            return returnStr;
        }

        #region CloseArea
        /// <summary>
        /// VMD Close
        /// </summary>
        /// <param name="model">EnlargeThumbnailViewModel</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string CloseMotionDetectionArea(EnlargeThumbnailViewModel model, bool isShowProgress)
        {
            // Stops VMD reporting by posting uid from VmdGiUID, connect=stop and the camera's
            // multi-camera parameters to vmd_report. A "500" or "503" is retried after one second,
            // for up to three posts. The sleep also follows a third retryable reply, and the last
            // code is returned.
            LogHelper.WriteLogFuncIn();
            //最終判定全体エラー値
            var ret = "200"; //成功

            //VMD撤去
            try
            {
                string[] strarr = null;
                Dictionary<string, string> p = new Dictionary<string, string>();
                p.Add("uid", model.VmdGiUID);
                // Splitting "connect=stop" on '=' gives the key connect and the value stop.
                strarr = "connect=stop".Split("=".ToCharArray()[0]);
                p.Add(strarr[0], strarr[1]);
                CommonFunc.AddMultiCameraParameter(CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(model.MacAddress), p);

                const int retryNum = 3;
                for (int retry = 1; retry <= retryNum; retry++)
                {
                    ret = HttpPost(model.MacAddress, "vmd_report", p, null)[0];
                    if (IsRetryResponseCode(ret))
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }

            }
            catch (WebException ex)
            {
                // HttpPost reports failures as codes rather than throwing them, so these handlers
                // see exceptions raised while the parameters are built.
                ret = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", ret));
            }
            catch (Exception ex)
            {
                ret = "500";
                LogHelper.WriteLog(ex, string.Empty);
            }

            LogHelper.WriteLogFuncOut();
            return ret;
        }

        /// <summary>
        /// SCD Close
        /// </summary>
        /// <param name="mode">動体検知模式</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string CloseSCDArea(EnlargeThumbnailViewModel mode, bool isShowProgress)
        {
            // Stops SCD reporting with uid from SCDGiUID, connect=stop and kind=1, without
            // multi-camera parameters. A "500" or "503" is retried up to three times, one second
            // apart.
            LogHelper.WriteLogFuncIn();
            //最終判定全体エラー値
            var ret = "200"; //成功

            //SCD撤去
            try
            {
                string[] strarr = null;
                Dictionary<string, string> p = new Dictionary<string, string>();
                p.Add("uid", mode.SCDGiUID);
                strarr = "connect=stop".Split("=".ToCharArray()[0]);
                p.Add(strarr[0], strarr[1]);
                strarr = "kind=1".Split("=".ToCharArray()[0]);
                p.Add(strarr[0], strarr[1]);

                const int retryNum = 3;
                for (int retry = 1; retry <= retryNum; retry++)
                {
                    ret = HttpPost(mode.MacAddress, "vmd_report", p, null)[0];
                    if (IsRetryResponseCode(ret))
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (WebException ex)
            {
                ret = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", ret));
            }
            catch (Exception ex)
            {
                ret = "500";
                LogHelper.WriteLog(ex, string.Empty);
            }

            LogHelper.WriteLogFuncOut();
            return ret;
        }

        /// <summary>
        /// AUDIO Close
        /// </summary>
        /// <param name="mode">音声検知模式</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string CloseAudioArea(EnlargeThumbnailViewModel mode, bool isShowProgress)
        {
            // Stops audio detection by posting uid from AudioGiUID and connect=stop to
            // audiodetect_report, with the same three-attempt, one-second retry on "500" or "503".
            LogHelper.WriteLogFuncIn();
            //最終判定全体エラー値
            var ret = "200"; //成功

            //音声検知撤去
            try
            {
                string[] strarr = null;
                Dictionary<string, string> p = new Dictionary<string, string>();
                p.Add("uid", mode.AudioGiUID);
                strarr = "connect=stop".Split("=".ToCharArray()[0]);
                p.Add(strarr[0], strarr[1]);

                const int retryNum = 3;
                for (int retry = 1; retry <= retryNum; retry++)
                {
                    ret = HttpPost(mode.MacAddress, "audiodetect_report", p, null)[0];
                    if (IsRetryResponseCode(ret))
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (WebException ex)
            {
                ret = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", ret));
            }
            catch (Exception ex)
            {
                ret = "500";
                LogHelper.WriteLog(ex, string.Empty);
            }

            LogHelper.WriteLogFuncOut();
            return ret;
        }
        #endregion

        #region Plugin
        /// <summary>
        /// ローカル保存用にプラグインソフトを検索する
        /// </summary>
        /// <param name="mode">EnlargeThumbnailViewModel</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string DownloadPluginSoftware(EnlargeThumbnailViewModel mode, string path)
        {
            //最終判定全体エラー値
            var ret = "200"; //成功

            //PluginSoftware検索
            try
            {
                // Downloads the plugin package by posting kind=plugin to data_download, with path
                // as the target file. A "500" or "503", including a failed file write, is retried
                // after three seconds, for up to three posts. DownLoadFile deletes a partial file,
                // so each retry writes the file from the start.
                Dictionary<string, string> p = new Dictionary<string, string>();
                p.Add("kind", "plugin");

                const int retryNum = 3;
                for (int retry = 1; retry <= retryNum; retry++)
                {
                    ret = HttpPost(mode.MacAddress, "data_download", p, null, string.Empty, path)[0];
                    if (IsRetryResponseCode(ret))
                    {
                        Thread.Sleep(3000);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (WebException ex)
            {
                ret = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", ret));
            }
            catch (Exception ex)
            {
                ret = "500";
                LogHelper.WriteLog(ex, string.Empty);
            }

            return ret;
        }
        #endregion

        public static bool IsRemoteFileExists(string fileUrl)
        {
            // Any response the request gets counts as existing. Every exception gives false,
            // including an HTTP error status such as 404 raised as a WebException. The request
            // uses the default GET and sets no credentials.
            bool isExists = false;
            WebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(fileUrl);
                request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
                {
                    _certValidDataTable.Remove(request.Host);
                }

                response = request.GetResponse();
                isExists = true;
            }
            catch (Exception ex)
            {
                isExists = false;
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
            return isExists;
        }

        public static Tuple<string, string> GetVmdScdAreaGUID(string mac,string pageId)
        {
            // Reads the area page for VMD_AREA, SCD_AREA or AUDIO_ALARM and returns (HTTP code,
            // giuid value). guid starts as "LOCK" and stays that way when no line contains giuid
            // or the request fails. An unknown pageId requests the bare /cgi-bin/ path. After a
            // failed ping the second item is empty, not "LOCK".
            LogHelper.WriteLogFuncIn();

            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
            if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
            {
                return new Tuple<string, string>("500", string.Empty);
            }

            //cgi-bin/get_vmdarea?ch=1
            string url = model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString() + "/cgi-bin/";
            if("VMD_AREA".Equals(pageId))
            {
                url += "get_vmdarea";
                
                //指定画面がNextシリーズ対応カメラであったら
                if (model.IsNextMultiCamera())
                {
                    url += "?";
                    url += GetChannelNoParameter(model.CameraChannelNo);
                }
            }
            else if ("SCD_AREA".Equals(pageId))
            {
                url += "get_scdarea";
            }
            else if ("AUDIO_ALARM".Equals(pageId))
            {
                url += "get_ad";
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

            if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
            {
                _certValidDataTable.Remove(request.Host);
            }
            request.Method = "GET";
            request.Credentials = new NetworkCredential(model.UserName, model.Password);

            HttpWebResponse response = null;
            string line = string.Empty;
            string guid = "LOCK";
            string responseCode = string.Empty;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                responseCode = GetHttpWebResponseCode(response);
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                {
                    while (reader.Peek() != -1)
                    {
                        line = reader.ReadLine();
                        // giuid is matched case-insensitively, and its value is the text between
                        // the first and second '=', trimmed and without semicolons.
                        if (line.ToLower().Contains("giuid"))
                        {
                            guid = line.Split("=".ToCharArray()[0])[1].Trim().Replace(";", string.Empty);
                            break;
                        }
                    }
                }
            }
            catch (WebException e)
            {
                string strTemp = GetHttpWebResponseCode(e.Response);
                LogHelper.WriteLog(e, string.Format("HttpCode={0}", strTemp));
                responseCode = strTemp;
            }
            catch (Exception e)
            {
                responseCode = "500";
                LogHelper.WriteLog(e, string.Empty);
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }
                LogHelper.WriteLogFuncOut();
            }

            return new Tuple<string, string>(responseCode, guid);
        }

        #region
        /// <summary>
        /// get_capability?ch=1&amp;connect=get&amp;camcaps=1
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static Dictionary<string, string> GetCameraCapability(string mac, string flag)
        {
            // Requests get_capability with flag appended as given, so flag must include its own
            // leading ?. Each key=value line is stored with a lower-cased key and the text between
            // the first and second '='. responseCode is added after the body is read. A line
            // without '=' or a repeated key throws inside the try, and the catch returns the pairs
            // read so far with "500".
            Dictionary<string, string> returnMap = new Dictionary<string, string>();

            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
            if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
            {
                returnMap.Add("responseCode", "500");
                return returnMap;
            }

            StringBuilder strUrl = new StringBuilder();
            strUrl.Append(model.NetworkTP);
            strUrl.Append(model.IpAddress);
            strUrl.Append(":");
            strUrl.Append(model.HttpPort);
            strUrl.Append("/cgi-bin/");
            strUrl.Append("get_capability");
            strUrl.Append(flag);

            HttpWebRequest hrequest = (HttpWebRequest)WebRequest.Create(strUrl.ToString());
            hrequest.Method = "GET";
            hrequest.Credentials = new NetworkCredential(model.UserName, model.Password);
            hrequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

            if (_certValidDataTable != null && _certValidDataTable.ContainsKey(hrequest.Host) == true)
            {
                _certValidDataTable.Remove(hrequest.Host);
            }
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)hrequest.GetResponse();
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                {
                    //ストリームの'一行ずつ読む
                    string line = "";
                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        if (!string.IsNullOrEmpty(line))
                        {
                            returnMap.Add(line.Split("=".ToCharArray()[0])[0].ToLower(), line.Split("=".ToCharArray()[0])[1]);
                        }
                    }

                }
                returnMap.Add("responseCode", GetHttpWebResponseCode(response));
            }
            catch (Exception e)
            {
                if (e is WebException && ((WebException)e).Response != null)
                {
                    returnMap.Add("responseCode", GetHttpWebResponseCode(((WebException)e).Response));
                }
                else
                {
                    returnMap.Add("responseCode", "500");
                }
                LogHelper.WriteLog(e, string.Empty);
                return returnMap;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

                if (hrequest != null)
                {
                    hrequest.Abort();
                }
            }

            return returnMap;
        }
        #endregion

        public static string GetRandomnum(string mac)
        {
            // Draws four bytes from the cryptographic generator and clears the sign bit, giving a
            // value from 0 to 2147483647. It is formatted as 16 uppercase hex digits with leading
            // zeros, so 255 gives 00000000000000FF.
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            long rand1 = BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;
            return rand1.ToString("X16");
        }

        #region Image_upload
        public static string CameraPostImage(string filePath, string mac)
        {
            // Uploads a file as the overlay_image part of a multipart POST to image_upload,
            // followed by Randomnum and the multi-camera fields, and returns the HTTP code. The
            // whole body is built in memory first, so ContentLength is known before sending. The
            // file is opened before the try, so a missing or locked file throws to the caller; a
            // failed ping returns "500" before the file is touched.
            LogHelper.WriteLogFuncIn();
            
            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
            //ネットワーク未接続でこのcgiが返答しなくなることの修正
            if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
            {
                return "500";
            }

            string randomnum = GetRandomnum(mac);
            StringBuilder url = new StringBuilder();
            string returnStr = "200";
            MemoryStream memStream = new MemoryStream();

            url.Append(model.NetworkTP);
            url.Append(model.IpAddress);
            url.Append(":");
            url.Append(model.HttpPort.ToString());
            url.Append("/cgi-bin/");
            url.Append("image_upload");

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url.ToString());
            // The boundary is dashes plus the current tick count in hex, so it differs between
            // calls. Each part starts with -- followed by the boundary.
            string boundary = "---------------" + DateTime.Now.Ticks.ToString("x");
            byte[] boundarybytes = Encoding.ASCII.GetBytes("--" + boundary + "\r\n");
            //送信元のファイルを読み込むストリーム
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            //区切り文字を最後に追加
            byte[] trailer = Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");

            request.Method = "POST";
            request.Timeout = 90 * 1000;
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Credentials = new NetworkCredential(model.UserName, model.Password);
            request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

            if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
            {
                _certValidDataTable.Remove(request.Host);
            }

            //Post用のヘッダー書き込み
            string formitem = string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n", "overlay_image", Path.GetFileName(filePath));

            byte[] headerbytes = Encoding.UTF8.GetBytes(formitem);

            //Postデータ（ストリーム）をMemStreamへ転送
            memStream.Write(boundarybytes, 0, boundarybytes.Length);
            memStream.Write(headerbytes, 0, headerbytes.Length);

            byte[] buffer = new byte[MaxCharCount];
            int bytesRead = 0;
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                memStream.Write(buffer, 0, bytesRead);
            }

            Dictionary<string, string> stringDict = new Dictionary<string, string>() {
                { "Randomnum", randomnum } };

            CommonFunc.AddMultiCameraParameter(model, stringDict);

            // Each field header begins with CRLF, which also ends the part before it, so the file
            // bytes are followed by CRLF before the next boundary. The trailer --boundary-- then
            // closes the body.
            string stringKeyHeader = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
            foreach (byte[] formitembytes in from string key in stringDict.Keys
                                             select Encoding.UTF8.GetBytes(string.Format(stringKeyHeader, key, stringDict[key])))
            {
                memStream.Write(formitembytes, 0, formitembytes.Length);
            }
            memStream.Write(trailer, 0, trailer.Length);
            request.ContentLength = memStream.Length;

            HttpWebResponse response = null;
            try
            {
                // 画像送信処理
                Stream requestStream = request.GetRequestStream();
                // The memory stream is rewound and copied into one array, so the whole body is
                // written in a single call of exactly ContentLength bytes.
                memStream.Position = 0;
                byte[] tempBuffer = new byte[memStream.Length];
                memStream.Read(tempBuffer, 0, tempBuffer.Length);
                memStream.Close();
                requestStream.Write(tempBuffer, 0, tempBuffer.Length);
                requestStream.Close();

                response = (HttpWebResponse)request.GetResponse();
                returnStr = GetHttpWebResponseCode(response);
            }
            catch (WebException ex)
            {
                returnStr = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", returnStr));
            }
            catch (Exception ex)
            {
                returnStr = "500";
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                // The file stream is closed on every path once the request has been prepared.
                if (fileStream != null)
                {
                    fileStream.Close();
                }

                if (response != null)
                {
                    response.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }

                LogHelper.WriteLogFuncOut();
            }

            return returnStr;
        }
        #endregion

        #region PingIPAddress
        /// <summary>
        /// Ping確認
        /// </summary>
        /// <param name="strIP">対象カメラのIP</param>
        /// <returns></returns>
        public static bool PingIpaddress(string strIP)
        {
            // Sends one ICMP echo with a 1000 ms timeout. Only Success counts, and any exception,
            // such as one for an unresolvable name, gives false. Each call can therefore add up to
            // about a second before a request.
            bool returnValue = false;
            try
            {
                Ping p1 = new Ping();
                PingReply rpy = p1.Send(strIP, 1000);

                if (rpy.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    returnValue = true;
                }
            }
            catch (Exception)
            {
                returnValue = false;
            }

            return returnValue;
        }
        #endregion

        #region get_value_range
        /// <summary>
        /// get_value_range
        /// </summary>
        /// <param name="mac"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static Dictionary<string, string> GetValueRangeOfCGI(string mac, CameraChannelNoT? cameraChannelNo = null)
        {
            // Requests get_value_range, optionally for one channel, and returns each key=value
            // line with the key unchanged. Unlike GetCameraCapability, a successful read adds no
            // responseCode entry; that key appears only after a failed ping or when the request or
            // the parsing fails.
            LogHelper.WriteLogFuncIn();

            Dictionary<string, string> returnMap = new Dictionary<string, string>();

            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
            
            if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
            {
                returnMap.Add("responseCode", "500");
                return returnMap;
            }

            StringBuilder strUrl = new StringBuilder();
            strUrl.Append(model.NetworkTP);
            strUrl.Append(model.IpAddress);
            strUrl.Append(":");
            strUrl.Append(model.HttpPort);
            strUrl.Append("/cgi-bin/");
            strUrl.Append("get_value_range");
            if (cameraChannelNo != null && cameraChannelNo.HasValue)
            {
                strUrl.Append("?");
                strUrl.Append(GetChannelNoParameter((CameraChannelNoT)cameraChannelNo));
            }

            HttpWebRequest hrequest = (HttpWebRequest)WebRequest.Create(strUrl.ToString());
            hrequest.Method = "GET";
            hrequest.Credentials = new NetworkCredential(model.UserName, model.Password);
            hrequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

            if (_certValidDataTable != null && _certValidDataTable.ContainsKey(hrequest.Host) == true)
            {
                _certValidDataTable.Remove(hrequest.Host);
            }

            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)hrequest.GetResponse();
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                {
                    //ストリームの'一行ずつ読む
                    string line = "";
                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        if (!string.IsNullOrEmpty(line))
                        {
                            // Text after a second '=' is dropped. A line without '=' or a repeated
                            // key throws into the catch, which returns the partial map with an
                            // error code.
                            string[] lineSet = line.Split("=".ToCharArray()[0]);
                            returnMap.Add(lineSet[0], lineSet[1]);
                        }
                    }

                }
            }
            catch (Exception e)
            {
                if (e is WebException && ((WebException)e).Response != null)
                {
                    returnMap.Add("responseCode", GetHttpWebResponseCode(((WebException)e).Response));
                }
                else
                {
                    returnMap.Add("responseCode", "500");
                }
                LogHelper.WriteLog(e, string.Empty);
                return returnMap;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

                if (hrequest != null)
                {
                    hrequest.Abort();
                }

                LogHelper.WriteLogFuncOut();
            }

            return returnMap;
        }
        #endregion

        #region json 関連
        //静止画を取得する。Key: True:成功, False:失敗、Value: httpコード
        public static KeyValuePair<bool, string> GetStillPicture(string mac, int size, out Image image, CameraChannelNoT? cameraChannelNo = null)
        {
            // Requests camera?resolution=size, optionally for one channel, with a five-second
            // timeout, and decodes the reply into image. The pair is (true, HTTP code) on success
            // and (false, code) otherwise, with image left null on failure.
            LogHelper.WriteLogFuncIn();
            var returnResult = new KeyValuePair<bool, string>();
            HttpWebRequest hreq = null;
            HttpWebResponse hres = null;

            image = null;

            try
            {
                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);

                //ネットワーク未接続でこのcgiが返答しなくなることの修正
                if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
                {
                    returnResult = new KeyValuePair<bool, string>(false, "500");
                }
                else
                {
                    //CGI用URLを生成する
                    string strURL = "";
                    strURL = model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString() + "/cgi-bin/camera?resolution=" + size.ToString();
                    if (cameraChannelNo != null && cameraChannelNo.HasValue)
                    {
                        strURL += "&";
                        strURL += GetChannelNoParameter((CameraChannelNoT)cameraChannelNo);
                    }

                    hreq = (HttpWebRequest)WebRequest.Create(strURL);
                    hreq.Method = "GET";
                    hreq.KeepAlive = false;
                    hreq.Timeout = 5 * 1000;
                    hreq.Credentials = new NetworkCredential(model.UserName, model.Password);
                    hreq.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                    if (_certValidDataTable != null && _certValidDataTable.ContainsKey(hreq.Host) == true)
                    {
                        _certValidDataTable.Remove(hreq.Host);
                    }

                    hres = (HttpWebResponse)hreq.GetResponse();
                    Stream st = hres.GetResponseStream();

                    //static画像
                    image = Image.FromStream(st);

                    st.Close();
                    hres.Close();

                    returnResult = new KeyValuePair<bool, string>(true, GetHttpWebResponseCode(hres));
                }

            }
            catch (WebException ex)
            {
                string tempResCode = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", tempResCode));
                returnResult = new KeyValuePair<bool, string>(false, tempResCode);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
                returnResult = new KeyValuePair<bool, string>(false, "500");
            }
            finally
            {
                if (hreq != null)
                {
                    hreq.Abort();
                }
                LogHelper.WriteLogFuncOut();
            }
            return returnResult;
        }
        #endregion

        #region get_application_data
        public static Tuple<string, string> GetApplicationData(string mac, string installId)
        {
            // Posts getApplicationPreference with the installId to adam.cgi through
            // PostDataForJson and returns (HTTP code, preference node as text).
            var postData = new Dictionary<string, string> {
            { "methodName", "getApplicationPreference" },
            { "installId", installId }
            };

            return PostDataForJson(mac, "adam.cgi", postData, "preference");
        }
        #endregion

        #region getapplicationlist.cgi
        public static Tuple<string, string> GetApplicationInfo(string mac)
        {
            // GETs the application list from adam.cgi and returns (HTTP code, appList node as JSON
            // text). A reply without appList makes the JObject indexer return null and ToString
            // throw, so the result is ("500", empty).
            LogHelper.WriteLogFuncIn();
            HttpWebRequest hreq = null;
            HttpWebResponse hres = null;
            string returnValue = string.Empty;
            string returnCode = string.Empty;
            try
            {
                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);

                //ネットワーク未接続でこのcgiが返答しなくなることの修正
                if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
                {
                    return new Tuple<string, string>("500", string.Empty);
                }

                //CGI用URLを生成する
                StringBuilder strURL = new StringBuilder();
                strURL.Append(model.NetworkTP);
                strURL.Append(model.IpAddress);
                strURL.Append(":");
                strURL.Append(model.HttpPort);
                strURL.Append("/cgi-bin/adam.cgi?methodName=getApplicationList");

                hreq = (HttpWebRequest)WebRequest.Create(strURL.ToString());
                hreq.Method = "GET";
                hreq.KeepAlive = false;
                hreq.Credentials = new NetworkCredential(model.UserName, model.Password);
                hreq.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(hreq.Host) == true)
                {
                    _certValidDataTable.Remove(hreq.Host);
                }
                hres = (HttpWebResponse)hreq.GetResponse();
                string tempRes = GetDataFromResponse(hres);
                returnCode = GetHttpWebResponseCode(hres);
                JObject jRes = JObject.Parse(tempRes);
                returnValue = jRes["appList"].ToString();                
                hres.Close();
            }
            catch (WebException ex)
            {
                returnCode = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", returnCode));
            }
            catch (Exception ex)
            {
                returnCode = "500";
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                if (hres != null)
                {
                    hres.Close();
                }
                LogHelper.WriteLogFuncOut();
            }
            return new Tuple<string, string>(returnCode, returnValue);
        }
        #endregion

        #region GetAdamDataJson
        /// <summary>
        /// adamdata.cgi関連の通信情報
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="path"></param>
        /// <param name="getDataParameter"></param>
        /// <param name="nodeStr"></param>
        /// <param name="randomnum"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static Tuple<string, string> GetDataForJson(string mac, string path, Dictionary<string, string> getDataParameter, string nodeStr, string randomnum = null)
        {
            // GETs path with the encoded parameters and returns (HTTP code, nodeStr node as text);
            // this method does no ping check. On success the code is read from the response after
            // finally has run. Failures return the error code with an empty value.
            LogHelper.WriteLogFuncIn();
            HttpWebRequest hreq = null;
            HttpWebResponse hres = null;
            string returnValue = string.Empty;
                                
            try
            {

                string get = string.Empty;
                //データ取得アドレス
                string url = string.Empty;
                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
                                    
                url = model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString();
                url += "/cgi-bin/";                
                url += path;

                if (getDataParameter != null)
                {
                    get = GetParamString(getDataParameter, mac, ref randomnum);
                }

                hreq = (HttpWebRequest)HttpWebRequest.Create(url + "?" + get);
                hreq.Method = "GET";
                hreq.KeepAlive = false;
                hreq.Credentials = new NetworkCredential(model.UserName, model.Password);
                hreq.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(hreq.Host) == true)
                {
                    _certValidDataTable.Remove(hreq.Host);
                }

                hres = (HttpWebResponse)hreq.GetResponse();
                string tempRes = GetDataFromResponse(hres);
                JObject jRes = JObject.Parse(tempRes);
                returnValue = jRes[nodeStr].ToString();
                hres.Close();
			}
            catch (WebException ex)
            {
                returnValue = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", returnValue));
                return new Tuple<string, string>(returnValue, string.Empty);
            }
            catch (Exception ex)
            {
                returnValue = "500";
                LogHelper.WriteLog(ex, string.Empty);
                return new Tuple<string, string>(returnValue, string.Empty);
            }
            finally
            {
                if (hreq != null)
                {
                    hreq.Abort();
                }
                LogHelper.WriteLogFuncOut();
            }
            return new Tuple<string, string>(GetHttpWebResponseCode(hres), returnValue);
        }

        /// <summary>
        /// Post方式获取网页中的json-文本类容
        /// </summary>
        /// <param name="mac">Mac地址</param>
        /// <param name="path">目标路径</param>
        /// <param name="getDataParameter">添加的参数</param>
        /// <param name="nodeStr">指定的解析的属性</param>
        /// <param name="randomnum"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static Tuple<string, string> PostDataForJson(string mac, string path, Dictionary<string, string> getDataParameter, string nodeStr, string randomnum = null)
        {
            // POSTs the encoded parameters as Shift-JIS form data and returns (HTTP code, nodeStr
            // node as text). The body is parsed as JSON for any status code, with backslashes left
            // as received, but the node is read only for a success code. A body that is not JSON,
            // or a missing node, gives ("500", empty).
            LogHelper.WriteLogFuncIn();
            Tuple<string, string> ret = null;
            //Post request
            string returnStr = "200";
            HttpWebRequest request = null;
            HttpWebResponse response = null;

            try
            {
                //データ取得アドレス
                string url = string.Empty;
                //データ取得Post文字列
                string post = string.Empty;

                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
                url = model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString();
                url += "/cgi-bin/";
                url += path;
                //データ取得Post文字列
                if (getDataParameter != null)
                {
                    post = GetParamString(getDataParameter, mac, ref randomnum);

                    // For uninstallApplication, everything from the first commandRandomnum text
                    // onward is cut off, which also removes the Randomnum field at the end. If
                    // that text is absent, IndexOf returns -1, Substring throws, and the result is
                    // ("500", empty).
                    if (getDataParameter.ContainsKey("methodName") && getDataParameter["methodName"] == "uninstallApplication")
                    {
                        post = post.Substring(0, post.IndexOf("commandRandomnum"));
                    }
                    
                }

                //---↓ここから、通信処理---↓
                request = (HttpWebRequest)HttpWebRequest.Create(url.ToString());
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = Encoding.GetEncoding("sjis").GetByteCount(post);

                request.Credentials = new NetworkCredential(model.UserName, model.Password);
                request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
                {
                    _certValidDataTable.Remove(request.Host);
                }
                //送信用ストリーム
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream(), Encoding.GetEncoding("sjis")))
                {
                    writer.Write(post);
                }
                response = (HttpWebResponse)request.GetResponse();

                returnStr = GetHttpWebResponseCode(response);

                JObject jsonData = JObject.Parse(GetDataFromResponse(response, false));
                if (IsResponseCode(returnStr))
                {
                    ret = new Tuple<string, string>(returnStr, jsonData[nodeStr].ToString());
                }
                else
                {
                    ret = new Tuple<string, string>(returnStr, string.Empty);
                }
                response.Close();
            }
            catch (WebException ex)
            {
                returnStr = GetHttpWebResponseCode(ex.Response);
                LogHelper.WriteLog(ex, string.Format("HttpCode={0}", returnStr));
                return new Tuple<string, string>(returnStr, string.Empty);
            }
            catch (Exception ex)
            {
                returnStr = "500";
                LogHelper.WriteLog(ex, string.Empty);
                return new Tuple<string, string>(returnStr, string.Empty);
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
                LogHelper.WriteLogFuncOut();
            }
            return ret;
        }
        #endregion

        #region time_info
        public static void IsInitJson(string json, string mac, ref Dictionary<string, AI_VMDAreaJsonData> jsonObj)
        {
            // Replaces the contents of jsonObj with the entries read from a JSON array, keyed by
            // prefName. The text is encoded as UTF-16, which DataContractJsonSerializer
            // recognizes. A repeated prefName or malformed JSON is logged and leaves the
            // dictionary partly filled or empty. A null json throws before Clear, so the old
            // contents stay.
            try
            {
                using (MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
                {
                    jsonObj.Clear();
                    var tempDataList = new DataContractJsonSerializer(typeof(List<AI_VMDAreaJsonData>)).ReadObject(memoryStream) as List<AI_VMDAreaJsonData>;
                    foreach (AI_VMDAreaJsonData temp in tempDataList)
                    {
                        jsonObj.Add(temp.prefName, temp);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }
        #endregion

        #region adam.cgi Randomnum
        public static string GetAdamRandomnum(string mac, int type, string postDataStr)
        {
            // GETs adam.cgi with postDataStr as the raw query and extracts a 16-character random
            // value from the page script. The scheme comes from HttpsState, not NetworkTP, and
            // there is no ping check. An empty result means the marker was not found or the
            // request failed.
            LogHelper.WriteLogFuncIn();
            string returnStr = string.Empty;

            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
            StringBuilder strUrl = new StringBuilder();
            strUrl.Append(model.HttpsState ? "https://" : "http://");
            strUrl.Append(model.IpAddress);
            strUrl.Append(":");
            strUrl.Append(model.HttpPort);
            strUrl.Append("/cgi-bin/adam.cgi?");
            strUrl.Append(postDataStr);

            HttpWebRequest hrequest = (HttpWebRequest)WebRequest.Create(strUrl.ToString());
            hrequest.Method = "GET";
            hrequest.Credentials = new NetworkCredential(model.UserName, model.Password);
            hrequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

            if (_certValidDataTable != null && _certValidDataTable.ContainsKey(hrequest.Host) == true)
            {
                _certValidDataTable.Remove(hrequest.Host);
            }
            HttpWebResponse response = null;
            

            //Get request
            string read = "=";
            try
            {
                response = (HttpWebResponse)hrequest.GetResponse();
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                {
                    read = reader.ReadToEnd();
                    // Offset 20 skips the 19-character marker "let random_param = " plus one more
                    // character before taking 16 characters. The fallback marker is 18 characters
                    // long, so its offset is 19. If the body is too short after the marker,
                    // Substring throws and the result is empty.
                    int i = read.IndexOf("let random_param = ");
                    if (i != -1)
                    {
                        returnStr = read.Substring(i + 20, 16);
                    }
                    else
                    {
                        i = read.IndexOf("let randomParam = ");
                        if (i != -1)
                        {
                            returnStr = read.Substring(i + 19, 16);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
                return "";
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

                if (hrequest != null)
                {
                    hrequest.Abort();
                }
                LogHelper.WriteLogFuncOut();
            }
            return returnStr;
        }
        #endregion

        #region ExtendUI-SetData関連
        public static string IsToBase64(string strPostData)
        {
            // Null or empty input gives an empty string. Other text is encoded with
            // Encoding.Default, so the bytes depend on what that encoding is on the running
            // platform.
            if(string.IsNullOrEmpty(strPostData))
            {
                return string.Empty;
            }
            return Convert.ToBase64String(Encoding.Default.GetBytes(strPostData));
        }
        #endregion

        #region
        public static string[] HttpPostHeatmapCsvAndImage(string mac, string path, Dictionary<string, string> postData, string csvFilePath, string jpgFilePath, bool isLoad)
        {
            // Posts like HttpPost but passes the response to CommonFunc.WriteHeatmapCsvAndImage.
            // The array holds [0] the HTTP code, [1] that call's return value, [2] the value
            // written through its ref argument, [3] the CSV path after the call and [4] nowPath as
            // text. After a failed ping only slots 0 to 2 are set, slot 3 keeps its empty string,
            // and slot 4 is null.
            LogHelper.WriteLogFuncIn();

            var returnValue = "200";
            var str = new string[5];
            str[3] = string.Empty;

            try
            {
                string post = string.Empty;
                string url = string.Empty;

                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);

                if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
                {
                    returnValue = "500";
                    str[0] = returnValue;
                    str[1] = string.Empty;
                    str[2] = string.Empty;
                    return str;
                }

                if (postData != null)
                {
                    // post is passed, still empty, as the random-number argument, so a fresh
                    // number is generated into it before post is overwritten with the encoded
                    // string.
                    post = GetParamString(postData, mac, ref post);
                }

                url = model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString();
                url += "/cgi-bin/";
                url += path;

                UTF8Encoding uTF8Encoding = new UTF8Encoding(false);
                char[] charData = uTF8Encoding.GetChars(Encoding.UTF8.GetBytes(post));

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.ToString());
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                request.Credentials = new NetworkCredential(model.UserName, model.Password);
                request.KeepAlive = false;
                request.AllowAutoRedirect = true;
                request.CookieContainer = new CookieContainer();
                request.Timeout = 30 * 1000;
                request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
                {
                    _certValidDataTable.Remove(request.Host);
                }

                HttpWebResponse response = null;
                try
                {
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream(), uTF8Encoding))
                    {
                        writer.Write(charData, 0, charData.Length);
                    }
                    response = (HttpWebResponse)request.GetResponse();

                    returnValue = GetHttpWebResponseCode(response);
                    var nowPath = 0;
                    str[1] = CommonFunc.WriteHeatmapCsvAndImage(response, ref str[2], ref csvFilePath, ref jpgFilePath, ref nowPath, isLoad);
                    str[3] = csvFilePath;
                    str[4] = nowPath.ToString();
                }
                catch (WebException ex)
                {
                    returnValue = GetHttpWebResponseCode(ex.Response);
                    LogHelper.WriteLog(ex, string.Format("HttpCode={0}", returnValue));
                }
                catch (Exception ex)
                {
                    returnValue = "500";
                    LogHelper.WriteLog(ex, string.Empty);
                }
                finally
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
                str[1] = string.Empty;
            }
            finally
            {
                str[0] = returnValue;
                LogHelper.WriteLogFuncOut();
            }

            return str;
        }
        #endregion

        #region giExtAppInstallId
        public static Tuple<string, string> GetGiExtAppInstallId(string mac, string extUrl)
        {
            // GETs extUrl under /cgi-bin/ and returns (HTTP code, install id). The first line
            // containing giExtAppInstallId, matched case-sensitively, supplies the text between
            // the first and second '='. An empty value is returned as it is; otherwise it goes
            // through MyExtensions.ToInt with default 0 and then ToHexStr. If no line matches, the
            // id stays empty.
            LogHelper.WriteLogFuncIn();

            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
            if (model.OptionDataClass.PingCheck && !PingIpaddress(model.IpAddress))
            {
                return new Tuple<string, string>("500", string.Empty);
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(model.NetworkTP + model.IpAddress + ":" + model.HttpPort.ToString() + "/cgi-bin/" + extUrl);
            request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

            if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host) == true)
            {
                _certValidDataTable.Remove(request.Host);
            }
            request.Method = "GET";
            request.Credentials = new NetworkCredential(model.UserName, model.Password);

            HttpWebResponse response = null;
            string line = string.Empty;
            string installId = string.Empty;
            string responseCode = string.Empty;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                responseCode = GetHttpWebResponseCode(response);
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                {
                    while (reader.Peek() != -1)
                    {
                        line = reader.ReadLine();
                        if (line.Contains("giExtAppInstallId"))
                        {
                            installId = line.Split("=".ToCharArray()[0])[1].Trim().Replace(";", string.Empty);
                            if (string.IsNullOrEmpty(installId))
                            {
                                break;
                            }
                            installId = MyExtensions.ToHexStr(MyExtensions.ToInt(installId, 0));
                            break;
                        }
                    }
                }
            }
            catch (WebException e)
            {
                responseCode = GetHttpWebResponseCode(e.Response);
                LogHelper.WriteLog(e, string.Format("HttpCode={0}", responseCode));
            }
            catch (Exception e)
            {
                responseCode = "500";
                LogHelper.WriteLog(e, string.Empty);
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }
                LogHelper.WriteLogFuncOut();
            }

            return new Tuple<string, string>(responseCode, installId);
        }
        #endregion
    }
}
