/*
 * On load, hides settings tabs to match the connected camera. For a camera model that is not a
 * next-multi camera, the whole tab control is collapsed. For a multi camera on channel CameraNo3,
 * the fourth tab is collapsed, but only when exactly four tabs exist.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public class TabControlEx : TabControl
    {
        #region コンストラクタ
        public TabControlEx() : base()
        {
            this.Loaded += TabControlEx_Loaded;
        }
        #endregion

        #region UI系イベント
        private void TabControlEx_Loaded(object sender, RoutedEventArgs e)
        {
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                CameraChannelNoT channelNo = CameraCapabilityInfo.Instance.GetMultiCameraNo();
                if (channelNo == CameraChannelNoT.CameraNo3)
                {
                    //先端カメラなしの場合、先端カメラの設定Tabを非表示にする
                    TabControl tab = sender as TabControl;
                    // The count check guards the index 3 access; with any other number of tabs,
                    // nothing is hidden.
                    if (tab.Items.Count == 4)
                    {
                        (tab.Items[3] as TabItem).Visibility = Visibility.Collapsed;
                        return;
                    }
                }
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
            }
        }
        #endregion
    }
}
