/*
 * Code-behind for a MetroWindow bound to an AiOnsiteLearnFrameSettingWindowModel that hosts an
 * OnsiteImageGrid as the first child of DrawGrid. When a mouse button is released anywhere on the
 * main grid, the event is handed to that image grid's drawing helper as a "Leave" move.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GarsaVik.AiOnsiteOfflineCommonLib.Control;
using GarsaVik.AiOnsiteOfflineCommonLib.Draw;
using GarsaVik.AiOnsiteCommonLib;
using GarsaVik.AiOnsiteOfflineTools.Entity;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    /// <summary>
    /// AiOnsiteLearnFrameSetting.xaml 的交互逻辑
    /// </summary>
    public partial class AiOnsiteLearnFrameSettingWindow : MahApps.Metro.Controls.MetroWindow
    {
        public AiOnsiteLearnFrameSettingWindow()
        {
            InitializeComponent();
        }

        public AiOnsiteLearnFrameSettingWindow(AiOnsiteLearnFrameSettingWindowModel model)
        {
            InitializeComponent();
            this.DataContext = model;
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
           
        }

        private void mainGrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OnsiteImageGrid view = DrawGrid.Children[0] as OnsiteImageGrid;
            if (view != null)
            {
                // Only DrawGrid's first child is checked, and the null-conditional skips the call
                // when the image grid returns no drawing helper.
                view.GetDrawGraphicsHelper()?.MouseMove("Leave", e);
            }
        }
    }
}
