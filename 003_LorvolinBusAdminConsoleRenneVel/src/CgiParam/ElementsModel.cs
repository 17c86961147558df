/*
 * Describes one settings-menu entry: a CGI request kind, language IDs for tree, tab and page text,
 * a page type and a search flag, all fixed at construction. InitLanguage turns these IDs into a
 * menu label through CommonFunc.GetLanguageStr and caches it in m_DisplayMemberPath, which
 * DisplayMemberPath exposes. Clone makes a shallow copy, so any label already built carries over
 * to the copy.
 */
using System;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.View;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public class ElementsModel
    {
        /// <summary>
        /// CGI命令区分
        /// </summary>
        public CgiReqT? CgiReq { get; private set; } = null;

        /// <summary>
        /// 左侧树形菜单显示文字(言語ID)
        /// </summary>
        public int? ViewTxtId { get; private set; } = null;

        /// <summary>
        /// tab显示文字(言語ID)
        /// </summary>
        public int? ViewTabTxtId { get; private set; } = null;

        /// <summary>
        /// 画面对象
        /// </summary>
        public Type XamlName { get; private set; } = null;

        /// <summary>
        /// 链接字符(言語ID)
        /// </summary>
        public int? LanWordTxtId { get; private set; } = null;

        /// <summary>
        /// 是否属于搜索
        /// </summary>
        public bool MenuSearch { get; private set; } = false;


        /// <summary>
        /// Empty means no label has been built yet; while it stays empty, each InitLanguage call
        /// tries again.
        /// </summary>
        private string m_DisplayMemberPath = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementsModel(
            CgiReqT? cgiReq,
            int? viewTxtId,
            int? viewTabTxtId,
            Type xamlName,
            int? lanWordTxtId,
            bool menuSearch)
        {
            CgiReq = cgiReq;
            ViewTxtId = viewTxtId;
            ViewTabTxtId = viewTabTxtId;
            XamlName = xamlName;
            LanWordTxtId = lanWordTxtId;
            MenuSearch = menuSearch;
        }

        /// <summary>
        /// Unlike the other properties, the constructor does not set this one and it stays
        /// writable; it starts as false.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// 設定メニューにアイテムを表示するために使う
        /// </summary>
        public string DisplayMemberPath
        {
            get { return m_DisplayMemberPath; }
        }

        /// <summary>
        /// 对象的副本克隆
        /// </summary>
        /// <param name="model">当前对象</param>
        /// <returns></returns>
        public static ElementsModel Clone(ElementsModel model)
        {
            ElementsModel newModel = null;

            try
            {
                // The copy is shallow and keeps the cached label and IsEnabled. A null model
                // throws NullReferenceException, which is logged, and null is returned.
                newModel = (ElementsModel)model.MemberwiseClone();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }

            return newModel;
        }

        /// <summary>
        /// 言語切換
        /// </summary>
        /// <param name="mac"></param>
        public void InitLanguage(string mac)
        {
            // Once a non-empty label is cached, later calls return at once, even with a different
            // mac or language.
            if (string.IsNullOrEmpty(m_DisplayMemberPath))
            {
                //属于搜索的画面
                if (LanWordTxtId == 60910)
                {
                    // Search entries with this ID use only this text, with no tree or tab prefix.
                    m_DisplayMemberPath = CommonFunc.GetLanguageStr(60910);
                    return;
                }

                //nullは（チャンネルを変更した場合、変更前のチャンネルの「特定のURL」を判断して「有効無効」する。それで「無効」場合、nullで返る
                if (this.XamlName == null)
                {
                    // An entry with no page type gets an empty label, so the next call will try
                    // again.
                    m_DisplayMemberPath = string.Empty;
                    return;
                }


                //左侧树形菜单显示文字(言語ID)
                string treeValue = this.ViewTxtId == null ? string.Empty : CommonFunc.GetLanguageStr(this.ViewTxtId.Value);
                //tab显示文字(言語ID)
                string viewTabTxtIdName = this.ViewTabTxtId == null || XamlName.Equals(typeof(SettingPage_PictureQualityAdjustment)) ? string.Empty
                    : CommonFunc.GetLanguageStr(ViewTabTxtId.Value);

                //画面名称(言語ID)
                string lanWordTxtIdName = string.Empty;
                // With no page ID, the page part stays empty and the label ends in ", ".
                if (this.LanWordTxtId != null)
                {
                    //黒白輝度補正(簡易型)即 黑白响应补偿(简易型)
                    if (this.CgiReq == Enums.CgiReqT.Black_white)
                    {
                        // The black-white capability of the camera with this mac picks the text.
                        // The Simple type uses ID 62111, and any other type uses the entry's own
                        // ID.
                        var blackWhiteType = CameraCapabilityInfo.Instance.GetBlackWhiteType(mac);
                        if (blackWhiteType == BlackWhiteTypeT.Simple)
                        {
                            lanWordTxtIdName = CommonFunc.GetLanguageStr(62111);
                        }
                        else
                        {
                            lanWordTxtIdName = CommonFunc.GetLanguageStr(this.LanWordTxtId.Value);
                        }
                    }
                    else
                    {
                        lanWordTxtIdName = CommonFunc.GetLanguageStr(this.LanWordTxtId.Value);
                    }
                    //黒白輝度補正 & 簡易型->黑白响应补偿(简易型)
                    //黒白輝度補正 & 標準型(既非簡易型)->黑白响应补偿(标准型)
                }
                // Example: tree "A", tab "B" and page "C" give "AB, C". With no tab ID, or for
                // SettingPage_PictureQualityAdjustment, the result is "A, C".
                m_DisplayMemberPath = treeValue + viewTabTxtIdName + ", " + lanWordTxtIdName;
            }
        }
    }
}
