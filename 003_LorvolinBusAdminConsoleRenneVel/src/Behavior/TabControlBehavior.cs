/*
 * Refreshes error markers on the ElementBase controls of a TabControl from a communication result.
 * Changing IsClearProperty triggers the refresh, which reads ResultValue and
 * ClearTableItemIndexProperty at that moment, so both must be set first. TabIndexAll covers every
 * tab; any other value is cast to int and used as an index into Items. In each tab's StackPanel,
 * every direct ElementBase child first has its error grid hidden. The grid is shown again if the
 * ResultValue entry keyed by the control's CgiReq string holds a failing response code or a true
 * third element.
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
    /// <summary>
    /// インデックス画面の表示に関する機能
    /// </summary>
    public class TabControlBehavior : Behavior<TabControl>
    {
        /// <summary>
        /// ResultValueProperty
        /// </summary>
        public static readonly DependencyProperty ResultValueProperty =
            DependencyProperty.Register("ResultValue", typeof(Dictionary<string, object[]>),
            typeof(TabControlBehavior), new PropertyMetadata(null));

        /// <summary>
        /// 通信結果
        /// </summary>
        public Dictionary<string, object[]> ResultValue
        {
            get => (Dictionary<string, object[]>)GetValue(ResultValueProperty);
            set => SetValue(ResultValueProperty, value);
        }

        /// <summary>
        /// ClearTableItemIndexProperty
        /// </summary>
        public static readonly DependencyProperty ClearTableItemIndexPropertyProperty =
            DependencyProperty.Register("ClearTableItemIndexProperty", typeof(TabItemT),
            typeof(TabControlBehavior), new PropertyMetadata(TabItemT.TabIndexErr));

        /// <summary>
        /// The default TabIndexErr is not TabIndexAll, so it goes down the indexed branch.
        /// </summary>
        public TabItemT ClearTableItemIndexProperty
        {
            get => (TabItemT)GetValue(ClearTableItemIndexPropertyProperty);
            set => SetValue(ClearTableItemIndexPropertyProperty, value);
        }

        /// <summary>
        /// IsClearPropertyProperty
        /// </summary>
        public static readonly DependencyProperty IsClearPropertyProperty =
            DependencyProperty.Register("IsClearProperty", typeof(bool),
            typeof(TabControlBehavior), new PropertyMetadata(false, IsClearPropertyPropertyChangedCallback));

        /// <summary>
        /// エラー表示の更新判定
        /// </summary>
        public bool IsClearProperty
        {
            // The callback runs only when the value actually changes, so setting true twice in a
            // row refreshes once.
            get => (bool)GetValue(IsClearPropertyProperty);
            set => SetValue(IsClearPropertyProperty, value);
        }

        /// <summary>
        /// エラー表示の更新処理
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void IsClearPropertyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                TabControlBehavior fBehavior = (TabControlBehavior)d;
                TabControl fTabControl = fBehavior.AssociatedObject;

                if (fTabControl == null)
                {
                    return;
                }

                if (fBehavior.ResultValue == null)
                {
                    return;
                }

                // 全件エラーを消す場合
                if (fBehavior.ClearTableItemIndexProperty == TabItemT.TabIndexAll)
                {
                    // Every tab's content must be a StackPanel. Otherwise the cast throws, the
                    // outer catch logs it, and the remaining tabs are skipped.
                    foreach (TabItem item in fTabControl.Items)
                    {
                        // UIコントロールを取得する
                        GetControls(((StackPanel)item.Content).Children, fBehavior.ResultValue);
                    }
                }
                else
                {
                    // UIコントロールを取得する
                    GetControls(((StackPanel)((TabItem)fTabControl.Items[(int)fBehavior.ClearTableItemIndexProperty])
                        .Content).Children, fBehavior.ResultValue);
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception);
            }
        }

        /// <summary>
        /// UIコントロールから対象を取得します
        /// </summary>
        /// <param name="uiControls">UIコントロール</param>
        /// <param name="values">通信結果</param>
        /// <returns>UIコントロール</returns>
        private static void GetControls(UIElementCollection uiControls, Dictionary<string, object[]> values)
        {
            try
            {
                // Only direct children of the panel are examined; nested controls are not reached.
                foreach (UIElement uiControl in uiControls)
                {
                    // 対象要素かどうか
                    if (uiControl is ElementBase)
                    {
                        ElementBase elem = (ElementBase)uiControl;
                        // エラーを消去
                        elem.SetErrGridVisibility(Visibility.Collapsed);

                        // 通信対象ならエラーがあれば表示
                        foreach (KeyValuePair<string, object[]> item in values)
                        {
                            // Dictionary keys are unique, so at most one entry matches each
                            // control.
                            if (elem.CgiReq.ToString() == item.Key)
                            {
                                // Value[0] is checked as a response code and Value[2] as a flag.
                                // Value[2] is read only when the code passes, because ||
                                // short-circuits. An array that is too short throws, and the rest
                                // of the panel is skipped.
                                if (!HttpHelper.IsResponseCode(Convert.ToString(item.Value[0]))
                                        || Convert.ToBoolean(item.Value[2]))
                                {
                                    elem.SetErrGridVisibility(Visibility.Visible);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception);
            }
        }
    }
}
