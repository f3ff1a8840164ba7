/*
 * Code-behind for the update window. It binds to an UpdateMainWindowViewModel, cancels the update
 * when the window closes, and runs the remind-later command before closing. Navigation in the
 * release-notes browser is cancelled, and http or https links open in the default browser instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Navigation;
using SyleLia.ViewModels;

namespace SyleLia.Views
{
    /// <summary>
    /// Interaction logic for UpdateMainWindow.xaml
    /// </summary>
    public partial class UpdateMainWindow : Window
    {
        UpdateMainWindowViewModel _viewModel;
        /// <summary>
        /// Setting ViewModel also sets DataContext, so bindings and RemindMeLater_OnClick see the
        /// same object. MainWindow_OnClosed dereferences it, so it must be assigned before the
        /// window closes.
        /// </summary>
        internal UpdateMainWindowViewModel ViewModel
        {
            get
            {
                return this._viewModel;
            }
            set
            {
                this._viewModel = value;
                this.DataContext = value;
            }
        }
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
        
        public UpdateMainWindow()
        {
            this.InitializeComponent();
            this.SetValue(NoIconBehavior.ShowIconProperty, false);
            this.ReleaseNotesBrowser.Navigating += new NavigatingCancelEventHandler(this.webBrowser_Navigating);
        }

        private void MainWindow_OnClosed(object sender, EventArgs e)
        {
            this.ViewModel.CancelUpdate();
        }

        private void RemindMeLater_OnClick(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as UpdateMainWindowViewModel;
            if (vm != null)
            {
                vm.RemindMeLaterCommand.Execute(null);
            }

            this.Close();
        }

        void webBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // Navigations without a Uri go ahead untouched.
            if(e.Uri == null)
            {
                return;
            }

            // Every other navigation is cancelled, so the embedded browser keeps its content; only
            // http and https links are passed on to the shell.
            e.Cancel = true;
            if (!(e.Uri.Scheme == "http" || e.Uri.Scheme == "https"))
            {
                log.Error("Unsupported link navigation attempted: {0}", e.Uri.ToString());
                return;
            }

            string hyperlink = e.Uri.ToString();
            try
            {
                System.Diagnostics.Process.Start(hyperlink);
            }
            catch (System.ComponentModel.Win32Exception win32)
            {
                // Only this one error code is logged; any other Win32 error propagates out of the
                // event handler.
                if (win32.ErrorCode == System.Convert.ToInt32("0x80004005", 16))
                    log.Error("Failed to open default browser: {0} {1}", win32.ErrorCode, win32.Message);
                else 
                    throw;
            }
        }
    }
}
