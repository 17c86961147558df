using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel
{
    /// <summary>
    /// Input limits of one text setting: length, numeric range, allowed characters and the
    /// special-rule data (IP rule, port range, the controls a rule compares with). Its users
    /// (CgiParam, Behavior, Common, ViewModel) share no namespace but this root one.
    /// </summary>
    public partial class InputLimitModel
    {
        public CgiReqT CgiID { get; set; }
        public int? MinLength { get; set; }
        public int? MaxLength { get; set; }
        public int? Min { get; set; }
        public int? Max { get; set; }
        public bool AcceptEmpty { get; set; }
        public WordsFlagT WordsFlag { get; set; }

        /// <summary>
        /// 許可するIPの種類("ipv4|ipv6"...)
        /// </summary>
        public string IPRule { get; set; }

        /// <summary>
        /// ポート範囲("1-65535"...)
        /// </summary>
        public string IntRange { get; set; }

        /// <summary>
        /// 特殊ルールで参照するデータ
        /// </summary>
        public object[] UserData { get; set; }
    }
}
