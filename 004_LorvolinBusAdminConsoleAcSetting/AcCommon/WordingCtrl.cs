using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 文言管理. The words come from a file of "id=text" lines, read on the first GetWord.
    /// </summary>
    public class WordingCtrl
    {
        /// <summary>
        /// 言語種別
        /// </summary>
        public enum LanguageType
        {
            English = 0,
            Japanese,
            Chinese,
            Italian,
            French,
            German,
            Spanish,
            Russian,
            Portuguese,
        }

        private readonly string m_FilePath;

        private Dictionary<int, string> m_Words;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">文言ファイル ("id=text" lines)</param>
        public WordingCtrl(string filePath)
        {
            m_FilePath = filePath;
        }

        /// <summary>
        /// 文言を取得する. An id that is not in the file gives an empty string.
        /// </summary>
        public string GetWord(int id)
        {
            if (m_Words == null)
            {
                m_Words = Load(m_FilePath);
            }

            string word;
            return m_Words.TryGetValue(id, out word) ? word : string.Empty;
        }

        private static Dictionary<int, string> Load(string filePath)
        {
            var words = new Dictionary<int, string>();
            if (!File.Exists(filePath))
            {
                return words;
            }

            foreach (var line in File.ReadAllLines(filePath, Encoding.UTF8))
            {
                int pos = line.IndexOf('=');
                int id;
                if (pos > 0 && int.TryParse(line.Substring(0, pos).Trim(), out id))
                {
                    words[id] = line.Substring(pos + 1);
                }
            }

            return words;
        }
    }
}
