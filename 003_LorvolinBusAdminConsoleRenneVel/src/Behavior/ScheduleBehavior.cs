/***************************************************/
/**               スケジュール用定義                 */
/***************************************************/
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Keeps a delete-button Grid and the selected schedule tab's period and week controls in step
    /// with that tab's mode combo box. The three controls are held in static fields, so they are
    /// shared by every instance, and the last tab change wins.
    /// </summary>
    public class ScheduleBehavior : Behavior<Grid>
    {
        public static readonly DependencyProperty SelectedTabItemProperty =
            DependencyProperty.Register("SelectedTabItem", typeof(TabItem), typeof(ScheduleBehavior),
            new PropertyMetadata(null, TabItemChanged));

        public TabItem SelectedTabItem
        {
            get => (TabItem)GetValue(SelectedTabItemProperty);
            set => SetValue(SelectedTabItemProperty, value);
        }

        /// <summary>
        /// Set on each tab change. The static SelectionChanged handler reads it and does nothing
        /// while it is still null.
        /// </summary>
        private static Grid m_DeleteGrid = null;

        private static WeekControlElement m_WeekControlElement = null;

        private static TimePeriodElement m_TimePeriodElement = null;

        /// <summary>
        /// Runs when SelectedTabItem changes. It looks up the first TimePeriodElement,
        /// WeekControlElement and ComboBoxElement in the tab's Grid content, applies the combo's
        /// current mode at once, and hooks the combo for later changes.
        /// </summary>
        private static void TabItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScheduleBehavior fBehavior = (ScheduleBehavior)d;

            if (fBehavior.AssociatedObject != null)
            {
                m_DeleteGrid = fBehavior.AssociatedObject;

                if (fBehavior.SelectedTabItem != null && fBehavior.SelectedTabItem.Content != null && fBehavior.SelectedTabItem.Content is Grid)
                {
                    // Both lookups overwrite the shared fields with null when the tab lacks the
                    // control, so stale controls from another tab are not masked.
                    Grid targetTapGrid = fBehavior.SelectedTabItem.Content as Grid;
                    // 選択されているScheduleに対応した行期間入力コントロールを探す
                    m_TimePeriodElement = VisualHelper.FindFirstVisualChild<TimePeriodElement>(targetTapGrid);
                    // 選択されているScheduleに対応した週選択コントロールを探す
                    m_WeekControlElement = VisualHelper.FindFirstVisualChild<WeekControlElement>(targetTapGrid);

                    ComboBoxElement target = VisualHelper.FindFirstVisualChild<ComboBoxElement>(targetTapGrid);
                    if (target != null)
                    {
                        // Removing before adding keeps at most one subscription per combo when a
                        // tab is selected again. Removing a handler that was never added has no
                        // effect.
                        target.GetComboBoxControl().SelectionChanged -= ScheduleChangeMode;
                        // コンボボックスの選択状態をチェックし、配下のコントロールを操作する
                        if (target.GetComboBoxControl().SelectedItem != null)
                        {
                            // The current selection is applied here because SelectionChanged fires
                            // only on later changes.
                            if (target.GetComboBoxControl().SelectedItem is KeyValuePair<int, string> enableModeDic)
                            {
                                ScheFuncT modeNo = (ScheFuncT)enableModeDic.Key;
                                // delボタンの活性 / 非活性を行う
                                m_DeleteGrid.IsEnabled = (modeNo != ScheFuncT.disable && modeNo != ScheFuncT.all_alarm) ? true : false;

                                if (m_TimePeriodElement != null)
                                {
                                    m_TimePeriodElement.ProcessByScheFunc(modeNo);
                                }

                                if (m_WeekControlElement != null)
                                {
                                    m_WeekControlElement.ProcessByScheFunc(modeNo);
                                }
                            }
                        }

                        target.GetComboBoxControl().SelectionChanged += ScheduleChangeMode;
                    }
                }
            }
        }

        /// <summary>
        /// コンボボックスのマスクモードを変更箇所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ScheduleChangeMode(object sender, SelectionChangedEventArgs e)
        {
            // Handles selection changes from every combo hooked so far, including those on tabs
            // that are no longer selected.
            if (m_DeleteGrid != null)
            {
                // マスク処理
                KeyValuePair<int, string>? enableModeDic;
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null)
                {
                    // 選択行を取得
                    enableModeDic = (KeyValuePair<int, string>?)comboBox.SelectedItem;
                    if (enableModeDic == null)
                    {
                        return;
                    }

                    // コントロールの親のGridのTag(Schedule番号)が、操作対象のタブ(Scheduleの番号)と異なる場合は処理しない
                    if (comboBox.Tag == null)
                    {
                        return;
                    }

                    // Only the combo whose Tag equals the ViewTabId of the currently stored period
                    // control is processed. For example, a combo tagged 2 is ignored while the
                    // stored control's ViewTabId is 1, so hidden tabs cannot change the shared
                    // controls.
                    if (m_TimePeriodElement == null || comboBox.Tag.Equals(m_TimePeriodElement.ViewTabId) == false)
                    {
                        return;
                    }

                    var modeNo = (ScheFuncT)enableModeDic.Value.Key;
                    // delボタンの活性 / 非活性を行う
                    m_DeleteGrid.IsEnabled = modeNo != ScheFuncT.disable && modeNo != ScheFuncT.all_alarm;

                    // マスク処理
                    if (m_TimePeriodElement != null)
                    {
                        m_TimePeriodElement.ProcessByScheFunc(modeNo);
                    }

                    // マスク処理
                    if (m_WeekControlElement != null)
                    {
                        m_WeekControlElement.ProcessByScheFunc(modeNo);
                    }
                }
            }
        }
    }
}
