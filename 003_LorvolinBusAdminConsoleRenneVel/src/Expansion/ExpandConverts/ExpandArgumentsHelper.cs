/*
 * Builds a command-line argument string in a StringBuilder, one quoted value per SetArguments
 * call, so calls can be chained. Each overload creates a builder when given null and puts one
 * space before every value except the first. It returns the same builder through the out
 * parameter, which the caller must use when passing null, since its own variable stays null.
 * Strings go through EscapeArgument so embedded quotes and trailing backslashes survive
 * Windows-style argument parsing.
 */
using System.Text;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandConverts
{
    /// <summary>
    /// 設定を"~0x20~0x22+ test +~0x22~0x20~0x22~0x22" 方式に処理するヘルパークラスです。
    /// </summary>
    public class ExpandArgumentsHelper
    {
        /// <summary>
        /// 少し工夫していまして「\"&lt;+文字列+&gt;\"」という形に処理します。
        /// </summary>
        /// <param name="sbArguments"></param>
        /// <param name="strParam"></param>
        /// <param name="sbArgs"></param>
        public static void SetArguments(StringBuilder sbArguments, string strParam, out StringBuilder sbArgs)
        {
            if (sbArguments == null)
            {
                sbArguments = new StringBuilder();
            }
            if (sbArguments.Length > 0)
            {
                sbArguments.Append(" ");
            }

            // Only non-empty strings are escaped. A null or empty string becomes an empty quoted
            // pair, so the argument still holds its position.
            if (!string.IsNullOrEmpty(strParam))
            {
                sbArguments.Append("\"" + EscapeArgument(strParam) + "\"");
            }
            else
            {
                sbArguments.Append("\"\"");
            }
            sbArgs = sbArguments;
        }

        /// <summary>
        /// 少し工夫していまして「\"&lt;+数値+&gt;\"」という形に処理します。
        /// </summary>
        /// <param name="sbArguments"></param>
        /// <param name="iParam"></param>
        /// <param name="sbArgs"></param>
        public static void SetArguments(StringBuilder sbArguments, int iParam, out StringBuilder sbArgs)
        {
            if (sbArguments == null)
            {
                sbArguments = new StringBuilder();
            }
            if (sbArguments.Length > 0)
            {
                sbArguments.Append(" ");
            }

            sbArguments.Append("\"" + iParam.ToString() + "\"");
            sbArgs = sbArguments;
        }

        /// <summary>
        /// 少し工夫していまして「\"&lt;+bool値+&gt;\"」という形に処理します。
        /// </summary>
        /// <param name="sbArguments"></param>
        /// <param name="iParam"></param>
        /// <param name="sbArgs"></param>
        public static void SetArguments(StringBuilder sbArguments, bool iParam, out StringBuilder sbArgs)
        {
            if (sbArguments == null)
            {
                sbArguments = new StringBuilder();
            }
            if (sbArguments.Length > 0)
            {
                sbArguments.Append(" ");
            }

            // Booleans are written as a quoted 1 or 0, not as True or False.
            sbArguments.Append(iParam ? "\"1\"" : "\"0\"");
            sbArgs = sbArguments;
        }

        /// <summary>
        /// 引用符で囲む引数の中の「\"」と「\\」をエスケープします。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeArgument(string value)
        {
            StringBuilder sbEscaped = new StringBuilder();
            int backslashes = 0;
            foreach (char c in value)
            {
                // Backslashes are only counted here, because how many to write depends on the
                // character that follows them.
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // Before a quote, each pending backslash is doubled and one more escapes the
                    // quote itself. For example, a, backslash, quote, b comes out with three
                    // backslashes before the quote.
                    sbEscaped.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are literal, so the counted ones are
                    // written unchanged.
                    sbEscaped.Append('\\', backslashes);
                }
                backslashes = 0;
                sbEscaped.Append(c);
            }
            // Trailing backslashes are doubled because SetArguments adds the closing quote right
            // after them. A value ending in one backslash therefore ends in two, and the quote is
            // not read as escaped.
            sbEscaped.Append('\\', backslashes * 2);
            return sbEscaped.ToString();
        }
    }
}
