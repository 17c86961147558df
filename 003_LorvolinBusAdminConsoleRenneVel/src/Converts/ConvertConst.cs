namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    /// <summary>
    /// Defines const of ConvertSupport.
    /// </summary>
    internal static class ConvertConst
    {
        /// <summary>
        /// The separator of signal or multiple request value.
        /// </summary>
        public const char ValSeparator = '|';

        /// <summary>
        /// The separator of Set function and CGIReq class.
        /// </summary>
        public const char FuncSeparator = '.';

        /// <summary>
        /// Flag of function type.
        /// </summary>
        public const string FuncTypeFlg = "()";

        /// <summary>
        /// Int list valid strings regex expression.
        /// </summary>
        public const string IntListRegex = "^[0-9]*$";

        /// <summary>
        /// Remove blanks regex expression.
        /// </summary>
        public const string RemoveBlankRegex = @"[\s]+";

        /// <summary>
        /// The string of EnumCgiReq and Expression.
        /// </summary>
        public const string EnumCgiReq = "CgiReqT";

        /// <summary>
        /// Logic operator "And" with suffix space.
        /// </summary>
        public const string LogicOpAnd = "AND ";

        /// <summary>
        /// Logic operator "Or" with suffix space.
        /// </summary>
        public const string LogicOpOr = "OR ";

        /// <summary>
        /// Upper character of For logic operator "And".
        /// </summary>
        public const char LogicOpAndUpper = 'A';

        /// <summary>
        /// Lower character of For logic operator "And".
        /// </summary>
        public const char LogicOpAndLower = 'a';

        /// <summary>
        /// Upper character of For logic operator "Or".
        /// </summary>
        public const char LogicOpOrUpper = 'O';

        /// <summary>
        /// Lower character of For logic operator "Or".
        /// </summary>
        public const char LogicOpOrLower = 'o';

        /// <summary>
        /// Start of expression group character.
        /// </summary>
        public const char ExprGroupStChar = '(';

        /// <summary>
        /// End of expression group character.
        /// </summary>
        public const char ExprGroupEdChar = ')';

        /// <summary>
        /// Expression blank character.
        /// </summary>
        public const char ExprBlankChar = ' ';

        /// <summary>
        /// Expression blank string.
        /// </summary>
        public const string ExprBlankStr = " ";

        /// <summary>
        /// Expression min length.
        /// </summary>
        public const int ExprMinLen = 4;

        /// <summary>
        /// "Equal" operator.
        /// </summary>
        public const string OperatorEqual = "==";

        /// <summary>
        /// "Not equal" operator.
        /// </summary>
        public const string OperatorNotEqual = "!=";

        /// <summary>
        /// Template of the value range expression.
        /// </summary>
        public const string ValTemplate = "[{0}]";
    }
}
