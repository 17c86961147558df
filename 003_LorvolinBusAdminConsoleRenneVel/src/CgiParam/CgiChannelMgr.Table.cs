using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// Builds the channel table that CgiChannelMgr.cs declares (m_CgiChannelNoCgiReqDic) and
    /// CgiChannelMgr.ChannelLookup.cs reads. The multi-channel requests carry their channel in the member name:
    /// X (Ch1), X_CH2, X_CH3, X_CH4. Each Ch1 request that has such siblings maps every channel,
    /// Ch1 included, to its request.
    /// </summary>
    public static partial class CgiChannelMgr
    {
        static CgiChannelMgr()
        {
            m_CgiChannelNoCgiReqDic = new Dictionary<CgiReqT, Dictionary<CameraChannelNoT, CgiReqT>>();
            CameraChannelNoT[] channels = { CameraChannelNoT.Ch2, CameraChannelNoT.Ch3, CameraChannelNoT.Ch4 };
            foreach (CgiReqT channel1CgiReq in Enum.GetValues(typeof(CgiReqT)))
            {
                Dictionary<CameraChannelNoT, CgiReqT> byChannel = null;
                foreach (CameraChannelNoT channel in channels)
                {
                    CgiReqT channelCgiReq;
                    if (Enum.TryParse(channel1CgiReq + "_CH" + (int)channel, out channelCgiReq))
                    {
                        if (byChannel == null)
                        {
                            byChannel = new Dictionary<CameraChannelNoT, CgiReqT> { { CameraChannelNoT.Ch1, channel1CgiReq } };
                        }
                        byChannel[channel] = channelCgiReq;
                    }
                }
                if (byChannel != null && !m_CgiChannelNoCgiReqDic.ContainsKey(channel1CgiReq))
                {
                    m_CgiChannelNoCgiReqDic.Add(channel1CgiReq, byChannel);
                }
            }
        }
    }
}
