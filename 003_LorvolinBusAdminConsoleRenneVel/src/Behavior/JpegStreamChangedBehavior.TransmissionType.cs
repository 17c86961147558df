/*
 * Decides, when the JPEG transmission type changes, which related text boxes are shown. The combo
 * box and text box list come from the caller's dictionary. The selected value and the combo box's
 * own visibility are turned into three Visibility values, which are handed together to
 * SetTextBoxElementVisibility.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interactivity;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// video channel settings JPEG の TransmissionType 変更の Behavior クラス
    /// </summary>
    public partial class JpegStreamChangedBehavior : Behavior<GridElement>
    {
        /// <summary>
        /// TransmissionType変更時に関連するテキストボックスの表示を変更する。<br/>
        /// ※以下の制御を行います。<br/>
        /// ・ 「uni_manual」選択時、DisableDisplayMode表示を有効化する。<br/>
        /// ・ 「uni_manual」選択時かつ音声入力対応の場合、音声欄を有効化する。<br/>
        /// ・ 「multi」選択時、マルチ固定欄を有効化する。<br/>
        /// ・ TransmissionType非表示時、すべて無効化する。<br/>
        /// </summary>
        /// <param name="paramDic">変更箇所の参照情報を格納したDictionary<br/>
        /// ※キー.....要素のタイプ<br/>
        /// ※値.....要素のインスタンス</param>
        private void AutoChangeByTransmissionType(Dictionary<System.Type, object> paramDic)
        {
            // 変更箇所の要素が無い場合は処理を行わない
            if (paramDic == null || !paramDic.ContainsKey(typeof(StreamFlagT)) ||
                !paramDic.ContainsKey(typeof(ComboBoxElement)) || !paramDic.ContainsKey(typeof(TextBoxElement)))
            {
                // The StreamFlagT, ComboBoxElement and TextBoxElement keys must all be present. If
                // any is missing, nothing changes and the text boxes keep their current
                // visibility.
                return;
            }

            // 該当コンボボックスの情報を取得
            var transmissionTypeComboBoxElement = (ComboBoxElement)paramDic[typeof(ComboBoxElement)];

            // TransmissionTypeコンボボックス：未選択の場合は処理を行わない
            if (transmissionTypeComboBoxElement == null ||
                !(transmissionTypeComboBoxElement.SelectedItem is KeyValuePair<int, string>))
            {
                // A null combo box, or a selection that is not a KeyValuePair<int, string>, also
                // leaves every field as it is.
                return;
            }

            // 該当テキストボックスの情報を取得
            var textBoxList = (List<TextBoxElement>)paramDic[typeof(TextBoxElement)];

            // The pair's int key is cast directly to H264MtdT, so combo box keys must match that
            // enum's numeric values.
            var selectedMethod = (H264MtdT)transmissionTypeComboBoxElement.SelectedItem.Value.Key;

            // A hidden combo box makes all three results Collapsed, whatever is selected.
            var isVisibleTransmissionType =
                transmissionTypeComboBoxElement.Visibility == Visibility.Visible ? true : false;
            // 選択されたTransmissionTypeによって、DisableDisplayMode欄の表示を変更
            var disableDisplayModeVisible = isVisibleTransmissionType &&
                                            selectedMethod.Equals(H264MtdT.uni_manual)
                ? Visibility.Visible
                : Visibility.Collapsed;
            // This depends on the previous result, so the sound field can be Visible only for
            // uni_manual, and only when audio input is reported for m_MacAddress.
            var soundMachineVisible = isVisibleTransmissionType && (disableDisplayModeVisible == Visibility.Visible) &&
                                      CameraCapabilityInfo.Instance.IsAudioInputSupport(m_MacAddress)
                ? Visibility.Visible
                : Visibility.Collapsed;
            // uni_manual and multi exclude each other, so this and the DisableDisplayMode field
            // are never Visible together.
            var fixVisible = isVisibleTransmissionType && selectedMethod.Equals(H264MtdT.multi)
                ? Visibility.Visible
                : Visibility.Collapsed;

            SetTextBoxElementVisibility(textBoxList, disableDisplayModeVisible, soundMachineVisible, fixVisible);
        }
    }
}
