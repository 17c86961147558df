using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Represents a collection of possible messages related to page switch operation.
    /// </summary>
    public enum PageSwitchMsgT
    {
        #region Message
        /// <summary>
        /// Continue with the the page switch operation.
        /// </summary>
        [BaseEnum(0)]
        Continue,

        /// <summary>
        /// Error returned by CGI processes.
        /// </summary>
        [BaseEnum(60908)]
        ErrByUnSupport,

        /// <summary>
        /// Error returned by CGI processes that indicates if is uses lens correction or scheduler is active the privacy zone.
        /// </summary>
        [BaseEnum(80152)]
        ErrByImgModeOrSched,

        /// <summary>
        /// Error during privacy masking multiple cameras, due to the camera already in use.
        /// </summary>
        [BaseEnum(80245)]
        ErrByUseOver,

        /// <summary>
        /// Error during privacy masking multiple cameras, due to the user doesn't have enough privileges for the action.
        /// </summary>
        [BaseEnum(80247)]
        ErrByOtherUser,

        /// <summary>
        /// Error during privacy masking multiple cameras, when trying to stream with stream 2 in 360 degrees situation.
        /// </summary>
        [BaseEnum(81240)]
        ErrByStream2For360Degree,

        /// <summary>
        /// Error code returned when the image mode is panorama or quad and multi-zoom is requested.
        /// The number is the value passed to BaseEnum, so it must match what the code compares the
        /// device reply against.
        /// </summary>
        [BaseEnum(62334)]
        ErrByImgModePanoramaOrQuadForMultiZoom,
        /// <summary>
        /// Error code for multi-privacy while the image mode is panorama.
        /// </summary>
        [BaseEnum(62403)]
        ErrByImgModePanoramaForMultiPrivacy,
        /// <summary>
        /// Error code for multi-privacy while the image mode is quad.
        /// </summary>
        [BaseEnum(62404)]
        ErrByImgModeQuadForMultiPrivacy,
        /// <summary>
        /// Error code for multi-privacy when the camera number does not allow it.
        /// </summary>
        [BaseEnum(63027)]
        ErrByCameraNoForMultiPrivacy,


        #endregion

    }
}
