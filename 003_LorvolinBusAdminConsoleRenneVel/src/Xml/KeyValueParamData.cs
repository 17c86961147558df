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
    }
}
