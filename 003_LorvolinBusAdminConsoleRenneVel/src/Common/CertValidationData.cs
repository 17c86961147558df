using System.Security.Cryptography.X509Certificates;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Result of one server-certificate check made by HttpHelper's validation callback: the
    /// certificate data and which checks passed. Result is 0 when all passed, otherwise the
    /// message id of the first failed check.
    /// </summary>
    public class CertValidationData
    {
        public bool bTrustedChain { get; set; }
        public bool bNotRevoded { get; set; }
        public bool bValidTime { get; set; }
        public int Result { get; set; }

        public string ServerSubject { get; private set; }
        public string ServerIssuer { get; private set; }
        public string ServerValidFrom { get; private set; }
        public string ServerValidTo { get; private set; }
        public string RootSubject { get; private set; }

        /// <summary>
        /// サーバー証明書の情報を保持する
        /// </summary>
        public void SetServerData(X509Certificate certificate)
        {
            if (certificate == null)
            {
                return;
            }
            ServerSubject = certificate.Subject;
            ServerIssuer = certificate.Issuer;
            ServerValidFrom = certificate.GetEffectiveDateString();
            ServerValidTo = certificate.GetExpirationDateString();
        }

        /// <summary>
        /// ルート証明書(チェーンの最後)の情報を保持する
        /// </summary>
        public void SetRootData(X509Chain chain)
        {
            if (chain == null || chain.ChainElements.Count == 0)
            {
                return;
            }
            RootSubject = chain.ChainElements[chain.ChainElements.Count - 1].Certificate.Subject;
        }
    }
}
