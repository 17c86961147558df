/*
 * ICommand implementation that forwards Execute and CanExecute to delegates supplied by the
 * caller, for binding WPF controls to actions.
 */
using System;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon
{
    /// <summary>
    /// 委托命令
    /// </summary>
    public class ExpandDelegateCommand : ICommand
    {
        public Action<object> ExecuteAction { get; set; }

        public Func<object, bool> CanExecuteFunc { get; set; }

        /// <summary>
        /// Leaves both delegates null; until they are assigned, CanExecute returns true and Execute
        /// does nothing.
        /// </summary>
        public ExpandDelegateCommand()
        {

        }

        public ExpandDelegateCommand(Action<object> execute)
            : this(execute, DefaultCanExecute)
        {

        }

        /// <summary>
        /// Rejects null delegates with ArgumentNullException. The one-argument overload passes
        /// DefaultCanExecute, so it never trips the second check.
        /// </summary>
        public ExpandDelegateCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            if (canExecute == null)
            {
                throw new ArgumentNullException("canExecute");
            }

            this.ExecuteAction = execute;
            this.CanExecuteFunc = canExecute;
        }

        private static bool DefaultCanExecute(object parameter)
        {
            return true;
        }

        public bool CanExecute(object parameter)
        {
            if (this.CanExecuteFunc == null)
            {
                return true;
            }

            return this.CanExecuteFunc(parameter);
        }

        /// <summary>
        /// Hooks CommandManager.RequerySuggested instead of raising its own event, so WPF
        /// re-queries CanExecute on its own triggers, such as focus or input changes.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            if (this.ExecuteAction == null)
            {
                return;
            }

            this.ExecuteAction(parameter);
        }
    }
}
