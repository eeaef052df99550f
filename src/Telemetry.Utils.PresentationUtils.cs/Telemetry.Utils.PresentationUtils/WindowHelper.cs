/*
 * Changes a WPF window's native frame through user32 calls: one method clears the maximize box
 * from the window style, and the other hides the title-bar icon by switching to a dialog frame and
 * clearing both icons.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Telemetry.Utils.PresentationUtils
{
    public static class WindowHelper
    {
        private const int GWL_STYLE           = -16;
        private const int GWL_EXSTYLE         = -20;
        private const int WS_MAXIMIZEBOX      = 0x10000;
        private const int WS_EX_DLGMODALFRAME = 0x0001;
        private const int WM_SETICON          = 0x0080;
        private const int ICON_SMALL          = 0;
        private const int ICON_BIG            = 1;
        /// <summary>
        /// FRAMECHANGED makes Windows recompute the frame after a style change, while the other
        /// three flags keep position, size and z-order.
        /// </summary>
        private const uint SWP_FLAGS          = 0x0002 | 0x0001 | 0x0004 | 0x0020; // NOMOVE | NOSIZE | NOZORDER | FRAMECHANGED

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int new_style);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr w_param, IntPtr l_param);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwnd_insert_after, int x, int y, int width, int height, uint flags);

        public static void RemoveMaximizeButton(Window window)
        {
            // Handle is zero until the native window exists, so call this once the window has been
            // created, for example from SourceInitialized.
            var hwnd = new WindowInteropHelper(window).Handle;

            // The style is read, one bit is cleared, and the result is written back, so all other
            // style bits keep their values.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_MAXIMIZEBOX);
        }

        public static void RemoveIcon(Window window)
        {
            var hwnd = new WindowInteropHelper(window).Handle;

            SetWindowLong(hwnd, GWL_EXSTYLE, GetWindowLong(hwnd, GWL_EXSTYLE) | WS_EX_DLGMODALFRAME);
            // Sending a zero icon handle removes the small icon here and the big icon on the next
            // line.
            SendMessage(hwnd, WM_SETICON, new IntPtr(ICON_SMALL), IntPtr.Zero);
            SendMessage(hwnd, WM_SETICON, new IntPtr(ICON_BIG), IntPtr.Zero);
            SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0, SWP_FLAGS);
        }
    }
}
