/*
 * Indexes tabs. TabIndex1 is pinned at 0 and each following member counts up by one, so TabIndexN
 * has value N − 1, ending with TabIndex48 at 47. TabIndexAll (999) and TabIndexErr (-1) stay
 * outside that range, and HttpAlarmTabItem1 to HttpAlarmTabItem5 reuse values 0 to 4.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum TabItemT
    {
        TabIndexAll = 999,
        TabIndexErr = -1,
        TabIndex1 = 0,
        TabIndex2,
        TabIndex3,
        TabIndex4,
        TabIndex5,
        TabIndex6,
        TabIndex7,
        TabIndex8,
        TabIndex9,
        TabIndex10,
        TabIndex11,
        TabIndex12,
        TabIndex13,
        TabIndex14,
        TabIndex15,
        TabIndex16,
        TabIndex17,
        TabIndex18,
        TabIndex19,
        TabIndex20,
        TabIndex21,
        TabIndex22,
        TabIndex23,
        TabIndex24,
        TabIndex25,
        TabIndex26,
        TabIndex27,
        TabIndex28,
        TabIndex29,
        TabIndex30,
        TabIndex31,
        TabIndex32,
        TabIndex33,
        TabIndex34,
        TabIndex35,
        TabIndex36,
        TabIndex37,
        TabIndex38,
        TabIndex39,
        TabIndex40,
        TabIndex41,
        TabIndex42,
        TabIndex43,
        TabIndex44,
        TabIndex45,
        TabIndex46,
        TabIndex47,
        TabIndex48,
        // Names the code uses besides the members above
        HttpAlarmTabItem1 = TabIndex1,
        /// <summary>
        /// Each HttpAlarmTabItemN equals TabIndexN; for example, HttpAlarmTabItem2 is 1.
        /// Enum.ToString on values 0 to 4 may return either spelling.
        /// </summary>
        HttpAlarmTabItem2 = TabIndex2,
        HttpAlarmTabItem3 = TabIndex3,
        HttpAlarmTabItem4 = TabIndex4,
        HttpAlarmTabItem5 = TabIndex5
    }
}
