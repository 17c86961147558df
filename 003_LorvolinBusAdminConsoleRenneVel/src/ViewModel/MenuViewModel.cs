using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// The settings menu of the main window: the standard root and the extensions root, the
    /// selected entry and the page type it shows (bound to FrameBehavior.PageType of the setting
    /// frame). Every entry's ChangePage selects it; a click on an entry goes through the owner's
    /// page-change check (MenuViewModel.EnlargeThumbnailLink.cs).
    /// </summary>
    public partial class MenuViewModel : INotifyPropertyChanged
    {
        private SubItem m_MenuSelectSubItem;
        private Type m_MenuSelectPage;
        private bool m_IsMenuEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The menu roots: [0] standard settings, [1] extensions.</summary>
        public ObservableCollection<TreesModel> MenuModel { get; } = new ObservableCollection<TreesModel>();

        /// <summary>
        /// The entry whose page is shown. Setting it moves the selection mark and the page type.
        /// </summary>
        public SubItem MenuSelectSubItem
        {
            get { return m_MenuSelectSubItem; }
            set
            {
                if (m_MenuSelectSubItem != null)
                {
                    m_MenuSelectSubItem.IsSelected = false;
                }
                m_MenuSelectSubItem = value;
                if (m_MenuSelectSubItem != null)
                {
                    m_MenuSelectSubItem.IsSelected = true;
                    MenuTreeModel tree = MenuModel.SelectMany(root => root.Children).FirstOrDefault(t => t.Children.Contains(m_MenuSelectSubItem));
                    if (tree != null)
                    {
                        tree.IsExpanded = true;
                    }
                }
                OnPropertyChanged("MenuSelectSubItem");
                MenuSelectPage = m_MenuSelectSubItem?.PageUrlType;
            }
        }

        /// <summary>The page type shown in the setting frame.</summary>
        public Type MenuSelectPage
        {
            get { return m_MenuSelectPage; }
            private set
            {
                m_MenuSelectPage = value;
                OnPropertyChanged("MenuSelectPage");
            }
        }

        /// <summary>False while a page blocks leaving it (the menu cannot be opened).</summary>
        public bool IsMenuEnabled
        {
            get { return m_IsMenuEnabled; }
            set
            {
                m_IsMenuEnabled = value;
                OnPropertyChanged("IsMenuEnabled");
            }
        }

        /// <summary>
        /// Builds both roots and selects the first entry, the Basic page.
        /// </summary>
        public void BuildMenu(IEnumerable<FunctionIDT> installedApps, bool actionSchedule)
        {
            MenuModel.Clear();
            MenuModel.Add(Prepare(TreesModel.CreateStandard()));
            MenuModel.Add(Prepare(TreesModel.CreateExtensions(installedApps, actionSchedule)));
            MenuSelectSubItem = MenuModel[0].SubItems.FirstOrDefault();
        }

        /// <summary>
        /// Rebuilds the extensions root after the installed apps changed. The selected entry stays
        /// when its page is still offered; otherwise the Basic page is selected.
        /// </summary>
        public void UpdateExtensions(IEnumerable<FunctionIDT> installedApps, bool actionSchedule)
        {
            TreesModel extensions = Prepare(TreesModel.CreateExtensions(installedApps, actionSchedule));
            bool wasExtension = false;
            if (MenuModel.Count > 1)
            {
                wasExtension = MenuModel[1].SubItems.Contains(m_MenuSelectSubItem);
                MenuModel[1] = extensions;
            }
            else
            {
                MenuModel.Add(extensions);
            }
            if (wasExtension)
            {
                SubItem same = extensions.SubItems.FirstOrDefault(item => item.PageName == m_MenuSelectSubItem.PageName);
                MenuSelectSubItem = same ?? MenuModel[0].SubItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// Selects the entry and shows its page (SubItem.ChangePage of every entry).
        /// </summary>
        public void SelectSubItem(SubItem item)
        {
            MenuSelectSubItem = item;
        }

        /// <summary>
        /// The audio setting went into or out of in/out mode: the audio detection entry turns on
        /// or off with it.
        /// </summary>
        public void ChangeAudioCorrectionEnable()
        {
            SubItem item = MenuModel.SelectMany(root => root.SubItems).FirstOrDefault(s => s.PageName == "SettingPage_AudioCorrection");
            if (item != null)
            {
                item.IsEnabled = !item.IsEnabled;
            }
        }

        private TreesModel Prepare(TreesModel root)
        {
            foreach (SubItem item in root.SubItems)
            {
                item.ChangePage = SelectSubItem;
                item.Click = OnSubItemClick;
            }
            OnMenuBuilt(root);
            return root;
        }

        /// <summary>A click on an entry (MenuViewModel.EnlargeThumbnailLink.cs: the owner's page-change check).</summary>
        partial void SubItemClicked(SubItem item);

        /// <summary>Fills texts and hides entries without a page (MenuViewModel.EnlargeThumbnailLink.cs).</summary>
        partial void MenuBuilt(TreesModel root);

        private void OnSubItemClick(SubItem item)
        {
            SubItemClicked(item);
        }

        private void OnMenuBuilt(TreesModel root)
        {
            MenuBuilt(root);
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
