/*
 * Code-behind for the start MetroWindow; it only loads its XAML through InitializeComponent and
 * sets no DataContext or handlers of its own.
 */
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    /// <summary>
    /// StartWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StartWindow : MahApps.Metro.Controls.MetroWindow
    {
        public StartWindow()
        {
            InitializeComponent();
        }
    }
}
