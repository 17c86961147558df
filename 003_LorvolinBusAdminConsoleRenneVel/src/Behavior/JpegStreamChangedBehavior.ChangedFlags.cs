/*
 * Translates one changed setting into the set of follow-up adjustments to run and the streams each
 * one targets. The switch picks a fixed table for the change kind and returns it as a fresh
 * dictionary that maps each adjustment to a stream flag. The flag is either a single stream
 * (Stream1 to Stream4) or All. The resolution cases instead copy the table from
 * GetAutoChangedByResolution and add entries to it. Unknown or default change kinds give an empty
 * table, and any exception during the build is logged and gives null.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public partial class JpegStreamChangedBehavior : System.Windows.Interactivity.Behavior<GridElement>
    {
        /// <summary>
        /// Returns a new dictionary on every call, so the caller can change it without affecting
        /// later lookups. Each key is an adjustment and appears at most once, and its value names
        /// the stream or streams it applies to. The result is empty for Default or unmapped values
        /// and null only when building the table throws.
        /// </summary>
        private Dictionary<JpegStreamChangedFuncT, StreamFlagT> GetChangedFlagByJpegStreamChanged(JpegStreamChangedT jpegStreamChanged)
        {
            // Starts as null so that, if an exception is caught before any case assigns it, the
            // method returns null rather than a partly built table.
            Dictionary<JpegStreamChangedFuncT, StreamFlagT> dicResult = null;
            // The try covers the copy-constructor cases, which can throw. Dictionary's copy
            // constructor throws on a null source, and a collection-initializer Add throws when
            // the copied table already holds that key.
            try
            {
                // Exactly one case runs, and each case assigns a whole new dictionary and breaks,
                // so no entries carry over between change kinds.
                switch (jpegStreamChanged)
                {

                    #region 初始化Flag
                    // Initial load requests every adjustment in this switch except
                    // AutoChangeStreamFps, nine in all, each with All, so every stream is
                    // recalculated once at start-up.
                    case JpegStreamChangedT.InitializeComponent:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeResolution, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps,StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeFpriority, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeByRtspMode, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeByTransmissionType, StreamFlagT.All },
                        };
                        break;
                    #endregion

                    #region JPEG
                    // An image mode change affects all streams but only four adjustments:
                    // resolution, the combined JPEG and stream frame rate, bandwidth and smart
                    // coding. Quality, refresh time, priority, RTSP mode and transmission type are
                    // left alone.
                    case JpegStreamChangedT.ImageMode:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeResolution, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps,StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.All },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.All },
                        };
                        break;
                    #endregion

                    #region Stream1
                    // The Stream1 H.264 change requests only the stream frame-rate adjustment, and
                    // it targets All rather than Stream1.
                    case JpegStreamChangedT.Stream1H264:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeStreamFps, StreamFlagT.All},
                        };
                        break;
                    // An encode type change on stream 1 reruns the six encoding-related
                    // adjustments, each scoped to Stream1. The same six entries recur for streams
                    // 2 to 4 with only the flag changed.
                    case JpegStreamChangedT.Stream1EncodeType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeResolution, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream1 },
                        };
                        break;
                    // An RTSP mode change maps to a single adjustment, limited to the stream whose
                    // mode changed.
                    case JpegStreamChangedT.Stream1RtspMode:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByRtspMode, StreamFlagT.Stream1 }
                        };
                        break;
                    // The resolution cases build on the shared table rather than listing entries
                    // inline.
                    case JpegStreamChangedT.Stream1Resolution:
                        // The copy constructor first takes every entry from
                        // GetAutoChangedByResolution for Stream1, and the initializer then Adds
                        // bandwidth for Stream1. If that table holds k entries, the result holds k
                        // + 1. A table that already contains AutoChangeBandWidth makes Add throw,
                        // and the method then returns null.
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>(GetAutoChangedByResolution(StreamFlagT.Stream1))
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream1 },
                        };
                        break;
                    // A priority change on stream 1 reruns bandwidth, quality, smart coding and
                    // refresh time for Stream1, but not resolution or frame rate. Streams 2 to 4
                    // use the same four adjustments.
                    case JpegStreamChangedT.Stream1Fpriority:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream1 },
                        };
                        break;
                    // A Stream1 noise-reduction frame-rate change, like Stream1H264, requests the
                    // stream frame-rate adjustment with All.
                    case JpegStreamChangedT.Stream1NrFrameRate:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeStreamFps, StreamFlagT.All },
                        };
                        break;
                    // Stream 1 smart coding triggers bandwidth and refresh time. Streams 2 to 4
                    // pair refresh time with smart coding instead of bandwidth.
                    case JpegStreamChangedT.Stream1SmartCoding:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream1 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream1 },
                        };
                        break;
                    // A transmission type change maps to its single matching adjustment, scoped to
                    // Stream1.
                    case JpegStreamChangedT.Stream1TransmissionType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByTransmissionType, StreamFlagT.Stream1 }
                        };
                        break;
                    #endregion
                    #region Stream2
                    // Same six encoding-related adjustments as Stream1EncodeType, scoped to
                    // Stream2.
                    case JpegStreamChangedT.Stream2EncodeType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeResolution, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream2 },
                        };
                        break;
                    // RTSP mode change for stream 2 only.
                    case JpegStreamChangedT.Stream2RtspMode:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByRtspMode, StreamFlagT.Stream2 }
                        };
                        break;
                    // Worked case: if GetAutoChangedByResolution(Stream2) returns k entries, the
                    // result has k + 2. The extra entries are bandwidth for Stream2 and stream
                    // frame rate for All. Either key already present in the copied table makes the
                    // Add throw, which yields null.
                    case JpegStreamChangedT.Stream2Resolution:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>(GetAutoChangedByResolution(StreamFlagT.Stream2))
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeStreamFps, StreamFlagT.All },
                        };
                        break;
                    // Same four adjustments as Stream1Fpriority, scoped to Stream2.
                    case JpegStreamChangedT.Stream2Fpriority:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream2 },
                        };
                        break;
                    // For stream 2, a smart coding change reruns smart coding itself and refresh
                    // time, and does not touch bandwidth.
                    case JpegStreamChangedT.Stream2SmartCoding:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream2 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream2 },
                        };
                        break;
                    // Transmission type change limited to Stream2.
                    case JpegStreamChangedT.Stream2TransmissionType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByTransmissionType, StreamFlagT.Stream2 }
                        };
                        break;
                    #endregion
                    #region Stream3
                    // Same six encoding-related adjustments, scoped to Stream3.
                    case JpegStreamChangedT.Stream3EncodeType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeResolution, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream3 },
                        };
                        break;
                    // RTSP mode change for stream 3 only.
                    case JpegStreamChangedT.Stream3RtspMode:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByRtspMode, StreamFlagT.Stream3 }
                        };
                        break;
                    // Stream 3 resolution adds only bandwidth for Stream3 to the copied table,
                    // giving k + 1 entries, and leaves stream frame rate alone.
                    case JpegStreamChangedT.Stream3Resolution:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>(GetAutoChangedByResolution(StreamFlagT.Stream3))
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream3 },
                        };
                        break;
                    // Same four priority-related adjustments, scoped to Stream3.
                    case JpegStreamChangedT.Stream3Fpriority:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream3 },
                        };
                        break;
                    // Smart coding and refresh time for Stream3, the same pair as streams 2 and 4.
                    case JpegStreamChangedT.Stream3SmartCoding:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream3 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream3 },
                        };
                        break;
                    // Transmission type change limited to Stream3.
                    case JpegStreamChangedT.Stream3TransmissionType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByTransmissionType, StreamFlagT.Stream3 }
                        };
                        break;
                    #endregion
                    #region Stream4
                    // Same six encoding-related adjustments, scoped to Stream4.
                    case JpegStreamChangedT.Stream4EncodeType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeResolution, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeJpegAndStreamFps, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream4 },
                        };
                        break;
                    // RTSP mode change for stream 4 only.
                    case JpegStreamChangedT.Stream4RtspMode:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByRtspMode, StreamFlagT.Stream4 }
                        };
                        break;
                    // Stream 4 resolution adds bandwidth for Stream4 and stream frame rate for All
                    // on top of the copied table, giving k + 2 entries.
                    case JpegStreamChangedT.Stream4Resolution:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>(GetAutoChangedByResolution(StreamFlagT.Stream4))
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeStreamFps, StreamFlagT.All },
                        };
                        break;
                    // Same four priority-related adjustments, scoped to Stream4.
                    case JpegStreamChangedT.Stream4Fpriority:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeBandWidth, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeQuality, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream4 },
                        };
                        break;
                    // Smart coding and refresh time for Stream4.
                    case JpegStreamChangedT.Stream4SmartCoding:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeSmartCoding, StreamFlagT.Stream4 },
                            { JpegStreamChangedFuncT.AutoChangeRefreshTime, StreamFlagT.Stream4 },
                        };
                        break;
                    // Transmission type change limited to Stream4.
                    case JpegStreamChangedT.Stream4TransmissionType:
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
                        {
                            { JpegStreamChangedFuncT.AutoChangeByTransmissionType, StreamFlagT.Stream4 }
                        };
                        break;
                    #endregion

                    // Default, and any value without its own case, falls through to here.
                    case JpegStreamChangedT.Default:
                    default:
                        // Returns an empty table rather than null, so a caller can enumerate it
                        // with no null check and simply finds nothing to run.
                        dicResult = new Dictionary<JpegStreamChangedFuncT, StreamFlagT>();
                        break;
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. dicResult keeps whatever it held
                // before the failed case, which is null, so callers must allow for a null result.
                LogHelper.WriteLogError(ex, "");
            }
            // The result is a populated table for a mapped change, empty for Default or unmapped
            // values, or null after a caught exception.
            return dicResult;
        }

    }
}
