namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Decodes the hashed values of the product's configuration file (AdminConsoleConfig.xml,
    /// CountryIsCh). The key and the scheme are not part of this code, so no decoding is done
    /// here: DecodeHash gives an empty string, which the caller treats as "flag not set".
    /// </summary>
    public class AESCryptographyManager
    {
        private readonly int m_KeyNo;

        public AESCryptographyManager(int keyNo)
        {
            m_KeyNo = keyNo;
        }

        public string DecodeHash(string hash)
        {
            return string.Empty;
        }
    }
}
