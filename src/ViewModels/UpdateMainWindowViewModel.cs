/*
 * The view model behind the update window. It shows the downloader's version and release notes,
 * and it backs two buttons. Remind-me-later passes straight to the updater. Install shows a
 * DownloadWindow while _downloader downloads, starts the installer path it returns, and then calls
 * the close action it was given. _cancel has two jobs: it marks that an install is running, and it
 * lets CancelUpdate cancel that download.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using SyleLia.Interfaces;
using SyleLia.Services;
using SyleLia.Views;

namespace SyleLia.ViewModels
{
    /// <summary>
    /// The update window's version and release notes, and what its buttons do.
    /// </summary>
    class UpdateMainWindowViewModel
    {
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        private readonly DullUpdater _updater;
        private readonly IDullDownloader _downloader;
        private readonly Action _close;
        /// <summary>
        /// Non-null only while install runs. It is set at the start of install and cleared in its
        /// finally block.
        /// </summary>
        private CancellationTokenSource _cancel;

        public UpdateMainWindowViewModel(DullUpdater updater, IDullDownloader downloader, Action close)
        {
            _updater = updater;
            _downloader = downloader;
            _close = close;
            // Command takes an Action, so the install task is never awaited. Execute returns at
            // the first await, and install logs its own download failures.
            InstallCommand = new Command(async () => await install());
            RemindMeLaterCommand = new Command(() => _updater.RemindLater());
        }

        public string Version => _downloader.Version;

        /// <summary>HTML</summary>
        public string ReleaseNotes => _downloader.ReleaseNotes;

        public ICommand InstallCommand { get; }

        public ICommand RemindMeLaterCommand { get; }

        /// <summary>
        /// Cancels a download that is running.
        /// </summary>
        public void CancelUpdate()
        {
            // Does nothing when no install is running.
            _cancel?.Cancel();
        }

        /// <summary>
        /// Shows the download window while the version is prepared, then starts its installer and
        /// closes the update window.
        /// </summary>
        private async Task install()
        {
            // Repeated clicks during a running install return here, so only one download runs at a
            // time.
            if (_cancel != null)
            {
                return;
            }
            _cancel = new CancellationTokenSource();
            var downloadWindow = new DownloadWindow();
            downloadWindow.Show();
            try
            {
                // CancelUpdate cancels this token. Any exception from Download, including one
                // caused by cancelling, reaches the catch below and is only logged.
                var installer = await _downloader.Download(_cancel.Token);
                log.Info("Update: starting installer {0}", installer);
                Process.Start(installer);
                // The window closes only after the installer has started. After a failed download
                // it stays open, so the user can try again.
                _close();
            }
            catch (Exception e)
            {
                log.Error(e, "Update: download of version {0} failed", _downloader.Version);
            }
            finally
            {
                // Runs on success and on failure alike, so the download window always goes away
                // and a later click can start a new install.
                downloadWindow.Close();
                _cancel = null;
            }
        }

        private class Command : ICommand
        {
            private readonly Action _execute;

            public Command(Action execute)
            {
                _execute = execute;
            }

            /// <summary>
            /// The event is never raised and CanExecute is always true, so the button stays
            /// enabled; install's own guard handles clicks during a running install.
            /// </summary>
            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                _execute();
            }
        }
    }
}
