/*
 * Holds five string values for an extension application: function ID, install ID, remaining trial
 * time, version and channel.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /* 功能號碼管理 */
    /// <summary>
    /// 拡張アプリ情報
    /// </summary>
    public class ExtAppData
    {
        public string FuncId { get; set; }

        public string InstallId { get; set; }

        public string RemainTrialTime { get; set; }

        public string Version { get; set; }

        public string Channel { get; set; }
    }
}
