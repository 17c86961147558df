/*
 * Code-behind for a MetroWindow that guides the user through four stepper sections, all bound to
 * one face best-shot guidance view model passed to the constructor. Button clicks hand off to the
 * view model (Step1Continue, Done). The camera-distance box is filtered key by key, then parsed,
 * checked and clamped when it loses focus, before the value reaches CameraDistance. The Closed
 * handler raises the public OnWindowClosed delegate so an owner can react.
 */
using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Windows;
using System.Windows.Input;
// Ignore Spelling: tx

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// AI_FaceBestShot_GuidanceWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class AI_FaceBestShot_GuidanceWindow : MetroWindow
    {
        /// <summary>
        /// View model received in the constructor; every handler below reads and writes state
        /// through it.
        /// </summary>
        AI_FaceBestShotGuidanceWindowViewModel m_dataModel;
        public delegate void DelegateWindowClosed();
        /// <summary>
        /// Public delegate field rather than an event, so an owner assigns it directly; it stays
        /// null when nobody subscribes.
        /// </summary>
        public DelegateWindowClosed OnWindowClosed;

        public AI_FaceBestShot_GuidanceWindow(AI_FaceBestShotGuidanceWindowViewModel model)
        {
            InitializeComponent();

            this.m_dataModel = model;
            this.DataContext = m_dataModel;

            // Each stepper header and panel gets the same view model set explicitly, besides the
            // window-level DataContext above, so all four pairs bind to one shared instance.
            this.stepper1_header.DataContext = m_dataModel;
            this.stk_Stepper1.DataContext = m_dataModel;

            this.stepper2_header.DataContext = m_dataModel;
            this.stk_Stepper2.DataContext = m_dataModel;

            this.stepper3_header.DataContext = m_dataModel;
            this.stk_Stepper3.DataContext = m_dataModel;

            this.stepper4_header.DataContext = m_dataModel;
            this.stk_Stepper4.DataContext = m_dataModel;
        }

        /// <summary>
        /// ウィンドウを閉じる
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            // The null check skips the call when no owner has assigned the delegate, which would
            // otherwise throw.
            if (OnWindowClosed != null)
            {
                OnWindowClosed();
            }
        }

        /// <summary>
        /// Continue of step 1: computes the focal length, stroke and face angle from the distance
        /// and face width; the owner shows the result (OnStep1Continue).
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnStep1Continue_Click(object sender, RoutedEventArgs e)
        {
            m_dataModel.Step1Continue();
        }

        /// <summary>
        /// Done: closes the window marked as done, so the owner goes on to the best shot
        /// (MetroWindow_Closed, OnWindowClosed).
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnDone_Click(object sender, RoutedEventArgs e)
        {
            // Done runs before Close, so whatever it sets in the view model is in place when the
            // window closes and OnWindowClosed fires.
            m_dataModel.Done();
            Close();
        }

        /// <summary>
        /// txtCameraDistance PreviewKeyDown
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtCameraDistance_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            //数字キー、デリート、削除、Tabキー、左キー、右キー以外は、整数を入力してください
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Tab || e.Key == Key.Right || e.Key == Key.Left)
            {

            }
            else
            {
                // Marking the event handled drops the key before the text box sees it; only digit
                // keys (top row and keypad), Delete, Backspace, Tab and Left/Right pass.
                e.Handled = true;
            }
        }

        /// <summary>
        /// txtCameraDistance LostFocus
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtCameraDistance_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Parsing happens here; a failure lands in the catch below, which substitutes a
                // default distance.
                double tx = CommonFunc.ToDouble(txtCameraDistance.Text);

                // A value the view model accepts is stored truncated to an integer, e.g. 12.7
                // becomes 12.
                if (m_dataModel.CheckCameraDistance(tx))
                {
                    m_dataModel.CameraDistance = (int)tx;
                }
                else if (m_dataModel.UnitSetting)
                {
                    //カメラの長さ制限
                    if (tx > 99)
                    {
                        m_dataModel.CameraDistance = 99;
                    }
                    else if (tx < 5)
                    {
                        m_dataModel.CameraDistance = 5;
                    }
                }
                else
                {
                    //カメラの長さ制限
                    if (tx > 324)
                    {
                        m_dataModel.CameraDistance = 324;
                    }
                    else if (tx < 14)
                    {
                        m_dataModel.CameraDistance = 14;
                    }
                }
            }
            catch
            {
                // The fallback depends on the unit setting: 12 when UnitSetting is on, 39 when it
                // is off.
                if (m_dataModel.UnitSetting)
                {
                    //カメラの長さ制限
                    m_dataModel.CameraDistance = 12;
                }
                else
                {
                    //カメラの長さ制限
                    m_dataModel.CameraDistance = 39;
                }
            }
        }

    }
}
