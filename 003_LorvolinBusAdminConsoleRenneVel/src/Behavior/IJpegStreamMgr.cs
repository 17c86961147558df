using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Provides method for comboboxes correlation control (Csteam Px, Csteam Fps...).
    /// </summary>
    public interface IJpegStreamMgr
    {
        /// <summary>
        /// Change Jpeg resolution.
        /// </summary>
        /// <param name="targetComboBoxElement">Target comboBoxElement for resolution.</param>
        /// <param name="stream">Stream type.</param>
        /// <param name="selectedImageMode">Selected image mode.</param>
        /// <param name="selectedEncodeType">Selected encode type.</param>
        /// <param name="h264SizeComboBoxElementList">Current overlap stream's H264 size comboBoxElement list .</param>
        void ChangeResolution(
            ComboBoxElement targetComboBoxElement,
            StreamFlagT stream,
            ImageModeT selectedImageMode,
            EncodeTypeT selectedEncodeType,
            List<ComboBoxElement> h264SizeComboBoxElementList);

        /// <summary>
        /// Change Jpeg fps.
        /// </summary>
        /// <param name="targetComboBoxElement">Target comboBoxElement for fps.</param>
        /// <param name="stream">Stream type.</param>
        /// <param name="selectedImageMode">Selected image mode.</param>
        /// <param name="selectedEncodeType">Selected encode type.</param>
        /// <param name="h264ComboBoxElement">Current h264 encode overlap stream's H264 resolution comboBoxElement .</param>
        /// <param name="h264NRFrameRateComboBoxElement">Current h264 encode overlap stream's H264NRFrameRate comboBoxElement.</param>
        /// <param name="h264SizeComboBoxElementList">Current overlap stream's H264 resolution comboBoxElement list .</param>
        void ChangeStreamFps(
            ComboBoxElement targetComboBoxElement,
            StreamFlagT stream,
            ImageModeT selectedImageMode,
            EncodeTypeT selectedEncodeType,
            ComboBoxElement h264ComboBoxElement,
            ComboBoxElement h264NRFrameRateComboBoxElement,
            List<ComboBoxElement> h264SizeComboBoxElementList);

        /// <summary>
        /// Get automatically changed to setting value by resolution.
        /// </summary>
        /// <param name="stream">Target stream.</param>
        /// <returns>Automatically changed jpegStreamFuncT and StreamFlagT pair.</returns>
        Dictionary<JpegStreamChangedFuncT, StreamFlagT> GetAutoChangedByResolution(StreamFlagT stream);

        /// <summary>
        /// Get max fps by rules.
        /// </summary>
        /// <param name="imageModeInfo">Current image mode info.</param>
        /// <param name="streamFlag">Target stream flag.</param>
        /// <param name="stream2Size">Stream2 size.</param>
        /// <param name="stream4Size">Stream4 size.</param>
        /// <param name="h264">H264.</param>
        /// <param name="h264NRFrameRate">H264NRFrameRate.</param>
        /// <returns>return maxfps.</returns>
        double? GetMaxFpsByRules(
            ImageModeInfoBase imageModeInfo,
            StreamFlagT? streamFlag = null,
            H264SizeT? stream2Size = null,
            H264SizeT? stream4Size = null,
            EnableT? h264 = null,
            H264NRFrameRateT? h264NRFrameRate = null);

        /// <summary>
        /// Changing HDRLevel or Fpriority
        /// </summary>
        /// <param name="targetComboBoxElement">Target combo box for Fpriority</param>
        /// <param name="stream">Current stream</param>
        void ChangeFpriority(ComboBoxElement targetComboBoxElement, StreamFlagT stream);

        /// <summary>
        /// Gets whether show comfirmation message of VIQS due to current cgireqt.
        /// </summary>
        /// <param name="dic">Currnet dic.</param>
        /// <param name="mac">Mac address.</param>
        /// <param name="isChangedMenu">Is changed menu or not.</param>
        /// <returns>ture/false.</returns>
        bool IsShowViqsStatusChangedMsg(Dictionary<CgiReqT, int> dic, string mac, ref bool isChangedMenu);

        /// <summary>
        /// Changing stream gop
        /// </summary>
        /// <param name="targetComboBoxElement">stream gop target combobox</param>
        /// <param name="stream">Current stream</param>
        /// <param name="selectedImageMode">Current imagemode</param>
        /// <param name="selectedEncodeType">Current encodetype</param>
        /// <param name="selectedFpriority">Current fpriority</param>
        /// <param name="isSameStream">Is current the stream change trigger for itself.</param>
        void ChangeStreamGop(
            ComboBoxElement targetComboBoxElement,
            StreamFlagT stream,
            ImageModeT selectedImageMode,
            EncodeTypeT selectedEncodeType,
            H264FpriorityT selectedFpriority,
            bool isSameStream);

        /// <summary>
        /// Is current stream exists
        /// </summary>
        /// <param name="stream">Target stream</param>
        /// <returns>True if the stream exists.</returns>
        bool IsStreamExists(StreamFlagT stream);

        /// <summary>
        /// Gets result of the smart coding changed for image rotate function.
        /// </summary>
        /// <returns>Return the result of the smart coding changed for image rotate.</returns>
        bool IsSmartCodingChangedForImageRotate();

        /// <summary>
        /// Gets result of the viqs changed for image rotate function.
        /// </summary>
        /// <returns>Return the result of the viqs changed for image rotate.</returns>
        bool IsViqsChangedForImageRotate();
    }
}
