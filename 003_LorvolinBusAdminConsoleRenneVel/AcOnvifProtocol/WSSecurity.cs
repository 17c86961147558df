using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace CustomChannel.WS_Security
{
    /// <summary>
    /// Token kinds a binding can put in its WS-Security header.
    /// </summary>
    public enum WSSecurityTokenType
    {
        None = 0,
        UsernameToken = 1,
    }

    /// <summary>
    /// WS-Security settings of a binding: the token kind and the username token.
    /// </summary>
    public class WSSecurityInfomation
    {
        public WSSecurityTokenType TokenType { get; set; } = WSSecurityTokenType.None;

        public WSUsernameToken UsernameToken { get; set; }
    }

    /// <summary>
    /// WS-Security UsernameToken with a password digest:
    /// Base64(SHA-1(nonce + created + password)). Created is the local UTC time moved by
    /// OffsetUtcTime, the difference to the device's clock.
    /// </summary>
    public class WSUsernameToken
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        public const string PasswordDigestType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";
        public const string Base64EncodingType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

        public WSUsernameToken(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>Device UTC minus local UTC.</summary>
        public TimeSpan OffsetUtcTime { get; set; } = TimeSpan.Zero;

        /// <summary>
        /// Builds the wsse:Security header element, or null when there is no user name.
        /// </summary>
        public XElement CreateSecurityHeader()
        {
            if (string.IsNullOrEmpty(UserName))
            {
                return null;
            }
            byte[] nonce = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(nonce);
            }
            string created = (DateTime.UtcNow + OffsetUtcTime).ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
            string digest = ComputeDigest(nonce, created, Password ?? "");

            XNamespace wsse = WsseNamespace;
            XNamespace wsu = WsuNamespace;
            return new XElement(wsse + "Security",
                new XAttribute(XNamespace.Xmlns + "wsse", WsseNamespace),
                new XAttribute(XNamespace.Xmlns + "wsu", WsuNamespace),
                new XElement(wsse + "UsernameToken",
                    new XElement(wsse + "Username", UserName),
                    new XElement(wsse + "Password", new XAttribute("Type", PasswordDigestType), digest),
                    new XElement(wsse + "Nonce", new XAttribute("EncodingType", Base64EncodingType), Convert.ToBase64String(nonce)),
                    new XElement(wsu + "Created", created)));
        }

        /// <summary>Base64(SHA-1(nonce + created + password)).</summary>
        public static string ComputeDigest(byte[] nonce, string created, string password)
        {
            byte[] createdBytes = Encoding.UTF8.GetBytes(created);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(password);
            byte[] all = new byte[nonce.Length + createdBytes.Length + passwordBytes.Length];
            Buffer.BlockCopy(nonce, 0, all, 0, nonce.Length);
            Buffer.BlockCopy(createdBytes, 0, all, nonce.Length, createdBytes.Length);
            Buffer.BlockCopy(passwordBytes, 0, all, nonce.Length + createdBytes.Length, passwordBytes.Length);
            using (var sha1 = SHA1.Create())
            {
                return Convert.ToBase64String(sha1.ComputeHash(all));
            }
        }
    }
}
