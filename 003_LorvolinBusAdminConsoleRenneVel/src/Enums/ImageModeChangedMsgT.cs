/*
 * Names the messages for image-mode changes. Each member's ImageModeChangedMsg attribute takes
 * that same member as its argument, so the attribute always carries the value it is placed on.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// There are twelve members with implicit values 0 to 11, NoMsg first. Reordering them changes
    /// the numbers but keeps each attribute matched to its own member.
    /// </summary>
    public enum ImageModeChangedMsgT
    {

        [ImageModeChangedMsg(NoMsg)]
        NoMsg,

        [ImageModeChangedMsg(Common_4x3_30Fps_To_16x9_60Fps)]
        Common_4x3_30Fps_To_16x9_60Fps,

        [ImageModeChangedMsg(Common_4x3_30Fps_To_16x9_30Fps)]
        Common_4x3_30Fps_To_16x9_30Fps,

        [ImageModeChangedMsg(Common_16x9_30Fps_To_16x9_60Fps)]
        Common_16x9_30Fps_To_16x9_60Fps,

        [ImageModeChangedMsg(Common_16x9_To_4x3)]
        Common_16x9_To_4x3,

        /// <summary>
        /// From here to the end every member starts with Multi_, while those between NoMsg and this
        /// line start with Common_.
        /// </summary>
        [ImageModeChangedMsg(Multi_Common_To_PanoramaOrQuad)]
        Multi_Common_To_PanoramaOrQuad,

        [ImageModeChangedMsg(Multi_PanoramaOrQuad_To_Common)]
        Multi_PanoramaOrQuad_To_Common,

        [ImageModeChangedMsg(Multi_Panorama_To_Quad)]
        Multi_Panorama_To_Quad,

        [ImageModeChangedMsg(Multi_Panorama_To_Panorama)]
        Multi_Panorama_To_Panorama,

        [ImageModeChangedMsg(Multi_Quad_To_Panorama)]
        Multi_Quad_To_Panorama,

        [ImageModeChangedMsg(Multi_Quad_To_Quad)]
        Multi_Quad_To_Quad,

        [ImageModeChangedMsg(Multi_Common_To_Common)]
        Multi_Common_To_Common
    }
}
