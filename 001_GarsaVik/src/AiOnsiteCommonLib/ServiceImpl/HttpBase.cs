/*
 * Provides the shared HTTPS certificate check and the error-code mapping for HTTP service classes.
 * SetCertValidOption writes two static flags that the certificate callback of every instance
 * reads, so a change applies process-wide to callbacks that run after it. The callback starts from
 * acceptance and clears its result on chain, availability, name or date failures;
 * ValidationServerCertificate supplies the date test. GetHttpWebResponseCode turns a WebException
 * status into a response-code string and an HttpStatusCode.
 */
using GarsaVik.AiOnsiteCommonLib.Common;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteCommonLib.Service;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using System;
using System.Collections;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace GarsaVik.AiOnsiteCommonLib.ServiceImpl
{
    public class HttpBase
    {
        /// <summary>
        /// 証明書検証データ
        /// </summary>
        protected static Hashtable _certValidDataTable;

        /// <summary>
        /// 証明書チェック
        /// </summary>
        protected static bool _certValid;

        /// <summary>
        /// 証明書期限チェック
        /// </summary>
        protected static bool _certValidTime;

        /// <summary>
        /// エンドポイント
        /// </summary>
        protected static string IPEndPoint { get; set; }

        /// <summary>
        /// アドレス
        /// </summary>
        protected static string IPEndAddress { get; set; }

        /// <summary>
        /// 証明書の有効期限をチェックするかどうかを設定する
        /// </summary>
        /// <param name="certValid">チェック・・・true チェックしない・・・false</param>
        public static void SetCertValidOption(bool certValid, bool certValidTime)
        {
            // Both static flags default to false. Until this method is called, the callback
            // therefore accepts every certificate that comes from an HttpWebRequest.
            _certValid = certValid;
            _certValidTime = certValidTime;
        }

        /// <summary>
        /// RemoteCertificateValidationCallback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns>true：エラーなし、false：エラーあり</returns>
        protected bool OnRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            var result = true;

            // 証明書失敗想定時はスルー
            if (!(sender is HttpWebRequest request))
            {
                // Callbacks whose sender is not an HttpWebRequest are accepted without any check.
                return result;
            }

            if (_certValidDataTable == null)
            {
                // The table is created lazily here. In this code, entries are only ever removed,
                // keyed by the request host.
                _certValidDataTable = new Hashtable();
            }

            // 証明書検証を行わない場合
            if (!_certValid)
            {
                // 証明書検証失敗トレースを削除
                if (_certValidDataTable.ContainsKey(request.Host))
                {
                    _certValidDataTable.Remove(request.Host);
                }

                // Trueを返し証明書エラーとしない
                return true;
            }

            // 証明書のエラーを確認
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                // 証明書の期限切れじゃない場合
                var hasCertTimeException = false;

                // 有効期限以外の問題
                var hasOtherChainException = false;

                // 証明書のチェーンの状態を1つずつ確認
                foreach (var status in chain.ChainStatus)
                {
                    // 有効期限がおかしい場合
                    if ((status.Status & X509ChainStatusFlags.NotTimeValid) == X509ChainStatusFlags.NotTimeValid)
                    {
                        hasCertTimeException = true;
                    }

                    // 有効期限以外の問題がある場合
                    if ((status.Status & ~(X509ChainStatusFlags.NotTimeValid | X509ChainStatusFlags.NotTimeNested)) != X509ChainStatusFlags.NoError)
                    {
                        // Masking out the two time flags leaves any other chain problem as a
                        // non-zero value.
                        hasOtherChainException = true;
                    }
                }

                // 証明書チェーンで有効期限以外の問題があった場合はエラー
                if (!hasCertTimeException || hasOtherChainException)
                {
                    // Chain errors are tolerated only when they are purely time-related: at least
                    // one element must report NotTimeValid, and no element may carry any flag
                    // other than NotTimeValid or NotTimeNested. For example, statuses
                    // [NotTimeValid] keep the result true, while [NotTimeValid, UntrustedRoot] or
                    // [NotTimeNested] alone set it to false.
                    result = false;
                }
            }

            // 無効な証明書の場合
            if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNotAvailable | SslPolicyErrors.RemoteCertificateNameMismatch)) != SslPolicyErrors.None)
            {
                // This check runs even when the chain check passed, so a missing certificate or a
                // host-name mismatch always rejects.
                result = false;
            }

            // 証明書日付チェック
            if (_certValidTime && !ValidationServerCertificate(certificate, chain))
            {
                // With the date check on, an expired certificate that the chain step tolerated is
                // still rejected here. The chain tolerance therefore only matters when
                // _certValidTime is false.
                result = false;
            }
            
            return result;
        }

        /// <summary>
        /// サーバー認証証明書の日付チェック
        /// </summary>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <returns>true：日付正数、false：日付超過</returns>
        private static bool ValidationServerCertificate(X509Certificate certificate, X509Chain chain)
        {
            // The result is true only when both certificate date strings parse and the chain
            // policy's verification time lies between them, with both ends included.
            var isInvalid = true;

            var sDate = chain.ChainPolicy.VerificationTime;
            // DateTime.TryParse uses the current culture. A failed parse leaves the date at
            // DateTime.MinValue and marks the result false.
            if (!DateTime.TryParse(certificate.GetEffectiveDateString(), out var effecDate))
            {
                isInvalid = false;
            }
            if (!DateTime.TryParse(certificate.GetExpirationDateString(), out var expDate))
            {
                isInvalid = false;
            }

            if (sDate < effecDate || sDate > expDate)
            {
                isInvalid = false;
            }

            return isInvalid;
        }

        /// <summary>
        /// WebExceptionのステータスを応答ステータスに変える
        /// </summary>
        /// <param name="status"></param>
        /// <param name="resCode"></param>
        /// <returns></returns>
        protected HttpStatusCode GetHttpWebResponseCode(WebExceptionStatus status, ref string resCode)
        {
            try
            {
                // ConnectFailure maps to "404", Timeout to "408", and every other status,
                // including ProtocolError, to "500". The string is written back through resCode,
                // so the caller receives the code as well as the returned status.
                switch (status)
                {
                    case WebExceptionStatus.ConnectFailure:
                        resCode = "404";
                        break;

                    case WebExceptionStatus.Timeout:
                        resCode = "408";
                        break;

                    default:
                        resCode = "500";
                        break;
                }
            }
            catch (Exception)
            {
                resCode = "500";
            }

            // The returned HttpStatusCode is the StatusCode of whatever
            // CommonUtils.GetEnumProperty finds in HttpStatusCodeT for the resCode string.
            return CommonUtils.GetEnumProperty<HttpStatusCodeT>(resCode).StatusCode;
        }
    }
}
