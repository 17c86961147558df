/*
 * Shows a modal message with a ConfirmWindowViewModel that the constructor creates and that every
 * later step shares. ShowMessage fills the view model with InitModel, then InitViewModel, passing
 * the window's Close as the way to end the dialog. It then blocks in ShowDialog and afterwards
 * reads ConfirmResult from the same view model. While the dialog is open, the radio-button handler
 * writes the chosen move-menu option into it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using MahApps.Metro.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// ConfirmWindow.xaml の相互作用ロジック: message box and "move menu while editing" choice
    /// (CommonFunc.ShowMessageWindow / ShowMessageOnlyOKWindow / ShowMenuMoveWindow)
    /// </summary>
    public partial class ConfirmWindow : MetroWindow
    {
        public ConfirmWindow()
        {
            InitializeComponent();
            this.DataContext = new ConfirmWindowViewModel();
        }

        /// <summary>
        /// Shows the message modally over the owner and returns the choice: MessageBoxResult for a message,
        /// MessageMoveMenuT for the radio-button choice (null for an OK-only message)
        /// </summary>
        public object ShowMessage(Window owner, List<object> msgList, MessageBoxButton msgBoxBtn, MessageIconT icon, MessageTypeT popupType, int? titleId = null)
        {
            var viewModel = (ConfirmWindowViewModel)this.DataContext;
            viewModel.InitModel(msgList, msgBoxBtn, icon, popupType, titleId);
            // Only a RadioBtn popup gets a preselected choice, EditingSaveAndMove; any other popup
            // passes null.
            MessageMoveMenuT? moveMenuChecked = popupType == MessageTypeT.RadioBtn ? MessageMoveMenuT.EditingSaveAndMove : (MessageMoveMenuT?)null;
            viewModel.InitViewModel(moveMenuChecked, this.Close);
            if (moveMenuChecked != null)
            {
                // Checks the matching radio button so the dialog opens showing the choice the view
                // model starts with.
                this.rbEditingSaveAndMove.IsChecked = true;
            }
            // The owner is taken only once it is loaded; otherwise the window keeps its default
            // startup location.
            if (owner != null && owner.IsLoaded)
            {
                this.Owner = owner;
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            // Blocks until the window closes, so ConfirmResult is read only after the user has
            // answered.
            this.ShowDialog();
            return viewModel.ConfirmResult;
        }

        /// <summary>
        /// Maps each of the three radio buttons to its MessageMoveMenuT name; any other sender
        /// leaves the stored choice unchanged.
        /// </summary>
        private void MoveMenuRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            var viewModel = (ConfirmWindowViewModel)this.DataContext;
            if (sender == this.rbEditingSaveAndMove)
            {
                viewModel.RadioBtnMoveMenuChecked = MessageMoveMenuT.EditingSaveAndMove.ToString();
            }
            else if (sender == this.rbEditingNoSaveButMove)
            {
                viewModel.RadioBtnMoveMenuChecked = MessageMoveMenuT.EditingNoSaveButMove.ToString();
            }
            else if (sender == this.rbEditingNoSaveNoMove)
            {
                viewModel.RadioBtnMoveMenuChecked = MessageMoveMenuT.EditingNoSaveNoMove.ToString();
            }
        }
    }
}
