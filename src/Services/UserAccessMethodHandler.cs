using System.Collections.Generic;
using System.Windows.Threading;
using SyleLia.RPC.Helper;
using SyleLia.Views;

namespace SyleLia.Services
{
    /// <summary>
    /// Lets the user choose how to access a server, in a modal window on the dispatcher's thread.
    /// </summary>
    class UserAccessMethodHandler
    {
        private readonly Dispatcher _dispatcher;

        public UserAccessMethodHandler(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        /// <summary>The index of the chosen method in the list given to Show.</summary>
        public int SelectedIndex { get; private set; } = -1;

        /// <summary>
        /// True when the user chose a method with OK.
        /// </summary>
        public bool Show(List<UserAccessMethod> methods, string serverName)
        {
            bool ok = false;
            _dispatcher.Invoke(() =>
            {
                var window = new UserAccessMethodWindow(methods, serverName);
                ok = window.ShowDialog() == true;
                SelectedIndex = window.SelectedIndex;
            });
            return ok;
        }
    }
}
