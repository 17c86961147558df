using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// BaseViewModel.OpenSubWindowEvent: sender is the owner window, current the sub window (a progress window)
    /// </summary>
    public delegate void OpenSubWindowEventHandler(object sender, object current, EventArgs e);

    /// <summary>
    /// BaseViewModel.CloseSubWindowEvent
    /// </summary>
    public delegate void CloseSubWindowEventHandler(object sender, EventArgs e);
}
