using System;
using System.ComponentModel;
using System.Windows.Input;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// One page entry of the settings menu (third menu level). The page is named by its type name
    /// and resolved to its type in this assembly on first use, so the menu can be built before any
    /// page is loaded. Extension pages carry the function id of the app that provides them.
    /// </summary>
    public class SubItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Namespaces that hold the setting pages, searched in this order.
        /// </summary>
        public static readonly string[] PageNamespaces =
        {
            "Lorvolin.Bus.AdminConsole.RenneVel.View",
            "Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView",
        };

        private Type m_PageUrlType;
        private bool m_IsPageTypeResolved;
        private string m_Header;
        private bool m_IsEnabled = true;
        private bool m_IsSelected;
        private bool m_IsVisible = true;

        public SubItem(string pageName, int lanId, FunctionIDT? functionId = null)
        {
            PageName = pageName;
            LanId = lanId;
            FunctionID = functionId;
            m_Header = pageName;
            ClickCommand = new SubItemCommand(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Type name of the page, e.g. "SettingPage_Basic".</summary>
        public string PageName { get; private set; }

        /// <summary>Language id of the menu text.</summary>
        public int LanId { get; private set; }

        /// <summary>Function id of the extension app that provides the page; null for standard pages.</summary>
        public FunctionIDT? FunctionID { get; set; }

        /// <summary>
        /// The page type (null when this assembly has no page of that name).
        /// </summary>
        public Type PageUrlType
        {
            get
            {
                if (!m_IsPageTypeResolved)
                {
                    foreach (string ns in PageNamespaces)
                    {
                        m_PageUrlType = typeof(SubItem).Assembly.GetType(ns + "." + PageName, false);
                        if (m_PageUrlType != null)
                        {
                            break;
                        }
                    }
                    m_IsPageTypeResolved = true;
                }
                return m_PageUrlType;
            }
        }

        /// <summary>
        /// Switches the shown page to the given item; the menu sets it on every item.
        /// </summary>
        public Action<SubItem> ChangePage { get; set; }

        /// <summary>
        /// Called when the user clicks the entry; the menu points it at the page-change check.
        /// </summary>
        public Action<SubItem> Click { get; set; }

        /// <summary>Bound to the entry's click.</summary>
        public ICommand ClickCommand { get; private set; }

        public string Header
        {
            get { return m_Header; }
            set { m_Header = value; OnPropertyChanged("Header"); }
        }

        public bool IsEnabled
        {
            get { return m_IsEnabled; }
            set { m_IsEnabled = value; OnPropertyChanged("IsEnabled"); }
        }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set { m_IsSelected = value; OnPropertyChanged("IsSelected"); }
        }

        public bool IsVisible
        {
            get { return m_IsVisible; }
            set { m_IsVisible = value; OnPropertyChanged("IsVisible"); }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Runs Click for an enabled entry.
        /// </summary>
        private class SubItemCommand : ICommand
        {
            private readonly SubItem m_Item;

            public SubItemCommand(SubItem item)
            {
                m_Item = item;
            }

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return m_Item.IsEnabled;
            }

            public void Execute(object parameter)
            {
                if (m_Item.IsEnabled)
                {
                    m_Item.Click?.Invoke(m_Item);
                }
            }
        }
    }
}
