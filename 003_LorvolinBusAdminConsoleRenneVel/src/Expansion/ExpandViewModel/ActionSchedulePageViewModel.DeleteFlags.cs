/*
 * Keeps the delete button of the action schedule page in step with the white and blue tables'
 * delete flags, and holds a mapping from four extension app numbers to their CGI request ids. Both
 * table handlers recompute the button through one routine, which checks the dropdown selection
 * first and only then looks at the six per-row flags of the table on the active tab.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public partial class ActionSchedulePageViewModel : BaseViewModel
    {
        /// <summary>
        /// 获取ExtId命令对应表
        /// </summary>
        private static Dictionary<ExtAppNoT, CgiReqT> GetExtIdDic()
        {
            // A new dictionary is built on each call, so callers may change it without affecting
            // others.
            return new Dictionary<ExtAppNoT, CgiReqT>
                {
                    { ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_ID},
                    { ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_ID},
                    { ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_ID},
                    { ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_ID},
                };
        }


        private static Dictionary<ExtAppNoT, Dictionary<CgiReqT, string>> m_CgiReqAndValueDic = null;
        private static Dictionary<CgiReqT, Dictionary<ExtAppNoT, CgiReqT>> m_AdamCgiReqMgrDic = null;
        private static Dictionary<ExtAppNoT, CgiReqT> m_ExtIdDic = null;

        /// <summary>
        /// 白、蓝色表格删除标识变更
        /// </summary>
        private void WhiteTableDeleteFlagChanged()
        {
            SetDeleteButtonEnable();
        }

        private void BlueTableDeleteFlagChanged()
        {
            SetDeleteButtonEnable();
        }

        private void SetDeleteButtonEnable()
        {
            // Any tab colour other than white is treated as the blue table.
            if (TabColor == DrawColorT.Color_White)
            {
                // A null selection counts the same as the key-0 "none" entry, so the table flags
                // decide. Any other selection enables the button regardless of the flags.
                if (DeleteListSelected != null && DeleteListSelected.Value.Key != 0)
                {
                    IsEnableDeleteButton = true;
                }
                else
                {//当下拉框的选择标记为“无“时，根据表格来设置”删除所有时段“按钮可用性
                    // The button is enabled if at least one of the six white rows is marked for
                    // deletion.
                    IsEnableDeleteButton = DeleteWhite1 || DeleteWhite2 || DeleteWhite3 || DeleteWhite4 || DeleteWhite5 || DeleteWhite6;
                }
            }
            else
            {
                if (DeleteListSelected != null && DeleteListSelected.Value.Key != 0)
                {
                    IsEnableDeleteButton = true;
                }
                else
                {//当下拉框的选择标记为“无“时，根据表格来设置”删除所有时段“按钮可用性
                    IsEnableDeleteButton = DeleteBlue1 || DeleteBlue2 || DeleteBlue3 || DeleteBlue4 || DeleteBlue5 || DeleteBlue6;
                }
            }
        }

        /// <summary>
        /// 安装应用下拉框列表
        /// </summary>
        private static Dictionary<int, EnumAttribute> m_InstallAppEnumDic = CommonResource.GetEnumAttributeByType(typeof(FunctionIDT));
    }
}
