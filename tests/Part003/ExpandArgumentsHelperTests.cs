/*
 * Checks that chained SetArguments calls, the first passing a null builder, build one command line
 * of quoted, space-separated arguments.
 */
using System.Text;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandConverts;
using Xunit;

namespace Tests.Part003
{
    public class ExpandArgumentsHelperTests
    {
        [Fact]
        public void ArgumentsAreQuotedSpacedAndEscaped()
        {
            ExpandArgumentsHelper.SetArguments(null, "C:\\dir\\", out StringBuilder sb);
            ExpandArgumentsHelper.SetArguments(sb, "say \"hi\"", out sb);
            ExpandArgumentsHelper.SetArguments(sb, "", out sb);
            ExpandArgumentsHelper.SetArguments(sb, 42, out sb);
            ExpandArgumentsHelper.SetArguments(sb, true, out sb);
            ExpandArgumentsHelper.SetArguments(sb, false, out sb);

            // The trailing backslash is doubled so it cannot escape the closing quote, inner
            // quotes get a backslash, empty text stays "", and true and false become 1 and 0.
            Assert.Equal("\"C:\\dir\\\\\" \"say \\\"hi\\\"\" \"\" \"42\" \"1\" \"0\"", sb.ToString());
        }
    }
}
