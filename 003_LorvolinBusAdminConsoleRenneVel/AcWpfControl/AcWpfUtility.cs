using System.Windows;
using System.Windows.Data;

namespace Lorvolin.Bus.AdminConsole.AcWpfControl
{
    /// <summary>
    /// Small WPF helpers shared by the controls.
    /// </summary>
    public static class AcWpfUtility
    {
        /// <summary>
        /// Binds a dependency property of a control to a path of its DataContext.
        /// </summary>
        public static BindingExpressionBase SetBindControl(DependencyObject target, DependencyProperty property, string path,
                                                           BindingMode mode, UpdateSourceTrigger trigger)
        {
            var binding = new Binding(path)
            {
                Mode = mode,
                UpdateSourceTrigger = trigger
            };
            return BindingOperations.SetBinding(target, property, binding);
        }
    }
}
