/*
 * Declares one part of the partial class BandWidthRangeMgr, holding a single static list of
 * BandWidthRange items.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System.Security.Cryptography;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public partial class BandWidthRangeMgr
    {
        /// <summary>
        /// Static, so every instance shares this one list, which starts empty rather than null.
        /// </summary>
        private static List<BandWidthRange> m_BandWidthRangeList = new List<BandWidthRange>();
    }
}
