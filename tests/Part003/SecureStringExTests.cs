using System.Security;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Xunit;

namespace Tests.Part003
{
    public class SecureStringExTests
    {
        private static SecureString Secure(string text)
        {
            var s = new SecureString();
            foreach (char c in text) s.AppendChar(c);
            return s;
        }

        [Fact]
        public void PasswordsCompareByContentAndConvertBack()
        {
            Assert.True(SecureStringEx.Equals(Secure("pass1"), Secure("pass1")));
            Assert.False(SecureStringEx.Equals(Secure("pass1"), Secure("pass2")));
            Assert.False(SecureStringEx.Equals(Secure("pass1"), null));
            Assert.Equal("pass1", Secure("pass1").ConvertToString());
        }
    }
}
