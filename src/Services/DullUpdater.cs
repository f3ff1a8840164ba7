using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using SyleLia.Interfaces;
using SyleLia.ViewModels;
using SyleLia.Views;

namespace SyleLia.Services
{
    /// <summary>
    /// Checks for updates and shows the update windows on the dispatcher it was given.
    /// </summary>
    class DullUpdater
    {
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        private readonly Dispatcher _dispatcher;
        /// <summary>Activates the open update window; null when none is open.</summary>
        private Func<bool> _activateWindow;
        private DateTime _remindAfter = DateTime.MinValue;

        public DullUpdater(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        /// <summary>
        /// A forced check always asks and tells when there is nothing new. A background check stays
        /// quiet for a day after "Remind Me Later", and says nothing when there is no update.
        /// </summary>
        public async Task Check(IDullChecker checker, bool force)
        {
            if (!force && DateTime.UtcNow < _remindAfter)
            {
                log.Info("Update check: reminder set for {0}", _remindAfter);
                return;
            }

            var downloader = await checker.CheckForUpdate();
            if (downloader is NoUpdateAvailable)
            {
                log.Info("Update check: no update available");
                if (force)
                {
                    showNoUpdates();
                }
                return;
            }

            log.Info("Update check: version {0} available", downloader.Version);
            showUpdate(downloader);
        }

        public void RemindLater()
        {
            _remindAfter = DateTime.UtcNow.AddDays(1);
        }

        private void showNoUpdates()
        {
            _dispatcher.Invoke(() => new NoUpdatesWindow().Show());
        }

        private void showUpdate(IDullDownloader downloader)
        {
            _dispatcher.Invoke(() =>
            {
                if (_activateWindow != null)
                {
                    _activateWindow();
                    return;
                }
                var window = new UpdateMainWindow();
                window.ViewModel = new UpdateMainWindowViewModel(this, downloader, window.Close);
                window.Closed += (sender, e) => _activateWindow = null;
                _activateWindow = window.Activate;
                window.Show();
            });
        }
    }
}
