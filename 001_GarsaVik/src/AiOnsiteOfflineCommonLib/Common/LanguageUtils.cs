/*
 * Loads translated texts from the .LANG files under CommonUtils.GetCurrentDirectory() + "\Data\"
 * and returns them by numeric string ID. Both methods share the static Lang table and AppLang.
 * InitLangData has to run first; until it does, Lang is null and GetLangStr returns an empty
 * string.
 */
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Common
{
    public class LanguageUtils
    {
        /// <summary>
        /// Language data
        /// </summary>
        private static Dictionary<LangT, Dictionary<string, string>> Lang { get; set; }

        /// <summary>
        /// App Language
        /// </summary>
        public static LangT AppLang { get; set; }

        /// <summary>
        /// GetLangStr
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetLangStr(String id)
        {
            String msgStr = String.Empty;
            // Any other setting is overwritten here, so every lookup reads the LANG_ENG table,
            // even after InitLangData(LangT.LANG_JP).
            if (AppLang != LangT.LANG_ENG)
            {
                AppLang = LangT.LANG_ENG;
            }
            if (Lang != null)
            {
                try
                {
                    Dictionary<string, string> dic = Lang.FirstOrDefault(x => x.Key == AppLang).Value;
                    if (dic != null)
                    {
                        // An ID missing from the table gives the default pair, whose Value is
                        // null, so the caller gets null rather than an empty string.
                        msgStr = dic.Where(x => x.Key == id).FirstOrDefault().Value;
                    }
                }
                catch
                {

                }
            }
            return msgStr;
        }

        /// <summary>
        /// InitLangData
        /// </summary>
        /// <param name="initLang"></param>
        public static void InitLangData(LangT initLang = LangT.LANG_ENG)
        {
            AppLang = initLang;
            // Lang is replaced before the folder is read, so if GetFiles throws, later lookups
            // find an empty table and return empty strings.
            Lang = new Dictionary<LangT, Dictionary<String, String>>();
            string langDataDir = CommonUtils.GetCurrentDirectory() + CommonConsts.LANG_FILE_PATH;
            String[] files;
            try
            {
                files = Directory.GetFiles(langDataDir, "*" + CommonConsts.LANG_FILE_EXTENTION);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            foreach (String s in files)
            {
                LangT lang = LangT.LANG_ENG;
                if (File.Exists(s))
                {
                    // Any other file loads as LANG_ENG, so a second such file makes Lang.Add throw
                    // for the duplicate key.
                    if (s.ToLower().Contains(CommonConsts.LAN_JP))
                    {
                        lang = LangT.LANG_JP;
                    }
                    using (StreamReader sr = new StreamReader(s, System.Text.Encoding.UTF8))
                    {
                        String str = sr.ReadLine();
                        Dictionary<string, string> contents = new Dictionary<string, string>();
                        while (!string.IsNullOrEmpty(str))
                        {
                            // A split limit of 2 keeps commas inside the text: "10000028,a,b"
                            // gives key "10000028" and value "a,b".
                            var temp = str.Split(new char[] { ',' }, 2);
                            if (CommonUtils.IsNumeric(temp[0]))
                            {
                                contents.Add(temp[0], temp[1].Replace("\\n", Environment.NewLine));
                            }
                            str = sr.ReadLine();
                        }
                        Lang.Add(lang, contents);
                    }
                }
            }
        }
    }
}
