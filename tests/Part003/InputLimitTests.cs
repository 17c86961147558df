/*
 * Drives the InputLimitModelMgr singleton through one helper. The helper passes the model, the
 * typed string and a ref text that the manager may overwrite. After each call, the tests read the
 * manager's shared FixStatus flag to see whether the text was replaced.
 */
using Lorvolin.Bus.AdminConsole.RenneVel;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The input check behind the text boxes (InputLimitModelMgr): while typing, text is taken back;
    /// on focus loss the empty, length and range checks run.
    /// </summary>
    public class InputLimitTests
    {
        /// <summary>
        /// InputLimitT.OK goes in as the incoming result, and the box type stays Default unless a
        /// test asks for PassWord.
        /// </summary>
        private static InputLimitT Check(InputLimitModel model, string typed, ref string text, CallCheckTypeT when, TextBoxCustomType type = TextBoxCustomType.Default)
        {
            return InputLimitModelMgr.Instance.InputLimit(model, typed, ref text, type, when, InputLimitT.OK);
        }

        [Fact]
        public void TypingTakesBackWhatIsNotAllowed()
        {
            var digits = new InputLimitModel { WordsFlag = WordsFlagT.ValidOneNumber, MaxLength = 4 };
            string text = "12";
            // Under ValidOneNumber a letter is refused: text keeps the last good value "12" and
            // FixStatus is set.
            Assert.Equal(InputLimitT.InputWrong, Check(digits, "12a", ref text, CallCheckTypeT.InputtIng));
            Assert.True(InputLimitModelMgr.Instance.FixStatus);
            Assert.Equal("12", text);

            // Length is not an error while typing: "12345" is cut to MaxLength 4, giving "1234"
            // with OK.
            Assert.Equal(InputLimitT.OK, Check(digits, "12345", ref text, CallCheckTypeT.InputtIng));
            Assert.True(InputLimitModelMgr.Instance.FixStatus);
            Assert.Equal("1234", text);
        }

        [Fact]
        public void LeavingTheBoxChecksEmptyLengthAndRange()
        {
            string text = null;
            var port = new InputLimitModel { WordsFlag = WordsFlagT.ValidOneNumber, Min = 1, Max = 65535 };
            // The port model leaves AcceptEmpty unset, so empty gives NeedInput0. 70000 is above
            // Max 65535, so it gives InputWrong.
            Assert.Equal(InputLimitT.NeedInput0, Check(port, "", ref text, CallCheckTypeT.LostFocus));
            Assert.Equal(InputLimitT.InputWrong, Check(port, "70000", ref text, CallCheckTypeT.LostFocus));
            Assert.Equal(InputLimitT.OK, Check(port, "80", ref text, CallCheckTypeT.LostFocus));
            Assert.Equal("80", text);

            // AcceptEmpty lets an empty password through, while "abc" is under MinLength 8 and
            // gives PasswordLess.
            var password = new InputLimitModel { MinLength = 8, AcceptEmpty = true };
            Assert.Equal(InputLimitT.PasswordLess, Check(password, "abc", ref text, CallCheckTypeT.LostFocus, TextBoxCustomType.PassWord));
            Assert.Equal(InputLimitT.OK, Check(password, "", ref text, CallCheckTypeT.LostFocus, TextBoxCustomType.PassWord));
        }
    }
}
