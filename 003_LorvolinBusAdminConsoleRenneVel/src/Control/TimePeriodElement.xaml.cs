/*
 * Drives a WPF editor for one schedule period, built from an all-day toggle and a from/to pair of
 * time pickers, and moves its values between camera settings, a ScheduleModel and outgoing CGI
 * parameters. Display reads one five-slot group of request ids from ScheduleTabCgiReqDic: slot 0
 * holds a flag or None, followed by start hour, start minute, end hour and end minute. It caches
 * the camera strings in ValueByCameraDic and pushes them into the model and pickers.
 * EqualsCheckMulti and GetOtherCgiParam later compare the pickers against that cache, so they
 * depend on Display having run for the current CgiReq. SelectedFuncId picks the group, while
 * ProcessByScheFunc and the SelectMode callback decide whether the control is enabled and shown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using MaterialDesignThemes.Wpf;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// TimePeriodElement.xaml 的互動邏輯
    /// </summary>
    public partial class TimePeriodElement
    {
        /// <summary>
        /// SelectMode的位置
        /// </summary>
        private const int ChkModeIndex = 0;

        /// <summary>
        /// 分鐘的位置
        /// </summary>
        private const int TimeMinIndex = 2;

        //{0:00}滿兩個位數才取用，未滿則補「0」
        private const string STR_TIME_FORMAT = "{0:00}";

        /// <summary>
        /// Maps a key request id to the request ids read and written for one period. Each SCHE1 to
        /// SCHE5 entry holds a single group of five: 24-hour flag, start hour, start minute, end
        /// hour, end minute. Each EXT entry holds five such groups back to back, one per EXT1 to
        /// EXT5, each opening with None instead of a flag, so group n starts at index n*5. For
        /// example, the EXT3 group of the TIME1_SCHE2 entry spans indexes 10 to 14. Every method
        /// here indexes these arrays by offset plus slot, so the slot order must stay as it is.
        /// </summary>
        private static readonly Dictionary<CgiReqT, CgiReqT[]> ScheduleTabCgiReqDic = new Dictionary<CgiReqT, CgiReqT[]>
        {
            //範本
            { CgiReqT.SCHE1_24H, new[]
                {
                    CgiReqT.SCHE1_24H,
                    CgiReqT.SCHE1_START_H,
                    CgiReqT.SCHE1_START_M,
                    CgiReqT.SCHE1_END_H,
                    CgiReqT.SCHE1_END_M
                }
            },
            { CgiReqT.SCHE2_24H, new[]
                {
                    CgiReqT.SCHE2_24H,
                    CgiReqT.SCHE2_START_H,
                    CgiReqT.SCHE2_START_M,
                    CgiReqT.SCHE2_END_H,
                    CgiReqT.SCHE2_END_M
                }
            },
            { CgiReqT.SCHE3_24H, new[]
                {
                    CgiReqT.SCHE3_24H,
                    CgiReqT.SCHE3_START_H,
                    CgiReqT.SCHE3_START_M,
                    CgiReqT.SCHE3_END_H,
                    CgiReqT.SCHE3_END_M
                }
            },
            { CgiReqT.SCHE4_24H, new[]
                {
                    CgiReqT.SCHE4_24H,
                    CgiReqT.SCHE4_START_H,
                    CgiReqT.SCHE4_START_M,
                    CgiReqT.SCHE4_END_H,
                    CgiReqT.SCHE4_END_M
                }
            },
            { CgiReqT.SCHE5_24H, new[]
                {
                    CgiReqT.SCHE5_24H,
                    CgiReqT.SCHE5_START_H,
                    CgiReqT.SCHE5_START_M,
                    CgiReqT.SCHE5_END_H,
                    CgiReqT.SCHE5_END_M
                }
            },
            { CgiReqT.EXT1_TIME1_SCHE1_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME1_SCHE1_START_H,
                    CgiReqT.EXT1_TIME1_SCHE1_START_M,
                    CgiReqT.EXT1_TIME1_SCHE1_END_H,
                    CgiReqT.EXT1_TIME1_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME1_SCHE1_START_H,
                    CgiReqT.EXT2_TIME1_SCHE1_START_M,
                    CgiReqT.EXT2_TIME1_SCHE1_END_H,
                    CgiReqT.EXT2_TIME1_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME1_SCHE1_START_H,
                    CgiReqT.EXT3_TIME1_SCHE1_START_M,
                    CgiReqT.EXT3_TIME1_SCHE1_END_H,
                    CgiReqT.EXT3_TIME1_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME1_SCHE1_START_H,
                    CgiReqT.EXT4_TIME1_SCHE1_START_M,
                    CgiReqT.EXT4_TIME1_SCHE1_END_H,
                    CgiReqT.EXT4_TIME1_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME1_SCHE1_START_H,
                    CgiReqT.EXT5_TIME1_SCHE1_START_M,
                    CgiReqT.EXT5_TIME1_SCHE1_END_H,
                    CgiReqT.EXT5_TIME1_SCHE1_END_M
                }
            },
            { CgiReqT.EXT1_TIME1_SCHE2_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME1_SCHE2_START_H,
                    CgiReqT.EXT1_TIME1_SCHE2_START_M,
                    CgiReqT.EXT1_TIME1_SCHE2_END_H,
                    CgiReqT.EXT1_TIME1_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME1_SCHE2_START_H,
                    CgiReqT.EXT2_TIME1_SCHE2_START_M,
                    CgiReqT.EXT2_TIME1_SCHE2_END_H,
                    CgiReqT.EXT2_TIME1_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME1_SCHE2_START_H,
                    CgiReqT.EXT3_TIME1_SCHE2_START_M,
                    CgiReqT.EXT3_TIME1_SCHE2_END_H,
                    CgiReqT.EXT3_TIME1_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME1_SCHE2_START_H,
                    CgiReqT.EXT4_TIME1_SCHE2_START_M,
                    CgiReqT.EXT4_TIME1_SCHE2_END_H,
                    CgiReqT.EXT4_TIME1_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME1_SCHE2_START_H,
                    CgiReqT.EXT5_TIME1_SCHE2_START_M,
                    CgiReqT.EXT5_TIME1_SCHE2_END_H,
                    CgiReqT.EXT5_TIME1_SCHE2_END_M
                }
            },
            { CgiReqT.EXT1_TIME1_SCHE3_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME1_SCHE3_START_H,
                    CgiReqT.EXT1_TIME1_SCHE3_START_M,
                    CgiReqT.EXT1_TIME1_SCHE3_END_H,
                    CgiReqT.EXT1_TIME1_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME1_SCHE3_START_H,
                    CgiReqT.EXT2_TIME1_SCHE3_START_M,
                    CgiReqT.EXT2_TIME1_SCHE3_END_H,
                    CgiReqT.EXT2_TIME1_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME1_SCHE3_START_H,
                    CgiReqT.EXT3_TIME1_SCHE3_START_M,
                    CgiReqT.EXT3_TIME1_SCHE3_END_H,
                    CgiReqT.EXT3_TIME1_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME1_SCHE3_START_H,
                    CgiReqT.EXT4_TIME1_SCHE3_START_M,
                    CgiReqT.EXT4_TIME1_SCHE3_END_H,
                    CgiReqT.EXT4_TIME1_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME1_SCHE3_START_H,
                    CgiReqT.EXT5_TIME1_SCHE3_START_M,
                    CgiReqT.EXT5_TIME1_SCHE3_END_H,
                    CgiReqT.EXT5_TIME1_SCHE3_END_M
                }
            },
            { CgiReqT.EXT1_TIME1_SCHE4_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME1_SCHE4_START_H,
                    CgiReqT.EXT1_TIME1_SCHE4_START_M,
                    CgiReqT.EXT1_TIME1_SCHE4_END_H,
                    CgiReqT.EXT1_TIME1_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME1_SCHE4_START_H,
                    CgiReqT.EXT2_TIME1_SCHE4_START_M,
                    CgiReqT.EXT2_TIME1_SCHE4_END_H,
                    CgiReqT.EXT2_TIME1_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME1_SCHE4_START_H,
                    CgiReqT.EXT3_TIME1_SCHE4_START_M,
                    CgiReqT.EXT3_TIME1_SCHE4_END_H,
                    CgiReqT.EXT3_TIME1_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME1_SCHE4_START_H,
                    CgiReqT.EXT4_TIME1_SCHE4_START_M,
                    CgiReqT.EXT4_TIME1_SCHE4_END_H,
                    CgiReqT.EXT4_TIME1_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME1_SCHE4_START_H,
                    CgiReqT.EXT5_TIME1_SCHE4_START_M,
                    CgiReqT.EXT5_TIME1_SCHE4_END_H,
                    CgiReqT.EXT5_TIME1_SCHE4_END_M
                }
            },
            { CgiReqT.EXT1_TIME1_SCHE5_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME1_SCHE5_START_H,
                    CgiReqT.EXT1_TIME1_SCHE5_START_M,
                    CgiReqT.EXT1_TIME1_SCHE5_END_H,
                    CgiReqT.EXT1_TIME1_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME1_SCHE5_START_H,
                    CgiReqT.EXT2_TIME1_SCHE5_START_M,
                    CgiReqT.EXT2_TIME1_SCHE5_END_H,
                    CgiReqT.EXT2_TIME1_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME1_SCHE5_START_H,
                    CgiReqT.EXT3_TIME1_SCHE5_START_M,
                    CgiReqT.EXT3_TIME1_SCHE5_END_H,
                    CgiReqT.EXT3_TIME1_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME1_SCHE5_START_H,
                    CgiReqT.EXT4_TIME1_SCHE5_START_M,
                    CgiReqT.EXT4_TIME1_SCHE5_END_H,
                    CgiReqT.EXT4_TIME1_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME1_SCHE5_START_H,
                    CgiReqT.EXT5_TIME1_SCHE5_START_M,
                    CgiReqT.EXT5_TIME1_SCHE5_END_H,
                    CgiReqT.EXT5_TIME1_SCHE5_END_M
                }
            },
            { CgiReqT.EXT1_TIME1_SCHE6_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME1_SCHE6_START_H,
                    CgiReqT.EXT1_TIME1_SCHE6_START_M,
                    CgiReqT.EXT1_TIME1_SCHE6_END_H,
                    CgiReqT.EXT1_TIME1_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME1_SCHE6_START_H,
                    CgiReqT.EXT2_TIME1_SCHE6_START_M,
                    CgiReqT.EXT2_TIME1_SCHE6_END_H,
                    CgiReqT.EXT2_TIME1_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME1_SCHE6_START_H,
                    CgiReqT.EXT3_TIME1_SCHE6_START_M,
                    CgiReqT.EXT3_TIME1_SCHE6_END_H,
                    CgiReqT.EXT3_TIME1_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME1_SCHE6_START_H,
                    CgiReqT.EXT4_TIME1_SCHE6_START_M,
                    CgiReqT.EXT4_TIME1_SCHE6_END_H,
                    CgiReqT.EXT4_TIME1_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME1_SCHE6_START_H,
                    CgiReqT.EXT5_TIME1_SCHE6_START_M,
                    CgiReqT.EXT5_TIME1_SCHE6_END_H,
                    CgiReqT.EXT5_TIME1_SCHE6_END_M
                }
            },
            { CgiReqT.EXT1_TIME2_SCHE1_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME2_SCHE1_START_H,
                    CgiReqT.EXT1_TIME2_SCHE1_START_M,
                    CgiReqT.EXT1_TIME2_SCHE1_END_H,
                    CgiReqT.EXT1_TIME2_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME2_SCHE1_START_H,
                    CgiReqT.EXT2_TIME2_SCHE1_START_M,
                    CgiReqT.EXT2_TIME2_SCHE1_END_H,
                    CgiReqT.EXT2_TIME2_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME2_SCHE1_START_H,
                    CgiReqT.EXT3_TIME2_SCHE1_START_M,
                    CgiReqT.EXT3_TIME2_SCHE1_END_H,
                    CgiReqT.EXT3_TIME2_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME2_SCHE1_START_H,
                    CgiReqT.EXT4_TIME2_SCHE1_START_M,
                    CgiReqT.EXT4_TIME2_SCHE1_END_H,
                    CgiReqT.EXT4_TIME2_SCHE1_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME2_SCHE1_START_H,
                    CgiReqT.EXT5_TIME2_SCHE1_START_M,
                    CgiReqT.EXT5_TIME2_SCHE1_END_H,
                    CgiReqT.EXT5_TIME2_SCHE1_END_M
                }
            },
            { CgiReqT.EXT1_TIME2_SCHE2_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME2_SCHE2_START_H,
                    CgiReqT.EXT1_TIME2_SCHE2_START_M,
                    CgiReqT.EXT1_TIME2_SCHE2_END_H,
                    CgiReqT.EXT1_TIME2_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME2_SCHE2_START_H,
                    CgiReqT.EXT2_TIME2_SCHE2_START_M,
                    CgiReqT.EXT2_TIME2_SCHE2_END_H,
                    CgiReqT.EXT2_TIME2_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME2_SCHE2_START_H,
                    CgiReqT.EXT3_TIME2_SCHE2_START_M,
                    CgiReqT.EXT3_TIME2_SCHE2_END_H,
                    CgiReqT.EXT3_TIME2_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME2_SCHE2_START_H,
                    CgiReqT.EXT4_TIME2_SCHE2_START_M,
                    CgiReqT.EXT4_TIME2_SCHE2_END_H,
                    CgiReqT.EXT4_TIME2_SCHE2_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME2_SCHE2_START_H,
                    CgiReqT.EXT5_TIME2_SCHE2_START_M,
                    CgiReqT.EXT5_TIME2_SCHE2_END_H,
                    CgiReqT.EXT5_TIME2_SCHE2_END_M
                }
            },
            { CgiReqT.EXT1_TIME2_SCHE3_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME2_SCHE3_START_H,
                    CgiReqT.EXT1_TIME2_SCHE3_START_M,
                    CgiReqT.EXT1_TIME2_SCHE3_END_H,
                    CgiReqT.EXT1_TIME2_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME2_SCHE3_START_H,
                    CgiReqT.EXT2_TIME2_SCHE3_START_M,
                    CgiReqT.EXT2_TIME2_SCHE3_END_H,
                    CgiReqT.EXT2_TIME2_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME2_SCHE3_START_H,
                    CgiReqT.EXT3_TIME2_SCHE3_START_M,
                    CgiReqT.EXT3_TIME2_SCHE3_END_H,
                    CgiReqT.EXT3_TIME2_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME2_SCHE3_START_H,
                    CgiReqT.EXT4_TIME2_SCHE3_START_M,
                    CgiReqT.EXT4_TIME2_SCHE3_END_H,
                    CgiReqT.EXT4_TIME2_SCHE3_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME2_SCHE3_START_H,
                    CgiReqT.EXT5_TIME2_SCHE3_START_M,
                    CgiReqT.EXT5_TIME2_SCHE3_END_H,
                    CgiReqT.EXT5_TIME2_SCHE3_END_M
                }
            },
            { CgiReqT.EXT1_TIME2_SCHE4_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME2_SCHE4_START_H,
                    CgiReqT.EXT1_TIME2_SCHE4_START_M,
                    CgiReqT.EXT1_TIME2_SCHE4_END_H,
                    CgiReqT.EXT1_TIME2_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME2_SCHE4_START_H,
                    CgiReqT.EXT2_TIME2_SCHE4_START_M,
                    CgiReqT.EXT2_TIME2_SCHE4_END_H,
                    CgiReqT.EXT2_TIME2_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME2_SCHE4_START_H,
                    CgiReqT.EXT3_TIME2_SCHE4_START_M,
                    CgiReqT.EXT3_TIME2_SCHE4_END_H,
                    CgiReqT.EXT3_TIME2_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME2_SCHE4_START_H,
                    CgiReqT.EXT4_TIME2_SCHE4_START_M,
                    CgiReqT.EXT4_TIME2_SCHE4_END_H,
                    CgiReqT.EXT4_TIME2_SCHE4_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME2_SCHE4_START_H,
                    CgiReqT.EXT5_TIME2_SCHE4_START_M,
                    CgiReqT.EXT5_TIME2_SCHE4_END_H,
                    CgiReqT.EXT5_TIME2_SCHE4_END_M
                }
            },
            { CgiReqT.EXT1_TIME2_SCHE5_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME2_SCHE5_START_H,
                    CgiReqT.EXT1_TIME2_SCHE5_START_M,
                    CgiReqT.EXT1_TIME2_SCHE5_END_H,
                    CgiReqT.EXT1_TIME2_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME2_SCHE5_START_H,
                    CgiReqT.EXT2_TIME2_SCHE5_START_M,
                    CgiReqT.EXT2_TIME2_SCHE5_END_H,
                    CgiReqT.EXT2_TIME2_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME2_SCHE5_START_H,
                    CgiReqT.EXT3_TIME2_SCHE5_START_M,
                    CgiReqT.EXT3_TIME2_SCHE5_END_H,
                    CgiReqT.EXT3_TIME2_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME2_SCHE5_START_H,
                    CgiReqT.EXT4_TIME2_SCHE5_START_M,
                    CgiReqT.EXT4_TIME2_SCHE5_END_H,
                    CgiReqT.EXT4_TIME2_SCHE5_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME2_SCHE5_START_H,
                    CgiReqT.EXT5_TIME2_SCHE5_START_M,
                    CgiReqT.EXT5_TIME2_SCHE5_END_H,
                    CgiReqT.EXT5_TIME2_SCHE5_END_M
                }
            },
            { CgiReqT.EXT1_TIME2_SCHE6_START_H, new[]
                {
                    CgiReqT.None,
                    CgiReqT.EXT1_TIME2_SCHE6_START_H,
                    CgiReqT.EXT1_TIME2_SCHE6_START_M,
                    CgiReqT.EXT1_TIME2_SCHE6_END_H,
                    CgiReqT.EXT1_TIME2_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT2_TIME2_SCHE6_START_H,
                    CgiReqT.EXT2_TIME2_SCHE6_START_M,
                    CgiReqT.EXT2_TIME2_SCHE6_END_H,
                    CgiReqT.EXT2_TIME2_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT3_TIME2_SCHE6_START_H,
                    CgiReqT.EXT3_TIME2_SCHE6_START_M,
                    CgiReqT.EXT3_TIME2_SCHE6_END_H,
                    CgiReqT.EXT3_TIME2_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT4_TIME2_SCHE6_START_H,
                    CgiReqT.EXT4_TIME2_SCHE6_START_M,
                    CgiReqT.EXT4_TIME2_SCHE6_END_H,
                    CgiReqT.EXT4_TIME2_SCHE6_END_M,

                    CgiReqT.None,
                    CgiReqT.EXT5_TIME2_SCHE6_START_H,
                    CgiReqT.EXT5_TIME2_SCHE6_START_M,
                    CgiReqT.EXT5_TIME2_SCHE6_END_H,
                    CgiReqT.EXT5_TIME2_SCHE6_END_M
                }
            }
        }; //schedule functionlist
        #region SelectMode

        /// <summary>
        /// 選到的功能
        /// </summary>
        public KeyValuePair<int, string>? SelectMode
        {
            get { return (KeyValuePair<int, string>?)GetValue(SelectModeProperty); }
            set { SetValue(SelectModeProperty, value); }
        }
        /// <summary>
        /// Registered with a null default; every change runs SelectModeChangedCallBack, which only
        /// has an effect in the action-schedule view.
        /// </summary>
        public static readonly DependencyProperty SelectModeProperty =
            DependencyProperty.Register("SelectMode", typeof(KeyValuePair<int, string>?), typeof(TimePeriodElement),
                new PropertyMetadata(null, SelectModeChangedCallBack));

        /// <summary>
        /// 設定SelectMode後，設定相關物件狀態
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SelectModeChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TimePeriodElement obj = d as TimePeriodElement;
            // Outside the action-schedule view a new selection never changes this control's
            // visibility.
            if (obj.ViewType.Equals("SettingPage_Action_Schedule"))
            {
                // A null selection falls through with this default, so the control stays visible.
                Visibility visibility = Visibility.Visible;
                if (obj.SelectMode != null)
                {
                    // The mode whose key equals ChkModeIndex (0) hides the whole control and any
                    // other key shows it; for example key 0 collapses it and key 3 makes it
                    // visible.
                    visibility = obj.SelectMode.Value.Key == ChkModeIndex ? Visibility.Collapsed : Visibility.Visible;
                }
                // This sets the visibility of the control itself, not of the pickers inside it,
                // which SetTimePickerVisibility handles separately.
                obj.Visibility = visibility;
            }

        }
        #endregion

        #region SelectedFuncId
        /// <summary>
        /// Picks which five-slot group of an EXT entry is used: the extension app index found for
        /// this id, times 5, becomes the offset in Display, GetCgiArray and GetOtherCgiParam. It
        /// has no change callback, so setting it reloads nothing until Display runs again.
        /// </summary>
        public FunctionIDT? SelectedFuncId
        {
            get { return (FunctionIDT?)GetValue(SelectedFuncIdProperty); }
            set { SetValue(SelectedFuncIdProperty, value); }
        }
        public static readonly DependencyProperty SelectedFuncIdProperty =
            DependencyProperty.Register("SelectedFuncId", typeof(FunctionIDT?), typeof(TimePeriodElement), new PropertyMetadata(null));
        #endregion
        /// <summary>
        /// Camera values cached by ValueProcess during Display, keyed by request id, with the time
        /// parts already padded to two digits. It is cleared at the start of each Display pass and
        /// is the reference that EqualsCheckMulti compares against. Request ids absent from it are
        /// skipped both in comparison and in GetOtherCgiParam.
        /// </summary>
        private Dictionary<CgiReqT, string> ValueByCameraDic { get; set; }

        #region TimeSchedule
        /// <summary>
        /// The period being edited. Display, the picker handlers and toggleBtn_Click write into
        /// this object, and Display and EqualsCheckMulti do nothing while it is null.
        /// </summary>
        public ScheduleModel TimeScheduleModel
        {
            get { return (ScheduleModel)GetValue(TimeScheduleModelProperty); }
            set { SetValue(TimeScheduleModelProperty, value); }
        }
        /// <summary>
        /// WPF runs SetScheduleModel only when a different value is assigned, so changing
        /// properties of the same model instance does not refresh the controls.
        /// </summary>
        public static readonly DependencyProperty TimeScheduleModelProperty =
            DependencyProperty.Register("TimeScheduleModel", typeof(ScheduleModel), typeof(TimePeriodElement), new PropertyMetadata(null, SetScheduleModel));
        #endregion

        /// <summary>
        /// Copies a newly assigned model into the toggle and pickers and applies the same show/hide
        /// rule as SetTimePickerVisibility, but without resetting the times to midnight when
        /// all-day is set. A null model leaves the controls as they were.
        /// </summary>
        private static void SetScheduleModel(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TimePeriodElement obj = d as TimePeriodElement;
            if (obj.TimeScheduleModel != null)
            {
                obj.timeControlFrom.SelectedTime = obj.TimeScheduleModel.StartTime;
                obj.timeControlTo.SelectedTime = obj.TimeScheduleModel.EndTime;
                obj.toggleBtn.IsChecked = obj.TimeScheduleModel.IsAllDay;
                
                // IsChecked is a nullable bool, so Equals(true) treats both false and null as not
                // all-day.
                if (obj.toggleBtn.IsChecked.Equals(true))
                {
                    // In all-day mode only the label is shown; the two pickers and the connecting
                    // text between them are collapsed.
                    obj.toggleButtonTitle.SetValue(VisibilityProperty, Visibility.Visible);
                    obj.timeControlFrom.SetValue(VisibilityProperty, Visibility.Collapsed);
                    obj.timeControlTo.SetValue(VisibilityProperty, Visibility.Collapsed);
                    obj.txtConnection.SetValue(VisibilityProperty, Visibility.Collapsed);
                }
                else
                {
                    obj.toggleButtonTitle.SetValue(VisibilityProperty, Visibility.Collapsed);
                    obj.timeControlFrom.SetValue(VisibilityProperty, Visibility.Visible);
                    obj.timeControlTo.SetValue(VisibilityProperty, Visibility.Visible);
                    obj.txtConnection.SetValue(VisibilityProperty, Visibility.Visible);
                }
            }
        }

        /// <summary>
        /// Handles a click on the all-day toggle: stores the new state in the model, then switches
        /// between the all-day label and the pickers. It expects TimeScheduleModel to be assigned
        /// before the toggle is used.
        /// </summary>
        private void toggleBtn_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton btn = sender as ToggleButton;
            // A null IsChecked is stored as false.
            TimeScheduleModel.IsAllDay = btn.IsChecked.Equals(true) ? true : false;
            // Turning all-day on here also resets both pickers to midnight through
            // SetTimePickerVisibility.
            SetTimePickerVisibility();
        }

        /// <summary>
        /// Shows either the all-day label or the two pickers with their connecting text, depending
        /// on the toggle. Turning all-day on also sets both pickers to midnight, so a later
        /// comparison or parameter build sees 00:00 to 00:00 for an all-day period.
        /// </summary>
        private void SetTimePickerVisibility()
        {
            if (toggleBtn.IsChecked.Equals(true))
            {
                // DateTime.Parse of "0:0" gives today's date at 00:00; the code elsewhere reads
                // back only the hour and minute.
                timeControlFrom.SelectedTime = DateTime.Parse("0:0");
                timeControlTo.SelectedTime = DateTime.Parse("0:0");
                toggleButtonTitle.SetValue(VisibilityProperty, Visibility.Visible);
                timeControlFrom.SetValue(VisibilityProperty, Visibility.Collapsed);
                timeControlTo.SetValue(VisibilityProperty, Visibility.Collapsed);
                txtConnection.SetValue(VisibilityProperty, Visibility.Collapsed);
            }
            else
            {
                // Unchecking only restores visibility; the times the pickers currently hold are
                // kept.
                toggleButtonTitle.SetValue(VisibilityProperty, Visibility.Collapsed);
                timeControlFrom.SetValue(VisibilityProperty, Visibility.Visible);
                timeControlTo.SetValue(VisibilityProperty, Visibility.Visible);
                txtConnection.SetValue(VisibilityProperty, Visibility.Visible);
            }
        }


        /// <summary>
        /// Builds the visual tree first, because every later line touches named elements that
        /// InitializeComponent creates.
        /// </summary>
        public TimePeriodElement()
        {
            InitializeComponent();

            // Created here so Display can clear and fill it without a null check.
            ValueByCameraDic = new Dictionary<CgiReqT, string>();

            #region 初始化錯誤訊息
            // Hands the error grid and text block to the inherited error members; no tip message
            // is set.
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = null;
            #endregion
            #region 初始化UI

            //初始化控制項
            toggleButtonTitle.SetValue(VisibilityProperty, Visibility.Collapsed);
            // The pickers start empty until a model or Display supplies times.
            timeControlFrom.SelectedTime = null;
            timeControlTo.SelectedTime = null;

            //初始化要適應POP時的大小
            timeControlFrom.Width = 75 * CommonFunc.CalculationWidthScalingRatio();
            // Sizes are multiplied by the width scaling ratio so the control fits when shown in a
            // pop-up; with a ratio of 1.5, each picker is 112.5 units wide and the toggle's left
            // margin 15.
            timeControlTo.Width = 75 * CommonFunc.CalculationWidthScalingRatio();
            toggleBtn.Margin = new Thickness(10 * CommonFunc.CalculationWidthScalingRatio(), 0, 0, 10);
            toggleButtonTitle.Margin = new Thickness(20 * CommonFunc.CalculationWidthScalingRatio(), 0, 10 * CommonFunc.CalculationWidthScalingRatio(), 12);
            timeControlFrom.Margin = new Thickness(20 * CommonFunc.CalculationWidthScalingRatio(), 0, 10 * CommonFunc.CalculationWidthScalingRatio(), 5);
            txtConnection.Margin = new Thickness(0, 0, 0, 10);
            timeControlTo.Margin = new Thickness(10 * CommonFunc.CalculationWidthScalingRatio(), 0, 0, 5);

            // The error area starts hidden, with its text preset to the language string for
            // leaving this page.
            errMsgGrid.SetValue(VisibilityProperty, Visibility.Collapsed);
            txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr((int)LanguageEnumT.LeaveThisPageMsg));
            #endregion
        }

        /// <summary>
        /// 控制項載入後，修改文字為語言表的字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimePeriod_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets the all-day label from the language table once the control is loaded, replacing
            // whatever text it had.
            toggleButtonTitle.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr((int)LanguageEnumT.AllDay));
        }

        #region override

        /// <summary>
        /// 等派發站好完成後才做類型初始化的事
        /// </summary>
        /// <param name="isLanguage">重新載入語言表//</param>
        /// <param name="isChecked">參數驗證</param>
        /// <param name="isContent">重新組合顯示文字</param>
        public override void Display(bool isLanguage, bool isChecked, bool isContent)
        {
            // All three flags are ignored; every call rereads the camera values and refreshes the
            // whole control.
            TimePeriodDisplayProcess();
        }

        /// <summary>
        /// 顯示時的處理
        /// </summary>
        private void TimePeriodDisplayProcess()
        {
            // Reads the five values of the current group from camera data, decides the all-day
            // state and pushes the result into the model, pickers and ValueByCamera. Any failure
            // is logged and leaves the control partly updated. Examples are a CgiReq with no entry
            // in ScheduleTabCgiReqDic, an offset past the entry, or a time string DateTime.Parse
            // cannot read.
            try
            {
                //cgiReq=0則都是邏輯性控制，非從camera取值
                if (CgiReqT.None == CgiReq || TimeScheduleModel == null)
                {
                    // A None request id marks purely logical control with no camera values to
                    // load.
                    return;
                }
                // Cleared first because ValueProcess uses Add, which would throw on a request id
                // left over from an earlier pass.
                ValueByCameraDic.Clear();
                // The Sche24H_2 attribute value is the marker that IsAllDay is compared against
                // below; Sche24H_1 is the value used for a timed period.
                string enum24HoursHead = CommonResource.GetEnumAttributeByField(Sche24HT.Sche24H_2).Value;
                int zeroTimeValue = 0;
                int checkModeIndex = ChkModeIndex;
                if (SelectedFuncId != null)
                {
                    // With a selected function, its extension app index picks the group: index 2
                    // gives offset 10, so the five reads below use slots 10 to 14.
                    checkModeIndex = (int)CameraInfoModelMgr.Instance.GetCameraModelInfo().GetExtAppIndexByFuncId(SelectedFuncId.Value, true) * 5;
                }
                // These five calls must stay in this order: each advances checkModeIndex by one,
                // so they read flag, start hour, start minute, end hour and end minute of the
                // group in turn.
                string strValue = ValueProcess(ref checkModeIndex);
                string startTimeH = ValueProcess(ref checkModeIndex);
                string startTimeM = ValueProcess(ref checkModeIndex);
                string endTimeH = ValueProcess(ref checkModeIndex);
                string endTimeM = ValueProcess(ref checkModeIndex);

                // In the action-schedule view the flag is not taken from the camera but derived
                // from the mode and the times.
                if (ViewType.Equals("SettingPage_Action_Schedule"))
                {
                    //因0:0到0:0為false但代表All Day，所以需轉換
                    if (SelectMode != null
                        && SelectMode.Value.Key != ChkModeIndex
                        && startTimeH.ToTypeDef<int>() == zeroTimeValue
                        && startTimeM.ToTypeDef<int>() == zeroTimeValue
                        && endTimeH.ToTypeDef<int>() == zeroTimeValue
                        && endTimeM.ToTypeDef<int>() == zeroTimeValue)
                    {
                        // A non-zero mode with 00:00 to 00:00 is treated as all day; for example,
                        // mode 2 with start 00:00 and end 00:00 sets the all-day marker, while
                        // 00:00 to 08:00 does not.
                        strValue = enum24HoursHead;
                    }
                    else
                    {
                        // Every other case, including a null mode or mode 0, is stored as a timed
                        // period.
                        strValue = CommonResource.GetEnumAttributeByField(Sche24HT.Sche24H_1).Value;
                    }
                }

                // Outside the action-schedule view strValue is exactly what slot 0 returned from
                // ValueProcess.
                TimeScheduleModel.IsAllDay = strValue.Equals(enum24HoursHead);
                // Parses the padded parts, so "07" and "05" give today's date at 07:05; an
                // unreadable part makes Parse throw and ends the pass in the catch.
                TimeScheduleModel.StartTime = DateTime.Parse(startTimeH + ":" + startTimeM);
                TimeScheduleModel.EndTime = DateTime.Parse(endTimeH + ":" + endTimeM);

                toggleBtn.IsChecked = TimeScheduleModel.IsAllDay;
                timeControlFrom.SelectedTime = TimeScheduleModel.StartTime;
                // Parsed again from the same strings, so it equals EndTime.
                timeControlTo.SelectedTime = DateTime.Parse(endTimeH + ":" + endTimeM);

                // The flag string becomes the inherited ValueByCamera, the camera-side value of
                // this control.
                ValueByCamera = strValue;
                // Runs last, so an all-day result also resets both pickers to midnight and hides
                // them, even when the camera times were not zero.
                SetTimePickerVisibility();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the caller gets no signal that the load failed.
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 取值並存到ValueByCameraDic，提供之後比對用
        /// </summary>
        /// <param name="checkModeIndex">CgiReq取值的對應</param>
        /// <returns>存到Camera的值</returns>
        private string ValueProcess(ref int checkModeIndex)
        {
            // Looks up the request id at the given slot of the current entry. A CgiReq with no
            // entry throws KeyNotFoundException and an offset past the array throws
            // IndexOutOfRangeException, and TimePeriodDisplayProcess catches both.
            CgiReqT currentCgiReq = ScheduleTabCgiReqDic[CgiReq][checkModeIndex];
            string rtnValue = string.Empty;
            // None slots read nothing and return the empty string, but still advance the index.
            if (CgiReqT.None != currentCgiReq)
            {
                // Camera data is looked up by this control's MacAddress and the slot's request id.
                rtnValue = CameraInfo.Instance.GetCameraDataByIndex(MacAddress, currentCgiReq);
                // Every slot except index 0 is normalised to two digits, while index 0, the SCHE
                // flag, is passed through as read. A grouped offset such as 5 is not index 0, but
                // its slot holds None, so it never reaches this line.
                if (checkModeIndex != ChkModeIndex)
                {
                    rtnValue = CheckSafeValue(rtnValue);
                }
                // Add throws on a duplicate request id, which Display avoids by clearing the
                // dictionary first.
                ValueByCameraDic.Add(currentCgiReq, rtnValue);
            }
            // Advancing through the ref parameter lets the caller read consecutive slots with
            // repeated calls.
            checkModeIndex++;
            return rtnValue;
        }

        /// <summary>
        /// Converts the camera string with ToTypeDef&lt;int&gt; and pads it to two digits, so "7"
        /// becomes "07" and "12" stays "12". This matches the form EqualsCheckByCgiReq builds from
        /// the pickers, so the string comparison there works.
        /// </summary>
        private string CheckSafeValue(string cameraValue)
        {
            return string.Format(STR_TIME_FORMAT, cameraValue.ToTypeDef<int>());
        }
        /// <summary>
        /// 取TimePeriod顯示值
        /// </summary>
        /// <returns></returns>
        public override object GetDispValue()
        {
            // Returns the Sche24H_2 attribute value when all-day is checked and the Sche24H_1
            // value otherwise; an unset toggle counts as unchecked.
            return CommonResource.GetEnumAttributeByField(toggleBtn.IsChecked.Equals(true) ? Sche24HT.Sche24H_2 : Sche24HT.Sche24H_1).Value;
        }

        /// <summary>
        /// 比對多筆的值是否相同
        /// </summary>
        /// <returns></returns>
        public override bool EqualsCheckMulti()
        {
            // Returns true when every hour and minute shown in the pickers still equals the cached
            // camera value, stopping at the first difference. With no request id or no model there
            // is nothing to compare, so it reports them as equal.
            bool rtn = true;
            //cgiReq=0則都是邏輯性控制，非從camera取值
            if (CgiReqT.None == CgiReq || TimeScheduleModel == null)
            {
                return rtn;
            }

            // Without an entry for CgiReq nothing is compared and the result stays true.
            if (ScheduleTabCgiReqDic.ContainsKey(CgiReq))
            {
                // Positions in this array are slots within one group, which is what
                // EqualsCheckByCgiReq expects.
                CgiReqT[] scheduleCgiReqArray = GetCgiArray();
                for (int index = 0; index < scheduleCgiReqArray.Length; index++)
                {
                    //index=0不用比，因為ToggleButton可實作等同下拉的效果，不用做比對
                    if (index != ChkModeIndex)
                    {
                        // The && keeps rtn false once any slot differs, and the break below stops
                        // further lookups.
                        rtn = rtn && EqualsCheckByCgiReq(index, scheduleCgiReqArray);
                        if (!rtn)
                        {
                            break;
                        }
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the request ids of the group in use. With a function id it copies slots offset
        /// to offset+4 into a new array; offset 5, for example, copies EXT2's None, start hour,
        /// start minute, end hour and end minute. Without one it returns the shared static array
        /// itself, which for an EXT entry holds all 25 ids, so callers must not write into it.
        /// </summary>
        private CgiReqT[] GetCgiArray()
        {
            // This new array is used only by the copy branch; the else branch replaces it.
            CgiReqT[] scheduleCgiReqArray = new CgiReqT[5];
            if (SelectedFuncId != null && SelectedFuncId.Value >= 0)
            {
                // Array.Copy throws when offset+5 runs past the entry, as on a five-slot SCHE
                // entry with a non-zero offset.
                Array.Copy(ScheduleTabCgiReqDic[CgiReq], (int)CameraInfoModelMgr.Instance.GetCameraModelInfo().GetExtAppIndexByFuncId(SelectedFuncId.Value, true) * 5, scheduleCgiReqArray, 0, 5);
            }
            else
            {
                scheduleCgiReqArray = ScheduleTabCgiReqDic[CgiReq];
            }
            return scheduleCgiReqArray;
        }

        /// <summary>
        /// 依照CgiReq取值並比對，不同的話把比對到的值放至回傳的字串中
        /// </summary>
        /// <param name="index">選CgiReq的方式</param>
        /// <param name="cgiReqArray">依照cgi的格式做了順序調整過的陣列，用來配合index做取值</param>
        /// <returns>有不同的值</returns>
        private bool EqualsCheckByCgiReq(int index, CgiReqT[] cgiReqArray)
        {
            // Compares one slot of a group with the matching picker part and returns true when
            // they match or when the slot has nothing cached. Slots map as 1 start hour, 2 start
            // minute, 3 end hour, 4 end minute.
            string value = string.Empty;
            if (index < cgiReqArray.Length && ValueByCameraDic.ContainsKey(cgiReqArray[index]))
            {
                // Slots up to TimeMinIndex (2) belong to the start picker, later ones to the end
                // picker.
                bool isStartTimeFlag = index <= TimeMinIndex ? true : false;
                // ChkModeIndex serves here as the value 0: even slots are minutes and odd slots
                // hours, so slot 4 reads the end picker's minute and slot 3 its hour.
                bool isMinTimeFlag = index % 2 == ChkModeIndex ? true : false;
                if (ValueByCameraDic.ContainsKey(cgiReqArray[index]))
                {
                    TimePicker timePicker = isStartTimeFlag ? timeControlFrom : timeControlTo;
                    // Convert.ToDateTime on a null SelectedTime gives DateTime.MinValue, so an
                    // empty picker compares as "00"; STR_TIME_FORMAT pads as CheckSafeValue did,
                    // so 7 becomes "07".
                    string strCameraValue = string.Format(STR_TIME_FORMAT,
                        isMinTimeFlag ? Convert.ToDateTime(timePicker.SelectedTime).Minute : Convert.ToDateTime(timePicker.SelectedTime).Hour);
                    if (!ValueByCameraDic[cgiReqArray[index]].Equals(strCameraValue))
                    {
                        // Only a mismatch leaves a non-empty value, which makes the result false.
                        value = strCameraValue;
                    }
                }
            }
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Sends the all-day flag string from GetDispValue; isReset is not used.
        /// </summary>
        public override string GetStringToCameraValue(bool isReset)
        {
            return GetDispValue().ToString();
        }

        /// <summary>
        /// Builds the four hour and minute parameters of the current group for writing to the
        /// camera. Each parameter object comes from CgiParamMgr and receives a new SetValue from
        /// the pickers unless GetStrToCameraValueByTimeFlag returns empty. It is added to the list
        /// either way. After an exception it logs and returns the list collected so far.
        /// </summary>
        public override List<CgiParamModel> GetOtherCgiParam()
        {
            List<CgiParamModel> rtnOtherCgiParamList = null;
            try
            {
                rtnOtherCgiParamList = new List<CgiParamModel>();
                // Parameters are built only when a tab id is set or the control is in the
                // action-schedule view; otherwise the list stays empty.
                if (ViewTabId != null || ViewType.Equals("SettingPage_Action_Schedule"))
                {
                    if (ScheduleTabCgiReqDic.ContainsKey(CgiReq))
                    {
                        // Uses the full entry rather than GetCgiArray, so the indexes below are
                        // absolute positions in it.
                        CgiReqT[] scheduleCgiReqArray = ScheduleTabCgiReqDic[CgiReq];
                        // The group offset applies only in the action-schedule view with a
                        // selected function; otherwise group 0 is used.
                        int currentInex = ViewType.Equals("SettingPage_Action_Schedule") && SelectedFuncId != null ? (int)CameraInfoModelMgr.Instance.GetCameraModelInfo().GetExtAppIndexByFuncId(SelectedFuncId.Value, true) * 5 : ChkModeIndex;
                        // Slot 0 of the group, the flag or None, is skipped.
                        int start = currentInex + 1;
                        // Parity of the first time slot, used to tell hours from minutes whatever
                        // the offset: offset 10 gives start 11 and parity 1, so slots 11 and 13
                        // are hours and 12 and 14 are minutes.
                        int startMinIndex = start % 2;
                        // Computed once before the loop so all four parameters share one verdict
                        // on whether anything changed.
                        bool checkEquals = EqualsCheckMulti();//比較現在的值和camera端的值
                        // Runs exactly four times, from start to start+3.
                        for (int index = start; index < start + 5 - 1; index++)
                        {
                            // The first two slots belong to the start picker, the next two to the
                            // end picker.
                            bool isStartTimeFlag = index < TimeMinIndex + start ? true : false;
                            bool isMinTimeFlag = index % 2 == startMinIndex ? false : true;
                            string strValue = GetStrToCameraValueByTimeFlag(scheduleCgiReqArray[index], isStartTimeFlag, isMinTimeFlag, checkEquals);

                            // The parameter object comes from the manager by request id; setting
                            // its value below changes that returned object.
                            CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(scheduleCgiReqArray[index]);
                            // An empty string leaves the parameter's existing SetValue untouched.
                            if (!string.IsNullOrEmpty(strValue))
                            {
                                cgiParamModel.SetValue = strValue;
                            }
                            rtnOtherCgiParamList.Add(cgiParamModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            // Can be empty but not null, since the list is created before anything that could
            // throw.
            return rtnOtherCgiParamList;
        }

        public override bool IsActionScheduleTime()
        {
            // True only for the action-schedule view, the same test that switches Display and the
            // SelectMode callback.
            return ViewType.Equals("SettingPage_Action_Schedule");
        }

        /// <summary>
        /// Returns the picker's hour or minute as plain digits, without padding (7 rather than
        /// "07"), for a request id Display cached. It returns empty, leaving the parameter as it
        /// was, when the id was not cached, or when IsGotoPage is set and EqualsCheckMulti found
        /// nothing changed.
        /// </summary>
        private string GetStrToCameraValueByTimeFlag(CgiReqT cgiReq, bool isStartTimeFlag, bool isMinTimeFlag, bool isEqualsCheck)
        {
            string strValue = string.Empty;
            if (ValueByCameraDic.ContainsKey(cgiReq))
            {
                TimePicker timePicker = isStartTimeFlag ? timeControlFrom : timeControlTo;
                // A null picker time converts to DateTime.MinValue and yields "0".
                string strCameraValue = isMinTimeFlag ? Convert.ToDateTime(timePicker.SelectedTime).Minute.ToString() : Convert.ToDateTime(timePicker.SelectedTime).Hour.ToString();
                // Both conditions must hold to skip the value; with IsGotoPage false every cached
                // slot is always sent.
                if (!(IsGotoPage && isEqualsCheck))
                {
                    strValue = strCameraValue;
                }
            }
            return strValue;
        }


        /// <summary>
        /// 依功能類別做控制元件顯示的動作
        /// </summary>
        /// <param name="scheFunc">功能list中的選項</param>
        public override void ProcessByScheFunc(ScheFuncT scheFunc)
        {
            // ScheFunc_0 and all_alarm share the off state, reset gets the start-only state, and
            // every other function enables the full control.
            switch (scheFunc)
            {
                case ScheFuncT.ScheFunc_0:
                case ScheFuncT.all_alarm:
                {
                    SetOffTimePeriod();
                    break;
                }
                case ScheFuncT.reset:
                {
                    SetResetTimePeriod();
                    break;
                }
                default:
                {
                    SetDefaultTimePeriod();
                    break;
                }
            }
        }

        /// <summary>
        /// 控制元件為未啟用/不顯示狀態
        /// </summary>
        private void SetOffTimePeriod()
        {
            // Clears all-day and sets both times to midnight before disabling and hiding the
            // control, so later comparisons and parameter builds see 00:00.
            toggleBtn.IsChecked = false;
            toggleBtn.IsEnabled = false;
            timeControlFrom.SelectedTime = DateTime.Parse("0:0");
            timeControlTo.SelectedTime = DateTime.Parse("0:0");
            // The pickers are disabled as well as hidden, so they stay locked if another path
            // makes the control visible again.
            timeControlFrom.IsEnabled = false;
            timeControlTo.IsEnabled = false;
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 只顯示WeekDay相關控制元件
        /// </summary>
        private void SetResetTimePeriod()
        {
            // Leaves only the start picker editable: the toggle is cleared and disabled and the
            // end time fixed at midnight, while the start time keeps its value.
            toggleBtn.IsChecked = false;
            toggleBtn.IsEnabled = false;
            timeControlTo.SelectedTime = DateTime.Parse("0:0");
            timeControlFrom.IsEnabled = true;
            timeControlTo.IsEnabled = false;
            // With the toggle now unchecked this shows both pickers and hides the all-day label.
            SetTimePickerVisibility();
            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 控制元件為啟用/顯示狀態
        /// </summary>
        private void SetDefaultTimePeriod()
        {
            // Re-enables the inputs and shows the control without changing the toggle state or
            // times, so values set by an earlier off or reset state stay in place.
            toggleBtn.IsEnabled = true;
            timeControlFrom.IsEnabled = true;
            timeControlTo.IsEnabled = true;
            this.Visibility = Visibility.Visible;
        }

        #endregion

        /// <summary>
        /// 警報結束的處理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeControlTo_SelectedStartTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            // Keeps the model's StartTime in step with the picker that raised the event; nothing
            // is stored while no model is assigned.
            TimePicker timeControl = sender as TimePicker;
            if (TimeScheduleModel != null)
            {
                //設定回預設值
                if (timeControl.SelectedTime == null)
                {
                    // A cleared picker is set back to midnight, so the model receives 00:00
                    // instead of null.
                    timeControl.SelectedTime = DateTime.Parse("0:0");
                }
                // Stores the same DateTime the picker holds, including its date part, not only
                // hour and minute.
                TimeScheduleModel.StartTime = timeControl.SelectedTime;
            }
        }
        /// <summary>
        /// Same rule as the start handler, but the sender's time goes into EndTime.
        /// </summary>
        private void timeControlTo_SelectedEndTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            TimePicker timeControl = sender as TimePicker;

            if (TimeScheduleModel != null)
            {
                //設定回預設值
                if (timeControl.SelectedTime == null)
                {
                    // A cleared end picker also falls back to midnight before the model is
                    // written.
                    timeControl.SelectedTime = DateTime.Parse("0:0");
                }
                TimeScheduleModel.EndTime = timeControl.SelectedTime;
            }
        }
    }
}
