/*
 * Attribute for enum members that stores an integer LanId, given through the constructor or set
 * directly.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    public class BaseEnumAttribute : Attribute
    {
        public int LanId { get; set; }
        public BaseEnumAttribute()
        {

        }
        public BaseEnumAttribute(int tStrID)
        {
            LanId = tStrID;
        }
    }
}
