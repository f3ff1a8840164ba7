/*
 * Removes the icon from a WPF window's title bar through Win32 calls. A change of the attached
 * ShowIcon property hooks SourceInitialized. Once the window has a native handle, the handler adds
 * the dialog-modal-frame extended style and calls SetWindowPos with the frame-changed flag so the
 * new frame takes effect.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;

namespace SyleLia.Views
{
    /// <summary>
    /// provides a behavior which removes the window icon 
    /// https://stackoverflow.com/questions/4289884/hiding-window-icon-in-wpf
    /// </summary>
    class NoIconBehavior
    {
        private const int GwlExstyle = -20;
        private const int SwpFramechanged = 0x0020;
        private const int SwpNomove = 0x0002;
        private const int SwpNosize = 0x0001;
        private const int SwpNozorder = 0x0004;
        private const int WsExDlgmodalframe = 0x00000001;

        /// <summary>
        /// The callback ignores the new value and casts the target to Window. Any change on a
        /// window therefore calls RemoveIcon, and the property works only on windows.
        /// </summary>
        public static readonly DependencyProperty ShowIconProperty = DependencyProperty.RegisterAttached(
            "ShowIcon", 
            typeof(bool), 
            typeof(NoIconBehavior), 
            new FrameworkPropertyMetadata(true, (d, e) => RemoveIcon((Window)d))
        );

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, int x, int y, int width, int height, uint flags);
        
        public static bool GetShowIcon(UIElement element)
        {
            return (bool)element.GetValue(ShowIconProperty);
        }

        public static void RemoveIcon(Window window)
        {
            // The native handle exists only from SourceInitialized on, so the work waits for that
            // event. Setting the property after the event has fired has no visible effect.
            window.SourceInitialized += (sender, e) =>
            {
                var hwnd = new WindowInteropHelper(window).Handle;
                var currentStyle = GetWindowLong(hwnd, GwlExstyle);

                // The OR keeps all the other extended style bits.
                SetWindowLong(hwnd, GwlExstyle, currentStyle | WsExDlgmodalframe);

                // The zero position and size are ignored because of SwpNomove and SwpNosize, while
                // SwpFramechanged makes the window recompute its frame.
                SetWindowPos(
                    hwnd, 
                    IntPtr.Zero, 
                    0, 
                    0, 
                    0, 
                    0, 
                    SwpNomove | SwpNosize | SwpNozorder | SwpFramechanged
                );
            };
        }

        public static void SetShowIcon(UIElement element, bool value)
        {
            element.SetValue(ShowIconProperty, value);
        }
    }
}
