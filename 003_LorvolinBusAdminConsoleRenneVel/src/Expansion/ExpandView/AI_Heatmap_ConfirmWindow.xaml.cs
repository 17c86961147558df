/*
 * Shows a window bound to the given model and, once loaded, passes itself to
 * ConfirmWindowLoadedEvent. The model must therefore be an AI_HeatmapConfirmWindowViewModel, or
 * the cast fails at load.
 */
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// Interaction logic for AI_Heatmap_ConfirmWindow.xaml
    /// </summary>
    public partial class AI_Heatmap_ConfirmWindow
    {
        public AI_Heatmap_ConfirmWindow(object model)
        {
            InitializeComponent();
            DataContext = model;
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ((Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel.AI_HeatmapConfirmWindowViewModel)DataContext).ConfirmWindowLoadedEvent(this);
        }
    }
}
