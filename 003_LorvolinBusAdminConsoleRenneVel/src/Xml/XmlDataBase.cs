namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// Base of the XML setting files that XmlHelper reads and writes. XmlHelper.ReadOrWriteXml
    /// calls Init on a new instance when the file is missing or unreadable, so each file class
    /// fills its default values there; a class without defaults keeps this empty one.
    /// </summary>
    public class XmlDataBase
    {
        /// <summary>
        /// デフォルト値を設定する
        /// </summary>
        public virtual void Init()
        {
        }
    }
}
