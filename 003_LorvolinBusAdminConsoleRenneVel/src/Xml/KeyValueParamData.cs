namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// One setdata parameter and the value to send for it, as kept in the XML setting files.
    /// </summary>
    public class KeyValueParamData
    {
        /// <summary>
        /// パラメータ名
        /// </summary>
        public string SetDataParamString { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        public string SetDataValueString { get; set; }

        /// <summary>
        /// 値の表示用の短い文字列
        /// </summary>
        public string SimpleString { get; set; }

        /// <summary>
        /// この値を使う条件(SceneParamFlagTの名前)
        /// </summary>
        public string Flag { get; set; }
    }
}
