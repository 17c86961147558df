/*
 * Wraps a delegate, and an optional predicate, as an ICommand for bindings.
 */
using System;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// ICommand that runs a delegate; a missing predicate counts as always enabled.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> m_Execute;
        private readonly Func<object, bool> m_CanExecute;

        public DelegateCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            if (execute == null)
            {
                // Execute calls the delegate without checking it, so a null delegate is rejected
                // here.
                throw new ArgumentNullException("execute");
            }
            m_Execute = execute;
            m_CanExecute = canExecute;
        }

        /// <summary>
        /// Raised only by RaiseCanExecuteChanged; nothing hooks it to WPF's requery, so callers
        /// must call that method whenever the predicate's inputs change.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return m_CanExecute == null || m_CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            m_Execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
