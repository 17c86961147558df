/*
 * Builds popup text from language resource ids, preformatted rows and literal strings.
 * MessageModel resolves a title id from the icon unless one is given, looks up the title text, and
 * joins the message pieces. Each MessageEachModel formats a language template with arguments that
 * MessageParamModel turns into strings, either by resource lookup or by ToString.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    public class MessageModel
    {
        public int TitleLanId { get; private set; }
        public String TitleStr { get; private set; }
        public String MessageStr { get; private set; }
        public MessageIconT PopupIcon { get; private set; }
        public System.Windows.MessageBoxButton MessageBoxBtn { get; private set; }
        public MessageTypeT PopupType { get; private set; }
        public Boolean IsCancelFocus { get; private set; }
        public List<MessageEachModel> LanguageModelList { get; private set; }

        public MessageModel(MessageIconT icon, System.Windows.MessageBoxButton msgBoxBtn,
                                List<object> msgList,
                                MessageTypeT popupType = MessageTypeT.OnlyText,
                                int? titleId = null)
        {
            // The title id is resolved first because the title text lookup depends on it.
            this.TitleLanId = GetTitleId(icon, titleId);
            this.TitleStr = CommonFunc.GetLanguageStr(this.TitleLanId);
            this.MessageStr = this.GetMessageStr(msgList);
            this.PopupIcon = icon;
            this.MessageBoxBtn = msgBoxBtn;
            this.PopupType = popupType;
        }

        private String GetMessageStr(List<object> msgList)
        {
            var strTmp = String.Empty;
            if (msgList != null)
            {
                // Pieces are checked by runtime type: a boxed int is a resource id, a
                // MessageEachModel is formatted, a string is used as is, and anything else, null
                // included, is logged and skipped. Empty pieces add nothing and the rest are
                // joined with CRLF, so [101, "", "abc"] gives the text for 101, a line break, then
                // "abc".
                foreach (var item in msgList)
                {
                    var strMsg = String.Empty;
                    if (item is int)
                    {
                        strMsg = CommonFunc.GetLanguageStr((int)item);
                    }
                    else if (item is MessageEachModel)
                    {
                        strMsg = (item as MessageEachModel).GetOneRowLanMsgStr();
                    }
                    else if (item is String)
                    {
                        strMsg = item as String;
                    }
                    else
                    {
                        LogHelper.WriteLogInfo(String.Format("Param({0}) is Wrong!", item));
                    }

                    if (!String.IsNullOrEmpty(strMsg))
                    {
                        if (!String.IsNullOrEmpty(strTmp))
                        {
                            strTmp += "\r\n";
                        }
                        strTmp += strMsg;
                    }
                }
            }
            return strTmp;
        }

        private int GetTitleId(MessageIconT icon, int? titleId = null)
        {
            int lanTitle = 0;
            // An explicit title id wins over the icon, and Info and any unlisted icon share the
            // same title resource.
            if (titleId == null)
            {
                switch (icon)
                {
                    case MessageIconT.Info:
                        lanTitle = LanResources.Message_Text_60537;
                        break;
                    case MessageIconT.Error:
                        lanTitle = LanResources.Message_Text_60538;
                        break;
                    case MessageIconT.Warning:
                        lanTitle = LanResources.Message_Text_60543;
                        break;
                    default:
                        lanTitle = LanResources.Message_Text_60537;
                        break;
                }
            }
            else
            {
                lanTitle = (int)titleId;
            }

            return lanTitle;
        }
    }

    public class MessageEachModel
    {
        int LanMsgId { get; set; }
        List<MessageParamModel> ParamList { get; set; }

        public MessageEachModel(int lanMsgId, List<MessageParamModel> paramList = null)
        {
            this.LanMsgId = lanMsgId;
            this.ParamList = paramList;
        }

        public String GetOneRowLanMsgStr()
        {
            String str = CommonFunc.GetLanguageStr(this.LanMsgId);
            // Without parameters the template is returned unformatted, so any braces in it stay
            // literal.
            if (this.ParamList != null && this.ParamList.Count > 0)
            {
                // The array has one slot more than the parameters, and that slot stays null.
                // Placeholders 0 to Count-1 take the parameters in list order, and a placeholder
                // numbered Count formats as empty.
                object[] args = new object[this.ParamList.Count + 1];
                for (int i = 0; i < this.ParamList.Count; i++)
                {
                    args[i] = this.ParamList[i].GetPopupParamModelStr();
                }
                str = String.Format(str, args);
            }
            return str;
        }
    }

    public class MessageParamModel
    {
        Object ParamValue { get; set; }
        Boolean IsLanId { get; set; }

        public MessageParamModel(Object paramValue, Boolean isLanId = false)
        {
            this.ParamValue = paramValue;
            this.IsLanId = isLanId;
        }

        public String GetPopupParamModelStr()
        {
            String str = String.Empty;
            // A resource lookup happens only when flagged and the value is a boxed int. Otherwise
            // a non-null value uses ToString, and null gives an empty string.
            if (this.IsLanId && this.ParamValue is int)
            {
                str = CommonFunc.GetLanguageStr((int)this.ParamValue);
            }
            else if (this.ParamValue != null)
            {
                str = this.ParamValue.ToString();
            }
            return str;
        }
    }
}
