/*
 * When JpegStreamChanged is set to a value other than Default, the change callback queues work on
 * the application dispatcher at SystemIdle priority. That work runs only when the associated grid
 * shows an EnlargeThumbnailViewModel and is visible. It stores the grid's MAC address and its
 * ElementBase children on the behavior, then calls the handlers registered for the value in the
 * static handler table. Each handler runs once for each matching flag and parameter set. Finally
 * the property is reset to Default.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Threading;

using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Jpegストリームが変更された場合に呼び出されるBehavior
    /// </summary>
    public partial class JpegStreamChangedBehavior : Behavior<GridElement>
    {
        /// <summary>
        /// サムネイルのインフォメーションが強制変更に関するプロパティ
        /// </summary>
        public JpegStreamChangedT JpegStreamChanged
        {
            get { return (JpegStreamChangedT)GetValue(JpegStreamChangedProperty); }
            set { SetValue(JpegStreamChangedProperty, value); }
        }

        /// <summary>
        /// 「JpegストリームURIを更新する処理」を呼び出すcallback関数
        ///  selected状態、Sourceを全て切り替える
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void JpegStreamChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fBehavior = (JpegStreamChangedBehavior)d;
            // The value is captured now, so the queued work keeps using it after the property is
            // reset to Default.
            var changed = fBehavior.JpegStreamChanged;
            // Default means there is nothing to do; the callback raised by the reset at the end of
            // the queued work also stops here.
            if (fBehavior.JpegStreamChanged != JpegStreamChangedT.Default
                && JpegStreamChangedFuncDic != null
                && JpegStreamChangedFuncDic.Count > 0
                && JpegStreamChangedFuncDic[fBehavior.JpegStreamChanged] != null
                && JpegStreamChangedFuncDic[fBehavior.JpegStreamChanged].Count > 0)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (!(fBehavior.AssociatedObject.DataContext is EnlargeThumbnailViewModel
                          && fBehavior.AssociatedObject.IsVisible))
                    {
                        return;
                    }


                    // These fields are refreshed on every run, before any handler is invoked.
                    fBehavior.m_MacAddress = fBehavior.AssociatedObject.MacAddress;
                    fBehavior.m_ElementBaseList = VisualHelper.GetControls<ElementBase>(fBehavior.AssociatedObject.Children);
                    foreach (var funcT in fBehavior.GetChangedFlagByJpegStreamChanged(changed))
                    { 
                        // Flags that have no registered handler for this change kind are skipped.
                        if (JpegStreamChangedFuncDic[changed].ContainsKey(funcT.Key))
                        {
                            foreach (var pDic in fBehavior.GetJpegStreamOperationParam(funcT.Key, funcT.Value))
                            {
                                JpegStreamChangedFuncDic[changed][funcT.Key].Invoke(fBehavior, pDic);
                            }
                        }
                    }
                    // Resetting lets the same value raise a change again next time, because
                    // property callbacks only fire when the value differs.
                    fBehavior.JpegStreamChanged = JpegStreamChangedT.Default;
                }), DispatcherPriority.SystemIdle);
            }
        }

    }
}
