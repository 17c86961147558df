/*
 * Builds the image-mode table for one camera family and answers questions about the current or a
 * target image mode. The constructor fills ImageModeList with one entry per mode, carrying its
 * ratio, select value and fps. It also maps each mode and each rotation to the extension-app
 * function IDs that apply to it, and builds position-offset rules keyed by mode, rotation and page
 * view model. Queries about the current mode read IMG_MODE for the current camera's MAC address
 * through CameraInfo. They fall back to ImageMode_4 when the value is missing or not in the table.
 * Target queries accept a mode enum, an info object or a type-keyed dictionary, and fall back to
 * either mode 4 or the current mode. The static mode lists build on one another, and static
 * initializers run in textual order, so each combined list must stay below the lists it copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// The constructor fills ImageModeList, ImageModeAndRotationSupportExtAppList and
    /// PosOffsetModelList, and the override methods below read them. The static lists they draw on
    /// are already initialized when an instance is created, because static initializers run before
    /// any instance constructor.
    /// </summary>
    public class ImageModeInfoMgr_Common : ImageModeInfoMgrBase
    {
        #region 構築液

        public ImageModeInfoMgr_Common()
        {
            // The entries come in two groups. ImageModeInfo_Common entries are the single-image
            // modes. ImageModeInfo_Common_Multi entries are the multi modes, and some of them take
            // a fifth argument naming the channel: ChPanorama1 or ChQuad1. GetImageModeInfoByMode
            // takes the first entry whose mode matches, so a repeated mode would hide any later
            // entry. ImageMode_4 has to stay in this list because both the null path and the
            // unknown-mode path resolve to it. Without it those lookups return null.
            ImageModeList = new List<ImageModeInfoBase>
            {
                new ImageModeInfo_Common(ImageModeT.ImageMode_0, ImageRatioT.Ratio16_9, ImageSelectT.Select_1Point3, ImageFpsT.Fps_30),
                new ImageModeInfo_Common(ImageModeT.ImageMode_1, ImageRatioT.Ratio16_9, ImageSelectT.Select_1Point3, ImageFpsT.Fps_60),
                new ImageModeInfo_Common(ImageModeT.ImageMode_2, ImageRatioT.Ratio4_3, ImageSelectT.Select_1Point3, ImageFpsT.Fps_30),
                new ImageModeInfo_Common(ImageModeT.ImageMode_4, ImageRatioT.Ratio16_9, ImageSelectT.Select_2, ImageFpsT.Fps_30),
                new ImageModeInfo_Common(ImageModeT.ImageMode_5, ImageRatioT.Ratio16_9, ImageSelectT.Select_2, ImageFpsT.Fps_60),
                new ImageModeInfo_Common(ImageModeT.ImageMode_8, ImageRatioT.Ratio4_3, ImageSelectT.Select_3, ImageFpsT.Fps_15),
                new ImageModeInfo_Common(ImageModeT.ImageMode_18, ImageRatioT.Ratio16_9, ImageSelectT.Select_1Point3, ImageFpsT.Fps_25),
                new ImageModeInfo_Common(ImageModeT.ImageMode_19, ImageRatioT.Ratio16_9, ImageSelectT.Select_1Point3, ImageFpsT.Fps_50),
                new ImageModeInfo_Common(ImageModeT.ImageMode_20, ImageRatioT.Ratio4_3, ImageSelectT.Select_1Point3, ImageFpsT.Fps_25),
                new ImageModeInfo_Common(ImageModeT.ImageMode_21, ImageRatioT.Ratio16_9, ImageSelectT.Select_2, ImageFpsT.Fps_25),
                new ImageModeInfo_Common(ImageModeT.ImageMode_22, ImageRatioT.Ratio16_9, ImageSelectT.Select_2, ImageFpsT.Fps_50),
                new ImageModeInfo_Common(ImageModeT.ImageMode_24, ImageRatioT.Ratio4_3, ImageSelectT.Select_3, ImageFpsT.Fps_12Point5),
                new ImageModeInfo_Common(ImageModeT.ImageMode_11, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_30),
                new ImageModeInfo_Common(ImageModeT.ImageMode_25, ImageRatioT.Ratio16_9, ImageSelectT.Select_5, ImageFpsT.Fps_30),
                new ImageModeInfo_Common(ImageModeT.ImageMode_28, ImageRatioT.Ratio16_9, ImageSelectT.Select_5, ImageFpsT.Fps_25),
                new ImageModeInfo_Common(ImageModeT.ImageMode_30, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_25),
                new ImageModeInfo_Common(ImageModeT.ImageMode_26, ImageRatioT.Ratio4_3, ImageSelectT.Select_5, ImageFpsT.Fps_30),
                new ImageModeInfo_Common(ImageModeT.ImageMode_29, ImageRatioT.Ratio4_3, ImageSelectT.Select_5, ImageFpsT.Fps_25),
                new ImageModeInfo_Common(ImageModeT.ImageMode_52, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_30),
                new ImageModeInfo_Common(ImageModeT.ImageMode_53, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_25),

                //追加メモリーマルチチャンネル 15,12.5
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_12, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_15),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_27, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_12Point5),
                //追加メモリーマルチチャンネル 30,25
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_35, ImageRatioT.Ratio16_9, ImageSelectT.Select_4, ImageFpsT.Fps_30),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_36, ImageRatioT.Ratio16_9, ImageSelectT.Select_4, ImageFpsT.Fps_25),

                /////// パノラマ1 モード
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_38, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_15, CameraChannelNoT.ChPanorama1),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_39, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_12Point5, CameraChannelNoT.ChPanorama1),

                // Quadパノラマ モード
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_40, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_15, CameraChannelNoT.ChQuad1),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_41, ImageRatioT.Ratio16_9, ImageSelectT.Select_8, ImageFpsT.Fps_12Point5, CameraChannelNoT.ChQuad1),

                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_42, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_15),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_43, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_12Point5),

                // ビューモード(マルチ)用 パノラマモード
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_44, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_15, CameraChannelNoT.ChPanorama1),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_45, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_12Point5, CameraChannelNoT.ChPanorama1),

                // ビューモード(マルチ)用 Quadパノラマ モード
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_46, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_15, CameraChannelNoT.ChQuad1),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_47, ImageRatioT.Ratio16_9, ImageSelectT.Select_6, ImageFpsT.Fps_12Point5, CameraChannelNoT.ChQuad1),

                // パノラマ1 モード 30,25
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_48, ImageRatioT.Ratio16_9, ImageSelectT.Select_4, ImageFpsT.Fps_30, CameraChannelNoT.ChPanorama1),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_49, ImageRatioT.Ratio16_9, ImageSelectT.Select_4, ImageFpsT.Fps_25, CameraChannelNoT.ChPanorama1),

                // Quadパノラマ モード 30,25
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_50, ImageRatioT.Ratio16_9, ImageSelectT.Select_4, ImageFpsT.Fps_30, CameraChannelNoT.ChQuad1),
                new ImageModeInfo_Common_Multi(ImageModeT.ImageMode_51, ImageRatioT.Ratio16_9, ImageSelectT.Select_4, ImageFpsT.Fps_25, CameraChannelNoT.ChQuad1),
            };


            // Each key is an ImageModeT boxed as object and maps to the extension-app function IDs
            // for that mode. 16:9 modes at 25/30 fps and the quad multi modes get the full list,
            // which is the common apps plus MaskNotWornDetection and CongestionDetection. The 4:3
            // modes 2 and 20 get the common apps plus MaskNotWornDetection only. Panorama multi
            // modes get the common apps only. The 50/60 fps modes (1, 5, 19, 22) and the low-fps
            // 4:3 modes (8, 24) map to null instead of a list.
            Dictionary<object, List<FunctionIDT>> modeChangedFuncDic = new Dictionary<object, List<FunctionIDT>>()
            {
                { ImageModeT.ImageMode_0, m_AllExtAppFuncIDList },
                { ImageModeT.ImageMode_4, m_AllExtAppFuncIDList },
                { ImageModeT.ImageMode_11, m_AllExtAppFuncIDList },
                { ImageModeT.ImageMode_25, m_AllExtAppFuncIDList },
                { ImageModeT.ImageMode_18, m_AllExtAppFuncIDList },
                { ImageModeT.ImageMode_21, m_AllExtAppFuncIDList },
                { ImageModeT.ImageMode_28, m_AllExtAppFuncIDList },
                { ImageModeT.ImageMode_30, m_AllExtAppFuncIDList },

                { ImageModeT.ImageMode_2, m_ExtAppNotOccFuncIDList },
                { ImageModeT.ImageMode_20, m_ExtAppNotOccFuncIDList },

                { ImageModeT.ImageMode_1, null},
                { ImageModeT.ImageMode_5, null},
                { ImageModeT.ImageMode_19, null},
                { ImageModeT.ImageMode_22, null},
                { ImageModeT.ImageMode_8, null},
                { ImageModeT.ImageMode_24, null},

                { ImageModeT.ImageMode_12, m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_27, m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_35, m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_36, m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_42, m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_43 , m_AllExtAppFuncIDList},

                { ImageModeT.ImageMode_38 , m_CommonExtAppFuncIDList},
                { ImageModeT.ImageMode_39 , m_CommonExtAppFuncIDList},
                { ImageModeT.ImageMode_44 , m_CommonExtAppFuncIDList},
                { ImageModeT.ImageMode_45 , m_CommonExtAppFuncIDList},
                { ImageModeT.ImageMode_48 , m_CommonExtAppFuncIDList},
                { ImageModeT.ImageMode_49 , m_CommonExtAppFuncIDList},

                { ImageModeT.ImageMode_40 , m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_41 , m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_46 , m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_47 , m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_50 , m_AllExtAppFuncIDList},
                { ImageModeT.ImageMode_51 , m_AllExtAppFuncIDList},

            };

            // Upright and inverted images (0 and 180) map to the full app list. Sideways images
            // (90 and 270) map to the common list only, so MaskNotWornDetection and
            // CongestionDetection are not listed for them.
            Dictionary<object, List<FunctionIDT>> rotationChangedFuncDic = new Dictionary<object, List<FunctionIDT>>()
            {
                { ImageRotationT.ImageRotation_0, m_AllExtAppFuncIDList},
                { ImageRotationT.ImageRotation_180, m_AllExtAppFuncIDList},
                { ImageRotationT.ImageRotation_90, m_CommonExtAppFuncIDList},
                { ImageRotationT.ImageRotation_270, m_CommonExtAppFuncIDList},
            };

            #region ImageModeとImageRotation別拡張アプリ種別毎リスト
            // The mode dictionary and the rotation dictionary sit in one list. Their keys are
            // typed object, which lets both enums share the same dictionary type.
            ImageModeAndRotationSupportExtAppList = new List<Dictionary<object, List<FunctionIDT>>>
            {
                modeChangedFuncDic, rotationChangedFuncDic
            };
            #endregion

            #region 16_9 MultiImageMode List
            // The result starts from a copy of the 16:9 single-image list, so the shared static
            // list is not changed. It then adds four 25/30 fps modes and passes through AddList
            // with ImageMode16_9_All_MultiList, which brings in the multi modes, 35 and 36 among
            // them. The 16:9 PosOffset rules below use this combined list.
            List<ImageModeT> ImageMode16_9_All_NextSList_has35_36 = new List<ImageModeT>(ImageMode16_9_All_NextSList)
                                                                {
                                                                    ImageModeT.ImageMode_11,
                                                                    ImageModeT.ImageMode_25,
                                                                    ImageModeT.ImageMode_28,
                                                                    ImageModeT.ImageMode_30
                                                                }
                                                                .AddList(new List<ImageModeT>[] {
                                                                    ImageMode16_9_All_MultiList
                                                                });
            #endregion

            #region ImageRotation
            // Upright and inverted rotations.
            List<ImageRotationT> ImageRotation_A_List = new List<ImageRotationT>
            {
                ImageRotationT.ImageRotation_0,
                ImageRotationT.ImageRotation_180
            };
            // Sideways rotations, which IsHorizontal treats as not horizontal.
            List<ImageRotationT> ImageRotation_B_List = new List<ImageRotationT>
            {
                ImageRotationT.ImageRotation_90,
                ImageRotationT.ImageRotation_270
            };
            // The copy constructor gives C its own storage, so the AddRange on the next line fills
            // C with all four rotations and leaves list A holding only 0 and 180.
            List<ImageRotationT> ImageRotation_C_List = new List<ImageRotationT>(ImageRotation_A_List);
            ImageRotation_C_List.AddRange(ImageRotation_B_List);
            #endregion

            #region ImageMode - PosOffset
            // Page group whose rules below use the 800-wide sizes.
            List<Type> offsetPosNotActive = new List<Type>
            {
                typeof(AI_VMDAreaPageViewModel)
            };
            // The privacy page gets different third values by rotation: 0 when sideways and 60
            // when upright or inverted.
            List<Type> offsetPosPrivacyMaskReset = new List<Type>
            {
                typeof(PrivacyPageViewModel)
            };
            // Zoom/focus, VIQS and AI best-shot or occupancy pages, whose rules use a third value
            // of 0 for every rotation.
            List<Type> offsetPosActive = new List<Type>
            {
                typeof(ZoomOrFocusPageViewModel),
                typeof(ExZoomOrFocusPageViewModel),

                typeof(VIQSPageViewModel),

                typeof(AI_FaceBestShotPageViewModel),
                typeof(AI_FaceBestShot_All_PageViewModel),
                typeof(AI_FaceBestShot_OnlyExpand_PageViewModel),

                typeof(AI_HumanBestShotPageViewModel),
                typeof(AI_HumanBestShot_All_PageViewModel),
                typeof(AI_HumanBestShot_OnlyExpand_PageViewModel),

                typeof(AI_VehicleBestShotPageViewModel),
                typeof(AI_VehicleBestShot_All_PageViewModel),
                typeof(AI_VehicleBestShot_OnlyExpand_PageViewModel),

                typeof(AI_OccupancyDetectionPageViewModel),

            };

            // Motion-detection and scene-change area pages, whose rules use a third value of 60
            // for every rotation.
            List<Type> offsetPosActiveLeft = new List<Type>
            {
                typeof(MotionDetectionAreaPageViewModel),
                typeof(SceneChangeDetectionAreaPageViewModel)
            };

            // The rules come in pairs, one built on the 16:9 mode list and one on the 4:3 list.
            // Their sizes match GetStandardH264Size: 640x360 for 16:9 and 640x480 for 4:3. The AI
            // VMD area page group uses 800x450 and 800x600 instead. The rotation lists split the
            // privacy page between B, with 0, and A, with 60. Every other page group uses C, which
            // covers all four rotations.
            PosOffsetModelList = new List<PosOffsetModel> {
                new PosOffsetModel(640, 360, 0, ImageMode16_9_All_NextSList_has35_36, ImageRotation_C_List, offsetPosActive),
                new PosOffsetModel(640, 480, 0, ImageMode4_3_All_NextSList, ImageRotation_C_List, offsetPosActive),
                new PosOffsetModel(640, 360, 0, ImageMode16_9_All_NextSList_has35_36, ImageRotation_B_List, offsetPosPrivacyMaskReset),
                new PosOffsetModel(640, 480, 0, ImageMode4_3_All_NextSList, ImageRotation_B_List, offsetPosPrivacyMaskReset),
                new PosOffsetModel(640, 360, 60, ImageMode16_9_All_NextSList_has35_36, ImageRotation_A_List, offsetPosPrivacyMaskReset),
                new PosOffsetModel(640, 480, 60, ImageMode4_3_All_NextSList, ImageRotation_A_List, offsetPosPrivacyMaskReset),
                new PosOffsetModel(640, 360, 60, ImageMode16_9_All_NextSList_has35_36, ImageRotation_C_List, offsetPosActiveLeft),
                new PosOffsetModel(640, 480, 60, ImageMode4_3_All_NextSList, ImageRotation_C_List, offsetPosActiveLeft),
                new PosOffsetModel(800, 450, 0, ImageMode16_9_All_NextSList_has35_36, ImageRotation_C_List, offsetPosNotActive),
                new PosOffsetModel(800, 600, 0, ImageMode4_3_All_NextSList, ImageRotation_C_List, offsetPosNotActive),
            };
            #endregion
        }
        #endregion



        #region Override
        #region ImageMode

        /// <summary>
        /// 获取当前图像模式信息
        /// </summary>
        /// <returns>the current image mode's info</returns>
        public override ImageModeInfoBase GetCurrentImageModeInfo()
        {
            string macAddr = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            // GetCurrentImageMode never returns null, because it substitutes mode 4 when no value
            // is stored. The lookup therefore always gets a mode, and a mode missing from
            // ImageModeList still resolves to mode 4's entry.
            ImageModeT? imageMode = GetCurrentImageMode();
            ImageModeInfoBase modeInfo = GetImageModeInfoByMode(imageMode);
            return modeInfo;
        }

        /// <summary>
        /// 获取画像模式
        /// </summary>
        /// <returns>the current image mode</returns>
        public override ImageModeT GetCurrentImageMode()
        {
            string macAddr = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            // Reads the IMG_MODE camera data stored for the current camera's MAC address. Nothing
            // is cached, so every call, including each ratio, fps or select query, repeats this
            // read.
            ImageModeT? imageMode = CameraInfo.Instance.GetCameraDataByCgiReq<ImageModeT>(macAddr, CgiReqT.IMG_MODE);
            // When the camera has no stored image mode, ImageMode_4 is used. That is the same
            // default GetImageModeInfoByMode and GetTargetImageModeInfo use.
            if (imageMode == null)
            {
                imageMode = ImageModeT.ImageMode_4;
            }
            return (ImageModeT)imageMode;
        }

        /// <summary>
        /// 获取当前图像的模式
        /// </summary>
        /// <returns>the current image pattern</returns>
        public override ImagePatternT GetCurrentImagePattern()
        {
            // Returns the same pattern every time and does not consult camera data.
            return ImagePatternT.CeilingAndWall_FishEye;
        }

        /// <summary>
        /// 获取当前图像模式的画面比
        /// </summary>
        /// <param name="obj">IMAGE MODE编号</param>
        /// <returns>当前图像模式的画面比</returns>
        public override ImageRatioT GetCurrentImageModeRatio(object obj = null)
        {
            // The obj argument is ignored here, so the ratio always comes from the camera's
            // current mode. The cast expects the looked-up entry to be an ImageModeInfo_Common.
            ImageModeInfo_Common modeInfo = (ImageModeInfo_Common)GetCurrentImageModeInfo();
            return modeInfo.ImageRatio;
        }

        /// <summary>
        /// 获取当前图像的FPS
        /// </summary>
        /// <returns>the current image mode's FPS</returns>
        public override ImageFpsT GetCurrentImageModeFps()
        {
            // Re-reads the current mode on each call and returns the fps of its table entry, or of
            // mode 4's entry when the mode is unknown.
            return GetCurrentImageModeInfo().ImageFps;
        }

        /// <summary>
        /// 获取当前图像的模式采用
        /// </summary>
        /// <returns>the current image model's Select</returns>
        public override ImageSelectT GetCurrentImageModeSelect()
        {
            // Re-reads the current mode on each call and returns the select value of its table
            // entry.
            return GetCurrentImageModeInfo().ImageSelect;
        }

        /// <summary>
        /// 获取目标图像的模式信息
        /// </summary>
        /// <param name="obj">target image mode</param>
        /// <returns>the target image mode's info</returns>
        public override ImageModeInfoBase GetTargetImageModeInfo(object obj)
        {
            // Any argument that is not an ImageModeT counts as mode 4, including null, an info
            // object or a dictionary. For example, passing ImageModeInfo_Common yields mode 4's
            // info rather than that object.
            ImageModeT imageMode = (obj is ImageModeT) ? (ImageModeT)obj : ImageModeT.ImageMode_4;
            return GetImageModeInfoByMode(imageMode);
        }

        /// <summary>
        /// 获取目标图像模式的屏幕比例
        /// </summary>
        /// <param name="obj">IMAGE MODEコード</param>
        /// <returns>the target image mode's ImageRatio</returns>
        public override ImageRatioT GetTargetImageRatio(object obj)
        {
            // The checks run in a fixed order: an info object, then a mode enum, then a dictionary
            // keyed by Type. Anything else, including null, falls through to the current mode's
            // ratio. For example, GetTargetImageRatio(null) returns GetCurrentImageModeRatio().
            if (obj is ImageModeInfo_Common)
            {
                return ((ImageModeInfo_Common)obj).ImageRatio;
            }
            else if (obj is ImageModeT)
            {
                ImageModeInfo_Common modeInfo = (ImageModeInfo_Common)GetTargetImageModeInfo(obj);
                return modeInfo.ImageRatio;
            }
            else if (obj is Dictionary<Type, object>)
            {
                Dictionary<Type, object> objDic = (Dictionary<Type, object>)obj;
                if (objDic != null && objDic.Count > 0)
                {
                    // When the dictionary holds both an info entry and a mode entry, the info
                    // entry is used. An empty dictionary, or one with neither key, falls through
                    // to the current mode.
                    if (objDic.ContainsKey(typeof(ImageModeInfo_Common)))
                    {
                        return ((ImageModeInfo_Common)objDic[typeof(ImageModeInfo_Common)]).ImageRatio;
                    }
                    else if (objDic.ContainsKey(typeof(ImageModeT)))
                    {
                        ImageModeInfo_Common modeInfo = (ImageModeInfo_Common)GetTargetImageModeInfo(objDic[typeof(ImageModeT)]);
                        return modeInfo.ImageRatio;
                    }
                }
            }
            // This is the fallback for null, unrecognised types and dictionaries without a usable
            // entry.
            return GetCurrentImageModeRatio();
        }

        /// <summary>
        /// 获取目标图像模式的FPS
        /// </summary>
        /// <param name="obj">IMAGE MODEコード</param>
        /// <returns>the target image mode's FPS</returns>
        public override ImageFpsT GetTargetImageFps(object obj)
        {
            // Only null is sent to the current mode. Any other value goes through
            // GetTargetImageModeInfo, so a dictionary or info object here yields mode 4's fps,
            // unlike GetTargetImageRatio.
            if (obj == null)
            {
                return GetCurrentImageModeFps();
            }
            else
            {
                return GetTargetImageModeInfo(obj).ImageFps;
            }
        }

        /// <summary>
        /// 获取目标图像模式的模式采用
        /// </summary>
        /// <param name="obj">IMAGE MODEコード</param>
        /// <returns>the target image mode's Select</returns>
        public override ImageSelectT GetTargetImageSelect(object obj)
        {
            // This follows the same rule as GetTargetImageFps. Null means the current mode, and
            // any non-ImageModeT value resolves to mode 4's select value.
            if (obj == null)
            {
                return GetCurrentImageModeSelect();
            }
            else
            {
                return GetTargetImageModeInfo(obj).ImageSelect;
            }
        }

        /// <summary>
        /// 判断图像模式是否水平
        /// </summary>
        /// <returns>true if image is horizontal</returns>
        public override bool IsHorizontal()
        {
            // Horizontal here means the camera reports a rotation other than 90 or 270. Rotations
            // 0 and 180 count as horizontal.
            string curMacAddr = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            return !CameraInfo.Instance.IsImageRotate90And270(curMacAddr);
        }

        /// <summary>
        /// 获取H.264流标准画面尺寸编号
        /// </summary>
        /// <param name="obj">IMAGE MODE コード</param>
        /// <returns>标准H.264面尺寸编号的大小</returns>
        public override H264SizeT GetStandardH264Size(object obj)
        {
            // The size follows the target mode's ratio, or the current mode's ratio when no target
            // is given. 16:9
            // gives 640x360, and everything else, which here means 4:3, gives 640x480.
            return GetTargetImageRatio(obj) == ImageRatioT.Ratio16_9 ? H264SizeT.H264Size_640x360 : H264SizeT.H264Size_640x480;
        }

        /// <summary>
        /// 获取IMAGE MODE的枚举属性列表
        /// </summary>
        /// <returns>the enum attribute's list of image mode</returns>
        public override Dictionary<int, EnumAttribute> GetImageModeEnumDic()
        {
            // Returns the enum attribute data for ImageModeT, keyed by int, from the shared
            // resource helper. It does not depend on the current mode.
            return CommonResource.GetEnumAttributeByType(typeof(ImageModeT));
        }

        /// <summary>
        /// 获取 Roteの情報
        /// </summary>
        /// <returns></returns>
        public override ImageRotationT? GetImageRotation()
        {
            string macAddr = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            // The rotation is returned as read and may be null when the camera has none stored.
            // Unlike the image mode, no default is substituted, so callers must handle null.
            ImageRotationT? rotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(macAddr, CgiReqT.IMAGE_ROTATION);
            return rotation;
        }

        /// <summary>
        /// 获取不支援1:1比画素限制
        /// </summary>
        /// <returns></returns>
        public override H264SizeT? GetNotSupportRatio1_1()
        {
            // Null means this manager reports no H.264 size as unsupported for a 1:1 ratio.
            return null;
        }

        /// <summary>
        /// 获取静止画像横幅
        /// </summary>
        /// <returns>the still image width</returns>
        public override int GetStillImageWidth()
        {
            // Passing null makes GetStandardH264Size use the current mode's ratio. A 16:9 mode
            // gives H264Size_640x360 and a 4:3 mode gives H264Size_640x480. The width is then
            // taken from that size's RealWidth and converted to int.
            H264SizeT standardH264SizeNo = GetStandardH264Size(null);
            return GetImageSizeDataBySize(standardH264SizeNo).RealWidth.ToInt();
        }

        /// <summary>
        /// IMAGE MODE変更時配信するメッセージID取得
        /// </summary>
        /// <param name="oldInfo"></param>
        /// <param name="newInfo"></param>
        /// <param name="imageModeChangedMsg"></param>
        /// <returns></returns>
        public override List<int> GetImageModeChangedLanIdList(ImageModeInfoBase oldInfo, ImageModeInfoBase newInfo, ref ImageModeChangedMsgT imageModeChangedMsg)
        {
            // The rule matches when the old mode is in its OldImageModeList and the new mode is in
            // its NewImageModeList. Any and FirstOrDefault use the same test, so the first
            // matching entry in ImageModeChangedMsgList wins. Both infos must be non-null and
            // their keys must be ImageModeT values. When no rule matches, the method returns null
            // and leaves imageModeChangedMsg as the caller set it.
            if (ImageModeChangedMsgList.Any(v => v.OldImageModeList.Contains((ImageModeT)oldInfo.GetImageModeKey()) && v.NewImageModeList.Contains((ImageModeT)newInfo.GetImageModeKey())))
            {
                var msgAttr = ImageModeChangedMsgList.
                    FirstOrDefault(v => v.OldImageModeList.Contains((ImageModeT)oldInfo.GetImageModeKey()) && v.NewImageModeList.Contains((ImageModeT)newInfo.GetImageModeKey()));
                imageModeChangedMsg = msgAttr.ImageModeChangedMsg;
                return msgAttr.LanguageIdList;
            }
            return null;
        }

        /// <summary>
        /// Quadモードかどうかを判定
        /// </summary>
        /// <returns>Quadモードかどうか</returns>
        public override bool IsQuadMode()
        {
            // Delegates to the current mode's table entry, which is mode 4's entry when the stored
            // mode is missing or unknown.
            return GetCurrentImageModeInfo().IsQuadMode();
        }

        /// <summary>
        /// パノラマモードかどうかを判定
        /// </summary>
        /// <returns>パノラマモードかどうか</returns>
        public override bool IsPanoramaMode()
        {
            // Delegates to the current mode's table entry in the same way as IsQuadMode.
            return GetCurrentImageModeInfo().IsPanoramaMode();
        }

        /// <summary>
        /// 获取图像模式通知的FPS
        /// </summary>
        /// <returns>IMAGE MODEに応じて戻すFPSを取得する</returns>
        public override double GetImageModeNotificationFps(ImageModeT imageMode)
        {
            // The argument arrives boxed as an ImageModeT, so GetTargetImageModeInfo looks it up
            // directly. Only a mode absent from ImageModeList falls back to mode 4. The value is
            // that entry's upper-limit fps.
            return GetTargetImageModeInfo(imageMode).GetUpperLimitFps();
        }
        #endregion

        #endregion

        #region Common function
        private ImageModeInfoBase GetImageModeInfoByMode(ImageModeT? imageMode)
        {
            ImageModeInfoBase modeInfo = null;
            // Exists checks for a match and FirstOrDefault then fetches it with the same
            // predicate. A null mode, or one with no entry, goes to the mode 4 lookup. If mode 4
            // were also absent, the method would return null.
            if (imageMode != null && ImageModeList.Exists(model => model.IsEquals((ImageModeT)imageMode)))
            {
                modeInfo = ImageModeList.FirstOrDefault(model => model.IsEquals((ImageModeT)imageMode));
            }
            else
            {
                modeInfo = ImageModeList.FirstOrDefault(model => model.IsEquals(ImageModeT.ImageMode_4));
            }
            return modeInfo;
        }
        #endregion


        #region variable

        #region ModeChangedAction

        #region ModeChangedAction               
        /// <summary>
        /// 拡張アプリリスト
        /// </summary>
        private static List<FunctionIDT> m_CommonExtAppFuncIDList = new List<FunctionIDT> {
            FunctionIDT.AiVmdApp,
            FunctionIDT.AiPrivacyGuard,
            FunctionIDT.HumanBestshotApp,
            FunctionIDT.VehicleBestshotApp,
            FunctionIDT.FaceBestshotApp,
            FunctionIDT.FaceBestShotOptionApp,
        };

        /// <summary>
        /// 拡張アプリリスト
        /// </summary>
        private static List<FunctionIDT> m_AllExtAppFuncIDList = new List<FunctionIDT>(m_CommonExtAppFuncIDList)
        {
            FunctionIDT.MaskNotWornDetection,
            FunctionIDT.CongestionDetection,
        };

        /// <summary>
        /// 拡張アプリリスト
        /// </summary>
        private static List<FunctionIDT> m_ExtAppNotOccFuncIDList = new List<FunctionIDT>(m_CommonExtAppFuncIDList)
        {
            FunctionIDT.MaskNotWornDetection
        };
        #endregion

        #region 4:3 image Mode
        /// <summary>
        /// These are all six 4:3 modes in ImageModeList: 2, 26, 20, 29, 8 and 24. The 4:3 PosOffset
        /// rules use this list.
        /// </summary>
        public static readonly List<ImageModeT> ImageMode4_3_All_NextSList = new List<ImageModeT> {
            ImageModeT.ImageMode_2,
            ImageModeT.ImageMode_26,
            ImageModeT.ImageMode_20,
            ImageModeT.ImageMode_29,
            ImageModeT.ImageMode_8,
            ImageModeT.ImageMode_24
        };
        #endregion
        #region 16_9 image Mode
        /// <summary>
        /// These are the 16:9 single-image modes at 60 fps (1, 5) and 50 fps (19, 22).
        /// </summary>
        public static readonly List<ImageModeT> ImageMode16_9_50_60_NextSList = new List<ImageModeT> {
            ImageModeT.ImageMode_1,
            ImageModeT.ImageMode_5,
            ImageModeT.ImageMode_19,
            ImageModeT.ImageMode_22,
        };
        /// <summary>
        /// These are the 16:9 single-image modes at 30 fps (0, 4, 11, 25, 52) and 25 fps (18, 21,
        /// 30, 28, 53).
        /// </summary>
        public static readonly List<ImageModeT> ImageMode16_9_25_30_NextSList = new List<ImageModeT> {
            ImageModeT.ImageMode_0,
            ImageModeT.ImageMode_4,
            ImageModeT.ImageMode_11,
            ImageModeT.ImageMode_25,
            ImageModeT.ImageMode_52,
            ImageModeT.ImageMode_18,
            ImageModeT.ImageMode_21,
            ImageModeT.ImageMode_30,
            ImageModeT.ImageMode_28,
            ImageModeT.ImageMode_53,
        };
        /// <summary>
        /// This is built from a copy of the 25/30 list, passed through AddList with the 50/60 list.
        /// Both source lists must be declared above it, because static fields initialize in textual
        /// order and a list declared further down would still be null here.
        /// </summary>
        public static readonly List<ImageModeT> ImageMode16_9_All_NextSList =
            new List<ImageModeT>(ImageMode16_9_25_30_NextSList)
            .AddList(new List<ImageModeT>[] {
                ImageMode16_9_50_60_NextSList
            });
        #endregion


        #region マルチイメージモード

        /// 16:9（15fps,12.5fps） Common
        public static readonly List<ImageModeT> ImageMode16_9_15_12Point5_Common_MultiList = new List<ImageModeT>
        {
            ImageModeT.ImageMode_12,
            ImageModeT.ImageMode_42,
            
            ImageModeT.ImageMode_27,
            ImageModeT.ImageMode_43
        };
        /// 16:9（15fps,12.5fps） Panorama
        public static readonly List<ImageModeT> ImageMode16_9_15_12Point5_Panorama_MultiList = new List<ImageModeT>
        {
            ImageModeT.ImageMode_38,
            ImageModeT.ImageMode_44,
            
            ImageModeT.ImageMode_39,
            ImageModeT.ImageMode_45
        };
        /// 16:9（15fps,12.5fps） Quad
        public static readonly List<ImageModeT> ImageMode16_9_15_12Point5_Quad_MultiList = new List<ImageModeT>
        {
            ImageModeT.ImageMode_40,
            ImageModeT.ImageMode_41,
            
            ImageModeT.ImageMode_46,
            ImageModeT.ImageMode_47
        };
        /// 16:9（30fps,25fps） Common
        public static readonly List<ImageModeT> ImageMode16_9_25_30_Common_MultiList = new List<ImageModeT>
        {
            ImageModeT.ImageMode_35,
            ImageModeT.ImageMode_36
        };

        /// 16:9（30fps,25fps） Panorama
        public static readonly List<ImageModeT> ImageMode16_9_25_30_Panorama_MultiList = new List<ImageModeT>
        {
            ImageModeT.ImageMode_48,
            ImageModeT.ImageMode_49
        };

        /// 16:9（30fps,25fps） Quad
        public static readonly List<ImageModeT> ImageMode16_9_25_30_Quad_MultiList = new List<ImageModeT>
        {
            ImageModeT.ImageMode_50,
            ImageModeT.ImageMode_51,
        };

        // 16:9 全FPS Panorama
        public static readonly List<ImageModeT> ImageMode16_9_All_Panorama_MultiList =
            new List<ImageModeT>(ImageMode16_9_15_12Point5_Panorama_MultiList)
            .AddList(new List<ImageModeT>[] {
                ImageMode16_9_25_30_Panorama_MultiList
            });

        // 16:9 全FPS Quad
        public static readonly List<ImageModeT> ImageMode16_9_All_Quad_MultiList =
            new List<ImageModeT>(ImageMode16_9_15_12Point5_Quad_MultiList)
            .AddList(new List<ImageModeT>[] {
                ImageMode16_9_25_30_Quad_MultiList
            });
        // 16:9 全FPS Common
        public static readonly List<ImageModeT> ImageMode16_9_All_Common_MultiList =
            new List<ImageModeT>(ImageMode16_9_15_12Point5_Common_MultiList)
            .AddList(new List<ImageModeT>[] {
                ImageMode16_9_25_30_Common_MultiList
            });

        /// <summary>
        /// The panorama and quad multi lists must stay above this field so they are initialized
        /// before it is built.
        /// </summary>
        public static readonly List<ImageModeT> ImageMode16_9_All_PanoramaOrQuad_MultiList =
            new List<ImageModeT>(ImageMode16_9_All_Panorama_MultiList)
            .AddList(new List<ImageModeT>[] {
                ImageMode16_9_All_Quad_MultiList
            });

        /// <summary>
        /// Between them, the common, panorama and quad lists named here hold every mode that
        /// ImageModeList builds as ImageModeInfo_Common_Multi. That is 18 modes from 12 to 51. The
        /// constructor appends this list when it builds the 16:9 PosOffset mode list.
        /// </summary>
        public static readonly List<ImageModeT> ImageMode16_9_All_MultiList =
            new List<ImageModeT>(ImageMode16_9_All_Common_MultiList)
            .AddList(new List<ImageModeT>[] {
                ImageMode16_9_All_PanoramaOrQuad_MultiList
            });
        #endregion

        #endregion

        #endregion
    }
}
