using System.Windows.Threading;
using SyleLia.Views;

namespace SyleLia.Services
{
    /// <summary>
    /// Tells the user that an access request for a server is pending, in a modal window on the
    /// dispatcher's thread.
    /// </summary>
    class ShowAccessRequestsHandler
    {
        private readonly Dispatcher _dispatcher;

        public ShowAccessRequestsHandler(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public void Show(string serverName)
        {
            _dispatcher.Invoke(() =>
            {
                new ShowAccessRequestsWindow(serverName).ShowDialog();
            });
        }
    }
}
