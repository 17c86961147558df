using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Globalization;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl
{
    ///<summary>
    /// 这个类contain the方法 to support 扩展 pages 切换.
    ///</summary>
    public class PageSwitch
    {
        #region 全局变量/常量定义
        /// <summary>
        /// 扩展 应用程序 是 保存 http 请求的 状态码
        /// </summary>
        private static string CheckResCode { get; set; }
        /// <summary>
        /// 页面切换时 提示信息标志
        /// </summary>
        private static PageSwitchMsgT ErrorMsgEnum { get; set; }
        /// <summary>
        /// 提示消息框的 用户 接口
        /// </summary>
        private static Window OwnerWindow { get; set; }
        /// <summary>
        /// 当前启用扩展功能应用程序 ID
        /// </summary>
        public static string CurrentInstallId { get; set; }
        /// <summary>
        /// 扩展功能 数组 每周
        /// </summary>
        private static readonly Dictionary<int, CgiReqT[]> ExtFunWeek = new Dictionary<int, CgiReqT[]>()
        {
            {
                0,
                new CgiReqT[]
                {
                    CgiReqT.EXT1_SUN, CgiReqT.EXT1_MON, CgiReqT.EXT1_TUE, CgiReqT.EXT1_WED, CgiReqT.EXT1_THU, CgiReqT.EXT1_FRI, CgiReqT.EXT1_SAT
                }
            },
            {
                1,
                new CgiReqT[]
                {
                    CgiReqT.EXT2_SUN, CgiReqT.EXT2_MON, CgiReqT.EXT2_TUE, CgiReqT.EXT2_WED, CgiReqT.EXT2_THU, CgiReqT.EXT2_FRI, CgiReqT.EXT2_SAT
                }
            },
            {
                2,
                new CgiReqT[]
                {
                    CgiReqT.EXT3_SUN, CgiReqT.EXT3_MON, CgiReqT.EXT3_TUE, CgiReqT.EXT3_WED, CgiReqT.EXT3_THU, CgiReqT.EXT3_FRI, CgiReqT.EXT3_SAT
                }
            },
            {
                3,
                new CgiReqT[]
                {
                    CgiReqT.EXT4_SUN, CgiReqT.EXT4_MON, CgiReqT.EXT4_TUE, CgiReqT.EXT4_WED, CgiReqT.EXT4_THU, CgiReqT.EXT4_FRI, CgiReqT.EXT4_SAT
                }
            },
            {
                4,
                new CgiReqT[]
                {
                    CgiReqT.EXT5_SUN, CgiReqT.EXT5_MON, CgiReqT.EXT5_TUE, CgiReqT.EXT5_WED, CgiReqT.EXT5_THU, CgiReqT.EXT5_FRI, CgiReqT.EXT5_SAT
                }
            },
        };
        /// <summary>
        /// 扩展功能 时间 表格
        /// </summary>
        private static readonly Dictionary<int, List<CgiReqT[]>> ExtTableTime = new Dictionary<int, List<CgiReqT[]>>()
        {
            { 0, new List<CgiReqT[]>()
            {
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME1_SCHE1_START_H, CgiReqT.EXT1_TIME1_SCHE1_START_M, CgiReqT.EXT1_TIME1_SCHE1_END_H, CgiReqT.EXT1_TIME1_SCHE1_END_M, CgiReqT.EXT1_TIME1_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME1_SCHE2_START_H, CgiReqT.EXT1_TIME1_SCHE2_START_M, CgiReqT.EXT1_TIME1_SCHE2_END_H, CgiReqT.EXT1_TIME1_SCHE2_END_M, CgiReqT.EXT1_TIME1_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME1_SCHE3_START_H, CgiReqT.EXT1_TIME1_SCHE3_START_M, CgiReqT.EXT1_TIME1_SCHE3_END_H, CgiReqT.EXT1_TIME1_SCHE3_END_M, CgiReqT.EXT1_TIME1_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME1_SCHE4_START_H, CgiReqT.EXT1_TIME1_SCHE4_START_M, CgiReqT.EXT1_TIME1_SCHE4_END_H, CgiReqT.EXT1_TIME1_SCHE4_END_M, CgiReqT.EXT1_TIME1_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME1_SCHE5_START_H, CgiReqT.EXT1_TIME1_SCHE5_START_M, CgiReqT.EXT1_TIME1_SCHE5_END_H, CgiReqT.EXT1_TIME1_SCHE5_END_M, CgiReqT.EXT1_TIME1_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME1_SCHE6_START_H, CgiReqT.EXT1_TIME1_SCHE6_START_M, CgiReqT.EXT1_TIME1_SCHE6_END_H, CgiReqT.EXT1_TIME1_SCHE6_END_M, CgiReqT.EXT1_TIME1_SCHE6_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME2_SCHE1_START_H, CgiReqT.EXT1_TIME2_SCHE1_START_M, CgiReqT.EXT1_TIME2_SCHE1_END_H, CgiReqT.EXT1_TIME2_SCHE1_END_M, CgiReqT.EXT1_TIME2_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME2_SCHE2_START_H, CgiReqT.EXT1_TIME2_SCHE2_START_M, CgiReqT.EXT1_TIME2_SCHE2_END_H, CgiReqT.EXT1_TIME2_SCHE2_END_M, CgiReqT.EXT1_TIME2_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME2_SCHE3_START_H, CgiReqT.EXT1_TIME2_SCHE3_START_M, CgiReqT.EXT1_TIME2_SCHE3_END_H, CgiReqT.EXT1_TIME2_SCHE3_END_M, CgiReqT.EXT1_TIME2_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME2_SCHE4_START_H, CgiReqT.EXT1_TIME2_SCHE4_START_M, CgiReqT.EXT1_TIME2_SCHE4_END_H, CgiReqT.EXT1_TIME2_SCHE4_END_M, CgiReqT.EXT1_TIME2_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME2_SCHE5_START_H, CgiReqT.EXT1_TIME2_SCHE5_START_M, CgiReqT.EXT1_TIME2_SCHE5_END_H, CgiReqT.EXT1_TIME2_SCHE5_END_M, CgiReqT.EXT1_TIME2_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT1_TIME2_SCHE6_START_H, CgiReqT.EXT1_TIME2_SCHE6_START_M, CgiReqT.EXT1_TIME2_SCHE6_END_H, CgiReqT.EXT1_TIME2_SCHE6_END_M, CgiReqT.EXT1_TIME2_SCHE6_MODE
                }
            }},
            { 1, new List<CgiReqT[]>()
            {
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME1_SCHE1_START_H, CgiReqT.EXT2_TIME1_SCHE1_START_M, CgiReqT.EXT2_TIME1_SCHE1_END_H, CgiReqT.EXT2_TIME1_SCHE1_END_M, CgiReqT.EXT2_TIME1_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME1_SCHE2_START_H, CgiReqT.EXT2_TIME1_SCHE2_START_M, CgiReqT.EXT2_TIME1_SCHE2_END_H, CgiReqT.EXT2_TIME1_SCHE2_END_M, CgiReqT.EXT2_TIME1_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME1_SCHE3_START_H, CgiReqT.EXT2_TIME1_SCHE3_START_M, CgiReqT.EXT2_TIME1_SCHE3_END_H, CgiReqT.EXT2_TIME1_SCHE3_END_M, CgiReqT.EXT2_TIME1_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME1_SCHE4_START_H, CgiReqT.EXT2_TIME1_SCHE4_START_M, CgiReqT.EXT2_TIME1_SCHE4_END_H, CgiReqT.EXT2_TIME1_SCHE4_END_M, CgiReqT.EXT2_TIME1_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME1_SCHE5_START_H, CgiReqT.EXT2_TIME1_SCHE5_START_M, CgiReqT.EXT2_TIME1_SCHE5_END_H, CgiReqT.EXT2_TIME1_SCHE5_END_M, CgiReqT.EXT2_TIME1_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME1_SCHE6_START_H, CgiReqT.EXT2_TIME1_SCHE6_START_M, CgiReqT.EXT2_TIME1_SCHE6_END_H, CgiReqT.EXT2_TIME1_SCHE6_END_M, CgiReqT.EXT2_TIME1_SCHE6_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME2_SCHE1_START_H, CgiReqT.EXT2_TIME2_SCHE1_START_M, CgiReqT.EXT2_TIME2_SCHE1_END_H, CgiReqT.EXT2_TIME2_SCHE1_END_M, CgiReqT.EXT2_TIME2_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME2_SCHE2_START_H, CgiReqT.EXT2_TIME2_SCHE2_START_M, CgiReqT.EXT2_TIME2_SCHE2_END_H, CgiReqT.EXT2_TIME2_SCHE2_END_M, CgiReqT.EXT2_TIME2_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME2_SCHE3_START_H, CgiReqT.EXT2_TIME2_SCHE3_START_M, CgiReqT.EXT2_TIME2_SCHE3_END_H, CgiReqT.EXT2_TIME2_SCHE3_END_M, CgiReqT.EXT2_TIME2_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME2_SCHE4_START_H, CgiReqT.EXT2_TIME2_SCHE4_START_M, CgiReqT.EXT2_TIME2_SCHE4_END_H, CgiReqT.EXT2_TIME2_SCHE4_END_M, CgiReqT.EXT2_TIME2_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME2_SCHE5_START_H, CgiReqT.EXT2_TIME2_SCHE5_START_M, CgiReqT.EXT2_TIME2_SCHE5_END_H, CgiReqT.EXT2_TIME2_SCHE5_END_M, CgiReqT.EXT2_TIME2_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT2_TIME2_SCHE6_START_H, CgiReqT.EXT2_TIME2_SCHE6_START_M, CgiReqT.EXT2_TIME2_SCHE6_END_H, CgiReqT.EXT2_TIME2_SCHE6_END_M, CgiReqT.EXT2_TIME2_SCHE6_MODE
                },
            }},
            { 2, new List<CgiReqT[]>()
            {
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME1_SCHE1_START_H, CgiReqT.EXT3_TIME1_SCHE1_START_M, CgiReqT.EXT3_TIME1_SCHE1_END_H, CgiReqT.EXT3_TIME1_SCHE1_END_M, CgiReqT.EXT3_TIME1_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME1_SCHE2_START_H, CgiReqT.EXT3_TIME1_SCHE2_START_M, CgiReqT.EXT3_TIME1_SCHE2_END_H, CgiReqT.EXT3_TIME1_SCHE2_END_M, CgiReqT.EXT3_TIME1_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME1_SCHE3_START_H, CgiReqT.EXT3_TIME1_SCHE3_START_M, CgiReqT.EXT3_TIME1_SCHE3_END_H, CgiReqT.EXT3_TIME1_SCHE3_END_M, CgiReqT.EXT3_TIME1_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME1_SCHE4_START_H, CgiReqT.EXT3_TIME1_SCHE4_START_M, CgiReqT.EXT3_TIME1_SCHE4_END_H, CgiReqT.EXT3_TIME1_SCHE4_END_M, CgiReqT.EXT3_TIME1_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME1_SCHE5_START_H, CgiReqT.EXT3_TIME1_SCHE5_START_M, CgiReqT.EXT3_TIME1_SCHE5_END_H, CgiReqT.EXT3_TIME1_SCHE5_END_M, CgiReqT.EXT3_TIME1_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME1_SCHE6_START_H, CgiReqT.EXT3_TIME1_SCHE6_START_M, CgiReqT.EXT3_TIME1_SCHE6_END_H, CgiReqT.EXT3_TIME1_SCHE6_END_M, CgiReqT.EXT3_TIME1_SCHE6_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME2_SCHE1_START_H, CgiReqT.EXT3_TIME2_SCHE1_START_M, CgiReqT.EXT3_TIME2_SCHE1_END_H, CgiReqT.EXT3_TIME2_SCHE1_END_M, CgiReqT.EXT3_TIME2_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME2_SCHE2_START_H, CgiReqT.EXT3_TIME2_SCHE2_START_M, CgiReqT.EXT3_TIME2_SCHE2_END_H, CgiReqT.EXT3_TIME2_SCHE2_END_M, CgiReqT.EXT3_TIME2_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME2_SCHE3_START_H, CgiReqT.EXT3_TIME2_SCHE3_START_M, CgiReqT.EXT3_TIME2_SCHE3_END_H, CgiReqT.EXT3_TIME2_SCHE3_END_M, CgiReqT.EXT3_TIME2_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME2_SCHE4_START_H, CgiReqT.EXT3_TIME2_SCHE4_START_M, CgiReqT.EXT3_TIME2_SCHE4_END_H, CgiReqT.EXT3_TIME2_SCHE4_END_M, CgiReqT.EXT3_TIME2_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME2_SCHE5_START_H, CgiReqT.EXT3_TIME2_SCHE5_START_M, CgiReqT.EXT3_TIME2_SCHE5_END_H, CgiReqT.EXT3_TIME2_SCHE5_END_M, CgiReqT.EXT3_TIME2_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT3_TIME2_SCHE6_START_H, CgiReqT.EXT3_TIME2_SCHE6_START_M, CgiReqT.EXT3_TIME2_SCHE6_END_H, CgiReqT.EXT3_TIME2_SCHE6_END_M, CgiReqT.EXT3_TIME2_SCHE6_MODE
                },
            } },
            { 3, new List<CgiReqT[]>()
            {
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME1_SCHE1_START_H, CgiReqT.EXT4_TIME1_SCHE1_START_M, CgiReqT.EXT4_TIME1_SCHE1_END_H, CgiReqT.EXT4_TIME1_SCHE1_END_M, CgiReqT.EXT4_TIME1_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME1_SCHE2_START_H, CgiReqT.EXT4_TIME1_SCHE2_START_M, CgiReqT.EXT4_TIME1_SCHE2_END_H, CgiReqT.EXT4_TIME1_SCHE2_END_M, CgiReqT.EXT4_TIME1_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME1_SCHE3_START_H, CgiReqT.EXT4_TIME1_SCHE3_START_M, CgiReqT.EXT4_TIME1_SCHE3_END_H, CgiReqT.EXT4_TIME1_SCHE3_END_M, CgiReqT.EXT4_TIME1_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME1_SCHE4_START_H, CgiReqT.EXT4_TIME1_SCHE4_START_M, CgiReqT.EXT4_TIME1_SCHE4_END_H, CgiReqT.EXT4_TIME1_SCHE4_END_M, CgiReqT.EXT4_TIME1_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME1_SCHE5_START_H, CgiReqT.EXT4_TIME1_SCHE5_START_M, CgiReqT.EXT4_TIME1_SCHE5_END_H, CgiReqT.EXT4_TIME1_SCHE5_END_M, CgiReqT.EXT4_TIME1_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME1_SCHE6_START_H, CgiReqT.EXT4_TIME1_SCHE6_START_M, CgiReqT.EXT4_TIME1_SCHE6_END_H, CgiReqT.EXT4_TIME1_SCHE6_END_M, CgiReqT.EXT4_TIME1_SCHE6_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME2_SCHE1_START_H, CgiReqT.EXT4_TIME2_SCHE1_START_M, CgiReqT.EXT4_TIME2_SCHE1_END_H, CgiReqT.EXT4_TIME2_SCHE1_END_M, CgiReqT.EXT4_TIME2_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME2_SCHE2_START_H, CgiReqT.EXT4_TIME2_SCHE2_START_M, CgiReqT.EXT4_TIME2_SCHE2_END_H, CgiReqT.EXT4_TIME2_SCHE2_END_M, CgiReqT.EXT4_TIME2_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME2_SCHE3_START_H, CgiReqT.EXT4_TIME2_SCHE3_START_M, CgiReqT.EXT4_TIME2_SCHE3_END_H, CgiReqT.EXT4_TIME2_SCHE3_END_M, CgiReqT.EXT4_TIME2_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME2_SCHE4_START_H, CgiReqT.EXT4_TIME2_SCHE4_START_M, CgiReqT.EXT4_TIME2_SCHE4_END_H, CgiReqT.EXT4_TIME2_SCHE4_END_M, CgiReqT.EXT4_TIME2_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME2_SCHE5_START_H, CgiReqT.EXT4_TIME2_SCHE5_START_M, CgiReqT.EXT4_TIME2_SCHE5_END_H, CgiReqT.EXT4_TIME2_SCHE5_END_M, CgiReqT.EXT4_TIME2_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT4_TIME2_SCHE6_START_H, CgiReqT.EXT4_TIME2_SCHE6_START_M, CgiReqT.EXT4_TIME2_SCHE6_END_H, CgiReqT.EXT4_TIME2_SCHE6_END_M, CgiReqT.EXT4_TIME2_SCHE6_MODE
                },
            } },
            { 4, new List<CgiReqT[]>()
            {
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME1_SCHE1_START_H, CgiReqT.EXT5_TIME1_SCHE1_START_M, CgiReqT.EXT5_TIME1_SCHE1_END_H, CgiReqT.EXT5_TIME1_SCHE1_END_M, CgiReqT.EXT5_TIME1_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME1_SCHE2_START_H, CgiReqT.EXT5_TIME1_SCHE2_START_M, CgiReqT.EXT5_TIME1_SCHE2_END_H, CgiReqT.EXT5_TIME1_SCHE2_END_M, CgiReqT.EXT5_TIME1_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME1_SCHE3_START_H, CgiReqT.EXT5_TIME1_SCHE3_START_M, CgiReqT.EXT5_TIME1_SCHE3_END_H, CgiReqT.EXT5_TIME1_SCHE3_END_M, CgiReqT.EXT5_TIME1_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME1_SCHE4_START_H, CgiReqT.EXT5_TIME1_SCHE4_START_M, CgiReqT.EXT5_TIME1_SCHE4_END_H, CgiReqT.EXT5_TIME1_SCHE4_END_M, CgiReqT.EXT5_TIME1_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME1_SCHE5_START_H, CgiReqT.EXT5_TIME1_SCHE5_START_M, CgiReqT.EXT5_TIME1_SCHE5_END_H, CgiReqT.EXT5_TIME1_SCHE5_END_M, CgiReqT.EXT5_TIME1_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME1_SCHE6_START_H, CgiReqT.EXT5_TIME1_SCHE6_START_M, CgiReqT.EXT5_TIME1_SCHE6_END_H, CgiReqT.EXT5_TIME1_SCHE6_END_M, CgiReqT.EXT5_TIME1_SCHE6_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME2_SCHE1_START_H, CgiReqT.EXT5_TIME2_SCHE1_START_M, CgiReqT.EXT5_TIME2_SCHE1_END_H, CgiReqT.EXT5_TIME2_SCHE1_END_M, CgiReqT.EXT5_TIME2_SCHE1_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME2_SCHE2_START_H, CgiReqT.EXT5_TIME2_SCHE2_START_M, CgiReqT.EXT5_TIME2_SCHE2_END_H, CgiReqT.EXT5_TIME2_SCHE2_END_M, CgiReqT.EXT5_TIME2_SCHE2_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME2_SCHE3_START_H, CgiReqT.EXT5_TIME2_SCHE3_START_M, CgiReqT.EXT5_TIME2_SCHE3_END_H, CgiReqT.EXT5_TIME2_SCHE3_END_M, CgiReqT.EXT5_TIME2_SCHE3_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME2_SCHE4_START_H, CgiReqT.EXT5_TIME2_SCHE4_START_M, CgiReqT.EXT5_TIME2_SCHE4_END_H, CgiReqT.EXT5_TIME2_SCHE4_END_M, CgiReqT.EXT5_TIME2_SCHE4_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME2_SCHE5_START_H, CgiReqT.EXT5_TIME2_SCHE5_START_M, CgiReqT.EXT5_TIME2_SCHE5_END_H, CgiReqT.EXT5_TIME2_SCHE5_END_M, CgiReqT.EXT5_TIME2_SCHE5_MODE
                },
                new CgiReqT[]
                {
                    CgiReqT.EXT5_TIME2_SCHE6_START_H, CgiReqT.EXT5_TIME2_SCHE6_START_M, CgiReqT.EXT5_TIME2_SCHE6_END_H, CgiReqT.EXT5_TIME2_SCHE6_END_M, CgiReqT.EXT5_TIME2_SCHE6_MODE
                },
            }}
        };
        /// <summary>
        /// 扩展功能 颜色 定义
        /// </summary>
        public static Dictionary<int, string[]> ColorArray = new Dictionary<int, string[]>()
        {
            { 0, new string[]{ "#ffffff", CommonFunc.GetLanguageStr(60201) } },
            { 1, new string[]{ "#0070c0", CommonFunc.GetLanguageStr(60202) } },
            { 2, new string[]{ "#00b050", CommonFunc.GetLanguageStr(60203) } },
            { 3, new string[]{ "#ff5f00", CommonFunc.GetLanguageStr(60204) } },
            { 4, new string[]{ "#ffff00", CommonFunc.GetLanguageStr(60205) } },
            { 5, new string[]{ "#00ffff", CommonFunc.GetLanguageStr(60206) } },
            { 6, new string[]{ "#7030a0", CommonFunc.GetLanguageStr(60207) } },
            { 7, new string[]{ "#ff66ff", CommonFunc.GetLanguageStr(60208) } },
        };
        /// <summary>
        /// 应用程序 方法 类型 描述 缓存
        /// </summary>
        private static Dictionary<ExpandAppMethodType, DescriptionAttribute> m_AppMethodTypeDescription;

        /// <summary>
        /// 应用程序 方法 类型 描述
        /// </summary>
        private static Dictionary<ExpandAppMethodType, DescriptionAttribute> AppMethodTypeDescription
        {
            // Builds the enum-to-attribute map the first time it is read and returns that same
            // cached dictionary on every later read.
            get
            {
                // The null check is the only cache guard, so the helper scan over
                // ExpandAppMethodType runs once per process unless the field is set back to null.
                if (m_AppMethodTypeDescription == null)
                {
                    m_AppMethodTypeDescription = DescriptionHelper.GetEnumFiledDescription<ExpandAppMethodType, DescriptionAttribute>();
                }

                return m_AppMethodTypeDescription;
            }
        }

        /// <summary>
        /// 获取扩展App方法类型描述
        /// </summary>
        public static string GetDescriptionByInfo(ExpandAppMethodType info, Type type)
        {
            // Returns an empty string unless the requested type is exactly ExpandAppMethodType and
            // the value has an entry in the cached map. InitCameraPercentData places this text in
            // front of the JSON it builds, so an empty result leaves that JSON with no prefix.
            string Rinfo = string.Empty;
            // The type argument is only compared here; any other Type makes the method return the
            // empty string without a lookup.
            if (type == typeof(ExpandAppMethodType) && AppMethodTypeDescription.ContainsKey(info))
            {
                DescriptionAttribute data = AppMethodTypeDescription[info];
                Rinfo = data.Description;
            }

            return Rinfo;
        }
        #endregion

        /// <summary>
        /// Clears all four shared fields. Call it before a new check, because the image-mode checks
        /// return false whenever CheckResCode or ErrorMsgEnum still hold a value from an earlier
        /// check, and ShowCheckMessage would show that old message again.
        /// </summary>
        public static void InitPageSwitchParam()
        {
            CheckResCode = string.Empty;
            // Continue is the "no refusal" value; both ShowCheckMessage and the multi-camera
            // checks treat any other value as a reason already recorded.
            ErrorMsgEnum = PageSwitchMsgT.Continue;
            OwnerWindow = null;
            CurrentInstallId = null;
        }

        /// <summary>
        /// Hands the recorded HTTP status and refusal reason to a caller that wants to show or log
        /// them itself instead of calling ShowCheckMessage.
        /// </summary>
        public static void GetPageSwitchParam(out string checkResCode, out PageSwitchMsgT errMsgEnum)
        {
            checkResCode = CheckResCode;
            errMsgEnum = ErrorMsgEnum;
        }

        #region 提示信息
        /// <summary>
        /// 页面切换时，显示提示信息
        /// </summary>
        public static void ShowCheckMessage(string checkResCode = "", PageSwitchMsgT? errorMsgEnum = null)
        {
            // Shows at most one message, in this order: the stored HTTP status, then the status
            // passed in, then the stored refusal reason, then the reason passed in. A stored value
            // always wins over an argument of the same kind.
            if (!string.IsNullOrEmpty(PageSwitch.CheckResCode))
            {
                ShowMessage(CommonFunc.GetErrorMsg<HttpStatusCodeT>(CheckResCode), PageSwitch.OwnerWindow);
            }
            else if (!string.IsNullOrEmpty(checkResCode))
            {
                // The argument status is used only when no failed status was stored by the last
                // check.
                ShowMessage(CommonFunc.GetErrorMsg<HttpStatusCodeT>(checkResCode), PageSwitch.OwnerWindow);
            }
            else if (PageSwitch.ErrorMsgEnum != PageSwitchMsgT.Continue)
            {
                // HTTP failures take priority over refusal reasons, so a stored reason is shown
                // only when neither status string is set.
                ShowMessage(CommonFunc.GetPageSwitchMsg(PageSwitch.ErrorMsgEnum), PageSwitch.OwnerWindow);
            }
            else if (errorMsgEnum != null && errorMsgEnum != PageSwitchMsgT.Continue)
            {
                // A null or Continue argument shows nothing, so calling with no arguments after a
                // clean check is a no-op.
                ShowMessage(CommonFunc.GetPageSwitchMsg(errorMsgEnum.Value), PageSwitch.OwnerWindow);
            }
        }

        /// <summary>
        /// 页面切换时，显示提示信息
        /// </summary>
        private static void ShowMessage(string msg, Window window)
        {
            // When there is no owner window, or the owner is an EnlargeThumbnail whose IsAppStart
            // flag is set, the message box is queued on the application dispatcher at SystemIdle
            // priority instead of being shown at once. BeginInvoke returns immediately, so the
            // caller continues before the box appears and the box runs after pending
            // higher-priority dispatcher work.
            if (window == null || ((window is EnlargeThumbnail) && ((EnlargeThumbnail)window).IsAppStart))
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    CommonFunc.ShowMessageOnlyOKWindow(window, new List<object>() { msg });
                }), System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            else
            {
                // In every other case the message box is shown synchronously from the calling
                // thread.
                CommonFunc.ShowMessageOnlyOKWindow(window, new List<object>() { msg });
            }
        }
        #endregion

        #region 页面切换

        /// <summary>
        /// 检查页面切换是否可用
        /// </summary>
        public static bool IsCanPageSwitch(EnlargeThumbnailViewModel viewModel, SubItem subItem)
        {
            // Starts false so that a caught exception, or a failure branch below that records a
            // reason without returning, still reports that the switch is refused.
            bool isCanPageSwitch = false;
            try
            {
                // Reads the camera model once; it decides both whether the action-schedule page
                // belongs to an extension app and, later, whether app data is initialised for that
                // page.
                CameraInfoModel cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                bool IsActionSchedulePage = subItem.PageUrlType == typeof(SettingPage_Action_Schedule);
                // Null means the page is neither an extension page nor the action-schedule page;
                // see GetFuncIdBySubItem.
                FunctionIDT? index = GetFuncIdBySubItem(viewModel, subItem, IsActionSchedulePage);
                // isExtApp is true only on the action-schedule page when the camera treats the
                // selected function as an extension action schedule. Extension pages opened
                // directly leave it false, so they take the data and image-mode checks below.
                bool isExtApp = (IsActionSchedulePage && cameraInfo.IsActionScheduleAdam(index.Value));
                // Ordinary pages and action-schedule pages that are not run by an extension app
                // need no checks here and switch at once.
                if (index == null || (IsActionSchedulePage && !isExtApp))
                {
                    return true;
                }

                // Recorded before any HTTP call so that every failure message below is owned by
                // the enlarged camera window.
                OwnerWindow = viewModel.EnlargeWindow;
                string mac = viewModel.MacAddress;
                // Starts at "200" so that a request that never writes the status still leaves a
                // success-looking value.
                string resCode = "200";
                Dictionary<string, CameraData> cameraData = null;
                #region 获取页面依赖CGI的数据
                /// 非扩展功能，获取页面依赖CGI的数据
                /// 扩展功能，打开方式为ACTION_SCHEDULE，不获取页面依赖CGI的数据
                int? extId = null;
                // Receives the image pattern found on 360-degree cameras and is passed on to the
                // live-stream check; it stays null on other cameras.
                ImagePatternT? tmpImagePattern = null;
                // For the extension action-schedule case the CGI fetch is skipped, so cameraData
                // and extId stay null and IsOpenExtFunction later accepts the page without a
                // schedule check.
                if (!isExtApp)
                {
                    // Fetches the camera time and, for schedule-based apps, the week and time-slot
                    // CGIs. On failure only the HTTP status is recorded, and ShowCheckMessage
                    // turns it into the message.
                    if (!IsGetDataSuccess(mac, index.Value, ref resCode, out cameraData, out extId))
                    {
                        PageSwitch.CheckResCode = resCode;
                        return false;
                    }

                    // Rejects the page when the current image mode or rotation cannot be read or
                    // does not support this function.
                    if (!IsExpCanUseByImgMode(cameraData, viewModel, index.Value, ref tmpImagePattern))
                    {
                        PageSwitch.ErrorMsgEnum = PageSwitchMsgT.ErrByImgModeOrSched;
                        return false;
                    }

                    // Rejects 360-degree cameras whose pattern is not ceiling and wall fisheye
                    // while the live view uses stream 2; the second overload of the same name
                    // holds that rule.
                    if (!IsExpCanUseByImgMode(viewModel, tmpImagePattern))
                    {
                        PageSwitch.ErrorMsgEnum = PageSwitchMsgT.ErrByStream2For360Degree;
                        return false;
                    }
                }
                #endregion

                #region 获取启用扩展应用或获取扩展 应用程序 设置
                // Looks up the installed app for this function and the camera's channel. The
                // lookup returns false with an empty installId on any failure, so when the HTTP
                // status is good the else-if branch below is the one taken.
                if (!IsGetApplicationByFuncId(mac, index.Value, ref resCode, out string installId, out string remainTrialTime))
                {
                    // A bad status is shown as an HTTP error; a good status with no matching app
                    // means the camera has no extension app for this function.
                    if (!HttpHelper.IsResponseCode(resCode))
                    {
                        PageSwitch.CheckResCode = resCode;
                    }
                    else if (string.IsNullOrEmpty(installId))
                    {
                        // 不支持扩展功能
                        PageSwitch.ErrorMsgEnum = PageSwitchMsgT.ErrByUnSupport;
                    }
                }
                else if (!IsGetApplicationPreference(mac, index.Value, installId, out Dictionary<string, AI_VMDAreaJsonData> jsonObj, ref resCode))
                {
                    // The preference fetch failed or returned an empty body; the status it
                    // returned is stored and shown as the reason.
                    PageSwitch.CheckResCode = resCode;
                }
                else
                {
                    #region 判断扩展功能 是否启用
                    // With preferences loaded, checks whether the camera's current time lies
                    // inside an enabled schedule slot. Reaching this point with extId null, as on
                    // the extension action-schedule path, always passes.
                    if (!IsOpenExtFunction(subItem.PageUrlType, viewModel, jsonObj, cameraData, extId, index.Value))
                    {
                        PageSwitch.ErrorMsgEnum = PageSwitchMsgT.ErrByImgModeOrSched;
                        return false;
                    }

                    /// 当打开方式为ACTION_SCHEDULE时，初始化扩展应用的 应用程序 数据
                    bool tmpIsExtAppOn = cameraInfo.IsActionScheduleAdam(index.Value) && subItem.PageUrlType == typeof(SettingPage_Action_Schedule);
                    // Initialises the camera's extension data from the loaded preferences; the
                    // flag is true only when the schedule page is opened for a function the camera
                    // runs as an extension action schedule.
                    CameraInfo.Instance.ExpandInitCameraAdamData(mac, jsonObj, tmpIsExtAppOn, viewModel);
                    #endregion

                    // Only this branch sets the result to true, after the app was found, its
                    // preferences loaded and its schedule accepted.
                    isCanPageSwitch = true;
                    // Stores the accepted app's install id for later use by other code; it stays
                    // unchanged when any check fails.
                    PageSwitch.CurrentInstallId = installId;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions, including missing keys in cameraData read by the helpers above, are
                // logged here and the switch is refused. No message flag is set on this path.
                LogHelper.WriteLog(ex);
            }

            return isCanPageSwitch;
        }

        /// <summary>
        /// 获取扩展 应用程序 应用程序用户偏好设置数据
        /// </summary>
        /// <param name="mac">CAMERA的设备IP</param>
        /// <param name="funcId">函数编号</param>
        /// <param name="installId">在线安装的 应用程序 ID 由摄像机分配</param>
        /// <param name="isCopyData">
        /// TRUE :加载全部应用程序的用户偏好设置
        /// FALSE:加载当前扩展 应用程序 应用程序的用户偏好设置
        /// </param>
        /// <param name="httpCode">每个CGI执行后返回的 http 状态码</param>
        public static void IsGetApplicationPreference(string mac, FunctionIDT funcId, string installId, bool isCopyData, ref string httpCode)
        {
            // Loads the preferences and, only when that succeeds, copies them into the camera
            // data; the flag chooses between all apps' preferences and only the current app's. A
            // failure leaves httpCode holding the status for the caller.
            if (IsGetApplicationPreference(mac, funcId, installId, out Dictionary<string, AI_VMDAreaJsonData> jsonObj, ref httpCode))
            {
                CameraInfo.Instance.ExpandInitCameraData(mac, jsonObj, isCopyData);
            }
        }
        /// <summary>
        /// 获取扩展 应用程序 应用程序用户偏好设置数据
        /// </summary>
        /// <param name="mac">CAMERA的设备IP</param>
        /// <param name="funcId">函数编号</param>
        /// <param name="installId">在线安装的 应用程序 ID 由摄像机分配</param>
        /// <param name="jsonObj">用户偏好数据</param>
        /// <param name="httpCode">每个CGI执行后返回的 http 状态码</param>
        public static bool IsGetApplicationPreference(string mac, FunctionIDT funcId, string installId, out Dictionary<string, AI_VMDAreaJsonData> jsonObj, ref string httpCode)
        {
            // jsonObj is never null on return; it stays empty when the request fails or its body
            // is empty.
            jsonObj = new Dictionary<string, AI_VMDAreaJsonData>();
            // Item1 of the result is the HTTP status string and Item2 is the response body.
            var ret = HttpHelper.GetApplicationData(mac, installId);
            httpCode = ret.Item1;
            // Success needs both a good status and a non-empty body; a good status with an empty
            // body still returns false.
            bool isCanGetPreference = HttpHelper.IsResponseCode(httpCode) && !string.IsNullOrEmpty(ret.Item2);
            if (isCanGetPreference)
            {
                // Fills jsonObj from the response body, keyed by preference name, for the given
                // camera.
                HttpHelper.IsInitJson(ret.Item2, mac, ref jsonObj);
                if (funcId == FunctionIDT.AI360DegreeApp)
                {
                    // For the AI 360-degree app, a second request adds area percentage values, and
                    // httpCode is overwritten with that request's status. The return value still
                    // reflects only the first request, so a caller may get true together with a
                    // failing httpCode.
                    httpCode = InitCameraPercentData(mac, ref jsonObj);
                }
            }

            return isCanGetPreference;
        }

        /// <summary>
        /// 从摄像机获取剩余面积百分比
        /// </summary>
        /// <returns></returns>
        public static string InitCameraPercentData(string mac, ref Dictionary<string, AI_VMDAreaJsonData> jsonObj)
        {
            // Default result for the case where the post below is not reached; the post always
            // replaces it.
            string[] retHtml = new string[2] { "200", null };

            // jsonObj must already hold an entry under the camera height CGI's set-parameter name,
            // or the indexer on the next line throws KeyNotFoundException.
            string cgiAreaName = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.CameraHeight).SetParam;
            string cgiValue = jsonObj[cgiAreaName].value;
            var tmpJsonStr = GetDescriptionByInfo(ExpandAppMethodType.AppMethodGetPercent, typeof(ExpandAppMethodType));
            // Appends the height preference as "{name:value}}" after the method description text;
            // for a name h and value 5 the tail is "{h:5}}".
            tmpJsonStr += "{" + cgiAreaName + ":" + cgiValue + "}}";
            // The assembled text is Base64-encoded and sent as the s_appData field of a
            // sendDataToAdamApplication call.
            var tmpStr = HttpHelper.IsToBase64(tmpJsonStr);
            var parameter = new Dictionary<string, string>();
            parameter.Add("methodName", "sendDataToAdamApplication");
            parameter.Add("appName", "iVmdApp");
            parameter.Add("s_appDataType", "0");
            parameter.Add("s_appData", tmpStr);

            // HttpPost returns a two-element array: the status string first and the response body
            // second.
            retHtml = HttpHelper.HttpPost(mac, "adam.cgi", parameter);
            if (HttpHelper.IsResponseCode(retHtml[0]))
            {
                // The body is read as CRLF-separated name=value lines; lines with no "=" or with
                // "=" at the very start are skipped below.
                var data = retHtml[1].Split(new string[] { "\r\n" }, StringSplitOptions.None);

                if (data != null && data.Length > 0)
                {
                    foreach (string items in data)
                    {
                        // IndexOf must be greater than zero, so a line such as "=5" with an empty
                        // name is ignored.
                        if (items.IndexOf("=") > 0)
                        {
                            //出力されたデータを実値に置き換えて本体にSetする

                            string[] reData = items.Split(new string[] { "=" }, StringSplitOptions.None);

                            // Logs a name that already exists in jsonObj; the entry is still
                            // written below.
                            if (jsonObj.ContainsKey(reData[0]))
                            {
                                LogHelper.WriteLogInfo("strCgi =" + reData[0]);
                            }

                            // Stores each returned pair as an Integer-typed preference with an
                            // empty default. The value is the text between the first and second
                            // "=", so a line "a=b=c" stores value "b" under name "a".
                            jsonObj.AddOrUpdate(reData[0], new AI_VMDAreaJsonData
                            {
                                prefName = reData[0],
                                prefType = "Integer",
                                value = reData[1],
                                defaultValue = ""
                            });
                        }
                    }
                }
            }

            // Returns only the status; the parsed values reach the caller through the jsonObj
            // reference.
            return retHtml[0];
        }

        /// <summary>
        /// 获取事件请求 数据保留密钥
        /// </summary>
        /// <param name="mac">CAMERA的设备IP</param>
        /// <param name="funcId">函数编号</param>
        /// <param name="httpCode">http 状态码</param>
        /// <param name="key">应用程序事件密钥 数据
        /// IR: INTELLIGENT_IR
        /// AI360: AI360DEGREE</param>
        private static bool IsGetRegistrationKey(string mac, FunctionIDT funcId, ref string httpCode, out string key)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("methodName", "getRegistrationKeyList");
            // Posts getRegistrationKeyList to adam.cgi; the trailing argument names the JSON
            // element the helper extracts, and Item2 carries that text.
            var ret = HttpHelper.PostDataForJson(mac, "adam.cgi", parameter, "regList");
            httpCode = ret.Item1;
            // The key is cleared before parsing so that a failed request or a body with no match
            // returns an empty key.
            key = string.Empty;

            // Parsing runs even when the status is bad, so the key and the status must be checked
            // separately.
            IsGetKeyInfoData(ret.Item2, funcId, mac, ref key);

            // True only reports the HTTP status; the key can still be empty on success when no
            // entry matches the function.
            return HttpHelper.IsResponseCode(ret.Item1);
        }

        /// <summary>
        /// 获取 CAMERA的 扩展 应用程序 应用程序 ID InstallId
        /// </summary>
        /// <param name="mac">CAMERA的设备IP</param>
        /// <param name="httpCode">http 状态码</param>
        /// <returns>扩展 应用程序 应用程序的抽取值列表</returns>
        public static List<ExtAppData> GetApplicationListData(string mac, ref string httpCode)
        {
            // An empty list is returned, not null, both when the request fails and when nothing in
            // the body parses.
            List<ExtAppData> retData = new List<ExtAppData>();
            var ret = HttpHelper.GetApplicationInfo(mac);
            httpCode = ret.Item1;

            if (!HttpHelper.IsResponseCode(httpCode))
            {
                return retData;
            }

            try
            {
                // All spaces are removed and the body is cut at each "}" CRLF "}," boundary, so
                // the parsing depends on that exact line layout of the response. One chunk can
                // still hold more than one app entry; the funcId handling below splits those.
                string[] verArray = ret.Item2.Replace(" ", string.Empty).Split(new string[] { "}\r\n}," }, StringSplitOptions.None);
                if (verArray != null && verArray.Length > 0)
                {
                    foreach (string ver in verArray)
                    {
                        string funcId = string.Empty;
                        string installId = string.Empty;
                        string remainTrialTime = string.Empty;
                        string version = string.Empty;
                        string channel = string.Empty;
                        ExtAppData extAppItem = new ExtAppData();
                        // tag counts the fields already stored in the current entry; zero means
                        // there is nothing yet to emit.
                        int tag = 0;

                        foreach (var items in ver.Split(new string[] { "\r\n" }, StringSplitOptions.None))
                        {
                            // A funcId line marks the start of a new app. If the current entry
                            // already has fields, it is added to the list first, so a chunk
                            // holding two apps yields two entries.
                            if (items.Contains("funcId"))
                            {
                                if (tag > 0)
                                {
                                    retData.Add(extAppItem);
                                    extAppItem = new ExtAppData();
                                    tag = 0;
                                }

                                // Each value is taken by deleting the field name, double quotes,
                                // commas and colons from the line. A line "funcId":"X", becomes X,
                                // and any colon or comma inside the value is removed as well.
                                funcId = items.Trim().Replace("funcId", string.Empty).Replace("\"", string.Empty).Replace(",", string.Empty).Replace(":", string.Empty);
                                extAppItem.FuncId = funcId;
                                tag++;
                            }

                            // The checks use Contains on the whole line, so a line whose text
                            // happens to include a field name is read as that field.
                            if (items.Contains("installId"))
                            {
                                installId = items.Trim().Replace("installId", string.Empty).Replace("\"", string.Empty).Replace(",", string.Empty).Replace(":", string.Empty);
                                extAppItem.InstallId = installId;
                                tag++;
                            }

                            if (items.Contains("version"))
                            {
                                version = items.Trim().Replace("version", string.Empty).Replace("\"", string.Empty).Replace(",", string.Empty).Replace(":", string.Empty);
                                extAppItem.Version = version;
                                tag++;
                            }

                            if (items.Contains("channel"))
                            {
                                channel = items.Trim().Replace("channel", string.Empty).Replace("\"", string.Empty).Replace(",", string.Empty).Replace(":", string.Empty);
                                extAppItem.Channel = channel;
                                tag++;
                            }

                            if (items.Contains("remainTrialTime"))
                            {
                                remainTrialTime = items.Trim().Replace("remainTrialTime", string.Empty).Replace("\"", string.Empty).Replace(",", string.Empty).Replace(":", string.Empty);
                                extAppItem.RemainTrialTime = remainTrialTime;
                                tag++;
                            }
                        }

                        //最后一条数据 没找到"funcId"的
                        if (tag > 0)
                        {
                            // Emits the entry still open when the chunk ends, because an entry is
                            // otherwise emitted only when the next funcId line arrives.
                            retData.Add(extAppItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse exception is logged and the entries collected before it are still
                // returned.
                LogHelper.WriteLog(ex);
            }

            return retData;
        }

        /// <summary>
        /// 调用添加应用程序函数 HTTP 开始后切换页
        /// </summary>
        /// <param name="mac">CAMERA的设备IP</param>
        /// <param name="funcId">函数编号</param>
        /// <param name="httpCode">http 状态码</param>
        /// <param name="installId">在线安装的 应用程序 ID 由剩余时间SET</param>
        /// <param name="remainTrialTime">库存摄像机 未启用的扩展功能程序 20小时应用程序</param>
        /// <returns></returns>
        public static bool IsGetApplicationByFuncId(string mac, FunctionIDT funcId, ref string httpCode, out string installId, out string remainTrialTime)
        {
            // version is read from the matched entry but not returned; only installId and
            // remainTrialTime reach the caller.
            string version = string.Empty;
            installId = string.Empty;
            remainTrialTime = string.Empty;

            /// 为了区分扩展功能当前处于开启还是未开启 剩余有效的应用时间
            /// 当函数ID SET到当前请求安装的扩展 应用程序 时 SET到 InstallId 如果有剩余时间 是扩展功能启用后的剩余有效时间
            /// 当上面获取的函数ID没有正在运行的扩展 应用程序 此属性 为扩展功能未启用时剩余的 20小时应用程序（存货相机）
            var retData = GetApplicationListData(mac, ref httpCode);
            if (!HttpHelper.IsResponseCode(httpCode))
            {
                return false;
            }

            try
            {
                // The function enum's attribute value is the id text the camera reports in its
                // funcId field.
                string strFuncId = CommonResource.GetEnumAttributeByField(funcId).Value;
                // Takes the first entry with the same funcId whose Channel is empty or equals the
                // current camera's channel number, so an app bound to another channel of a
                // multi-channel camera is not matched.
                var retInstanceData = retData.Find(v => v.FuncId.Equals(strFuncId) && 
                (string.IsNullOrEmpty(v.Channel) || v.Channel.ToInt(0) == (int)CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo));
                if (retInstanceData != null)
                {
                    installId = retInstanceData.InstallId;
                    remainTrialTime = retInstanceData.RemainTrialTime;
                    version = retInstanceData.Version;
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged, and the method then returns false because installId
                // is still empty.
                LogHelper.WriteLog(ex);
            }

            // Success is defined only by a non-empty install id; a matched entry with an empty
            // InstallId also counts as not found.
            return (!string.IsNullOrEmpty(installId));
        }

        /// <summary>
        /// 应用程序所有拦截
        /// </summary>
        public static string UninstallAllApplication()
        {
            // Starts at "200", which is returned unchanged only if the list request leaves
            // httpCode untouched.
            string httpCode = "200";
            string mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            // Lists the installed apps for the current camera model's MAC address; a failing
            // status skips the loop and is returned as is.
            var extAppItems = GetApplicationListData(mac, ref httpCode);
            if (HttpHelper.IsResponseCode(httpCode))
            {
                foreach (var extAppItem in extAppItems)
                {
                    // Uninstalls in list order and stops at the first failure, so httpCode ends as
                    // that failing status and later apps stay installed. An empty list returns the
                    // list request's status.
                    if (!UnistallApplicationByInstallId(mac, extAppItem.InstallId, ref httpCode))
                    {
                        break;
                    }
                }
            }

            return httpCode;
        }

        /// <summary>
        /// 应用程序被 拦截指定
        /// </summary>
        /// <param name="mac">CAMERA的设备IP</param>
        /// <param name="installId">扩展 应用程序 ID 由启用扩展 应用程序 设置返回</param>
        public static bool UnistallApplicationByInstallId(string mac, string installId, ref string httpCode)
        {
            // The same installId dictionary serves both requests; the second one copies it and
            // adds the method name.
            var parameter = new Dictionary<string, string>() { { "installId", installId } };
            // First request: addon_uninstall with the install id; the result array's first element
            // is the status.
            httpCode = HttpHelper.HttpPost(mac, "addon_uninstall", parameter, string.Empty)[0];
            //卸载 CAMERA的 已安装的扩展 应用程序
            if (HttpHelper.IsResponseCode(httpCode))
            {
                // The adam.cgi uninstallApplication call is made only after addon_uninstall
                // succeeded, and its status replaces the first one.
                var JsonP = new Dictionary<string, string>(parameter) { { "methodName", "uninstallApplication" } };
                httpCode = HttpHelper.HttpPost(mac, "adam.cgi", JsonP, string.Empty)[0];
            }
            // True only when the last request made returned a good status.
            return HttpHelper.IsResponseCode(httpCode);
        }
        #endregion

        #region 扩展功能 页切换 判断方法
        /// <summary>
        /// 获取页面数据
        /// </summary>
        private static bool IsGetDataSuccess(string mac, FunctionIDT functionID, ref string httpCode, out Dictionary<string, CameraData> cameraData, out int? extId)
        {
            // Builds the CGI list for this function, which also yields the extension index through
            // extId, and fetches all listed values in one call keyed by CGI get-parameter name.
            cameraData = HttpHelper.GetDataByColumn(GetCgiListByPage(functionID, out extId), mac, null);
            // The fetch result is expected to carry a responseCode entry with the HTTP status;
            // without it the method returns false and leaves httpCode unchanged.
            if (cameraData.ContainsKey("responseCode"))
            {
                httpCode = cameraData["responseCode"].StatusCode;
                return HttpHelper.IsResponseCode(httpCode);
            }

            return false;
        }

        /// <summary>
        /// 根据图像模式判断扩展功能是否可用
        /// </summary>
        /// <param name="cameraData">CGI 获取 数据</param>
        /// <param name="viewModel">属性控制类</param>
        /// <param name="tmpImagePattern">当前选择的图片模式（当前只用于Wall+Fisheye）</param>
        private static bool IsExpCanUseByImgMode(Dictionary<string, CameraData> cameraData, EnlargeThumbnailViewModel viewModel, FunctionIDT functionId, ref ImagePatternT? tmpImagePattern)
        {
            // The result is true only when the mode can be read and the image-mode manager
            // supports this function for it.
            bool isCanUseByImgMode = false;
            // Holds either an ImagePatternT on 360-degree cameras or an ImageModeT elsewhere, and
            // is passed untyped to GetTargetImageModeInfo.
            object tmpValue = null; // 当前选择的图片模式
            ImageRotationT? tmpImageRotation = null; // 当前选择的图片旋转
            // 360-degree cameras are judged by layout and image pattern, all other cameras by
            // image mode and rotation; every cameraData indexer here throws if the key was not
            // fetched, and IsCanPageSwitch catches that.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera())
            {
                var layout = cameraData[CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Layout).GetParam];
                // The layout is the LayoutT with underlying value 2 when the camera reports the
                // Wall layout value, otherwise the one with value 1; that layout selects how the
                // pattern string is converted.
                LayoutT curLayout = (LayoutT)((CommonResource.GetEnumAttributeByField(LayoutT.Wall).Value == layout.Value) ? 2 : 1);
                // 获取当前选择的图片模式及倒置值
                ImagePatternT? imgPatternValue = cameraData[CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.ImagePattern).GetParam].Value.StrToEnumByCgiReq<ImagePatternT>(viewModel.MacAddress, CgiReqT.ImagePattern, curLayout);
                // tmpImagePattern is set only when the pattern converts, so the stream check in
                // the caller is skipped on failure.
                if (imgPatternValue != null)
                {
                    isCanUseByImgMode = true;
                    tmpValue = imgPatternValue.Value;
                    tmpImagePattern = imgPatternValue.Value;
                }
            }
            else
            {
                // 获取当前选择的图片模式及倒置值
                var imgMode = cameraData[CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.IMG_MODE).GetParam];
                // Rotation is read only on non-360 cameras; on 360-degree cameras tmpImageRotation
                // stays null when passed to the support check.
                var imgRotation = cameraData[CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.IMAGE_ROTATION).GetParam];

                ImageModeT? imageModeT = imgMode.Value.StrToEnumByCgiReq<ImageModeT>(viewModel.MacAddress, CgiReqT.IMG_MODE);
                tmpImageRotation = imgRotation.Value.StrToEnumByCgiReq<ImageRotationT>(viewModel.MacAddress, CgiReqT.IMAGE_ROTATION);
                // Both image mode and rotation must convert to enum values for the camera to be
                // checked further.
                isCanUseByImgMode = (imageModeT != null && tmpImageRotation != null);
                // The 0 fallback is never looked up, because a null mode already makes
                // isCanUseByImgMode false.
                tmpValue = imageModeT == null ? 0 : imageModeT.Value;
            }
            
            if (isCanUseByImgMode)
            {
                // Looks up the image-mode record for the current mode or pattern, then asks the
                // manager whether the function is supported with it and the rotation.
                var dt = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(tmpValue);
                // 根据当前图像模式及旋转判断是否可用
                return ImageModeInfoMgrBase.Instance.IsExtAppSupportByImgModeAndRotation(functionId, dt, tmpImageRotation);
            }
            return false;
        }

        /// <summary>
        /// 根据图像模式判断是否可用BestShot、AI360度及VMDAreaForIVS功能
        /// </summary>
        /// <param name="viewModel">属性控制类</param>
        /// <param name="tmpImagePattern">当前选择的图片模式（当前只用于Wall+Fisheye）</param>
        /// <returns></returns>
        private static bool IsExpCanUseByImgMode(EnlargeThumbnailViewModel viewModel, ImagePatternT? tmpImagePattern)
        {
            // Without a pattern, as on every non-360 camera, the page is allowed.
            if (tmpImagePattern != null)
            {
                // 对于所有360度摄像机的Wall+Fisheye，BestShot，AI360度及VMDAreaForIVS功能在Stream2时不能用
                if (!tmpImagePattern.Equals(ImagePatternT.CeilingAndWall_FishEye))
                {
                    if (viewModel.LiveStream != null)
                    {
                        if (viewModel.LiveStream.Value.Key.Equals(2))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true without checks when the function has no extension index, false when the
        /// schedule CGIs were not fetched, and otherwise true only if the camera's current time
        /// falls inside an enabled slot of today's schedule table. Exceptions are logged and the
        /// current result is returned.
        /// </summary>
        private static bool IsOpenExtFunction(Type pageUrlType, EnlargeThumbnailViewModel viewModel, Dictionary<string, AI_VMDAreaJsonData> jsonObj, Dictionary<string, CameraData> cameraData, int? extIndex, FunctionIDT funcId)
        {
            bool canOpenExtFun = true;
            try
            {
                // extIndex is null for functions with no extension index and on the
                // action-schedule path where no CGI data was fetched; both pass.
                if (extIndex != null)
                {
                    if (cameraData == null)
                    {
                        canOpenExtFun = false;
                    }
                    else
                    {
                        // tmpIndex selects the row of ExtFunWeek and ExtTableTime, from 0 to 4,
                        // for the extension app number.
                        int tmpIndex = extIndex.Value;
                        CameraInfoModel cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();

                        DateTime currentTime;
                        string[] currentDate;

                        // 360-degree cameras use the PC's clock and take their schedule values
                        // from the app preferences, copied into cameraData under each preference
                        // key.
                        if (cameraInfo.IsAI360DegreeCamera())
                        {
                            // DateTime.Now keeps its seconds here, unlike the camera time below,
                            // which is cut to whole minutes.
                            currentTime = DateTime.Now;
                            currentDate = new string[] { currentTime.Year.ToString(), currentTime.Month.ToString(), currentTime.Day.ToString() };

                            if (jsonObj != null && jsonObj.Count > 0)
                            {
                                foreach (var items in jsonObj)
                                {
                                    CameraData tmpCameraData = CameraInfo.Instance.GetCgiValue(items);
                                    cameraData.AddOrUpdate(items.Key, tmpCameraData);
                                }
                            }
                        }
                        else
                        {
                            // Other cameras use the camera's own clock: the Set_time value is
                            // split on commas into year, month, day, hour and minute, in that
                            // order.
                            currentDate = cameraData[CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Set_time).GetParam].Value.Split(',');

                            // The parse and format round trip yields the camera time with minute
                            // precision and no seconds, so slot comparisons compare whole minutes.
                            currentTime = DateTime.Parse(DateTime.Parse($"{currentDate[0]}-{currentDate[1]}-{currentDate[2]} {currentDate[3]}:{currentDate[4]}", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm"));
                            // For BestShot the week and time CGIs were not fetched, so their
                            // values come from the app preferences mapped into cameraData by the
                            // camera data helper.
                            if (cameraInfo.IsBestShot(funcId) && jsonObj != null && jsonObj.Count > 0)
                            {
                                var extAppIndex = CameraInfoModelMgr.Instance.GetCameraModelInfo().GetExtAppIndexByFuncId(funcId, true);
                                CameraInfo.Instance.ChangeAdamCgiToGetData(extAppIndex, jsonObj, ref cameraData);
                            }
                        }

                        // DayOfWeek counts Sunday as 0, matching the SUN-first order of each
                        // ExtFunWeek row; on a Wednesday index 3 selects that app's WED entry.
                        var extWeek = ExtFunWeek[tmpIndex][(int)currentTime.DayOfWeek];

                        //当前星期日未启用，检查 EXT1_SUN的值
                        int indexW = -1;
                        // The day's value chooses one of two time tables: the ExtDayT.t1 value, or
                        // "0" for extension action schedules, selects rows 0 to 5 (TIME1 slots);
                        // t2, or "1", selects rows 6 to 11 (TIME2 slots). Any other value means
                        // the day is off and the page is refused.
                        if (cameraData[CgiParamMgr.GetCgiParamModelByIndex(extWeek).GetParam].Value == CommonResource.GetEnumAttributeByField(ExtDayT.t1).Value ||
                            (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsActionScheduleAdam(funcId) && cameraData[CgiParamMgr.GetCgiParamModelByIndex(extWeek).GetParam].Value == 0.ToString()))
                        {
                            indexW = 0;
                        }
                        else if (cameraData[CgiParamMgr.GetCgiParamModelByIndex(extWeek).GetParam].Value == CommonResource.GetEnumAttributeByField(ExtDayT.t2).Value ||
                            (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsActionScheduleAdam(funcId) && cameraData[CgiParamMgr.GetCgiParamModelByIndex(extWeek).GetParam].Value == 1.ToString()))
                        {
                            indexW = 6;
                        }

                        if (indexW != -1) //第一星期检查
                        {
                            // Checks the six slots of the chosen table; the page opens on the
                            // first slot that contains the current time.
                            for (int i = indexW; i < indexW + 6; i++)
                            {
                                //当前天开始时间和结束时间与EXT1_TIME1_SCHE1检查同理
                                var start = ExtTableTime[tmpIndex][i][4];
                                // Reset on every slot, so the result stays false unless a later
                                // slot matches.
                                canOpenExtFun = false;

                                // A slot whose mode equals ExtTimeScheMode_0 is skipped and never
                                // matches.
                                if (cameraData[CgiParamMgr.GetCgiParamModelByIndex(start).GetParam].Value ==
                                    CommonResource.GetEnumAttributeByField(ExtTimeScheModeT.ExtTimeScheMode_0).Value)
                                {
                                    continue;
                                }

                                var startTime = cameraData[CgiParamMgr.GetCgiParamModelByIndex(ExtTableTime[tmpIndex][i][0]).GetParam].Value;
                                var startTimeM = cameraData[CgiParamMgr.GetCgiParamModelByIndex(ExtTableTime[tmpIndex][i][1]).GetParam].Value;
                                var endTime = cameraData[CgiParamMgr.GetCgiParamModelByIndex(ExtTableTime[tmpIndex][i][2]).GetParam].Value;
                                var endTimeM = cameraData[CgiParamMgr.GetCgiParamModelByIndex(ExtTableTime[tmpIndex][i][3]).GetParam].Value;

                                // Both slot bounds are placed on the current date, as
                                // "year-month-day hour:minute", and parsed with the invariant
                                // culture.
                                var sDateTime = $"{currentDate[0]}-{currentDate[1]}-{currentDate[2]} {startTime}:{startTimeM}";
                                var eDateTime = $"{currentDate[0]}-{currentDate[1]}-{currentDate[2]} {endTime}:{endTimeM}";

                                var startDate = DateTime.Parse(sDateTime, CultureInfo.InvariantCulture);
                                var endDate = DateTime.Parse(eDateTime, CultureInfo.InvariantCulture);

                                // An end of 0:00 means midnight at the end of the day: for a slot
                                // 22:00 to 0:00 the end moves to the next day, so 23:30 falls
                                // inside.
                                if (Convert.ToInt32(endTime) == 0 && Convert.ToInt32(endTimeM) == 0)
                                {
                                    endDate = endDate.AddDays(1);
                                }

                                // Both bounds are inclusive: with a slot 08:00 to 17:00, a camera
                                // time of 17:00 still opens the page.
                                if (DateTime.Compare(currentTime, startDate) >= 0 && DateTime.Compare(endDate, currentTime) >= 0)
                                {
                                    canOpenExtFun = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A day value matching neither table refuses the page.
                            canOpenExtFun = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

            return canOpenExtFun;
        }

        /// <summary>
        /// 不同页面需取的CGI数组
        /// </summary>
        /// <param name="functionID">当前页面的功能编号</param>
        private static List<CgiReqT> GetCgiListByPage(FunctionIDT functionID, out int? extId)
        {
            // Set_time is always requested because the schedule check compares slots with the
            // camera's clock.
            List<CgiReqT> cgiList = new List<CgiReqT>() { CgiReqT.Set_time };

            extId = null;

            var cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            // ExtAppNoErr means the function has no extension index; the list then holds only
            // Set_time and extId stays null.
            var extAppIndex = cameraInfo.GetExtAppIndexByFuncId(functionID, true);
            if (extAppIndex != ExtAppNoT.ExtAppNoErr)
            {
                extId = (int)extAppIndex;
                // BestShot takes its schedule from app preferences, so only non-BestShot apps add
                // their 7 day CGIs and 12 slots of 5 CGIs, 68 CGIs with Set_time.
                if (!cameraInfo.IsBestShot(functionID))
                {
                    foreach (var tempCgi in ExtFunWeek[extId.Value])
                    {
                        cgiList.Add(tempCgi);
                    }

                    foreach (var tempCgi in ExtTableTime[extId.Value])
                    {
                        foreach (var item in tempCgi)
                        {
                            cgiList.Add(item);
                        }
                    }
                }
            }

            return cgiList;
        }
        #endregion

        #region 画面切换时，判断区域页面是否可用
        /// <summary>
        /// 检查页面切换是否可用
        /// </summary>
        public static bool CheckIsCanGoTo(SubItem source, SubItem oldSource, EnlargeThumbnailViewModel viewModel)
        {
            try
            {
                // Selecting the page already shown is reported as no switch.
                if (oldSource.PageUrlType == source.PageUrlType)
                {
                    return false;
                }

                /// 当切换的是 MOTION DETECTION的 区域页面时
                if (source.PageUrlType == typeof(SettingPage_MotionDetectionArea))
                {
                    // On success the area report thread for this camera and page key is closed and
                    // started again with the uid-bearing request built by IsAreaCanOpen.
                    if (IsAreaCanOpen("VMD_AREA", viewModel, out string url, out Dictionary<string, string> parameter))
                    {
                        ThreadHelper.CloseThread(viewModel.MacAddress, "VMD_AREA");
                        ThreadHelper.StartThreadByArea(viewModel.MacAddress, url, parameter, source.PageUrlType, "VMD_AREA", false);
                    }
                    else
                    {
                        return false;
                    }
                }
                /// 当切换的是 场景变更检测的 区域页面时
                else if (source.PageUrlType == typeof(SettingPage_SceneChangeDetectionArea))
                {
                    // Scene-change areas first need the multi-camera channel check; because of the
                    // short-circuit, no uid is reserved when that check fails.
                    if ((IsCanUsedByCameraNo(viewModel)) && (IsAreaCanOpen("SCD_AREA", viewModel, out string url, out Dictionary<string, string> parameter)))
                    {
                        ThreadHelper.CloseThread(viewModel.MacAddress, "SCD_AREA");
                        ThreadHelper.StartThreadByArea(viewModel.MacAddress, url, parameter, source.PageUrlType, "SCD_AREA", false);
                    }
                    else
                    {
                        return false;
                    }
                }
                /// 当切换的是 AUDIO 警报的 区域修正画面时
                else if (source.PageUrlType == typeof(SettingPage_AudioCorrection))
                {
                    // The audio detection page opens only after its uid is reserved (get_ad) and its
                    // report request succeeds; the page's view model starts the AUDIO_ALARM thread.
                    if (IsAreaCanOpen("AUDIO_ALARM", viewModel, out string url, out Dictionary<string, string> parameter))
                    {
                        ThreadHelper.CloseThread(viewModel.MacAddress, "AUDIO_ALARM");
                        ThreadHelper.StartThreadByArea(viewModel.MacAddress, url, parameter, source.PageUrlType, "AUDIO_ALARM", false);
                    }
                    else
                    {
                        return false;
                    }
                }
                /// 多个摄像机判断
                else if (source.PageUrlType == typeof(SettingPage_Privacy) ||
                    source.PageUrlType == typeof(SettingPage_ExZoomOrFocus) ||
                    source.PageUrlType == typeof(SettingPage_ZoomOrFocus))
                {
                    // Privacy and zoom or focus pages are checked only on multi-camera models;
                    // other models fall through to true.
                    if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
                    {
                        // The flag is true for both zoom or focus pages, which switches the
                        // refusal text to the zoom message.
                        return IsCanUsedByImageMode(source.PageUrlType == typeof(SettingPage_ExZoomOrFocus) || source.PageUrlType == typeof(SettingPage_ZoomOrFocus), viewModel.MacAddress);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and control falls through to the final return.
                LogHelper.WriteLog(ex);
            }

            // Reached for pages with no extra check, for multi-camera pages on other models, and
            // after an area thread was started.
            return true;
        }

        /// <summary>
        /// 多摄像机时 根据图像模式判断以下功能是否可用：
        /// Privacy，EX变焦及变焦及对焦
        /// </summary>
        /// <param name="isZoom">TRUE：EX变焦及变焦及对焦功能</param>
        private static bool IsCanUsedByImageMode(bool isZoom, string mac)
        {
            // 当前是否有图像模式（可能没有图像模式，如MUSHROOM CEILING FISHEYE）
            bool isImageModeExist = true;

            // Refreshes the image mode from the camera; a camera with no image mode CGI value
            // allows all these pages.
            UpdImageMode(mac, out isImageModeExist);

            if (!isImageModeExist)
            {
                return true;
            }

            // Any HTTP status recorded by the refresh, or left from an earlier check that was not
            // reset, refuses the page.
            if (CheckResCode.IsNotNullOrEmpty())
            {
                return false;
            }
            else
            {
                // Panorama and quad modes each set their own privacy refusal reason.
                if (ImageModeInfoMgrBase.Instance.IsPanoramaMode())
                {
                    ErrorMsgEnum = PageSwitchMsgT.ErrByImgModePanoramaForMultiPrivacy;
                }
                else if (ImageModeInfoMgrBase.Instance.IsQuadMode())
                {
                    ErrorMsgEnum = PageSwitchMsgT.ErrByImgModeQuadForMultiPrivacy;
                }

                // This also fires on a reason left from an earlier check, which the zoom message
                // then replaces.
                if (ErrorMsgEnum != PageSwitchMsgT.Continue && isZoom)
                {
                    ErrorMsgEnum = PageSwitchMsgT.ErrByImgModePanoramaOrQuadForMultiZoom;
                }
            }

            // True only when no refusal reason is recorded, including any left from before this
            // call.
            return (ErrorMsgEnum == PageSwitchMsgT.Continue);
        }

        /// <summary>
        /// 多摄像机时 根据图像模式及摄像机通道判断场景变更检测区域是否可用
        /// </summary>
        private static bool IsCanUsedByCameraNo(EnlargeThumbnailViewModel viewModel)
        {
            // Single-camera models always pass; the channel rule applies only to multi-camera
            // models.
            CameraInfoModel cameraModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            if (!cameraModel.IsNextMultiCamera())
            {
                return true;
            }

            // 当前是否有图像模式（可能没有图像模式，如MUSHROOM CEILING FISHEYE）
            bool isImageModeExist = true;

            UpdImageMode(viewModel.MacAddress, out isImageModeExist);

            if (!isImageModeExist)
            {
                return true;
            }

            // The refresh records a failing status in CheckResCode, and any recorded status
            // refuses the page.
            if (CheckResCode.IsNotNullOrEmpty())
            {
                return false;
            }
            else
            {
                // Outside panorama and quad modes only channel 1 may open the scene-change area;
                // other channels get the camera-number reason.
                if (!ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode() &&
                    cameraModel.CameraChannelNo != CameraChannelNoT.CM_CH1)
                {
                    ErrorMsgEnum = PageSwitchMsgT.ErrByCameraNoForMultiPrivacy;
                }
            }

            return (ErrorMsgEnum == PageSwitchMsgT.Continue);
        }

        /// <summary>
        /// Reserves the area page's uid on the camera, stores it on the view model, and builds the
        /// report URL and parameters that the caller uses to start the area thread. It first posts
        /// that request once and returns true only if the post succeeds; any failure records a
        /// status or reason and the owner window.
        /// </summary>
        private static bool IsAreaCanOpen(string pageId, EnlargeThumbnailViewModel viewModel, out string url, out Dictionary<string, string> parameter)
        {
            bool isCanOpen = true;
            parameter = new Dictionary<string, string>();
            url = string.Empty;

            try
            {
                #region 获取uID
                // Item1 is the HTTP status and Item2 the uid text returned for this page id.
                var tmpTupStr = HttpHelper.GetVmdScdAreaGUID(viewModel.MacAddress, pageId);
                string resCode = tmpTupStr.Item1;
                if (!HttpHelper.IsResponseCode(resCode))
                {
                    CheckResCode = resCode;
                    OwnerWindow = viewModel.EnlargeWindow;
                    isCanOpen = false;
                    return isCanOpen;
                }

                string tmpGuid = tmpTupStr.Item2;
                // An empty uid or the literal "LOCK" is treated as the page being held by another
                // user.
                if (string.IsNullOrEmpty(tmpGuid) || tmpGuid.Equals("LOCK"))
                {
                    ErrorMsgEnum = PageSwitchMsgT.ErrByOtherUser;
                    OwnerWindow = viewModel.EnlargeWindow;
                    isCanOpen = false;
                    return isCanOpen;
                }
                else
                {
                    // Each page id keeps its uid in its own view-model property; VMD adds
                    // multi-camera parameters for this camera and SCD adds kind=1 to the shared
                    // vmd_report URL.
                    if ("VMD_AREA".Equals(pageId))
                    {
                        viewModel.VmdGiUID = tmpGuid;
                        url = "vmd_report";
                        parameter.Add("uid", viewModel.VmdGiUID);
                        parameter.Add("connect", "keep");
                        CommonFunc.AddMultiCameraParameter(CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(viewModel.MacAddress), parameter);
                    }
                    else if ("SCD_AREA".Equals(pageId))
                    {
                        viewModel.SCDGiUID = tmpGuid;
                        url = "vmd_report";
                        parameter.Add("uid", viewModel.SCDGiUID);
                        parameter.Add("connect", "keep");
                        parameter.Add("kind", "1");
                    }
                    else if ("AUDIO_ALARM".Equals(pageId))
                    {
                        viewModel.AudioGiUID = tmpGuid;
                        url = "audiodetect_report";
                        parameter.Add("uid", viewModel.AudioGiUID);
                        parameter.Add("connect", "keep");
                    }

                    // Posts the report request once to confirm it is accepted before the caller
                    // starts the long-running thread with the same values.
                    string httpCode = HttpHelper.HttpPost(viewModel.MacAddress, url, parameter)[0];
                    if (!HttpHelper.IsResponseCode(httpCode))
                    {
                        CheckResCode = httpCode;
                        OwnerWindow = viewModel.EnlargeWindow;
                        isCanOpen = false;
                        return isCanOpen;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are logged and refuse the page without a message flag.
                LogHelper.WriteLog(ex);
                isCanOpen = false;
            }

            return isCanOpen;
        }

        /// <summary>
        /// 从摄像机更新当前图像模式
        /// </summary>
        private static void UpdImageMode(string mac, out bool isImageModeExists)
        {
            // Starts true, so a missing responseCode or a failed request still reports that an
            // image mode exists.
            isImageModeExists = true;
            Dictionary<string, CameraData> cameraData = HttpHelper.GetDataByColumn(new List<CgiReqT> { CgiReqT.IMG_MODE }, mac, null);
            if (cameraData.ContainsKey("responseCode"))
            {
                var cgiRsp = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.IMG_MODE).GetParam;
                string httpCode = cameraData["responseCode"].StatusCode;
                // A failed request is recorded in CheckResCode, and the callers refuse the page on
                // that.
                if (!HttpHelper.IsResponseCode(httpCode))
                {
                    CheckResCode = httpCode;
                    return;
                }

                // A successful response without the IMG_MODE value marks the camera as having no
                // image mode.
                if (!cameraData.ContainsKey(cgiRsp))
                {
                    isImageModeExists = false;
                    return;
                }

                // Stores the fresh image mode in the camera's cached data before the callers query
                // the image-mode manager.
                CameraInfo.Instance.UpdateDataValue(mac, cgiRsp, cameraData[cgiRsp].Value);
            }

            return;
        }
        #endregion
        
        /// <summary>
        /// 根据子条目获取扩展函数Id
        /// </summary>
        /// <returns></returns>
        private static FunctionIDT? GetFuncIdBySubItem(EnlargeThumbnailViewModel viewModel, SubItem SubItem, bool isActionSchedule)
        {
            FunctionIDT? funcId;
            // Extension pages carry their own function id on the sub item.
            if (CommonFunc.IsExpandApp(SubItem.PageUrlType))
            {
                funcId = SubItem.FunctionID;
            }
            else if (isActionSchedule)
            {
                // On the action-schedule page, 360-degree cameras always use the AI 360-degree
                // app; other cameras use the function being edited, or the camera's default
                // function when none is selected.
                if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera())
                {
                    funcId = FunctionIDT.AI360DegreeApp;
                }
                else if (viewModel.ActionSchedulePageViewModel.SelectedFunctionId != null)
                {
                    //用户正在编辑页面时，保存之前的修改数据，此时是没有保存到 SubItem对象中的，编辑的 FunctionId并没有保存到 SubItem中
                    funcId = viewModel.ActionSchedulePageViewModel.SelectedFunctionId;
                }
                else
                {
                    funcId = CameraInfoModelMgr.Instance.GetCameraModelInfo().GetDefaultFunctionID().Value;
                }
            }
            else
            {
                // Null tells IsCanPageSwitch that the page needs no extension checks.
                funcId = null;
            }

            return funcId;
        }

        /// <summary>
        /// 获取事件请求 数据保留密钥
        /// </summary>
        /// <param name="retDataTime">应用程序发给应用程序初始化服务器的 Lice密钥 数据</param>
        /// <param name="funcId">函数编号</param>
        /// <param name="mac">CAMERA的设备IP</param>
        /// <param name="key">应用程序事件密钥 数据
        /// IR：INTELLIGENT_IR
        /// AI360：AI360DEGREE</param>
        private static void IsGetKeyInfoData(string retDataTime, FunctionIDT funcId, string mac, ref string key)
        {
            try
            {
                string strFuncId = CommonResource.GetEnumAttributeByField(funcId).Value;
                // Spaces are removed and the text is read line by line, as in the app-list
                // parsing.
                string[] tmpArray = retDataTime.Replace(" ", string.Empty).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                key = string.Empty;
                if (tmpArray != null && tmpArray.Length > 0)
                {
                    // Stays true until a funcId line containing this function's id is seen; it is
                    // never set back, so key lines before that point are ignored.
                    bool funcIdFlag = true;
                    foreach (var items in tmpArray)
                    {
                        // The id is matched by substring, so another function id that contains
                        // this one also sets the flag.
                        if (items.Contains("funcId") && items.Contains(strFuncId))
                        {
                            funcIdFlag = false;
                        }

                        if (items.Contains("key") && (!funcIdFlag))
                        {
                            // The key value is taken by deleting the word key, quotes, commas and
                            // colons, as in the app-list parsing.
                            key = items.Trim().Replace("key", string.Empty).Replace("\"", string.Empty).Replace(",", string.Empty).Replace(":", string.Empty);
                        }

                        // Stops at the first non-empty key after the matching funcId line, so
                        // later entries never replace it.
                        if (!funcIdFlag && !string.IsNullOrEmpty(key))
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the key keeps whatever value it held when the
                // exception occurred.
                LogHelper.WriteLog(ex);
            }
        }
    }

}
