// JpegStreamChangedBehavior.ParamTables.cs holds the copy of these five static fields that is built; this piece's copy, with the
// ONVIF/old-protocol names it alone uses, is kept out with JPEGSTREAM_PROTOCOL_PIECE.
#if JPEGSTREAM_PROTOCOL_PIECE
using AcCommon.Configuration;
using AcControl.Controls;
using AcOnvifProtocol.Enums;
using AcOnvifProtocol.Extensions;
using AcOnvifProtocol.Protocol;
using AcOnvifProtocol.Protocol.ONVIF;
using AcOnvifProtocol.Protocol.ONVIF.Protocols.Device;
using AcOnvifProtocol.Protocol.ONVIF.Protocols.Media;
using AcOnvifProtocol.Response;
using AxIPROPSAPIONVIFLib;
using IPROPSLIB;
using Lorvolin.Bus.AdminConsole.RenneVel.Constants;
#endif
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
#if JPEGSTREAM_PROTOCOL_PIECE
using Lorvolin.Bus.AdminConsole.RenneVel.Helper;
using Lorvolin.Bus.AdminConsole.RenneVel.Pages;
using Lorvolin.Bus.AdminConsole.RenneVel.Tabulation;
using Lorvolin.Bus.AdminConsole.RenneVel.Utility;
using Lorvolin.Bus.AdminConsoleCommon.Enum;
using Lorvolin.Bus.AdminConsoleCommon.IConnection;
using Lorvolin.Bus.AdminConsoleCommon.IConnection.IConnect;
using Lorvolin.Bus.AdminConsoleCommon.IConnection.Onvif;
#endif
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public partial class JpegStreamChangedBehavior : Behavior<GridElement>
    {
        List<ElementBase> m_ElementBaseList;
        String m_MacAddress;
        #region 定义方法字典，方便后续调用


#if JPEGSTREAM_PROTOCOL_PIECE
        /// <summary>
        /// Jpeg LIVE/REC更换的方法字典
        /// </summary>
        private static readonly Dictionary<JpegStreamChangedT, Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>>> JpegStreamChangedFuncDic = new Dictionary<JpegStreamChangedT, Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>>>()
        {
            {JpegStreamChangedT.SetJpegStreamPathAndForbitChangedEvent,new Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>>
                {
                    //存储stream,将streamtype转换为path
                    {JpegStreamChangedFuncT.SetJpegStreamPath,(t,m)=>t.SetJpegStreamPath(m)},
                    //改变通道时，需要禁止改变事件
                    {JpegStreamChangedFuncT.ForbitChangedEvent,(t,_)=>t.ForbitChangedEvent()},
                }
            },
            {
                JpegStreamChangedT.RecoverChangedEventAndRequest,new Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>>
                {
                    //打开改变事件
                    {JpegStreamChangedFuncT.RecoverChangedEvent,(t,_)=>t.RecoverChangedEvent()},
                    //获取数据
                    {JpegStreamChangedFuncT.RequestData,(t,_)=>t.RequestData()},

                }
            }
        };
        /// <summary>
        /// 获取改变后Stream的Param的字典，根据这个字典获取当前数据，存储到Model中
        /// </summary>
        private static readonly Dictionary<JpegStreamChangedFuncT, Dictionary<StreamFlagT, List<Dictionary<Type, Object>>>> JpegStreamChangedParamDic = new Dictionary<JpegStreamChangedFuncT, Dictionary<StreamFlagT, List<Dictionary<Type, object>>>>()
        {
            {
                JpegStreamChangedFuncT.SetJpegStreamPath,new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
                {
                    {
                        StreamFlagT.Live,new List<Dictionary<Type, object>>
                        {
                            new Dictionary<Type, object>
                            {
                                {typeof(JpegImageProtocol),ProtocolBase.PROTOCOL_2 },
                                {typeof(JpegEachSettingLive1),null }
                            },
                           
                        }
                    },
                    {
                        StreamFlagT.Rec,new List<Dictionary<Type, object>>
                        {
                            new Dictionary<Type, object>
                            {
                                {typeof(JpegImageProtocol),ProtocolBase.PROTOCOL_2 },
                                {typeof(JpegEachSettingRec1),null }
                            },
                           
                        }
                    }

                }
            }
        };
        /// <summary>
        /// Lower and upper limits for bandwidth values, shared by all instances.
        /// </summary>
        private static int m_MinBandWidth = 128;
        private static int m_MaxBandWidth = 20480;
#endif

        #endregion


#if JPEGSTREAM_PROTOCOL_PIECE
        /// <summary>
        /// Registered as an attached property, so setting it from XAML or a binding runs the
        /// callback once per change. Setting the same value again does not run it.
        /// </summary>
        public static readonly DependencyProperty JpegStreamChangedProperty =
   DependencyProperty.RegisterAttached(nameof(JpegStreamChanged), typeof(JpegStreamChangedT?), typeof(JpegStreamChangedBehavior), new FrameworkPropertyMetadata((sender, e) =>
   {
       JpegStreamChangedT? jpegStreamChangedT = e.NewValue as JpegStreamChangedT?;
       var roiBehavior = (JpegStreamChangedBehavior)sender;
       // A null new value, for example when the property is cleared, makes this cast throw
       // InvalidOperationException, so callers should only ever set a JpegStreamChangedT value
       // here.
       if (JpegStreamChangedFuncDic.TryGetValue((JpegStreamChangedT)jpegStreamChangedT, out var dic))
       {
           // The steps run in the order they were added to the inner dictionary, so this relies on
           // enumeration following insertion order. Setting the path before suppressing change
           // events, and re-enabling events before requesting data, depends on that order.
           foreach (var item in dic)
           {
               // Only steps with an entry in JpegStreamChangedParamDic get parameters generated.
               // Here that is just SetJpegStreamPath, keyed by Live or Rec.
               if (JpegStreamChangedParamDic.TryGetValue(item.Key, out var value))
               {
                   // Parameters are built before the step's action runs, so the action sees the
                   // stream that was just selected.
                   generateParam(item.Key, roiBehavior, value);
               }
               // Every step's action is called with null as its parameter dictionary.
               item.Value(roiBehavior ?? throw new InvalidOperationException(), null);
           }
       }

   }));
#endif

        const int SCOPE_LENGTH = 2;
    }


}
