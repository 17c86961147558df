/*
 * Describes the image modes of a 360-degree camera. The constructor builds eleven selectable image
 * patterns, each tied to a layout, plus a short text code per pattern, the extension functions
 * allowed per pattern, and position offsets for some settings pages grouped by pattern. The query
 * methods read the camera's current pattern, frame rate and stream sizes from CameraInfo, using
 * the MAC address of the camera model held by CameraInfoModelMgr, and fall back to
 * CeilingAndWall_FishEye when no pattern has been read. Ratio lookups for both the current and a
 * target mode go through GetImageRatioFor360Degree, which picks the stream 1 or stream 2 ratio
 * from a flag or request key. Several overrides return fixed values: mode index 0, horizontal
 * display, no rotation and no changed LAN id list.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// ImageMode 360度カメラ管理
    /// </summary>
    public class ImageModeInfoMgr_360Degree : ImageModeInfoMgrBase
    {
        /// <summary>
        /// Pattern-to-text table used by GetDescriptionByInfo and filled once in the constructor.
        /// Ceiling_4_PTZ and Wall_4_PTZ share "QuadPTZ", and the two 1_PTZ patterns share
        /// "SinglePTZ", so a text does not map back to a single pattern.
        /// </summary>
        private Dictionary<ImagePatternT, string> m_PatternDescription;

        public ImageModeInfoMgr_360Degree()
        {
            // The image select is read once here from the camera model resolution and passed to
            // every entry, so the list keeps this value for the life of the manager.
            var imageSelect = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraModel.Resolution.ToImageSelect();

            // Each of the eleven patterns appears exactly once. GetCurrentImageModeInfo returns
            // the first entry that matches, so adding a second entry for a pattern would leave
            // that entry unreachable.
            ImageModeList = new List<ImageModeInfoBase>
            {
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.CeilingAndWall_FishEye, LayoutT.CeilingAndWall),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Ceiling_Double_Panorama, LayoutT.Ceiling),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Ceiling_4_PTZ, LayoutT.Ceiling),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Ceiling_1_PTZ, LayoutT.Ceiling),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Ceiling_FishEye_Double_Panorama, LayoutT.Ceiling),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Ceiling_FishEye_4_PTZ, LayoutT.Ceiling),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Ceiling_4_Stream, LayoutT.Ceiling),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Wall_Panorama, LayoutT.Wall),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Wall_4_PTZ, LayoutT.Wall),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Wall_1_PTZ, LayoutT.Wall),
                new ImageModeInfo_360Degree(imageSelect, ImagePatternT.Wall_FishEye_Panorama, LayoutT.Wall)
            };
            m_PatternDescription = new Dictionary<ImagePatternT, string>
            {
                { ImagePatternT.CeilingAndWall_FishEye, "fisheye" },
                { ImagePatternT.Ceiling_Double_Panorama, "wpanorama" },
                { ImagePatternT.Ceiling_4_PTZ, "QuadPTZ" },
                { ImagePatternT.Ceiling_1_PTZ, "SinglePTZ" },
                { ImagePatternT.Ceiling_FishEye_Double_Panorama, "fisheye_wpanorama" },
                { ImagePatternT.Ceiling_FishEye_4_PTZ, "fisheye_QuadPTZ" },
                { ImagePatternT.Ceiling_4_Stream, "4stream" },
                { ImagePatternT.Wall_Panorama, "panorama" },
                { ImagePatternT.Wall_4_PTZ, "QuadPTZ" },
                { ImagePatternT.Wall_1_PTZ, "SinglePTZ" },
                { ImagePatternT.Wall_FishEye_Panorama, "fisheye_panorama" }
            };
            // Keyed by object so it fits the dictionary type of
            // ImageModeAndRotationSupportExtAppList. Ceiling_4_Stream is present with a null list
            // rather than left out, so a key lookup finds it but yields no function list.
            var extApp = new Dictionary<object, List<FunctionIDT>>()
            {
                { ImagePatternT.CeilingAndWall_FishEye, new List<FunctionIDT>(){ FunctionIDT.AI360DegreeApp,FunctionIDT.AiPrivacyGuard} },
                { ImagePatternT.Ceiling_Double_Panorama,new List<FunctionIDT>(){FunctionIDT.AiPrivacyGuard }},
                { ImagePatternT.Wall_Panorama,new List<FunctionIDT>(){FunctionIDT.AiPrivacyGuard }},
                { ImagePatternT.Ceiling_4_PTZ,new List<FunctionIDT>(){FunctionIDT.AiPrivacyGuard }},
                { ImagePatternT.Wall_4_PTZ,new List<FunctionIDT>(){FunctionIDT.AiPrivacyGuard }},
                { ImagePatternT.Ceiling_1_PTZ,new List<FunctionIDT>(){FunctionIDT.AiPrivacyGuard }},
                { ImagePatternT.Wall_1_PTZ,new List<FunctionIDT>(){FunctionIDT.AiPrivacyGuard }},
                { ImagePatternT.Ceiling_FishEye_Double_Panorama, new List<FunctionIDT>(){ FunctionIDT.AI360DegreeApp} },
                { ImagePatternT.Wall_FishEye_Panorama, new List<FunctionIDT>(){ FunctionIDT.AI360DegreeApp} },
                { ImagePatternT.Ceiling_FishEye_4_PTZ, new List<FunctionIDT>(){ FunctionIDT.AI360DegreeApp} },
                { ImagePatternT.Ceiling_4_Stream, null },
            };
             // The list holds this single dictionary, shared by every pattern and rotation.
             ImageModeAndRotationSupportExtAppList = new List<Dictionary<object, List<FunctionIDT>>>() 
             {
                extApp
            };
            // View model type groups, passed as the last argument of the PosOffsetModel entries
            // below to say which pages each offset applies to.
            List<Type> vmdViewModelList = new List<Type>()
            {
                typeof(AI_LineCountPageViewModel),
                typeof(AI_VMD360DegreeViewModel),
                typeof(AI_MaskAreaSettingViewModel),
                typeof(AI_OccupancyDetection360DegreePageViewModel)
            };
            List<Type> viqsViewModelList = new List<Type>()
            {
                typeof(VIQSPageViewModel),
            };
            List<Type> sceneChangeDetectionViewModelList = new List<Type>()
            {
                typeof(MotionDetectionAreaPageViewModel),
                typeof(SceneChangeDetectionAreaPageViewModel)
            };
            List<Type> exZoomOrFocusViewModelList = new List<Type>()
            {
                typeof(PrivacyPageViewModel),
                typeof(ExZoomOrFocusPageViewModel)
            };
            // The four patterns that include a fisheye view.
            List<ImagePatternT> imagePatternListFor360_1 = new List<ImagePatternT>
            {
                ImagePatternT.CeilingAndWall_FishEye,
                ImagePatternT.Ceiling_FishEye_Double_Panorama,
                ImagePatternT.Ceiling_FishEye_4_PTZ,
                ImagePatternT.Wall_FishEye_Panorama
            };
            // Copies the four fisheye patterns and then adds the other seven through the
            // collection initializer, so this list covers all eleven patterns.
            List<ImagePatternT> imagePatternListFor360_2 = new List<ImagePatternT>(imagePatternListFor360_1)
            {
                ImagePatternT.Ceiling_Double_Panorama,
                ImagePatternT.Ceiling_4_PTZ,
                ImagePatternT.Ceiling_1_PTZ,
                ImagePatternT.Ceiling_4_Stream,
                ImagePatternT.Wall_Panorama,
                ImagePatternT.Wall_4_PTZ,
                ImagePatternT.Wall_1_PTZ
            };
            // Note that Ceiling_Double_Panorama and Wall_Panorama are grouped together
            // here and get the 140 offset for the scene change pages.
            List<ImagePatternT> imagePatternListFor360_3 = new List<ImagePatternT>
            {
                ImagePatternT.Ceiling_Double_Panorama,
                ImagePatternT.Wall_Panorama
            };
            // The PTZ and 4-stream patterns, which get the 80 offset on the scene change pages.
            List<ImagePatternT> imagePatternListFor360_4 = new List<ImagePatternT>
            {
                ImagePatternT.Ceiling_4_PTZ,
                ImagePatternT.Ceiling_1_PTZ,
                ImagePatternT.Ceiling_4_Stream,
                ImagePatternT.Wall_4_PTZ,
                ImagePatternT.Wall_1_PTZ,
            };
            // Each view model type appears with several pattern lists, so a pattern should not be
            // placed in more than one list for the same view model set. The scene change entries
            // separate group 3 (offset 140), group 4 (offset 80) and the fisheye group (offset 0),
            // and no pattern is in more than one of these groups.
            PosOffsetModelList = new List<PosOffsetModel>
            {
                new PosOffsetModel(800, 800, 0, imagePatternListFor360_2, new List<ImageRotationT>(), vmdViewModelList),
                new PosOffsetModel(640, 640, 0, imagePatternListFor360_2, new List<ImageRotationT>(), exZoomOrFocusViewModelList),
                new PosOffsetModel(640, 640, 0, imagePatternListFor360_1, new List<ImageRotationT>(), viqsViewModelList),
                new PosOffsetModel(640, 640, 140, imagePatternListFor360_3, new List<ImageRotationT>(), sceneChangeDetectionViewModelList),
                new PosOffsetModel(640, 640, 80, imagePatternListFor360_4, new List<ImageRotationT>(), sceneChangeDetectionViewModelList),
                new PosOffsetModel(640, 640, 0, imagePatternListFor360_1, new List<ImageRotationT>(), sceneChangeDetectionViewModelList),
            };
        }

        /// <summary>
        /// 現在の ImageMode を取得する
        /// </summary>
        /// <returns></returns>
        public override ImageModeInfoBase GetCurrentImageModeInfo()
        {
            // Stays null only if ImageModeList has no CeilingAndWall_FishEye entry. The
            // constructor always adds one.
            ImageModeInfoBase info = null;

            var macAddress = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            // A nullable result: null means the camera has not reported a pattern yet.
            var pattern = CameraInfo.Instance.GetCameraDataByCgiReq<ImagePatternT>(macAddress, CgiReqT.ImagePattern);
            // A reported pattern with no matching entry takes the same fallback as no report. For
            // example, a value outside the eleven patterns yields the CeilingAndWall_FishEye
            // entry.
            if (pattern != null && ImageModeList.Exists((model) => model.IsEquals(pattern.Value)))
            {
                info = ImageModeList.FirstOrDefault((model) => model.IsEquals(pattern.Value));
            }
            else
            {
                info = ImageModeList.FirstOrDefault((model) => model.IsEquals(ImagePatternT.CeilingAndWall_FishEye));
            }
            return info;
        }

        /// <summary>
        /// 現在の ImageMode Index を取得する
        /// </summary>
        /// <returns></returns>
        public override ImageModeT GetCurrentImageMode()
        {
            // Modes on this camera are told apart by ImagePatternT, and the index is always
            // ImageMode_0 whatever the camera state.
            return ImageModeT.ImageMode_0;
        }

        /// <summary>
        /// 現在の ImagePattern を取得する
        /// </summary>
        /// <returns></returns>
        public override ImagePatternT GetCurrentImagePattern()
        {
            var macAddress = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            var pattern = CameraInfo.Instance.GetCameraDataByCgiReq<ImagePatternT>(macAddress, CgiReqT.ImagePattern);
            // Uses the same default as GetCurrentImageModeInfo, so the two methods agree when no
            // pattern has been read.
            if (pattern == null)
            {
                pattern = ImagePatternT.CeilingAndWall_FishEye;
            }
            return pattern.Value;
        }

        /// <summary>
        /// 現在の ImageRatio を取得する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override ImageRatioT GetCurrentImageModeRatio(object obj = null)
        {
            // If no entry is found or the cast fails, info is null and the helper returns
            // Ratio1_1.
            ImageModeInfo_360Degree info = GetCurrentImageModeInfo() as ImageModeInfo_360Degree;

            return GetImageRatioFor360Degree(info, obj);
        }

        /// <summary>
        /// 現在の fps を取得する
        /// </summary>
        /// <returns></returns>
        public override ImageFpsT GetCurrentImageModeFps()
        {
            var macAddress = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            // Reads the camera's IMAGEFPS value as ImageModeFpsT and converts it to ImageFpsT
            // through the ToImageFps extension.
            return (CameraInfo.Instance.GetCameraDataByCgiReq<ImageModeFpsT>(macAddress, CgiReqT.IMAGEFPS)).ToImageFps();
        }

        /// <summary>
        /// 現在の LIVESELECT を取得する
        /// </summary>
        /// <returns></returns>
        public override ImageSelectT GetCurrentImageModeSelect()
        {
            // Same resolution-based source as the constructor, so this matches the image select
            // given to every list entry.
            return CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraModel.Resolution.ToImageSelect();
        }

        /// <summary>
        /// 目標の ImageModeInfo を取得する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override ImageModeInfoBase GetTargetImageModeInfo(object obj)
        {
            // A non-ImagePatternT argument, null included, is replaced by 0 cast to ImagePatternT,
            // the pattern whose numeric value is zero.
            return GetImageModeInfoByMode(obj is ImagePatternT ? (ImagePatternT)obj : 0);
        }

        /// <summary>
        /// 目標の ImageRatio を取得する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override ImageRatioT GetTargetImageRatio(object obj)
        {
            // Expects a dictionary keyed by Type. ImageModeInfo_360Degree is tried before
            // ImagePatternT to choose the mode, and StreamFlagT is tried before CgiReqT to choose
            // the stream. Any other argument gives Ratio1_1.
            if (obj is Dictionary<Type, object>)
            {
                var dic = (Dictionary<Type, object>)obj;

                if (dic != null)
                {
                    ImageModeInfo_360Degree info = null;
                    if (dic.ContainsKey(typeof(ImageModeInfo_360Degree)))
                    {
                        info = dic[typeof(ImageModeInfo_360Degree)] as ImageModeInfo_360Degree;
                    }
                    else if (dic.ContainsKey(typeof(ImagePatternT)))
                    {
                        info = GetTargetImageModeInfo(dic[typeof(ImagePatternT)]) as ImageModeInfo_360Degree;
                    }

                    // Falls back to the current mode when neither mode key is present or the value
                    // found is not a 360-degree mode.
                    if (info == null)
                    {
                        info = GetCurrentImageModeInfo() as ImageModeInfo_360Degree;
                    }

                    object temp = null;
                    // With neither stream key, temp stays null. The helper then matches no stream
                    // and returns Ratio1_1 even though info is set.
                    if (dic.ContainsKey(typeof(StreamFlagT)))
                    {
                        temp = dic[typeof(StreamFlagT)];
                    }
                    else if (dic.ContainsKey(typeof(CgiReqT)))
                    {
                        temp = dic[typeof(CgiReqT)];
                    }

                    return GetImageRatioFor360Degree(info, temp);
                }
            }

            // Reached when obj is not a Type-keyed dictionary.
            return ImageRatioT.Ratio1_1;
        }

        /// <summary>
        /// 目標の Fps を取得する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override ImageFpsT GetTargetImageFps(object obj)
        {
            // obj is ignored, so the target fps is always the camera's current fps.
            return GetCurrentImageModeFps();
        }

        /// <summary>
        /// 目標の LIVESELECT を取得する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override ImageSelectT GetTargetImageSelect(object obj)
        {
            // obj is ignored, so the target select always comes from the current camera model
            // resolution.
            return GetCurrentImageModeSelect();
        }

        /// <summary>
        /// ImageModeInfo から Description を取得する
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <param name="type"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override string GetDescriptionByInfo(ImageModeInfoBase baseInfo, Type type, object obj = null)
        {
            // Only ImagePatternT descriptions come from the local table. Other types, non-360
            // infos and patterns missing from the table are left to the base class.
            if (type.Equals(typeof(ImagePatternT)))
            {
                ImageModeInfo_360Degree info = baseInfo as ImageModeInfo_360Degree;
                if (info != null && m_PatternDescription.ContainsKey(info.ImagePattern))
                {
                    return m_PatternDescription[info.ImagePattern];
                }
            }
            return base.GetDescriptionByInfo(baseInfo, type, obj);
        }

        /// <summary>
        /// 横一字の表示が実施するか
        /// </summary>
        /// <returns></returns>
        public override bool IsHorizontal()
        {
            // Always true for this camera type.
            return true;
        }

        /// <summary>
        /// 通常表示に使う H264Size の取得
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override H264SizeT GetStandardH264Size(object obj)
        {
            H264SizeT size;
            // obj picks the stream within the current mode. For example, StreamFlagT.Stream2 with
            // an ImageRatio2 of 16:9 gives 640x360, while 1:1, the helper's default, or any other
            // ratio gives 640x640.
            switch (GetCurrentImageModeRatio(obj))
            {
                case ImageRatioT.Ratio16_9:
                    size = H264SizeT.H264Size_640x360;
                    break;
                case ImageRatioT.Ratio4_3:
                    size = H264SizeT.H264Size_640x480;
                    break;
                default:
                    size = H264SizeT.H264Size_640x640;
                    break;
            }
            return size;
        }

        /// <summary>
        /// ImageMode の Enum を取得する
        /// </summary>
        /// <returns></returns>
        public override Dictionary<int, EnumAttribute> GetImageModeEnumDic()
        {
            // Enum attributes for ImagePatternT, keyed by the integer value of each member.
            return CommonResource.GetEnumAttributeByType(typeof(ImagePatternT));
        }

        /// <summary>
        /// 360のインターフェイスで15.10.2.27 (CgiRequest.cgi ImageRotation)を使う場合は、設定が必要です。
        /// </summary>
        /// <returns></returns>
        public override ImageRotationT? GetImageRotation()
        {
            // Always null: this manager does not supply a rotation.
            return null;
        }

        /// <summary>
        /// NotSupportRatio1_1 を取得する（360度のインターフェースは使わない）
        /// </summary>
        /// <returns></returns>
        public override H264SizeT? GetNotSupportRatio1_1()
        {
            // Stays null unless every check below passes.
            H264SizeT? size = null;
            var macAddress = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            var imagePattern = GetCurrentImagePattern();
            // Only the three patterns that combine fisheye with a second view qualify;
            // CeilingAndWall_FishEye does not.
            if (imagePattern == ImagePatternT.Ceiling_FishEye_Double_Panorama
                || imagePattern == ImagePatternT.Ceiling_FishEye_4_PTZ
                || imagePattern == ImagePatternT.Wall_FishEye_Panorama)
            {
                var current = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(macAddress, CgiReqT.LIVESIZE);
                var second = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(macAddress, CgiReqT.LIVESIZE2);
                if (current != null && second != null)
                {
                    var enumAttribute = CommonResource.GetEnumAttributeByType(typeof(H264SizeT));
                    // Continues only when both stream sizes were read, both appear in the
                    // attribute table, and their attribute values differ.
                    if (enumAttribute.ContainsKey((int)current.Value) 
                        && enumAttribute.ContainsKey((int)second.Value) 
                        && !enumAttribute[(int)current.Value].Value.Equals(enumAttribute[(int)second.Value].Value))
                    {
                        // Scans in dictionary order for the first size whose attribute value
                        // equals stream 2's and whose ratio is 1:1, and returns that size. If no
                        // size matches, the result stays null.
                        foreach (var item in enumAttribute)
                        {
                            if (item.Value.Value.Equals(enumAttribute[(int)second.Value].Value))
                            {
                                if (IsSameRatio((H264SizeT)item.Key, ImageRatioT.Ratio1_1))
                                {
                                    size = (H264SizeT)item.Key;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// StillImageWidth を取得する
        /// </summary>
        /// <returns></returns>
        public override int GetStillImageWidth()
        {
            var macAddress = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            // The stream 1 size reported by the camera, if one has been read.
            var h264Size = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(macAddress, CgiReqT.LIVESIZE);
            if (h264Size == null)
            {
                // GetStandardH264Size always returns a size, so h264Size has a value from here on.
                h264Size = GetStandardH264Size(StreamFlagT.Stream1);
            }
            // The width is the RealWidth of the size data for that H.264 size, converted to an
            // int.
            return GetImageSizeDataBySize(h264Size.Value).RealWidth.ToInt();
        }

        /// <summary>
        /// ImageMode 変更する時に、必要な LanID を取得する
        /// </summary>
        /// <param name="oldInfo"></param>
        /// <param name="newInfo"></param>
        /// <param name="imageModeChangedMsg"></param>
        /// <returns></returns>
        public override List<int> GetImageModeChangedLanIdList(ImageModeInfoBase oldInfo, ImageModeInfoBase newInfo,
            ref ImageModeChangedMsgT imageModeChangedMsg)
        {
            // Returns null rather than an empty list, so callers receive no LAN id list when this
            // camera's mode changes.
            return null;
        }

        /// <summary>
        /// Shared by GetCurrentImageModeRatio and GetTargetImageRatio. It returns stream 1 or
        /// stream 2's ratio from the mode entry, or derives the ratio directly from an H.264 size.
        /// </summary>
        private ImageRatioT GetImageRatioFor360Degree(ImageModeInfo_360Degree imageModelInfo, object obj)
        {
            if (imageModelInfo != null)
            {
                // Boxed enum Equals checks both type and value, so a key of another enum type with
                // the same number does not match. For example, CgiReqT.LIVESIZE selects
                // ImageRatio1.
                if (StreamFlagT.JPEG.Equals(obj) || StreamFlagT.Stream1.Equals(obj)
                    || CgiReqT.ImageRatio1.Equals(obj) || CgiReqT.H264SIZE.Equals(obj) || CgiReqT.LIVESIZE.Equals(obj))
                {
                    return imageModelInfo.ImageRatio1;
                }
                else if (StreamFlagT.JPEG2.Equals(obj) || StreamFlagT.Stream2.Equals(obj)
                    || CgiReqT.ImageRatio2.Equals(obj) || CgiReqT.H264SIZE_2.Equals(obj) || CgiReqT.LIVESIZE2.Equals(obj))
                {
                    return imageModelInfo.ImageRatio2;
                }
                else if (obj is H264SizeT)
                {
                    return GetImageRatioByH264Size((H264SizeT)obj);
                }
            }
            // A null mode entry, a null obj or any unrecognised key gives Ratio1_1.
            return ImageRatioT.Ratio1_1;
        }
    }
}
