/*
 * Shows the application's notification-area icon and context menu from a form that stays hidden.
 * Dashboard and update-check clicks go to the ISysTrayDelegate given at construction.
 * LoginStateChanged switches the account label and the dashboard item, and NotifyHandleURL shows a
 * short balloon.
 */
using System;
using System.Windows.Forms;

namespace SyleLia
{
    public class SysTray : Form
    {
        NotifyIcon trayIcon;
        ContextMenu trayMenu;

        MenuItem accountMenuItem;
        MenuItem openDashboardMenuItem;

        private ISysTrayDelegate _delegate;

        public SysTray(ISysTrayDelegate d)
        {
            _delegate = d;

            // A disabled item that only serves as a label: it shows the account name or Not
            // enrolled.
            accountMenuItem = new MenuItem("Not enrolled");
            accountMenuItem.Enabled = false;

            openDashboardMenuItem = new MenuItem("Open Dashboard");
            openDashboardMenuItem.Click += OnOpenDashboard;
            // Hidden until LoginStateChanged receives a non-null default account.
            openDashboardMenuItem.Visible = false;

            trayMenu = new ContextMenu();
            trayMenu.MenuItems.Add(accountMenuItem);
            trayMenu.MenuItems.Add(openDashboardMenuItem);
            trayMenu.MenuItems.Add("Check for Updates", OnCheckForUpdates);
            trayMenu.MenuItems.Add("Exit", OnExit);

            trayIcon = new NotifyIcon();
            trayIcon.Text = "SyleLia";
            trayIcon.Icon = Properties.Resources.SyleLia_icon_white;
            trayIcon.ContextMenu = trayMenu;
            trayIcon.Visible = true;
        }

        /// <summary>
        /// Hides the form and keeps it out of the taskbar, so only the tray icon is seen.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Visible = false;
            this.ShowInTaskbar = false;

            base.OnLoad(e);
        }

        private void OnExit(object sender, EventArgs e)
        {
            // Hidden before Environment.Exit, which ends the process right away.
            trayIcon.Visible = false;

            Application.Exit();
            Environment.Exit(0);
        }

        private void OnOpenDashboard(object sender, EventArgs e)
        {
            this._delegate.OnOpenDashboard();
        }

        private void OnCheckForUpdates(object sender, EventArgs e)
        {
            this._delegate.OnCheckForUpdates();
        }

        public void NotifyHandleURL()
        {
            // Balloon timeout in milliseconds.
            this.trayIcon.ShowBalloonTip(3000, "SyleLia", "Accessing server...", ToolTipIcon.Info);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                trayIcon.Dispose();
            }

            base.Dispose(isDisposing);
        }

        public void LoginStateChanged(RPC.Helper.Account defaultAccount)
        {
            if (defaultAccount == null)
            {
                this.openDashboardMenuItem.Visible = false;
                this.accountMenuItem.Text = "Not enrolled";
            }
            else
            {
                this.openDashboardMenuItem.Visible = true;
                this.accountMenuItem.Text = defaultAccount.HumanName;
            }
        }
    }
}
