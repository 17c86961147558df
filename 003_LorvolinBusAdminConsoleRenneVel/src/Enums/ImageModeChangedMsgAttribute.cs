/*
 * Attribute that takes one ImageModeChangedMsgT value and, in its constructor's switch, picks the
 * language ID list and the old and new image mode lists for that mode change. Each case pairs a
 * source list from ImageModeInfoMgr_Common with a target list. Changes within one family, such as
 * Panorama to Panorama, use the same list for both. All properties stay settable after
 * construction.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 扩展枚举
    /// </summary>
    public class ImageModeChangedMsgAttribute : Attribute
    {
        public List<ImageModeT> OldImageModeList
        {
            get;
            set;
        }
        public List<ImageModeT> NewImageModeList
        {
            get;
            set;
        }
        /// <summary>
        /// The constructor never assigns either pattern list, so both stay null unless set later
        /// through the setters.
        /// </summary>
        public List<ImagePatternT> OldImagePatternList
        {
            get;
            set;
        }
        public List<ImagePatternT> NewImagePatternList
        {
            get;
            set;
        }
        /// <summary>
        /// The default case leaves this null, so callers must check it before iterating, unlike the
        /// two image mode lists.
        /// </summary>
        public List<int> LanguageIdList
        {
            get;
            set;
        }
        public ImageModeChangedMsgT ImageModeChangedMsg
        {
            get;
            set;
        }
        /// <summary>
        /// Stores the message first and then fills the lists. For example, Common_16x9_To_4x3
        /// yields the four IDs 60603, 60605, 60606 and 60608, with the 16:9 list as old and the 4:3
        /// list as new.
        /// </summary>
        public ImageModeChangedMsgAttribute(ImageModeChangedMsgT imageModeChangedMsg)
        {
            ImageModeChangedMsg = imageModeChangedMsg;

            switch (imageModeChangedMsg)
            {
                case ImageModeChangedMsgT.Common_4x3_30Fps_To_16x9_60Fps:
                    LanguageIdList = new List<int>() { 60603, 60604, 60605, 60606, 60607 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode4_3_All_NextSList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_50_60_NextSList;
                    break;
                case ImageModeChangedMsgT.Common_4x3_30Fps_To_16x9_30Fps:
                    LanguageIdList = new List<int>() { 60603, 60606 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode4_3_All_NextSList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_25_30_NextSList;
                    break;
                // Differs from the 4:3 to 60 fps case above only by leaving out 60606.
                case ImageModeChangedMsgT.Common_16x9_30Fps_To_16x9_60Fps:
                    LanguageIdList = new List<int>() { 60603, 60604, 60605, 60607 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_25_30_NextSList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_50_60_NextSList;
                    break;

                case ImageModeChangedMsgT.Common_16x9_To_4x3:
                    LanguageIdList = new List<int>() { 60603, 60605, 60606, 60608 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_NextSList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode4_3_All_NextSList;
                    break;

                // Every Multi case uses 16:9 lists. Common_To_PanoramaOrQuad has one more ID
                // (60611) than the reverse direction, which otherwise carries the same six IDs.
                case ImageModeChangedMsgT.Multi_Common_To_PanoramaOrQuad:
                    LanguageIdList = new List<int>() { 60603, 60606, 60610, 60609, 60605, 60612, 60611 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Common_MultiList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_PanoramaOrQuad_MultiList;
                    break;
                case ImageModeChangedMsgT.Multi_PanoramaOrQuad_To_Common:
                    LanguageIdList = new List<int>() { 60603, 60606, 60610, 60609, 60605, 60612 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_PanoramaOrQuad_MultiList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Common_MultiList;
                    break;

                // Same-family changes pass one list as both old and new and share the four IDs
                // 60603, 60606, 60610 and 60612. The Panorama/Quad cross changes add 60609 to
                // these.
                case ImageModeChangedMsgT.Multi_Panorama_To_Panorama:
                    LanguageIdList = new List<int>() { 60603, 60606, 60610, 60612 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Panorama_MultiList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Panorama_MultiList;
                    break;
                case ImageModeChangedMsgT.Multi_Quad_To_Quad:
                    LanguageIdList = new List<int>() { 60603, 60606, 60610, 60612 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Quad_MultiList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Quad_MultiList;
                    break;
                case ImageModeChangedMsgT.Multi_Panorama_To_Quad:
                    LanguageIdList = new List<int>() { 60603, 60606, 60610, 60609, 60612 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Panorama_MultiList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Quad_MultiList;
                    break;
                case ImageModeChangedMsgT.Multi_Quad_To_Panorama:
                    LanguageIdList = new List<int>() { 60603, 60606, 60610, 60609, 60612 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Quad_MultiList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Panorama_MultiList;
                    break;

                case ImageModeChangedMsgT.Multi_Common_To_Common:
                    LanguageIdList = new List<int>() { 60603, 60606, 60610, 60612 };
                    OldImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Common_MultiList;
                    NewImageModeList = Data.ImageModeInfoMgr_Common.ImageMode16_9_All_Common_MultiList;
                    break;
                // Any unlisted message gets empty image mode lists but a null language list.
                default:
                    LanguageIdList = null;
                    OldImageModeList = new List<ImageModeT>();
                    NewImageModeList = new List<ImageModeT>();
                    break;
            }
        }
    }
}
