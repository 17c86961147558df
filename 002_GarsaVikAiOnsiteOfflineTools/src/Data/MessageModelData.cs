/*
 * Packs one message box's content into read-only values that are fixed at construction. The
 * constructor resolves the title, joins the message entries into one text, and keeps the icon,
 * buttons and type as given. Both helpers are private and run only from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineTools.Data
{
    /// <summary>
    /// One message box: icon, buttons, text and title. The text joins the non-empty entries of
    /// the message list with line breaks; an empty title takes the icon's default title.
    /// </summary>
    public class MessageModelData
    {
        public string TitleStr { get; private set; }
        public string MessageStr { get; private set; }
        public MessageIconT PopupIcon { get; private set; }
        public MessageBoxButton MessageBoxBtn { get; private set; }
        public MessageTypeT PopupType { get; private set; }

        public MessageModelData(MessageIconT icon, MessageBoxButton msgBoxBtn, List<object> msgList, MessageTypeT popupType, string title)
        {
            this.TitleStr = string.IsNullOrEmpty(title) ? GetTitle(icon) : title;
            this.MessageStr = GetMessageStr(msgList);
            this.PopupIcon = icon;
            this.MessageBoxBtn = msgBoxBtn;
            this.PopupType = popupType;
        }

        private string GetMessageStr(List<object> msgList)
        {
            // Null entries and entries whose text is empty are skipped. A line break goes only
            // between kept entries, so there is never a leading or trailing break: {"A", null, "",
            // 3} gives "A", a newline, then "3". A null list gives the empty string.
            string strTmp = string.Empty;
            if (msgList != null)
            {
                foreach (object item in msgList)
                {
                    string strMsg = item?.ToString();
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        if (!string.IsNullOrEmpty(strTmp))
                        {
                            strTmp += Environment.NewLine;
                        }
                        strTmp += strMsg;
                    }
                }
            }
            return strTmp;
        }

        private string GetTitle(MessageIconT icon)
        {
            // Error and Warning each get their own localized title; Info and any other icon fall
            // back to the Confirm title.
            switch (icon)
            {
                case MessageIconT.Error:
                    return LanguageUtils.GetLangStr(LanguageConsts.Common_Error);
                case MessageIconT.Warning:
                    return LanguageUtils.GetLangStr(LanguageConsts.Common_Warning);
                default:
                    return LanguageUtils.GetLangStr(LanguageConsts.Common_Confirm);
            }
        }
    }
}
