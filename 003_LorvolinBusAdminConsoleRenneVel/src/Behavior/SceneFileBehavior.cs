/*
 * Restores combo box selections inside a StackPanel after a scene change. When SceneChanged is set
 * to anything but Default, the callback queues work on the application dispatcher. That work
 * collects the ElementBase controls under the panel. Each ComboBoxBase whose Tag is an int then
 * gets the item whose key equals the Tag, or else a fallback key. Finally the work sets
 * SceneChanged back to Default, so the next scene change fires the callback again. The reset
 * itself passes through the Default check and does nothing.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class SceneFileBehavior : Behavior<StackPanel>
    {
        public static readonly DependencyProperty SceneChangedProperty =
            DependencyProperty.Register("SceneChanged", typeof(SceneChangedT), typeof(SceneFileBehavior),
            new PropertyMetadata(SceneChangedT.Default, SceneChangedCallBack));

        public SceneChangedT SceneChanged
        {
            get => (SceneChangedT)GetValue(SceneChangedProperty);
            set => SetValue(SceneChangedProperty, value);
        }

        private List<ElementBase> m_ElementBaseList = null;

        private static void SceneChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SceneFileBehavior fBehavior = (SceneFileBehavior)d;

            if (fBehavior.SceneChanged != SceneChangedT.Default)
            {
                // The controls are gathered inside the queued action at DataBind priority, so the
                // scan runs after this callback returns rather than during the property change.
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    fBehavior.m_ElementBaseList = VisualHelper.GetControls<ElementBase>(fBehavior.AssociatedObject.Children);

                    foreach (ElementBase items in fBehavior.m_ElementBaseList)
                    {
                        if (items is ComboBoxBase && items.Tag != null && items.Tag is int)
                        {
                            bool flg = false;
                            // A value of 0 doubles as "not yet set", so the fallback is the first
                            // nonzero key seen before a match. For example, with keys 0, 3 and 5
                            // and a Tag of 9, firstIndex ends as 3.
                            int firstIndex = 0;
                            var comboBox = ((ComboBoxBase)items).GetComboBoxControl().ItemsSource;
                            foreach (var item in comboBox)
                            {
                                // Items that are not KeyValuePair<int, string> are ignored both
                                // for matching and for the fallback.
                                if (!(item is KeyValuePair<int, string>))
                                {
                                    continue;
                                }

                                if (((KeyValuePair<int, string>)item).Key == (int)items.Tag)
                                {
                                    flg = true;
                                    break;
                                }

                                if (firstIndex == 0)
                                {
                                    firstIndex = ((KeyValuePair<int, string>)item).Key;
                                }
                            }

                            // With no match and no usable items, the selection becomes 0.
                            if (flg)
                            {
                                ((ComboBoxBase)items).GetComboBoxControl().SelectedValue = items.Tag;
                            }
                            else
                            {
                                ((ComboBoxBase)items).GetComboBoxControl().SelectedValue = firstIndex;
                            }
                        }
                    }

                    // Clearing to Default re-enters the callback, which returns at the Default
                    // check.
                    fBehavior.SceneChanged = SceneChangedT.Default;
                }), System.Windows.Threading.DispatcherPriority.DataBind);
            }
        }
    }
}
