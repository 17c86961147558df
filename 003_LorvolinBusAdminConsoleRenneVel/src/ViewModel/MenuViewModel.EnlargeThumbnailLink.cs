using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// The menu's link to the main window's view model: the menu follows the camera (standard
    /// pages, installed extension apps, action schedule) and a click goes through
    /// EnlargeThumbnailViewModel.ChangePageProcess.
    /// </summary>
    public partial class MenuViewModel
    {
        private readonly EnlargeThumbnailViewModel m_EnlargeThumbnailViewModel;

        public MenuViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel)
        {
            m_EnlargeThumbnailViewModel = enlargeThumbnailViewModel;
            CameraInfoModel info = enlargeThumbnailViewModel.CameraInfoModel;
            BuildMenu(InstalledApps(info), info.IsExtAppExists());
            MenuModel[0].IsVisible = info.IsStandardExistsCamera();
        }

        /// <summary>
        /// Rebuilds the extensions root from the camera's app information.
        /// </summary>
        public void UpdateExtensionsMenu()
        {
            CameraInfoModel info = m_EnlargeThumbnailViewModel.CameraInfoModel;
            UpdateExtensions(InstalledApps(info), info.IsExtAppExists());
        }

        private static IEnumerable<FunctionIDT> InstalledApps(CameraInfoModel info)
        {
            return Enum.GetValues(typeof(FunctionIDT)).Cast<FunctionIDT>().Where(info.IsInstallByFuncId).ToList();
        }

        partial void SubItemClicked(SubItem item)
        {
            if (IsMenuEnabled && item != MenuSelectSubItem)
            {
                m_EnlargeThumbnailViewModel.ChangePageProcess(item);
            }
        }

        partial void MenuBuilt(TreesModel root)
        {
            root.Header = CommonFunc.GetLanguageStr(root.LanId);
            foreach (MenuTreeModel tree in root.Children)
            {
                tree.Header = CommonFunc.GetLanguageStr(tree.LanId);
                foreach (SubItem item in tree.Children)
                {
                    item.Header = CommonFunc.GetLanguageStr(item.LanId);
                    // An entry is offered only where this build has its page.
                    item.IsVisible = item.PageUrlType != null;
                }
                tree.IsVisible = tree.IsVisible && tree.Children.Any(item => item.IsVisible);
            }
        }
    }

    /// <summary>
    /// The main window's menu (set in the constructor, EnlargeThumbnailViewModel.Construction.cs); the window
    /// binds the menu tree and the setting frame's page to it.
    /// </summary>
    public partial class EnlargeThumbnailViewModel
    {
        public MenuViewModel MenuViewModel { get; set; }
    }
}
