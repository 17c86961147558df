/*
 * Fetches one still image from a camera over HTTP and chooses which local network address the
 * request leaves from. GetStillPicture takes candidate local addresses from the adapter IP held in
 * IPEndPoint, or uses only the address remembered in IPEndAddress. It binds the request to each
 * candidate in turn and returns on the first image received. A working address is stored in
 * IPEndAddress and used alone on later calls. An address abandoned after repeated bind attempts is
 * kept in _isErrIp and skipped on the next full scan. Each call rewrites IPEndPoint while it runs,
 * so calls on one instance share that state.
 */
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Service;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Text;
using SysDrawing = System.Drawing;

namespace GarsaVik.AiOnsiteCommonLib.ServiceImpl
{
    public class HttpProcessImpl : HttpBase, IHttpProcess
    {
        #region 宣告
        /// <summary>
        /// Holds one address only, so a second address that fails the same way replaces the first.
        /// </summary>
        private string _isErrIp { get; set; }
        #endregion
        #region 建構子
        public HttpProcessImpl() { }
        /// <summary>
        /// adapterIp becomes IPEndPoint, the value from which GetStillPicture derives its candidate
        /// local addresses.
        /// </summary>
        public HttpProcessImpl(string adapterIp)
        {
            IPEndPoint = adapterIp;
        }

        public void SetNetworkAdapterIP(string ip)
        {
            IPEndPoint = ip;
        }
        #endregion
        #region 實作
        /// <summary>
        /// 用Http Get到Cache
        /// </summary>
        /// <param name="httpInputData">鏡頭連線資料</param>
        /// <returns>HttpOutputData</returns>
        public HttpOutputData GetStillPicture(HttpInputData httpInputData)
        {
            List<string> ips = new List<string>();
            // Saved because the loop overwrites IPEndPoint with each candidate, and it must be
            // restored when no address works.
            string adapterIp = IPEndPoint;
            if (string.IsNullOrEmpty(IPEndAddress))
            {
                ips = CommonUtils.GetNetworkIPs(IPEndPoint);
            }
            else
            {
                ips.Add(IPEndAddress);
            }


            HttpOutputData httpOutputData = new HttpOutputData();
            foreach (var _tmpip in ips)
            {
                // The failed address is skipped only during a full scan; a remembered address is
                // always tried.
                if (_tmpip == _isErrIp && string.IsNullOrEmpty(IPEndAddress))
                {
                    continue;
                }
                IPEndPoint = _tmpip;
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                Bitmap originalBitmap = null;
                try
                {
                    //圖片大小
                    httpInputData.Url = string.Format("/cgi-bin/camera?resolution={0}", httpInputData.ImageSize);
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append(httpInputData.NetworkTP);
                    stringBuilder.Append(httpInputData.IpAddress);
                    stringBuilder.Append(":");
                    stringBuilder.Append(httpInputData.Port);
                    stringBuilder.Append(httpInputData.Url);
                    stringBuilder.Append("&");
                    stringBuilder.Append("ch");
                    stringBuilder.Append("=");
                    stringBuilder.Append(httpInputData.CameraChannelNo);
                    request = (HttpWebRequest)WebRequest.Create(stringBuilder.ToString());
                    request.Method = "GET";
                    request.KeepAlive = false;
                    request.Timeout = httpInputData.Timeout ?? 90000; //預設取連線失敗時間是100秒，這邊指定90秒。
                    request.Credentials = new NetworkCredential(httpInputData.UserName, httpInputData.Password);
                    request.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
                    if (_certValidDataTable != null && _certValidDataTable.ContainsKey(request.Host))
                    {
                        _certValidDataTable.Remove(request.Host);
                    }
                    int retryCount = 0;
                    // The ServicePoint asks this delegate for the local endpoint before each
                    // connection attempt. It reads IPEndPoint at call time, and port 0 lets the
                    // system pick the port. On the fourth call the address is recorded in
                    // _isErrIp, and the exception abandons the request so it lands in one of the
                    // catch blocks below.
                    request.ServicePoint.BindIPEndPointDelegate = delegate
                    {
                        if (retryCount >= 3)
                        {
                            _isErrIp = IPEndPoint;
                            throw new Exception();
                        }
                        retryCount++;
                        return new IPEndPoint(IPAddress.Parse(IPEndPoint), 0);
                    };
                    response = (HttpWebResponse)request.GetResponse();
                    Stream stream = response.GetResponseStream();
                    if (originalBitmap != null)
                    {
                        originalBitmap.Dispose();
                        originalBitmap = null;
                    }
                    // The MemoryStream is left undisposed because a Bitmap built from a stream
                    // needs that stream for as long as the bitmap lives.
                    MemoryStream imageStream = new MemoryStream();
                    stream.CopyTo(imageStream);
                    originalBitmap = new Bitmap(imageStream);
                    // InfoData gets entries only on success, so the reused httpOutputData never
                    // gathers data from failed attempts; after all failures it carries the status
                    // of the last one.
                    httpOutputData.InfoData.Add(new MachineInfoData("Image", string.Empty, originalBitmap));
                    httpOutputData.InfoData.Add(new MachineInfoData("Type", response.ContentType, null));
                    httpOutputData.ResStatusCode = response.StatusCode;
                    stream.Close();
                    response.Close();
                    IPEndAddress = IPEndPoint; //記録後續就使用該IP
                    return httpOutputData;
                }
                catch (WebException e)
                {
                    string webExceptionCode = "200";
                    // webExceptionCode is passed by ref, so ResCode holds whatever
                    // GetHttpWebResponseCode leaves there, starting from "200".
                    HttpStatusCode httpStatusCode = GetHttpWebResponseCode(e.Status, ref webExceptionCode);
                    httpOutputData.ResStatusCode = httpStatusCode;
                    httpOutputData.ResCode = webExceptionCode;
                }
                catch (Exception)
                {
                    httpOutputData.ResStatusCode = HttpStatusCode.InternalServerError;
                }
                finally
                {
                    if (request != null)
                    {
                        request.Abort();
                    }
                }
                // Reached only after a failure. When a remembered address was in use, the list
                // held just that one, so the loop ends and IPEndAddress stays set for the next
                // call.
                if (!string.IsNullOrEmpty(IPEndAddress))
                {
                    break;
                }
            }
            // When every address failed none is kept, and the adapter is set back so that the next
            // call tries all of its addresses again.
            if(string.IsNullOrEmpty(IPEndAddress))
                IPEndPoint = adapterIp;
            return httpOutputData;
        }
        #endregion
    }
}
