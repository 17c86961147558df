/*
 * Holds one menu group for a WPF tree: a MenuTree1T tab, its text id and an observable list of
 * SubItem page entries. Header, IsExpanded and IsVisible raise PropertyChanged on every set, so
 * bound views redraw.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// A menu group (second menu level, one MenuTree1T tab) and its page entries.
    /// </summary>
    public class MenuTreeModel : INotifyPropertyChanged
    {
        private string m_Header;
        private bool m_IsExpanded;
        /// <summary>
        /// Groups start shown and collapsed; CreateExtensions in TreesModel hides a group that ends
        /// up with no entries.
        /// </summary>
        private bool m_IsVisible = true;

        public MenuTreeModel(MenuTree1T tree, int lanId)
        {
            Tree = tree;
            LanId = lanId;
            // Header starts as the enum name of the tab (e.g. "Basic") until a caller sets it.
            m_Header = tree.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public MenuTree1T Tree { get; private set; }

        public int LanId { get; private set; }

        public ObservableCollection<SubItem> Children { get; } = new ObservableCollection<SubItem>();

        public string Header
        {
            get { return m_Header; }
            set { m_Header = value; OnPropertyChanged("Header"); }
        }

        public bool IsExpanded
        {
            get { return m_IsExpanded; }
            set { m_IsExpanded = value; OnPropertyChanged("IsExpanded"); }
        }

        public bool IsVisible
        {
            get { return m_IsVisible; }
            set { m_IsVisible = value; OnPropertyChanged("IsVisible"); }
        }

        /// <summary>
        /// Raised on every set, even when the value is unchanged, because the setters do not
        /// compare.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
