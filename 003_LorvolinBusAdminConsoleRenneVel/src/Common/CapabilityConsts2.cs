/*
 * Holds string constants used as dotted capability keys for video bandwidth ranges, plus a default
 * resolution string. The keys follow the shape
 * video_server.image.<codec>.bandwidth.<mode>.<width>x<height>. The codec is h264 or h265, the
 * mode is min_max or min_max_vbr, and each codec and mode pair covers the same fifteen
 * resolutions. Nothing here runs at run time. Every member is const, so its value is copied into
 * calling assemblies at compile time, and a change needs those callers rebuilt before it takes
 * effect.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    public class CapabilityConsts2
    {
        /// <summary>
        /// Separator between width and height; it is the same lowercase x that appears in every
        /// resolution suffix of the bandwidth keys below.
        /// </summary>
        public const string STR_RESOLUTION_SPLIT = "x";
        public const string STR_RESOLUTION_X = "1920";
        public const string STR_RESOLUTION_Y = "1080";
        /// <summary>
        /// Folds at compile time to "1920x1080". Because it is built from the three constants
        /// above, changing the width, the height or the separator changes this default too. It
        /// matches the suffix of the 1920x1080 bandwidth keys only while all three keep their
        /// current values.
        /// </summary>
        public const string STR_RESOLUTION_DEFAULT = STR_RESOLUTION_X + STR_RESOLUTION_SPLIT + STR_RESOLUTION_Y;

        /// <summary>
        /// Key naming the version of this second capability set; unlike the bandwidth keys, it sits
        /// under the common prefix rather than under video_server.
        /// </summary>
        public const string COMMON_CAPABILITY2_VERSION = "common.capability2_version";

        // Live H.264 Image Quality Control
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX       = "video_server.image.{0}.bandwidth.min_max{1}";
        /// <summary>
        /// The format template just above, given "h264" for {0} and ".3072x2304" for {1}, yields
        /// exactly this key. Given "_vbr.3072x2304" for {1}, it yields the matching VBR key further
        /// down. Fixed keys and template output therefore agree only while their spelling stays in
        /// step.
        /// </summary>
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_3072X2304 = "video_server.image.h264.bandwidth.min_max.3072x2304";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_2560X1920 = "video_server.image.h264.bandwidth.min_max.2560x1920";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_2048X1536 = "video_server.image.h264.bandwidth.min_max.2048x1536";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_1280X960 = "video_server.image.h264.bandwidth.min_max.1280x960";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_800X600 = "video_server.image.h264.bandwidth.min_max.800x600";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_640X480 = "video_server.image.h264.bandwidth.min_max.640x480";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_400X300 = "video_server.image.h264.bandwidth.min_max.400x300";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_320X240 = "video_server.image.h264.bandwidth.min_max.320x240";
        /// <summary>
        /// The list switches here from 4:3 sizes (3072x2304 down to 320x240) to 16:9 sizes
        /// (3840x2160 down to 320x180); within each group the entries run from largest to smallest.
        /// </summary>
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_3840X2160 = "video_server.image.h264.bandwidth.min_max.3840x2160";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_3072X1728 = "video_server.image.h264.bandwidth.min_max.3072x1728";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_2560X1440 = "video_server.image.h264.bandwidth.min_max.2560x1440";
        /// <summary>
        /// Its suffix 1920x1080 is the same text as STR_RESOLUTION_DEFAULT, so appending that
        /// default to the min_max prefix and a dot gives this key.
        /// </summary>
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_1920X1080 = "video_server.image.h264.bandwidth.min_max.1920x1080";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_1280X720  = "video_server.image.h264.bandwidth.min_max.1280x720";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_640X360   = "video_server.image.h264.bandwidth.min_max.640x360";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_320X180   = "video_server.image.h264.bandwidth.min_max.320x180";

        /// <summary>
        /// The VBR keys differ from the block above only by min_max_vbr in place of min_max, and
        /// they keep the same fifteen resolutions in the same order, so each resolution has one key
        /// per mode.
        /// </summary>
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_3072X2304      = "video_server.image.h264.bandwidth.min_max_vbr.3072x2304";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_2560X1920      = "video_server.image.h264.bandwidth.min_max_vbr.2560x1920";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_2048X1536      = "video_server.image.h264.bandwidth.min_max_vbr.2048x1536";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_1280X960       = "video_server.image.h264.bandwidth.min_max_vbr.1280x960";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_800X600        = "video_server.image.h264.bandwidth.min_max_vbr.800x600";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_640X480        = "video_server.image.h264.bandwidth.min_max_vbr.640x480";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_400X300        = "video_server.image.h264.bandwidth.min_max_vbr.400x300";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_320X240        = "video_server.image.h264.bandwidth.min_max_vbr.320x240";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_3840X2160      = "video_server.image.h264.bandwidth.min_max_vbr.3840x2160";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_3072X1728      = "video_server.image.h264.bandwidth.min_max_vbr.3072x1728";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_2560X1440      = "video_server.image.h264.bandwidth.min_max_vbr.2560x1440";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_1920X1080      = "video_server.image.h264.bandwidth.min_max_vbr.1920x1080";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_1280X720       = "video_server.image.h264.bandwidth.min_max_vbr.1280x720";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_640X360        = "video_server.image.h264.bandwidth.min_max_vbr.640x360";
        public const string VIDEO_SERVER_IMAGE_H264_BANDWIDTH_MIN_MAX_VBR_320X180        = "video_server.image.h264.bandwidth.min_max_vbr.320x180";

        // Live H.265 Image Quality Control
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_3072X2304 = "video_server.image.h265.bandwidth.min_max.3072x2304";
        /// <summary>
        /// The H.265 keys repeat the H.264 set with h265 as the codec segment. Filling the
        /// template's {0} with "h265" produces them, with the same fifteen sizes in the same
        /// 4:3-then-16:9 order.
        /// </summary>
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_2560X1920 = "video_server.image.h265.bandwidth.min_max.2560x1920";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_2048X1536 = "video_server.image.h265.bandwidth.min_max.2048x1536";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_1280X960 = "video_server.image.h265.bandwidth.min_max.1280x960";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_800X600 = "video_server.image.h265.bandwidth.min_max.800x600";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_640X480 = "video_server.image.h265.bandwidth.min_max.640x480";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_400X300 = "video_server.image.h265.bandwidth.min_max.400x300";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_320X240 = "video_server.image.h265.bandwidth.min_max.320x240";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_3840X2160 = "video_server.image.h265.bandwidth.min_max.3840x2160";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_3072X1728 = "video_server.image.h265.bandwidth.min_max.3072x1728";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_2560X1440 = "video_server.image.h265.bandwidth.min_max.2560x1440";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_1920X1080 = "video_server.image.h265.bandwidth.min_max.1920x1080";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_1280X720 = "video_server.image.h265.bandwidth.min_max.1280x720";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_640X360 = "video_server.image.h265.bandwidth.min_max.640x360";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_320X180 = "video_server.image.h265.bandwidth.min_max.320x180";

        /// <summary>
        /// VBR counterparts of the H.265 keys above, again fifteen sizes in the same order. A
        /// lookup by resolution has to use the lowercase x form, because that is how every suffix
        /// is spelled.
        /// </summary>
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_3072X2304		 = "video_server.image.h265.bandwidth.min_max_vbr.3072x2304";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_2560X1920		 = "video_server.image.h265.bandwidth.min_max_vbr.2560x1920";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_2048X1536		 = "video_server.image.h265.bandwidth.min_max_vbr.2048x1536";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_1280X960		 = "video_server.image.h265.bandwidth.min_max_vbr.1280x960";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_800X600		 = "video_server.image.h265.bandwidth.min_max_vbr.800x600";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_640X480		 = "video_server.image.h265.bandwidth.min_max_vbr.640x480";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_400X300		 = "video_server.image.h265.bandwidth.min_max_vbr.400x300";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_320X240		 = "video_server.image.h265.bandwidth.min_max_vbr.320x240";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_3840X2160		 = "video_server.image.h265.bandwidth.min_max_vbr.3840x2160";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_3072X1728		 = "video_server.image.h265.bandwidth.min_max_vbr.3072x1728";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_2560X1440		 = "video_server.image.h265.bandwidth.min_max_vbr.2560x1440";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_1920X1080		 = "video_server.image.h265.bandwidth.min_max_vbr.1920x1080";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_1280X720		 = "video_server.image.h265.bandwidth.min_max_vbr.1280x720";
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_640X360		 = "video_server.image.h265.bandwidth.min_max_vbr.640x360";
        /// <summary>
        /// Last entry of the four parallel blocks; a resolution added to one block has no partner
        /// key in the other three unless it is added there as well.
        /// </summary>
        public const string VIDEO_SERVER_IMAGE_H265_BANDWIDTH_MIN_MAX_VBR_320X180		 = "video_server.image.h265.bandwidth.min_max_vbr.320x180";
    }
}
