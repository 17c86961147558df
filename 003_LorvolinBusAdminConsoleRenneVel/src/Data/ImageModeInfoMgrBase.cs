/*
 * Shared base for image-mode managers. A lazily created singleton picks a concrete manager from
 * the camera model, and derived classes supply the current and target mode, ratio, fps, rotation
 * and standard size through abstract members. The base turns those answers into lookups:
 * frame-rate, JPEG refresh and SD-card interval choices per fps; width, height and ratio
 * conversions through one ImageSizeData per H264SizeT; and display text read from enum attributes.
 * Each cache is built on first read and kept for the instance's life. Camera data comes from
 * CameraInfoModelMgr, CameraInfo and CameraCapabilityInfo, keyed by the camera MAC address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Behavior;
using System.Windows;
using System.ComponentModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public abstract class ImageModeInfoMgrBase
    {
        #region Private Param
        /// <summary>
        /// Holds the single manager; it is set once, on the first read of Instance, and never
        /// replaced.
        /// </summary>
        private static ImageModeInfoMgrBase m_Instance;
        /// <summary>
        /// Maps fps to allowed H.264 frame rates. Fps_12Point5, Fps_25 and Fps_50 point at one
        /// shared inner dictionary, and Fps_15, Fps_30 and Fps_60 at another, so editing one entry
        /// changes all three.
        /// </summary>
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> m_ImageFpsFrameRateDic;
        /// <summary>
        /// Maps fps to JPEG refresh interval choices. It is built by InitJpegRefreshInterval and
        /// read only for StreamFlagT.Stream3 in GetFrameRateByFps.
        /// </summary>
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> m_JpegRefreshIntervalDic;
        /// <summary>
        /// Maps fps to SD-card save interval choices. Callers get copies from
        /// GetSdCardIntervalDicByFps, never the inner dictionaries themselves.
        /// </summary>
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> m_SdCardIntervalDic;
        private Dictionary<ImageRatioT, DescriptionAttribute> m_RatioDescription;
        private Dictionary<ImageSelectT, DescriptionAttribute> m_SelectDescription;
        private Dictionary<ImageFpsT, DescriptionAttribute> m_FpsDescription;
        private List<ImageModeChangedMsgAttribute> m_ImageModeChangedMsgList;
        /// <summary>
        /// One ImageSizeData per H264SizeT value. This list is the only source for the size, width,
        /// height and ratio conversions below.
        /// </summary>
        private List<ImageSizeData> m_ImageSizeDataList;
        #endregion

        #region Common
        /// <summary>
        /// The concrete type is chosen from the camera model at first access and stays fixed
        /// afterwards. The camera model must already be available when this is first read.
        /// </summary>
        public static ImageModeInfoMgrBase Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = CreateImageModeInfoMgr();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Filled on first read and reused afterwards. The same lazy pattern is used by the cached
        /// properties that follow.
        /// </summary>
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> ImageFpsFrameRateDic
        {
            get
            {
                if (m_ImageFpsFrameRateDic == null)
                {
                    m_ImageFpsFrameRateDic = InitImageFpsFrameRateDic();
                }
                return m_ImageFpsFrameRateDic;
            }
        }
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> JpegRefreshIntervalDic
        {
            get
            {
                if (m_JpegRefreshIntervalDic == null) m_JpegRefreshIntervalDic = InitJpegRefreshInterval();
                return m_JpegRefreshIntervalDic;
            }
        }
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> SdCardIntervalDic
        {
            get
            {
                if (m_SdCardIntervalDic == null) m_SdCardIntervalDic = InitSdCardIntervalDic();
                return m_SdCardIntervalDic;
            }
        }
        private Dictionary<ImageRatioT, DescriptionAttribute> RatioDescription
        {
            get
            {
                if (m_RatioDescription == null)
                {
                    m_RatioDescription = DescriptionHelper.GetEnumFiledDescription<ImageRatioT, DescriptionAttribute>();
                }
                return m_RatioDescription;
            }
        }
        public Dictionary<ImageSelectT, DescriptionAttribute> SelectDescription
        {
            get
            {
                if (m_SelectDescription == null) m_SelectDescription = DescriptionHelper.GetEnumFiledDescription<ImageSelectT, DescriptionAttribute>();
                return m_SelectDescription;
            }
        }
        private Dictionary<ImageFpsT, DescriptionAttribute> FpsDescription
        {
            get
            {
                if (m_FpsDescription == null) m_FpsDescription = DescriptionHelper.GetEnumFiledDescription<ImageFpsT, DescriptionAttribute>();
                return m_FpsDescription;
            }
        }
        /// <summary>
        /// The list holds only the attribute values; the enum keys they came from are dropped.
        /// </summary>
        public List<ImageModeChangedMsgAttribute> ImageModeChangedMsgList
        {
            get
            {
                if (m_ImageModeChangedMsgList == null)
                {
                    Dictionary<ImageModeChangedMsgT, ImageModeChangedMsgAttribute> descDic = DescriptionHelper.GetEnumFiledDescription<ImageModeChangedMsgT, ImageModeChangedMsgAttribute>();
                    m_ImageModeChangedMsgList = descDic.Values.ToList();
                }
                return m_ImageModeChangedMsgList;
            }
        }
        private List<ImageSizeData> ImageSizeDataList
        {
            get
            {
                if (m_ImageSizeDataList == null)
                {
                    m_ImageSizeDataList = new List<ImageSizeData>();
                    // Every declared H264SizeT value gets an entry, so a lookup by size normally
                    // finds a cached item.
                    foreach (H264SizeT h264Size in typeof(H264SizeT).GetEnumValues())
                    {
                        m_ImageSizeDataList.Add(new ImageSizeData(h264Size));
                    }
                }
                return m_ImageSizeDataList;
            }
        }
        /// <summary>
        /// Must be assigned before GetPosOffsetModel is called, because that method reads the list
        /// directly.
        /// </summary>
        public List<PosOffsetModel> PosOffsetModelList { get; set; }
        /// <summary>
        /// Must be assigned before GetImageModeInfoByMode or GetImageModeList runs; both enumerate
        /// it.
        /// </summary>
        public List<ImageModeInfoBase> ImageModeList { get; set; }

        /// <summary>
        /// Each dictionary is keyed either by an image mode key matched through
        /// ImageModeInfoBase.IsEquals, or by an ImageRotationT value. Each value lists the function
        /// IDs allowed under that key.
        /// </summary>
        public List<Dictionary<object, List<FunctionIDT>>> ImageModeAndRotationSupportExtAppList { get; set; }
        public abstract ImageModeInfoBase GetCurrentImageModeInfo();
        public abstract ImageModeT GetCurrentImageMode();
        public abstract ImagePatternT GetCurrentImagePattern();
        public abstract ImageRatioT GetCurrentImageModeRatio(object obj = null);
        public abstract ImageFpsT GetCurrentImageModeFps();
        public abstract ImageSelectT GetCurrentImageModeSelect();
        public abstract ImageModeInfoBase GetTargetImageModeInfo(object obj);
        public abstract ImageRatioT GetTargetImageRatio(object obj);
        public abstract ImageFpsT GetTargetImageFps(object obj);
        public abstract ImageSelectT GetTargetImageSelect(object obj);
        public abstract bool IsHorizontal();
        public abstract H264SizeT GetStandardH264Size(object obj);
        public abstract Dictionary<int, EnumAttribute> GetImageModeEnumDic();
        public abstract ImageRotationT? GetImageRotation();
        public abstract H264SizeT? GetNotSupportRatio1_1();
        public abstract int GetStillImageWidth();

        #region Description
        /// <summary>
        /// Resolves display text for one aspect of info, chosen by the type argument: ratio, select
        /// or fps. For any other type, or when the enum value has no description, it returns an
        /// empty string.
        /// </summary>
        public virtual string GetDescriptionByInfo(ImageModeInfoBase info, Type type, object obj = null)
        {
            string description = string.Empty;
            if (type.Equals(typeof(ImageRatioT)))
            {
                // The ratio is not read from info directly. Info, and obj when obj has a different
                // runtime type, are packed into a dictionary keyed by Type, and
                // GetTargetImageRatio derives the ratio from that bundle. An obj of the same type
                // as info is ignored, so info wins.
                Dictionary<Type, object> dic = new Dictionary<Type, object>() { { info.GetType(), info } };
                if (obj != null && !dic.ContainsKey(obj.GetType()))
                {
                    dic.Add(obj.GetType(), obj);
                }
                ImageRatioT target = GetTargetImageRatio(dic);
                if (RatioDescription.ContainsKey(target))
                {
                    description = RatioDescription[target].Description;
                }
            }
            else if (type.Equals(typeof(ImageSelectT)))
            {
                if (SelectDescription.ContainsKey(info.ImageSelect))
                {
                    description = SelectDescription[info.ImageSelect].Description;
                }
            }
            else if (type.Equals(typeof(ImageFpsT)))
            {
                if (FpsDescription.ContainsKey(info.ImageFps))
                {
                    description = FpsDescription[info.ImageFps].Description;
                }
            }
            return description;
        }
        #endregion

        

        #region Check ImageMode
        /// <summary>
        /// Base default for cameras without a panorama mode; derived managers can override it.
        /// IsPanoramaOrQuadMode depends on this method and IsQuadMode.
        /// </summary>
        public virtual bool IsPanoramaMode()
        {
            return false;
        }
        public virtual bool IsQuadMode()
        {
            return false;
        }
        /// <summary>
        /// Base default of 0 for the notification fps; derived managers can override it.
        /// </summary>
        public virtual double GetImageModeNotificationFps(ImageModeT imageMode)
        {
            return 0;
        }

        /// <summary>
        /// Despite the name, this checks only the one stream named by cgiReq. It is true when that
        /// stream's stored H.264 flag is On. Any request other than the four H264 ones returns
        /// false.
        /// </summary>
        public virtual bool IsAtLeastOneH264EqualsOn(string mac, CgiReqT cgiReq)
        {
            switch (cgiReq)
            {
                case CgiReqT.H264:
                case CgiReqT.H264_2:
                case CgiReqT.H264_3:
                case CgiReqT.H264_4:
                    EnableT? h264 = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(mac, cgiReq);
                    return h264 == EnableT.On;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Returns the current mode's ratio only for live-size and H.264-size requests, passing the
        /// request as context. It returns null for anything else, which tells
        /// IsH264SizeEqualsByCgiReq to skip the check.
        /// </summary>
        private ImageRatioT? IsNeedCheckedRatio(CgiReqT cgiReq)
        {
            ImageRatioT? ratio = null;
            switch (cgiReq)
            {
                case CgiReqT.LIVESIZE:
                case CgiReqT.H264SIZE:
                case CgiReqT.H264SIZE_2:
                case CgiReqT.H264SIZE_3:
                case CgiReqT.H264SIZE_4:
                case CgiReqT.LIVESIZE2:
                    ratio = GetCurrentImageModeRatio(cgiReq);
                    break;
            }
            return ratio;
        }

        /// <summary>
        /// Builds two frame-rate families from every H264NRFrameRateT that has an attribute. The
        /// first family is 1 up to 50, with steps such as 12.5 and 25; the second is 1 up to 60,
        /// with steps such as 15 and 30. Each fps then points at the family matching its base rate.
        /// </summary>
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> InitImageFpsFrameRateDic()
        {
            Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> dic = new Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>>();
            List<H264NRFrameRateT>  lstfps12Point5OrFps50 = new List<H264NRFrameRateT> { H264NRFrameRateT.H264NRFrameRate_1, H264NRFrameRateT.H264NRFrameRate_3point1,
                    H264NRFrameRateT.H264NRFrameRate_4point2, H264NRFrameRateT.H264NRFrameRate_6point25, H264NRFrameRateT.H264NRFrameRate_8point3,
                    H264NRFrameRateT.H264NRFrameRate_12point5, H264NRFrameRateT.H264NRFrameRate_20, H264NRFrameRateT.H264NRFrameRate_25,
                    H264NRFrameRateT.H264NRFrameRate_50 };

            
            List<H264NRFrameRateT> fps15OrFps60 = new List<H264NRFrameRateT>{ H264NRFrameRateT.H264NRFrameRate_1, H264NRFrameRateT.H264NRFrameRate_3,
                    H264NRFrameRateT.H264NRFrameRate_5, H264NRFrameRateT.H264NRFrameRate_7point5, H264NRFrameRateT.H264NRFrameRate_10,
                    H264NRFrameRateT.H264NRFrameRate_12, H264NRFrameRateT.H264NRFrameRate_15, H264NRFrameRateT.H264NRFrameRate_20,
                    H264NRFrameRateT.H264NRFrameRate_30, H264NRFrameRateT.H264NRFrameRate_60};
            Dictionary<int, EnumAttribute> fps12Point5AndFleOrFps50Dic = new Dictionary<int, EnumAttribute>();
            Dictionary<int, EnumAttribute> fps15OrFps60Dic = new Dictionary<int, EnumAttribute>();
            foreach (var item in CommonResource.GetEnumAttributeByType(typeof(H264NRFrameRateT)))
            {
                H264NRFrameRateT h264NRFrameRate = (H264NRFrameRateT)item.Key;
                // A value can sit in both families; 1 and 20, for example, are added to each
                // dictionary.
                if (lstfps12Point5OrFps50.Contains(h264NRFrameRate)) fps12Point5AndFleOrFps50Dic.Add(item.Key, item.Value);
                if (fps15OrFps60.Contains(h264NRFrameRate)) fps15OrFps60Dic.Add(item.Key, item.Value);
            }
            dic.Add(ImageFpsT.Fps_12Point5, fps12Point5AndFleOrFps50Dic);
            dic.Add(ImageFpsT.Fps_15, fps15OrFps60Dic);
            dic.Add(ImageFpsT.Fps_25, fps12Point5AndFleOrFps50Dic);
            dic.Add(ImageFpsT.Fps_30, fps15OrFps60Dic);
            dic.Add(ImageFpsT.Fps_50, fps12Point5AndFleOrFps50Dic);
            dic.Add(ImageFpsT.Fps_60, fps15OrFps60Dic);
            return dic;
        }
        /// <summary>
        /// Builds per-fps JPEG refresh choices by picking entries of the LiveIntT attribute table.
        /// Values that lack an attribute are skipped without error. If an exception occurs, it is
        /// logged and whatever has been built so far is returned.
        /// </summary>
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> InitJpegRefreshInterval()
        {
            Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> dic = null;
            try
            {
                dic = new Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>>();

                List<LiveIntT> list12Point5OrFps50 = new List<LiveIntT> { LiveIntT.LiveInt_0point08, LiveIntT.LiveInt_0point17, LiveIntT.LiveInt_0point28, LiveIntT.LiveInt_0point42,
                LiveIntT.LiveInt_1,LiveIntT.LiveInt_2point1,LiveIntT.LiveInt_3point1,LiveIntT.LiveInt_4point2, LiveIntT.LiveInt_5, LiveIntT.LiveInt_8point3, LiveIntT.LiveInt_12point5, LiveIntT.LiveInt_25};

                List<LiveIntT> list15OrFps60 = new List<LiveIntT> { LiveIntT.LiveInt_0point1, LiveIntT.LiveInt_0point2, LiveIntT.LiveInt_0point33, LiveIntT.LiveInt_0point5,
                LiveIntT.LiveInt_1, LiveIntT.LiveInt_2, LiveIntT.LiveInt_3, LiveIntT.LiveInt_5, LiveIntT.LiveInt_6, LiveIntT.LiveInt_10, LiveIntT.LiveInt_12, LiveIntT.LiveInt_15,
                LiveIntT.LiveInt_30};

                Dictionary<ImageFpsT, List<LiveIntT>> fpsDic = new Dictionary<ImageFpsT, List<LiveIntT>>();
                fpsDic.Add(ImageFpsT.Fps_12Point5, list12Point5OrFps50);
                fpsDic.Add(ImageFpsT.Fps_15, list15OrFps60);
                fpsDic.Add(ImageFpsT.Fps_25, list12Point5OrFps50);
                fpsDic.Add(ImageFpsT.Fps_30, list15OrFps60);
                fpsDic.Add(ImageFpsT.Fps_50, list12Point5OrFps50);
                fpsDic.Add(ImageFpsT.Fps_60, list15OrFps60);

                Dictionary<int, EnumAttribute> dicAll = CommonResource.GetEnumAttributeByType(typeof(LiveIntT));
                // Each fps gets its own inner dictionary here, unlike InitImageFpsFrameRateDic, so
                // the dictionaries are not shared between fps keys.
                foreach (var fpsItem in fpsDic)
                {
                    Dictionary<int, EnumAttribute> enumDicTemp = new Dictionary<int, EnumAttribute>();
                    foreach (var item in fpsItem.Value)
                    {
                        if (dicAll.ContainsKey((int)item))
                        {
                            enumDicTemp.Add((int)item, dicAll[(int)item]);
                        }
                    }
                    dic.Add(fpsItem.Key, enumDicTemp);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return dic;
        }
        /// <summary>
        /// Builds per-fps SD-card save interval choices the same way as the JPEG table, from the
        /// ImgSaveIntervalT attribute table. Exceptions are logged, and the partly built dictionary
        /// is returned.
        /// </summary>
        private Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> InitSdCardIntervalDic()
        {
            Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>> dic = null;
            try
            {
                dic = new Dictionary<ImageFpsT, Dictionary<int, EnumAttribute>>();

                List<ImgSaveIntervalT> list12Point5OrFps50 = new List<ImgSaveIntervalT>{ ImgSaveIntervalT.ImgSaveInterval_0point08,ImgSaveIntervalT.ImgSaveInterval_0point17,ImgSaveIntervalT.ImgSaveInterval_0point28,
                ImgSaveIntervalT.ImgSaveInterval_0point42,ImgSaveIntervalT.ImgSaveInterval_1};

                List<ImgSaveIntervalT> list15OrFps60 = new List<ImgSaveIntervalT> { ImgSaveIntervalT.ImgSaveInterval_0point1, ImgSaveIntervalT.ImgSaveInterval_0point2,
                ImgSaveIntervalT.ImgSaveInterval_0point33, ImgSaveIntervalT.ImgSaveInterval_0point5, ImgSaveIntervalT.ImgSaveInterval_1};

                Dictionary<ImageFpsT, List<ImgSaveIntervalT>> fpsDic = new Dictionary<ImageFpsT, List<ImgSaveIntervalT>>();
                fpsDic.Add(ImageFpsT.Fps_12Point5, list12Point5OrFps50);
                fpsDic.Add(ImageFpsT.Fps_15, list15OrFps60);
                fpsDic.Add(ImageFpsT.Fps_25, list12Point5OrFps50);
                fpsDic.Add(ImageFpsT.Fps_30, list15OrFps60);
                fpsDic.Add(ImageFpsT.Fps_50, list12Point5OrFps50);
                fpsDic.Add(ImageFpsT.Fps_60, list15OrFps60);

                Dictionary<int, EnumAttribute> dicAll = CommonResource.GetEnumAttributeByType(typeof(ImgSaveIntervalT));
                foreach (var fpsItem in fpsDic)
                {
                    Dictionary<int, EnumAttribute> enumDicTemp = new Dictionary<int, EnumAttribute>();
                    foreach (var item in fpsItem.Value)
                    {
                        // The integer key used below is the underlying value of the
                        // ImgSaveIntervalT item, reached through a cast to LiveIntT.
                        LiveIntT sdSaveFrameTemp = (LiveIntT)item;
                        if (dicAll.ContainsKey((int)sdSaveFrameTemp))
                        {
                            enumDicTemp.Add((int)sdSaveFrameTemp, dicAll[(int)sdSaveFrameTemp]);
                        }
                    }
                    dic.Add(fpsItem.Key, enumDicTemp);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return dic;
        }

        #region Create Instance
        /// <summary>
        /// The checks run in order. A camera counted as 360-degree gets the 360 manager even if it
        /// is also a multi camera; any other camera falls back to the common manager.
        /// </summary>
        private static ImageModeInfoMgrBase CreateImageModeInfoMgr()
        {
            var camera = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            if (camera.IsAI360DegreeCamera()) return new ImageModeInfoMgr_360Degree();
            if (camera.IsNextMultiCamera()) return new ImageModeInfoMgr_Common_Multi();
            return new ImageModeInfoMgr_Common();
        }
        #endregion

        /// <summary>
        /// Returns the cached entry for size when one exists. Otherwise it returns a new
        /// ImageSizeData that is not added to the cache.
        /// </summary>
        public ImageSizeData GetImageSizeDataBySize(H264SizeT size)
        {
            if (ImageSizeDataList.Any(d => d.H264Size == size))
            {
                return ImageSizeDataList.FirstOrDefault(d => d.H264Size == size);
            }
            return new ImageSizeData(size);
        }

        /// <summary>
        /// Uses exact double equality on RealWidth together with the ratio. If nothing matches, it
        /// returns the data for the camera's standard H.264 size instead of failing.
        /// </summary>
        private ImageSizeData GetImageSizeDataByWidthAndRatio(double width, ImageRatioT ratio)
        {
            if (ImageSizeDataList.Any(d => d.RealWidth == width && d.ImageRatio == ratio))
            {
                return ImageSizeDataList.FirstOrDefault(d => d.RealWidth == width && d.ImageRatio == ratio);
            }
            return new ImageSizeData(GetStandardH264Size(null));
        }

        /// <summary>
        /// Starts from the fps table for info.ImageFps, using the JPEG intervals for Stream3 and
        /// the H.264 rates otherwise; that fps must be one of the six keys, or the indexer throws.
        /// It then keeps entries between the camera's minimum and the smaller of its maximum and
        /// maxValue. Example: with min 1, max 30 and maxValue 20, the limit is 20, so an entry
        /// worth 25 is dropped. A null maxValue leaves only the camera maximum in force.
        /// </summary>
        public Dictionary<int, EnumAttribute> GetFrameRateByFps(ImageModeInfoBase info, StreamFlagT flag, EncodeTypeT encodeType, double? maxValue)
        {
            Dictionary<int, EnumAttribute> enumTemp = new Dictionary<int, EnumAttribute>();
            // The bound test below parses each entry's EnumAttribute value as a double, so those
            // values must be numeric text.
            var enumDic = flag == StreamFlagT.Stream3 ? JpegRefreshIntervalDic[info.ImageFps] : ImageFpsFrameRateDic[info.ImageFps];
            var mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            var min = CameraCapabilityInfo.Instance.GetFrameRateRange(mac, flag, encodeType, info).ToDoubleValue();
            var max = CameraCapabilityInfo.Instance.GetFrameRateRange(mac, flag, encodeType, info, true).ToDoubleValue();
            var tempMaxValue = Math.Min(max, maxValue ?? double.MaxValue);
            foreach (var item in enumDic)
            {
                double fpsRow = item.Value.Value.ToDoubleValue();
                if (fpsRow >= min && fpsRow <= tempMaxValue)
                {
                    enumTemp.Add(item.Key, item.Value);
                }
            }
            return enumTemp;
        }
        /// <summary>
        /// Returns a copy so callers can remove or add entries without altering the cache. An fps
        /// with no table yields an empty dictionary.
        /// </summary>
        public Dictionary<int, EnumAttribute> GetSdCardIntervalDicByFps(ImageFpsT fps)
        {
            if (SdCardIntervalDic.ContainsKey(fps))
            {
                return new Dictionary<int, EnumAttribute>(SdCardIntervalDic[fps]);
            }
            return new Dictionary<int, EnumAttribute>();
        }
        /// <summary>
        /// Returns the first mode info matching obj. If none matches it falls back to the first
        /// listed mode, and it returns null only when ImageModeList is empty.
        /// </summary>
        public ImageModeInfoBase GetImageModeInfoByMode(object obj)
        {
            ImageModeInfoBase info = null;
            if (ImageModeList.Exists(model => model.IsEquals(obj)))
            {
                info = ImageModeList.FirstOrDefault(model => model.IsEquals(obj));
            }
            else
            {
                info = ImageModeList.FirstOrDefault();
            }
            return info;
        }
        /// <summary>
        /// Returns the largest width, then largest height, of the given ratio that the camera
        /// reports among its image sizes. X and Y are swapped when the image is rotated 90 or 270
        /// degrees. Ratio defaults to the current ratio, and rotation defaults to the inverse of
        /// IsHorizontal.
        /// </summary>
        public Point GetMaxResolutionByRatio(ImageRatioT? ratio = null, bool? isImageRotate90And270 = null)
        {
            Point? result = null;
            try
            {
                string mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
                if (isImageRotate90And270 == null) isImageRotate90And270 = !IsHorizontal();
                if (ratio == null) ratio = GetCurrentImageModeRatio();
                var listAllImageSize = CameraCapabilityInfo.Instance.GetAllImageSize(mac);
                // When the camera lists no size of this ratio, maxSize is null. The member access
                // below then throws, the exception is logged, result stays null, and the camera's
                // standard point is returned.
                var maxSize = ImageSizeDataList.FindAll(d => d.ImageRatio == ratio.Value).OrderByDescending(p => p.RealWidth).ThenByDescending(p=>p.RealHeight).FirstOrDefault(p => listAllImageSize.Contains(p.H264SizeStr));
                if (isImageRotate90And270.HasValue && isImageRotate90And270.Value)
                {
                    result = new Point(maxSize.RealHeight, maxSize.RealWidth);
                }
                else
                {
                    result = new Point(maxSize.RealWidth, maxSize.RealHeight);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            if (result == null) return GetStandardPointByCamera();
            return result.Value;
        }
        /// <summary>
        /// Resolves the derived class's standard size for obj, then converts it to a point with the
        /// same rotation handling as GetResolutionPointByH264Size.
        /// </summary>
        public Point GetStandardPoint(object obj = null, bool? isImageRotate90And270 = null)
        {
            H264SizeT h264Size = GetStandardH264Size(obj);
            return GetResolutionPointByH264Size(h264Size, isImageRotate90And270);
        }
        public ImageRatioT GetImageRatioByH264Size(H264SizeT size)
        {
            return GetImageSizeDataBySize(size).ImageRatio;
        }
        /// <summary>
        /// The width is compared exactly against RealWidth. A width with no entry of that ratio
        /// yields the standard size's height instead.
        /// </summary>
        public double GetImageHeightByWidth(int width, ImageRatioT ratio)
        {
            return (GetImageSizeDataByWidthAndRatio(width, ratio)).RealHeight;
        }

        public H264SizeT GetH264SizeByWidth(int width, ImageRatioT ratio)
        {
            return GetImageSizeDataByWidthAndRatio(width, ratio).H264Size;
        }
       public string GetResolutionStrByH264Size(H264SizeT size)
        {
            return GetImageSizeDataBySize(size).H264SizeStr;
        }
        /// <summary>
        /// Point is width by height. For a rotated image X and Y are swapped, so 1920x1080 becomes
        /// 1080x1920. When no rotation flag is given, a non-horizontal view counts as rotated.
        /// </summary>
        public Point GetResolutionPointByH264Size(H264SizeT size, bool? isImageRotate90And270 = null)
        {
            if (isImageRotate90And270 == null) isImageRotate90And270 = !(IsHorizontal());
            Point point = GetImageSizeDataBySize(size).H264SizePoint;
            if (isImageRotate90And270.Value) point = new Point(point.Y, point.X);
            return point;
        }
        /// <summary>
        /// Returns keys of the configured modes whose string form appears in the camera's
        /// image-mode capability list, in ImageModeList order. A null capability list or any
        /// exception gives an empty list.
        /// </summary>
        public List<int> GetImageModeList()
        {
            List<int> result = new List<int>();
            try
            {
                string mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
                List<string> cgiTagList = CameraCapabilityInfo.Instance.GetCameraCapability(mac, "video_server.image.mode", CapabilityT.CAPABILITY);
                if (cgiTagList != null)
                {
                    foreach (ImageModeInfoBase info in ImageModeList)
                    {
                        if (cgiTagList.Contains(info.GetImageModeInfoToStr()))
                        {
                            result.Add((int)info.GetImageModeKey());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return result;
        }
        /// <summary>
        /// Pairs each supported mode key with its localized name, keeping the order of
        /// GetImageModeEnumDic. Enum entries for modes the camera does not support are left out.
        /// </summary>
        public Dictionary<int, string> GetImageModeLanguage()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();
            List<int> imageModeList = GetImageModeList();
            if (imageModeList != null)
            {
                foreach (var item in GetImageModeEnumDic())
                {
                    if (imageModeList.Contains(item.Key)) result.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                }
            }
            return result;
        }

        /// <summary>
        /// Matches on current mode key, rotation and the requested type. On a miss it logs the key
        /// and falls back to the first model, or null when the list is empty.
        /// </summary>
        public PosOffsetModel GetPosOffsetModel(Type type)
        {
            var key = GetCurrentImageModeInfo().GetImageModeKey();
            var rotation = GetImageRotation();
            if (PosOffsetModelList.Any(model => model.IsEquals(key, rotation, type)))
            {
                return PosOffsetModelList.FirstOrDefault(model => model.IsEquals(key, rotation, type));
            }
            else
            {
                LogHelper.WriteLogInfo($"Not Find! key={key},raotation={rotation},type={type}");
                return PosOffsetModelList.FirstOrDefault();
            }
        }

        /// <summary>
        /// Keeps sameSize when it already has the ratio of info. Otherwise it looks for the size
        /// with the same real width in the target ratio. Example: a 1920-wide size of another ratio
        /// maps to the 1920-wide size of the target ratio if one exists, or else to the standard
        /// size.
        /// </summary>
        public H264SizeT GetRealSizeBySameSize(H264SizeT sameSize, ImageModeInfoBase info, Dictionary<int, EnumAttribute> allEnumAttributeDic)
        {
            ImageRatioT ratio = GetTargetImageRatio(info);
            if (IsSameRatio(sameSize, ratio))
            {
                return sameSize;
            }
            var item = GetImageSizeDataBySize(sameSize);
            return GetImageSizeDataByWidthAndRatio(item.RealWidth, ratio).H264Size;

        }

        /// <summary>
        /// Reads the current encode type and the second and fourth H.264 sizes, asks JpegStreamMgr
        /// for the Stream1 fps ceiling, and returns the highest remaining frame-rate entry. An
        /// empty result gives a default pair with key 0 and a null attribute. A missing encode type
        /// makes the Value access throw.
        /// </summary>
        public KeyValuePair<int, EnumAttribute> GetMaxFrameRateByFpsForImageAdjust()
        {
            string mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            var info = GetCurrentImageModeInfo();

            var encodeType = CameraInfo.Instance.GetCameraDataByCgiReq<EncodeTypeT>(mac, CgiReqT.ENCODE_TYPE);
            H264NRFrameRateT? h264_NR_FrameRate = CameraInfo.Instance.GetCameraDataByCgiReq<H264NRFrameRateT>(mac, CgiReqT.H264NRFRAMERATE);
            H264SizeT? h264_0_Size = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(mac, CgiReqT.H264SIZE_2);
            H264SizeT? h264_3_Size = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(mac, CgiReqT.H264SIZE_4);
            return GetFrameRateByFps(info, StreamFlagT.Stream1, encodeType.Value, JpegStreamMgr.Instance.GetMaxFpsByRules(info,StreamFlagT.Stream1, h264_0_Size, h264_3_Size)).OrderByDescending(p => p.Value.Value.ToDoubleValue()).FirstOrDefault();
        }

        public Point GetStandardPointByCamera()
        {
            return GetImageSizeDataBySize(GetStandardH264Size(null)).H264SizePoint;
        }

        /// <summary>
        /// Returns false if any dictionary in the list fails to allow funcId. For each dictionary,
        /// the function list is looked up by mode key first and by rotation only when no mode key
        /// matches. An empty list of dictionaries returns true.
        /// </summary>
        public bool IsExtAppSupportByImgModeAndRotation(FunctionIDT funcId, ImageModeInfoBase info, ImageRotationT? imageRotation)
        {
            var result = true;
            List<FunctionIDT> tempFunList = null;
            foreach (var dic in ImageModeAndRotationSupportExtAppList)
            {
                if (dic.Any(v => info.IsEquals(v.Key)))
                {
                    tempFunList = dic.FirstOrDefault(v => info.IsEquals(v.Key)).Value;
                }
                else if (imageRotation != null && dic.ContainsKey(imageRotation.Value))
                {
                    tempFunList = dic[imageRotation.Value];
                }
                // tempFunList is not reset between dictionaries, so a dictionary with no match is
                // judged by the list found for an earlier one.
                if (tempFunList == null || !tempFunList.Contains(funcId))
                {
                    result = false;
                }
            }
            return result;
        }

        public bool IsPanoramaOrQuadMode()
        {
            return IsPanoramaMode() || IsQuadMode();
        }

        /// <summary>
        /// True unless the request is a size request and the sizeIndex, read as an H264SizeT, has a
        /// ratio different from the current mode's. Example: H264SIZE with an index whose size is
        /// 4:3 while the mode is 16:9 gives false. A null index or a non-size request always gives
        /// true.
        /// </summary>
        public bool IsH264SizeEqualsByCgiReq(CgiReqT cgiReq, int? sizeIndex)
        {
            var isEquals = true;
            ImageRatioT? ratio = IsNeedCheckedRatio(cgiReq);
            if (ratio != null && sizeIndex != null)
            {
                H264SizeT targetSize = (H264SizeT)sizeIndex.Value;
                isEquals = IsSameRatio(targetSize, ratio.Value);
            }
            return isEquals;
        }
        /// <summary>
        /// Compares the ratio that ImageSizeDataList records for size, so a size outside the cache
        /// is judged by a freshly built ImageSizeData.
        /// </summary>
        public bool IsSameRatio(H264SizeT size, ImageRatioT targetRatio)
        {
            return GetImageRatioByH264Size(size) == targetRatio;
        }

        /// <summary>
        /// With a null target, or a target equal to the current key, the out message stays NoMsg
        /// and the method returns null rather than an empty list. Otherwise both keys are resolved
        /// to mode infos, and the derived overload builds the language IDs and may set the message.
        /// </summary>
        public List<int> GetImageModeChangedLanIdList(object currentKey, object targetKey, out ImageModeChangedMsgT imageModeChangedMsg)
        {
            imageModeChangedMsg = ImageModeChangedMsgT.NoMsg;
            if (targetKey == null || targetKey.Equals(currentKey)) return null;
            ImageModeInfoBase currentInfo = GetTargetImageModeInfo(currentKey);
            var targetInfo = GetTargetImageModeInfo(targetKey);
            return GetImageModeChangedLanIdList(currentInfo, targetInfo, ref imageModeChangedMsg);
        }

        #endregion
        public abstract List<int> GetImageModeChangedLanIdList(ImageModeInfoBase oldInfo, ImageModeInfoBase newInfo, ref ImageModeChangedMsgT imageModeChangedMsg);
    }
}
