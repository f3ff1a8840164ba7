using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Threading;
using SyleLia.Views;

namespace SyleLia.Services
{
    /// <summary>
    /// Asks the user for the AD identity and password of an RDP login, in a modal window on the
    /// dispatcher's thread.
    /// </summary>
    class RDPLoginHandler
    {
        private readonly Dispatcher _dispatcher;
        private SecureString _password;

        public RDPLoginHandler(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public string Username { get; private set; }

        /// <summary>
        /// True when the user chose OK; Username and the password are then set.
        /// </summary>
        public bool Show(List<string> identities)
        {
            bool ok = false;
            _dispatcher.Invoke(() =>
            {
                var window = new RDPLoginWindow(identities);
                ok = window.ShowDialog() == true;
                if (ok)
                {
                    Username = window.Identity;
                    _password = window.Password;
                }
            });
            return ok;
        }

        public string PasswordToString()
        {
            IntPtr unmanaged = Marshal.SecureStringToGlobalAllocUnicode(_password);
            try
            {
                return Marshal.PtrToStringUni(unmanaged);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanaged);
            }
        }
    }
}
