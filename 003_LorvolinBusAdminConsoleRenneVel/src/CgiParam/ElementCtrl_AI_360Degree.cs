/*
 * Declares a partial control class derived from ElementCtrlBase, with only an empty constructor
 * shown.
 */
using AcWpfControl.Controls;
using System.Windows;
using System.Windows.Controls;
using AcProtocol.Cgi;
using AcWpfControl;
using MaterialDesignThemes.Wpf;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public partial class ElementCtrl_AI_360Degree : ElementCtrlBase
    {
        /// <summary>
        /// Does no setup of its own, so only the parameterless ElementCtrlBase constructor runs.
        /// </summary>
        public ElementCtrl_AI_360Degree()
        {
        }
    }
}
