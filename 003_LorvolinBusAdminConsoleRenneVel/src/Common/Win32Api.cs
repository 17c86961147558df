using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// WIN32API 相关
    /// </summary>
    public class Win32Api
    {
        /// <summary>
        /// 设置窗口显示状态
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="show"></param>
        /// <returns></returns>
        [DllImport("User32.dll", SetLastError = true)]
        public static extern bool ShowWindow(IntPtr hWnd, Int32 show);

        /// <summary>
        /// 切换窗口
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="fAltTab"></param>
        [DllImport("User32.dll", SetLastError = true)]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// 设置窗口最前
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// dll添加到路径
        /// </summary>
        /// <param name="lpPathName"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDllDirectory(string lpPathName);


        /// <summary>
        /// 转换Unicode
        /// </summary>
        /// <param name="wVirtKey"></param>
        /// <param name="wScanCode"></param>
        /// <param name="lpKeyState"></param>
        /// <param name="pwszBuff"></param>
        /// <param name="cchBuff"></param>
        /// <param name="wFlags"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte[] lpKeyState, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszBuff, int cchBuff, uint wFlags);

        /// <summary>
        /// 获取键盘状态
        /// </summary>
        /// <param name="lpKeyState"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool GetKeyboardState(byte[] lpKeyState);


        /// <summary>
        /// 转换虚拟按键
        /// </summary>
        /// <param name="uCode"></param>
        /// <param name="uMapType"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern uint MapVirtualKey(uint uCode, KeyEventUtility.MapType uMapType);
    }
}
