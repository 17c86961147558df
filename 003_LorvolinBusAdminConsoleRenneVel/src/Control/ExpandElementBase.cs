/*
 * Base for expansion elements that reads one camera's setting from the expansion RAM data store by
 * MAC address; Display is deliberately empty.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using System;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public class ExpandElementBase : ElementBase
    {
        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
        }

        /// <summary>
        /// Get Value of CgiReq from Camera 
        /// </summary>
        public object GetCameraSettingTabValue(Enums.CgiReqT cgiReq, string mac = null)
        {
            object disValue = null;
            try
            {
                // A null mac means this element's own MacAddress.
                mac = mac == null ? MacAddress : mac;
                // For requests mapped to an enum type, the stored raw value is turned back into
                // the key of the CgiReqEnumSource entry whose Value.Value equals it; other
                // requests return the raw stored value.
                if (CommonResource.GetEnumTypeByCgiReq(cgiReq) != null)
                {
                    if (CommonResource.CgiReqEnumSource.TryGetValue(cgiReq, out var Source))
                    {
                        disValue = Source.FirstOrDefault(pair => pair.Value.Value == Expansion.ExpandCommon.ExpandRAMData.Instance.GetCameraDataByIndex(mac, cgiReq)).Key;
                    }
                }
                else
                {
                    disValue = Expansion.ExpandCommon.ExpandRAMData.Instance.GetCameraDataByIndex(mac, cgiReq);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and null is returned instead of throwing.
                LogHelper.WriteLog(ex);
            }

            return disValue;
        }
    }
}
