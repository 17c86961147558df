/*
 * Holds the static lookup tables for a WPF behavior attached to a GridElement, plus the dependency
 * property that triggers it. The static constructor fills JpegStreamChangedFuncDic, which maps
 * each JpegStreamChangedT value to a set of actions keyed by JpegStreamChangedFuncT.
 * JpegStreamChangedParamDic maps the same JpegStreamChangedFuncT keys to parameter tables grouped
 * by StreamFlagT, so an action and its parameters can be found through one shared key. Each
 * parameter table is keyed by Type, and the type acts as a role tag for the value beside it. The
 * value under typeof(ComboBoxElement) is always a CgiReqT; the other keys carry fixed enum values,
 * single CgiReqT requests or lists of requests. Static field initializers run in textual order, so
 * every composite table must stay below the tables it references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Windows;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public partial class JpegStreamChangedBehavior : Behavior<GridElement>
    {
        #region Private Dictionary

        #region JpegStreamChangedFuncDic
        /// <summary>
        /// Filled by the static constructor, after every initializer below has run. The field is
        /// readonly, but the dictionary itself is still mutable. It gets one entry per defined
        /// JpegStreamChangedT value, including values with no case in the switch; those receive an
        /// empty inner dictionary, so a lookup by any defined value finds an entry. The inner
        /// dictionary's key is the JpegStreamChangedFuncT that also selects this action's
        /// parameters in JpegStreamChangedParamDic.
        /// </summary>
        private static readonly Dictionary<JpegStreamChangedT, Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>>> JpegStreamChangedFuncDic = new Dictionary<JpegStreamChangedT, Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>>>();
        #endregion

        #region JpegStreamChangedParamDic
        #region JPEG
        /// <summary>
        /// Parameter table for the first JPEG stream. Unlike the H.264 stream tables, the
        /// EncodeTypeT key holds a fixed EncodeTypeT value rather than a CgiReqT, so anything
        /// reading this key must accept both types. The H264SizeT key lists the size requests of
        /// all four H.264 streams. The target under ComboBoxElement is LIVESIZE.
        /// </summary>
        private static readonly Dictionary<Type, object> Jpeg = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.JPEG},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),EncodeTypeT.EncodeType_1},
            {typeof(H264SizeT),new List<CgiReqT>{CgiReqT.H264SIZE,CgiReqT.H264SIZE_2,CgiReqT.H264SIZE_3,CgiReqT.H264SIZE_4}},
            {typeof(ComboBoxElement),CgiReqT.LIVESIZE}
        };
        #endregion

        #region JPEG2
        /// <summary>
        /// Same as Jpeg except that the target is LIVESIZE2. It has its own list instance with the
        /// same four size requests, so editing one list leaves the other unchanged.
        /// </summary>
        private static readonly Dictionary<Type, object> Jpeg2 = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.JPEG2},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),EncodeTypeT.EncodeType_1},
            {typeof(H264SizeT),new List<CgiReqT>{CgiReqT.H264SIZE,CgiReqT.H264SIZE_2,CgiReqT.H264SIZE_3,CgiReqT.H264SIZE_4}},
            {typeof(ComboBoxElement),CgiReqT.LIVESIZE2}
        };
        #endregion

        #region Stream1
        /// <summary>
        /// Stream 1 resolution table. The H264SizeT list is empty, so nothing is listed beside the
        /// stream's own H264SIZE target. The encode type here is a request, ENCODE_TYPE, rather
        /// than a fixed value.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1 = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE},
            {typeof(H264SizeT),new List<CgiReqT>()},
            {typeof(ComboBoxElement),CgiReqT.H264SIZE}
        };
        #endregion

        #region Stream2
        /// <summary>
        /// Stream 2 resolution table. Its H264SizeT list names only H264SIZE, the stream 1 size
        /// request. This matches the tables below, which tie stream 2 to stream 1 through Stream2
        /// in AutoByPrivacyGuardParamDic and AutoChangeByStreamResolutionParamDic.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2 = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_2},
            { typeof(H264SizeT), new List<CgiReqT> { CgiReqT.H264SIZE } },
            {typeof(ComboBoxElement),CgiReqT.H264SIZE_2}
        };
        #endregion

        #region Stream3
        /// <summary>
        /// Stream 3 resolution table. Like Stream1, its H264SizeT list is empty.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3 = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_3},
            {typeof(H264SizeT),new List<CgiReqT>(){ } },
            {typeof(ComboBoxElement),CgiReqT.H264SIZE_3}
        };
        #endregion

        #region Stream4
        /// <summary>
        /// Stream 4 resolution table. Its H264SizeT list names only H264SIZE_3, pairing stream 4
        /// with stream 3 the same way stream 2 is paired with stream 1.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4 = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_4},
            {typeof(H264SizeT),new List<CgiReqT>{CgiReqT.H264SIZE_3} },
            {typeof(ComboBoxElement),CgiReqT.H264SIZE_4}
        };
        #endregion
        #region AutoChangeResolutionParamDic
        /// <summary>
        /// Resolution parameters by stream. Each single-stream key holds one table. The All key
        /// holds the four stream tables followed by Jpeg and Jpeg2, so a walk over All visits six
        /// tables in that order. The Stream1 to Stream4 and Jpeg instances are reused by the
        /// privacy guard and stream resolution maps, so a change to any of them shows in all of
        /// these maps.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeResolutionParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1}},
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2}},
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3}},
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4}},
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1,Stream2,Stream3,Stream4,Jpeg,Jpeg2} }
        };
        #endregion

        #region AutoChangeJpegAndStreamFpsParamDic
        #region Jpeg
        /// <summary>
        /// JPEG frame rate table. It has no H264SizeT key, and it is keyed to no single stream
        /// below; it appears only in the All list of AutoChangeJpegAndStreamFpsParamDic. Its target
        /// is LIVEINT.
        /// </summary>
        private static readonly Dictionary<Type, object> JpegFps = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.JPEG},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),EncodeTypeT.EncodeType_1},
            {typeof(ComboBoxElement),CgiReqT.LIVEINT}
        };
        #endregion
        #region Stream1
        /// <summary>
        /// Unlike Stream2Fps to Stream4Fps, this has no EnableT or H264NRFrameRateT key. All four
        /// entries list the sizes of streams 2 and 4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1Fps = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE},
            {typeof(H264SizeT),new List<CgiReqT>{CgiReqT.H264SIZE_2,CgiReqT.H264SIZE_4} },
            {typeof(ComboBoxElement),CgiReqT.H264NRFRAMERATE}
        };
        #endregion

        #region Stream2
        /// <summary>
        /// Stream 2 frame rate table. The EnableT and H264NRFrameRateT keys each hold a one-item
        /// list naming a stream 1 request: H264 and H264NRFRAMERATE. The target is
        /// H264NRFRAMERATE_2.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2Fps = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_2},
            {typeof(EnableT),new List<CgiReqT>{CgiReqT.H264} },
            {typeof(H264NRFrameRateT),new List<CgiReqT>{CgiReqT.H264NRFRAMERATE} },
            { typeof(H264SizeT), new List<CgiReqT> { CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_4 } },
            {typeof(ComboBoxElement),CgiReqT.H264NRFRAMERATE_2}
        };
        #endregion

        #region Stream3
        /// <summary>
        /// Stream 3 frame rate table. It points at the same stream 1 requests under EnableT and
        /// H264NRFrameRateT as Stream2Fps. The target is H264NRFRAMERATE_3.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3Fps = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_3},
            {typeof(EnableT),new List<CgiReqT>{CgiReqT.H264} },
            {typeof(H264NRFrameRateT),new List<CgiReqT>{CgiReqT.H264NRFRAMERATE} },
            { typeof(H264SizeT), new List<CgiReqT> { CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_4 } },
            {typeof(ComboBoxElement),CgiReqT.H264NRFRAMERATE_3}
        };
        #endregion

        #region Stream4
        /// <summary>
        /// Stream 4 frame rate table. Like Stream2Fps and Stream3Fps, it lists the stream 1 enable
        /// and frame rate requests. The target is H264NRFRAMERATE_4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4Fps = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_4},
            {typeof(EnableT),new List<CgiReqT>{CgiReqT.H264} },
            {typeof(H264NRFrameRateT),new List<CgiReqT>{CgiReqT.H264NRFRAMERATE}},
            { typeof(H264SizeT), new List<CgiReqT> { CgiReqT.H264SIZE_2, CgiReqT.H264SIZE_4 } },
            {typeof(ComboBoxElement),CgiReqT.H264NRFRAMERATE_4}
        };
        #endregion

        /// <summary>
        /// Filed under AutoChangeJpegAndStreamFps. The static constructor registers AutoChangeFps
        /// under that same key, which is how this table reaches that action. Only All includes
        /// JpegFps, and it comes first, before the four stream tables.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeJpegAndStreamFpsParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1Fps}},
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2Fps}},
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3Fps}},
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4Fps}},
            { StreamFlagT.All, new List<Dictionary<Type, object>>{JpegFps,Stream1Fps,Stream2Fps,Stream3Fps,Stream4Fps} }
        };
        #endregion

        #region AutoChangeBandWidthParamDic
        /// <summary>
        /// Read once during type initialization: the attribute value on SelH264Bwc_64, converted to
        /// int through ToTypeDef(0). Together with m_MaxBandWidth, it fixes the bandwidth bounds
        /// for the lifetime of the process.
        /// </summary>
        private static readonly int m_MinBandWidth = CommonResource.GetEnumAttributeByField(SelH264BwcT.SelH264Bwc_64).Value.ToTypeDef(0);
        /// <summary>
        /// Upper bandwidth bound, taken from the attribute on SelH264Bwc_24576 in the same way as
        /// m_MinBandWidth.
        /// </summary>
        private static readonly int m_MaxBandWidth = CommonResource.GetEnumAttributeByField(SelH264BwcT.SelH264Bwc_24576).Value.ToTypeDef(0);
        #region Stream1
        /// <summary>
        /// Stream 1 bandwidth table. Here H264SizeT holds a single CgiReqT, not a list as in the
        /// resolution and frame rate tables, so code reading this key must expect the type that
        /// fits the table it was given. There are two targets: the KbpsTextBoxElement key names
        /// H264BWC and the ComboBoxElement key names SelH264BWC.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1BandWidth = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(H264SizeT),CgiReqT.H264SIZE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING},
            {typeof(KbpsTextBoxElement),CgiReqT.H264BWC},
            { typeof(ComboBoxElement), CgiReqT.SelH264BWC }
        };
        #endregion

        #region Stream2
        /// <summary>
        /// Stream 2 bandwidth table. Every request uses the _2 suffix, including both the text box
        /// target H264BWC_2 and the combo box target SelH264BWC_2.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2BandWidth = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(H264SizeT),CgiReqT.H264SIZE_2},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_2},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_2},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING_2},
            {typeof(KbpsTextBoxElement),CgiReqT.H264BWC_2},
            { typeof(ComboBoxElement), CgiReqT.SelH264BWC_2 }
        };
        #endregion

        #region Stream3
        /// <summary>
        /// Stream 3 bandwidth table, with the same layout using the _3 requests.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3BandWidth = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(H264SizeT),CgiReqT.H264SIZE_3},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_3},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_3},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING_3},
            {typeof(KbpsTextBoxElement),CgiReqT.H264BWC_3},
            { typeof(ComboBoxElement), CgiReqT.SelH264BWC_3 }
        };
        #endregion

        #region Stream4
        /// <summary>
        /// Stream 4 bandwidth table, with the same layout using the _4 requests.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4BandWidth = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(H264SizeT),CgiReqT.H264SIZE_4},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_4},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_4},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING_4},
            {typeof(KbpsTextBoxElement),CgiReqT.H264BWC_4},
            { typeof(ComboBoxElement), CgiReqT.SelH264BWC_4 }
        };
        #endregion
        /// <summary>
        /// Bandwidth parameters by stream. All holds the four stream tables in order 1 to 4 and no
        /// JPEG table.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeBandWidthParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1BandWidth}},
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2BandWidth} },
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3BandWidth} },
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4BandWidth} },
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1BandWidth,Stream2BandWidth,Stream3BandWidth,Stream4BandWidth} }
        };
        #endregion

        #region AutoChangeQualityParamDic
        #region Stream1
        /// <summary>
        /// Stream 1 quality table. It reads no image mode, only the encode type and H264FPRIORITY
        /// requests. Its target is STREAM_QUAL.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1Quality = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY},
            {typeof(ComboBoxElement),CgiReqT.STREAM_QUAL}
        };
        #endregion

        #region Stream2
        /// <summary>
        /// Stream 2 quality table, using the _2 requests with target STREAM_QUAL_2.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2Quality = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_2},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_2},
            {typeof(ComboBoxElement),CgiReqT.STREAM_QUAL_2}
        };
        #endregion

        #region Stream3
        /// <summary>
        /// Stream 3 quality table, using the _3 requests with target STREAM_QUAL_3.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3Quality = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_3},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_3},
            {typeof(ComboBoxElement),CgiReqT.STREAM_QUAL_3}
        };
        #endregion

        #region Stream4
        /// <summary>
        /// Stream 4 quality table, using the _4 requests with target STREAM_QUAL_4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4Quality = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_4},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_4},
            {typeof(ComboBoxElement),CgiReqT.STREAM_QUAL_4}
        };
        #endregion
        /// <summary>
        /// Quality parameters by stream. All lists streams 1 to 4.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeQualityParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1Quality} },
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2Quality} },
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3Quality} },
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4Quality}},
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1Quality,Stream2Quality,Stream3Quality,Stream4Quality} }
        };
        #endregion

        #region AutoChangeSmartCoding
        #region Stream1
        /// <summary>
        /// Stream 1 smart coding table. Unlike the quality table, it adds the shared IMG_MODE
        /// request. Its target is SMARTCODING, which is also the SmartCodingT entry of
        /// Stream1BandWidth and Stream1RefreshTime.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1SmartCoding = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY},
            {typeof(ComboBoxElement),CgiReqT.SMARTCODING}
        };
        #endregion

        #region Stream2
        /// <summary>
        /// Stream 2 smart coding table, with target SMARTCODING_2.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2SmartCoding = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_2},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_2},
            {typeof(ComboBoxElement),CgiReqT.SMARTCODING_2}
        };
        #endregion

        #region Stream3
        /// <summary>
        /// Stream 3 smart coding table, with target SMARTCODING_3.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3SmartCoding = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_3},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_3},
            {typeof(ComboBoxElement),CgiReqT.SMARTCODING_3}
        };
        #endregion

        #region Stream4
        /// <summary>
        /// Stream 4 smart coding table, with target SMARTCODING_4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4SmartCoding = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(ImageModeT),CgiReqT.IMG_MODE},
            {typeof(EncodeTypeT),CgiReqT.ENCODE_TYPE_4},
            {typeof(H264FpriorityT),CgiReqT.H264FPRIORITY_4},
            {typeof(ComboBoxElement),CgiReqT.SMARTCODING_4}
        };
        #endregion
        /// <summary>
        /// Smart coding parameters by stream. All lists streams 1 to 4.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeSmartCodingParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1SmartCoding} },
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2SmartCoding}},
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3SmartCoding}},
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4SmartCoding}},
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1SmartCoding,Stream2SmartCoding,Stream3SmartCoding,Stream4SmartCoding} }
        };
        #endregion

        #region AutoChangeRefreshTimeDic
        #region Stream1
        /// <summary>
        /// Stream 1 refresh time table. Its only related request is the stream's SMARTCODING value,
        /// and its target is H264RINT.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1RefreshTime = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING},
            {typeof(ComboBoxElement),CgiReqT.H264RINT}
        };
        #endregion
        #region Stream2
        /// <summary>
        /// Stream 2 refresh time table: SMARTCODING_2 beside target H264RINT_2.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2RefreshTime = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING_2},
            {typeof(ComboBoxElement),CgiReqT.H264RINT_2}
        };
        #endregion
        #region Stream3
        /// <summary>
        /// Stream 3 refresh time table: SMARTCODING_3 beside target H264RINT_3.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3RefreshTime = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING_3},
            {typeof(ComboBoxElement),CgiReqT.H264RINT_3}
        };
        #endregion
        #region Stream4
        /// <summary>
        /// Stream 4 refresh time table: SMARTCODING_4 beside target H264RINT_4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4RefreshTime = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(SmartCodingT),CgiReqT.SMARTCODING_4},
            {typeof(ComboBoxElement),CgiReqT.H264RINT_4}
        };
        #endregion

        /// <summary>
        /// Refresh time parameters by stream. All lists streams 1 to 4.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeRefreshTimeParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
             { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1RefreshTime} },
             { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2RefreshTime} },
             { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3RefreshTime} },
             { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4RefreshTime} },
             { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1RefreshTime,Stream2RefreshTime,Stream3RefreshTime,Stream4RefreshTime} }
        };
        #endregion

        #region AutoChangeStreamFpsParamDic
        /// <summary>
        /// Has only an All entry, so a lookup by Stream1 to Stream4 finds nothing here; using the
        /// Dictionary indexer with such a key throws KeyNotFoundException. It reuses the four
        /// stream frame rate tables but leaves out JpegFps, unlike
        /// AutoChangeJpegAndStreamFpsParamDic.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeStreamFpsParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1Fps,Stream2Fps,Stream3Fps,Stream4Fps} }
        };
        #endregion

        #region AutoChangeFpriorityParamDic
        #region Stream1
        /// <summary>
        /// Stream 1 frame priority table. It holds only the stream flag and the H264FPRIORITY
        /// target.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1Fpriority = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(ComboBoxElement),CgiReqT.H264FPRIORITY}
        };
        #endregion
        #region Stream2
        /// <summary>
        /// Stream 2 frame priority table, with target H264FPRIORITY_2.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2Fpriority = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(ComboBoxElement),CgiReqT.H264FPRIORITY_2}
        };
        #endregion
        #region Stream3
        /// <summary>
        /// Stream 3 frame priority table, with target H264FPRIORITY_3.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3Fpriority = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(ComboBoxElement),CgiReqT.H264FPRIORITY_3}
        };
        #endregion
        #region Stream4
        /// <summary>
        /// Stream 4 frame priority table, with target H264FPRIORITY_4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4Fpriority = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(ComboBoxElement),CgiReqT.H264FPRIORITY_4}
        };
        #endregion
        /// <summary>
        /// Frame priority parameters by stream. All lists streams 1 to 4.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeFpriorityParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1Fpriority} },
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2Fpriority} },
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3Fpriority} },
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4Fpriority}},
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1Fpriority,Stream2Fpriority,Stream3Fpriority,Stream4Fpriority} }
        };
        #endregion

        #region AutoByPrivacyGuardParamDic
        /// <summary>
        /// No All key, and each list holds tables for other streams rather than the changed one.
        /// For example, a Stream1 lookup yields Stream2 and then Jpeg, and a Stream3 lookup yields
        /// Stream4 and Jpeg. Stream2 and Stream4 yield only Jpeg. Jpeg2 is not included here,
        /// unlike the next map.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoByPrivacyGuardParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream2,Jpeg} },
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Jpeg} },
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream4,Jpeg} },
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Jpeg} }
        };
        #endregion

        #region AutoChangeByStreamResolutionParamDic
        /// <summary>
        /// Same pairing as AutoByPrivacyGuardParamDic, but every list also ends with Jpeg2. For
        /// example, Stream2 yields Jpeg then Jpeg2, and Stream1 yields Stream2, Jpeg, Jpeg2. There
        /// is no All key.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeByStreamResolutionParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream2,Jpeg,Jpeg2} },
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Jpeg,Jpeg2} },
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream4,Jpeg,Jpeg2} },
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Jpeg,Jpeg2} }
        };
        #endregion

        #region AutoChangeByRtspModeParamDic
        #region H264UniportStreamList
        /// <summary>
        /// Five stream 1 requests grouped under TextBoxElement. The same list instance is shared by
        /// Stream1RtspMode and Stream1TransmissionType, so editing it changes both tables.
        /// </summary>
        private static readonly List<CgiReqT> H264UniportStreamList = new List<CgiReqT>
        {
            CgiReqT.H264UNIPORT,
            CgiReqT.H264UNIPORT2,
            CgiReqT.H264MLADD,
            CgiReqT.H264MLPORT,
            CgiReqT.H264MLTTL
        };
        /// <summary>
        /// Stream 2 counterpart of H264UniportStreamList, using the _2 requests in the same order.
        /// It is shared by the stream 2 RTSP mode and transmission type tables.
        /// </summary>
        private static readonly List<CgiReqT> H264UniportStreamList2 = new List<CgiReqT>
        {
            CgiReqT.H264UNIPORT_2,
            CgiReqT.H264UNIPORT2_2,
            CgiReqT.H264MLADD_2,
            CgiReqT.H264MLPORT_2,
            CgiReqT.H264MLTTL_2
        };
        /// <summary>
        /// Stream 3 counterpart, using the _3 requests in the same order.
        /// </summary>
        private static readonly List<CgiReqT> H264UniportStreamList3 = new List<CgiReqT>
        {
            CgiReqT.H264UNIPORT_3,
            CgiReqT.H264UNIPORT2_3,
            CgiReqT.H264MLADD_3,
            CgiReqT.H264MLPORT_3,
            CgiReqT.H264MLTTL_3
        };
        /// <summary>
        /// Stream 4 counterpart, using the _4 requests in the same order.
        /// </summary>
        private static readonly List<CgiReqT> H264UniportStreamList4 = new List<CgiReqT>
        {
            CgiReqT.H264UNIPORT_4,
            CgiReqT.H264UNIPORT2_4,
            CgiReqT.H264MLADD_4,
            CgiReqT.H264MLPORT_4,
            CgiReqT.H264MLTTL_4
        };
        #endregion

        #region Stream1
        /// <summary>
        /// Stream 1 RTSP mode table. CameraTypeT holds the bitwise OR of two camera types rather
        /// than a request. EnableT holds a single request here, H264RTSPMODE, while the frame rate
        /// tables store a list under EnableT. TextBoxElement holds the five-request list, while
        /// ComboBoxElement holds H264MTD.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1RtspMode = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
                { typeof(CameraTypeT), CameraTypeT.AI_X_Camera|CameraTypeT.AI_360Degree_Camera },
            {typeof(EnableT),CgiReqT.H264RTSPMODE},
            {typeof(ComboBoxElement),CgiReqT.H264MTD},
            {typeof(TextBoxElement),H264UniportStreamList}
        };
        #endregion

        #region Stream2
        /// <summary>
        /// Stream 2 RTSP mode table: the same camera types, H264RTSPMODE_2, H264MTD_2 and the
        /// stream 2 request list.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2RtspMode = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            { typeof(CameraTypeT), CameraTypeT.AI_X_Camera|CameraTypeT.AI_360Degree_Camera },
            {typeof(EnableT),CgiReqT.H264RTSPMODE_2},
            {typeof(ComboBoxElement),CgiReqT.H264MTD_2},
            {typeof(TextBoxElement),H264UniportStreamList2}
        };
        #endregion

        #region Stream3
        /// <summary>
        /// Stream 3 RTSP mode table, with the _3 requests and H264UniportStreamList3.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3RtspMode = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            { typeof(CameraTypeT), CameraTypeT.AI_X_Camera|CameraTypeT.AI_360Degree_Camera },
            {typeof(EnableT),CgiReqT.H264RTSPMODE_3},
            {typeof(ComboBoxElement),CgiReqT.H264MTD_3},
            {typeof(TextBoxElement),H264UniportStreamList3}
        };
        #endregion

        #region Stream4
        /// <summary>
        /// Stream 4 RTSP mode table, with the _4 requests and H264UniportStreamList4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4RtspMode = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            { typeof(CameraTypeT), CameraTypeT.AI_X_Camera|CameraTypeT.AI_360Degree_Camera },
            {typeof(EnableT),CgiReqT.H264RTSPMODE_4},
            {typeof(ComboBoxElement),CgiReqT.H264MTD_4},
            {typeof(TextBoxElement),H264UniportStreamList4}
        };
        #endregion
        /// <summary>
        /// RTSP mode parameters by stream. All lists streams 1 to 4.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeByRtspModeParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1RtspMode} },
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2RtspMode} },
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3RtspMode} },
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4RtspMode}},
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1RtspMode,Stream2RtspMode,Stream3RtspMode,Stream4RtspMode} }
        };
        #endregion

        #region AutoChangeByTransmissionTypeParamDic
        #region Stream1
        /// <summary>
        /// Stream 1 transmission type table. It has the same combo box and text box entries as
        /// Stream1RtspMode, without the CameraTypeT and EnableT keys.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream1TransmissionType = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream1},
            {typeof(ComboBoxElement),CgiReqT.H264MTD},
            {typeof(TextBoxElement),H264UniportStreamList}
        };
        #endregion

        #region Stream2
        /// <summary>
        /// Stream 2 transmission type table: H264MTD_2 and H264UniportStreamList2.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream2TransmissionType = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream2},
            {typeof(ComboBoxElement),CgiReqT.H264MTD_2},
            {typeof(TextBoxElement),H264UniportStreamList2}
        };
        #endregion

        #region Stream3
        /// <summary>
        /// Stream 3 transmission type table: H264MTD_3 and H264UniportStreamList3.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream3TransmissionType = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream3},
            {typeof(ComboBoxElement),CgiReqT.H264MTD_3},
            {typeof(TextBoxElement),H264UniportStreamList3}
        };
        #endregion

        #region Stream4
        /// <summary>
        /// Stream 4 transmission type table: H264MTD_4 and H264UniportStreamList4.
        /// </summary>
        private static readonly Dictionary<Type, object> Stream4TransmissionType = new Dictionary<Type, object>()
        {
            {typeof(StreamFlagT),StreamFlagT.Stream4},
            {typeof(ComboBoxElement),CgiReqT.H264MTD_4},
            {typeof(TextBoxElement),H264UniportStreamList4}
        };
        #endregion
        /// <summary>
        /// Transmission type parameters by stream. All lists streams 1 to 4.
        /// </summary>
        private static readonly Dictionary<StreamFlagT, List<Dictionary<Type, object>>> AutoChangeByTransmissionTypeParamDic = new Dictionary<StreamFlagT, List<Dictionary<Type, object>>>
        {
            { StreamFlagT.Stream1, new List<Dictionary<Type, object>>{Stream1TransmissionType} },
            { StreamFlagT.Stream2, new List<Dictionary<Type, object>>{Stream2TransmissionType} },
            { StreamFlagT.Stream3, new List<Dictionary<Type, object>>{Stream3TransmissionType} },
            { StreamFlagT.Stream4, new List<Dictionary<Type, object>>{Stream4TransmissionType}},
            { StreamFlagT.All, new List<Dictionary<Type, object>>{Stream1TransmissionType,Stream2TransmissionType,Stream3TransmissionType,Stream4TransmissionType} }
        };
        #endregion

        /// <summary>
        /// Twelve entries, one for each JpegStreamChangedFuncT key that the static constructor
        /// registers, so every registered action has a parameter map under the same key. It must
        /// stay below every map it references: a static readonly field read before its own
        /// initializer has run is still null. In a partial class, the order of initializers across
        /// files is not defined, so these tables should not reference fields declared in other
        /// files.
        /// </summary>
        private static readonly Dictionary<JpegStreamChangedFuncT, Dictionary<StreamFlagT, List<Dictionary<Type, object>>>> JpegStreamChangedParamDic = new Dictionary<JpegStreamChangedFuncT, Dictionary<StreamFlagT, List<Dictionary<Type, object>>>>
        {
            { JpegStreamChangedFuncT.AutoChangeResolution, AutoChangeResolutionParamDic },
            { JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, AutoChangeJpegAndStreamFpsParamDic },
            { JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidthParamDic },
            { JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQualityParamDic },
            { JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCodingParamDic },
            { JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTimeParamDic },
            { JpegStreamChangedFuncT.AutoByPrivacyGuard, AutoByPrivacyGuardParamDic },
            { JpegStreamChangedFuncT.AutoChangeFpriority, AutoChangeFpriorityParamDic },
            { JpegStreamChangedFuncT.AutoChangeByStreamResolution, AutoChangeByStreamResolutionParamDic },
            { JpegStreamChangedFuncT.AutoChangeStreamFps, AutoChangeStreamFpsParamDic },
            { JpegStreamChangedFuncT.AutoChangeByRtspMode, AutoChangeByRtspModeParamDic },
            { JpegStreamChangedFuncT.AutoChangeByTransmissionType, AutoChangeByTransmissionTypeParamDic }
        };
        #endregion

        #endregion

        /// <summary>
        /// Registered with default Default. WPF calls JpegStreamChangedCallBack only when the
        /// effective value actually changes, so setting the same JpegStreamChangedT twice in a row
        /// does not run its actions a second time.
        /// </summary>
        public static DependencyProperty JpegStreamChangedProperty = DependencyProperty.Register("JpegStreamChanged", typeof(JpegStreamChangedT), typeof(JpegStreamChangedBehavior), new PropertyMetadata(JpegStreamChangedT.Default, JpegStreamChangedCallBack));

        /// <summary>
        /// C# runs all static field initializers in this file before this body, so the parameter
        /// tables above are already built when the action map is filled.
        /// </summary>
        static JpegStreamChangedBehavior()
        {
            #region 創建Func

            // GetEnumValues yields every defined value of JpegStreamChangedT, including ones
            // handled by the default branch, so the outer map covers the whole enum.
            foreach (JpegStreamChangedT jpegStreamChangedT in typeof(JpegStreamChangedT).GetEnumValues())
            {
                // A fresh inner dictionary for each enum value, so no two values share an action
                // set.
                Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>> jpegStreamChanged = new Dictionary<JpegStreamChangedFuncT, Action<JpegStreamChangedBehavior, Dictionary<Type, object>>>();
                // Dictionary.Add throws on a duplicate key. A case that registered the same
                // JpegStreamChangedFuncT twice would fail type initialization, and the type would
                // then be unusable.
                switch (jpegStreamChangedT)
                {
                    // The broadest set: nine actions. It leaves out AutoByPrivacyGuard,
                    // AutoChangeByStreamResolution and AutoChangeStreamFps, which are registered
                    // only by the per-stream cases.
                    case JpegStreamChangedT.InitializeComponent:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeResolution, AutoChangeResolution);
                        // Registered under AutoChangeJpegAndStreamFps, so AutoChangeFps is paired
                        // with AutoChangeJpegAndStreamFpsParamDic, whose All list starts with
                        // JpegFps.
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, AutoChangeFps);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeFpriority, AutoChangeFpriority);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByRtspMode, AutoChangeByRtspMode);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByTransmissionType, AutoChangeByTransmissionType);
                        break;
                    // Image mode affects resolution, frame rate, bandwidth and smart coding, but
                    // not quality, refresh time or frame priority.
                    case JpegStreamChangedT.ImageMode:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeResolution, AutoChangeResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, AutoChangeFps);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        break;
                    // AutoChangeStreamFpsParamDic has only an All entry, so this action's only
                    // parameter list is the four stream frame rate tables.
                    case JpegStreamChangedT.Stream1H264:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeStreamFps, AutoChangeStreamFps);
                        break;
                    // The six encode type actions registered here are repeated for the Stream2,
                    // Stream3 and Stream4 encode type cases, so a change to this list should be
                    // mirrored there.
                    case JpegStreamChangedT.Stream1EncodeType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeResolution, AutoChangeResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, AutoChangeFps);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // One action, paired with the RTSP mode tables that carry CameraTypeT and the
                    // H264RTSPMODE enable request.
                    case JpegStreamChangedT.Stream1RtspMode:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByRtspMode, AutoChangeByRtspMode);
                        break;
                    // For stream 1, AutoByPrivacyGuard's map yields Stream2 and Jpeg, and
                    // AutoChangeByStreamResolution's map yields Stream2, Jpeg and Jpeg2. Unlike
                    // Stream2Resolution and Stream4Resolution, this case does not add
                    // AutoChangeStreamFps.
                    case JpegStreamChangedT.Stream1Resolution:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoByPrivacyGuard, AutoByPrivacyGuard);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByStreamResolution, AutoChangeByStreamResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        break;
                    // Frame priority feeds bandwidth, quality, smart coding and refresh time,
                    // matching the H264FPRIORITY entries in those stream tables.
                    case JpegStreamChangedT.Stream1Fpriority:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Only stream 1 has a frame rate case. The Stream2Fps to Stream4Fps tables all
                    // list H264NRFRAMERATE under H264NRFrameRateT.
                    case JpegStreamChangedT.Stream1NrFrameRate:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeStreamFps, AutoChangeStreamFps);
                        break;
                    // Smart coding reaches the two tables that carry a SmartCodingT key: bandwidth
                    // and refresh time.
                    case JpegStreamChangedT.Stream1SmartCoding:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // One action, paired with the transmission type tables that hold only the
                    // H264MTD combo box and the request list.
                    case JpegStreamChangedT.Stream1TransmissionType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByTransmissionType, AutoChangeByTransmissionType);
                        break;
                    // Same six actions as Stream1EncodeType.
                    case JpegStreamChangedT.Stream2EncodeType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeResolution, AutoChangeResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, AutoChangeFps);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same single action as Stream1RtspMode.
                    case JpegStreamChangedT.Stream2RtspMode:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByRtspMode, AutoChangeByRtspMode);
                        break;
                    // For stream 2, AutoByPrivacyGuard's map yields only Jpeg. This case also adds
                    // AutoChangeStreamFps, whose map has only the All entry.
                    case JpegStreamChangedT.Stream2Resolution:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoByPrivacyGuard, AutoByPrivacyGuard);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByStreamResolution, AutoChangeByStreamResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeStreamFps, AutoChangeStreamFps);
                        break;
                    // Same four actions as Stream1Fpriority.
                    case JpegStreamChangedT.Stream2Fpriority:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same two actions as Stream1SmartCoding.
                    case JpegStreamChangedT.Stream2SmartCoding:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same single action as Stream1TransmissionType.
                    case JpegStreamChangedT.Stream2TransmissionType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByTransmissionType, AutoChangeByTransmissionType);
                        break;
                    // Same six actions as Stream1EncodeType.
                    case JpegStreamChangedT.Stream3EncodeType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeResolution, AutoChangeResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, AutoChangeFps);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same single action as Stream1RtspMode.
                    case JpegStreamChangedT.Stream3RtspMode:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByRtspMode, AutoChangeByRtspMode);
                        break;
                    // For stream 3, AutoByPrivacyGuard's map yields Stream4 and Jpeg, mirroring
                    // the Stream1Resolution case. Like that case, it has no AutoChangeStreamFps.
                    case JpegStreamChangedT.Stream3Resolution:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoByPrivacyGuard, AutoByPrivacyGuard);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByStreamResolution, AutoChangeByStreamResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        break;
                    // Same four actions as Stream1Fpriority.
                    case JpegStreamChangedT.Stream3Fpriority:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same two actions as Stream1SmartCoding.
                    case JpegStreamChangedT.Stream3SmartCoding:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same single action as Stream1TransmissionType.
                    case JpegStreamChangedT.Stream3TransmissionType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByTransmissionType, AutoChangeByTransmissionType);
                        break;
                    // Same six actions as Stream1EncodeType.
                    case JpegStreamChangedT.Stream4EncodeType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeResolution, AutoChangeResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, AutoChangeFps);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same single action as Stream1RtspMode.
                    case JpegStreamChangedT.Stream4RtspMode:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByRtspMode, AutoChangeByRtspMode);
                        break;
                    // Mirrors Stream2Resolution: privacy guard and stream resolution yield only
                    // JPEG tables for stream 4, and AutoChangeStreamFps is added.
                    case JpegStreamChangedT.Stream4Resolution:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoByPrivacyGuard, AutoByPrivacyGuard);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByStreamResolution, AutoChangeByStreamResolution);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeStreamFps, AutoChangeStreamFps);
                        break;
                    // Same four actions as Stream1Fpriority.
                    case JpegStreamChangedT.Stream4Fpriority:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeQuality, AutoChangeQuality);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeSmartCoding, AutoChangeSmartCoding);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same two actions as Stream1SmartCoding.
                    case JpegStreamChangedT.Stream4SmartCoding:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeBandWidth, AutoChangeBandWidth);
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeRefreshTime, AutoChangeRefreshTime);
                        break;
                    // Same single action as Stream1TransmissionType.
                    case JpegStreamChangedT.Stream4TransmissionType:
                        jpegStreamChanged.Add(JpegStreamChangedFuncT.AutoChangeByTransmissionType, AutoChangeByTransmissionType);
                        break;
                    // Default and any value without a case get an empty action set, so a lookup
                    // for them succeeds and yields nothing to run.
                    default:
                        break;
                }
                // Added even when empty, which keeps the rule that every defined enum value has an
                // entry.
                JpegStreamChangedFuncDic.Add(jpegStreamChangedT, jpegStreamChanged);
            }

            #endregion
        }
    }
}
