using System.IO;
using System.Xml;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// XML設定ファイルの読込
    /// </summary>
    public class XmlCtrl
    {
        private XmlDocument m_Document;

        /// <summary>
        /// ファイルを読み込む. False when the file is missing or is not XML.
        /// </summary>
        public bool Load(string filePath)
        {
            m_Document = null;
            if (!File.Exists(filePath))
            {
                return false;
            }

            try
            {
                var document = new XmlDocument();
                document.Load(filePath);
                m_Document = document;
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 指定タグの最初の要素のテキストを取得する. False when nothing is loaded or the tag is missing.
        /// </summary>
        public bool GetXmlText(string tag, ref string text)
        {
            if (m_Document == null)
            {
                return false;
            }

            var nodes = m_Document.GetElementsByTagName(tag);
            if (nodes.Count == 0)
            {
                return false;
            }

            text = nodes[0].InnerText;
            return true;
        }
    }
}
