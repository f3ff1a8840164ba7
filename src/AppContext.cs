/*
 * Runs the tray application's main state: it ties a tray icon, a helper agent and an update
 * checker to the dispatcher of the thread that builds it. Init registers the custom URL scheme for
 * the current user and creates the tray. It then starts the agent loop with this object as its
 * delegate and handles any URL on the command line. Later launches pass their arguments to
 * HandleAlreadyRunningArgs, which uses the same parsing. The agent calls back with account lists,
 * update notices and terminal commands, and the tray calls back for the dashboard and update
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Documents;
using System.Windows.Controls;

namespace SyleLia
{
    class AppContext : ApplicationContext, IAgentDelegate, ISysTrayDelegate
    {
        AgentHelper agent;
        Services.DullUpdater dull;
        /// <summary>
        /// The dispatcher of the constructing thread. AgentHelper and DullUpdater receive it, and
        /// handleURL and UpdateAvailable run their async work through it.
        /// </summary>
        private Dispatcher _dispatcher;
        SysTray tray;

        public IReadOnlyList<RPC.Helper.Account> Accounts { get; private set; }
        public RPC.Helper.Account DefaultAccount { get; private set; }
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        public AppContext()
        {
            // CurrentDispatcher belongs to the calling thread, so the constructor must run on the
            // thread that later runs Application.Run.
            _dispatcher = Dispatcher.CurrentDispatcher;

            dull = new Services.DullUpdater(_dispatcher);
            agent = new AgentHelper(_dispatcher);
            // The tray's Exit ends the process with Environment.Exit: end the helper with it.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => agent.Close();

            var version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;
            log.Info("SyleLia Version: {0}", version);
        }

        public void HandleAlreadyRunningArgs(string[] args)
        {
            log.Info("HandleAlreadyRunningArgs: invoked");

            var urlToHandle = this.getURLToHandle(args);
            if (urlToHandle != null)
                this.handleURL(urlToHandle);
        }

        private string getURLToHandle(string[] args)
        {
            var joined = string.Join(" ", args);

            log.Info("Handling SyleLia Args: {0}", joined);

            // Registering is a side effect of parsing. A forwarded --register-url-handler
            // therefore re-registers inside the running instance and handles no URL.
            if (args.Length > 1 && args[1] == "--register-url-handler")
            {
                this.registerURLHandler();
                return null; // Don't handle a URL if this was called to register.
            }

            if (args.Length == 3 && args[1] == "--url")
            {
                return args[2];
            }

            return null;
        }

        /// <summary>
        /// Every key goes under the current user's classes. The shell open command relaunches this
        /// executable with --url and the clicked URL, which getURLToHandle then picks up; because
        /// %1 is quoted, a URL arrives as one argument.
        /// </summary>
        private void registerURLHandler()
        {
            int majorVersion = System.Environment.OSVersion.Version.Major;
            int minorVersion = System.Environment.OSVersion.Version.Minor;
            PlatformID platformId = System.Environment.OSVersion.Platform;
            string programPath = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath;
            // Example: for C:\Apps\x.exe this yields "C:\Apps\x.exe" "--url" "%1", where the shell
            // replaces %1 with the URL.
            string cmd = String.Format("\"{0}\" \"--url\" \"%1\"", programPath);

            log.Info("Registering sylelia URL handler (v{0}.{1}).", majorVersion, minorVersion);

            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\CLASSES\\" + Program.URL_SCHEME, String.Empty, "URL:sylelia Protocol Handler", Microsoft.Win32.RegistryValueKind.String);
            // The empty URL Protocol value marks the key as a URL scheme rather than a file type.
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\CLASSES\\" + Program.URL_SCHEME, "URL Protocol", String.Empty, Microsoft.Win32.RegistryValueKind.String);
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\CLASSES\\" + Program.URL_SCHEME + "\\shell\\open\\command", String.Empty, cmd, Microsoft.Win32.RegistryValueKind.String);

            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\CLASSES\\" + Program.URL_SCHEME + "\\DefaultIcon", String.Empty, programPath, Microsoft.Win32.RegistryValueKind.String);

            if (majorVersion > 6 || (majorVersion == 6 && minorVersion >= 2))  // Windows 8 and newer
            {
                if (platformId == PlatformID.Win32NT)
                {
                    log.Info("Registering choosable sylelia URL handler.");

                    // A second ProgID, plus a Capabilities entry listed under
                    // RegisteredApplications, lets the system offer this program as a choosable
                    // handler for the scheme.
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\CLASSES\\SyleLiaProtocolHandler", String.Empty, "URL:sylelia Protocol Handler", Microsoft.Win32.RegistryValueKind.String);
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\CLASSES\\SyleLiaProtocolHandler\\shell\\open\\command", String.Empty, cmd, Microsoft.Win32.RegistryValueKind.String);
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SyleLiaProtocolHandler\\Capabilities\\URLAssociations", Program.URL_SCHEME, "SyleLiaProtocolHandler", Microsoft.Win32.RegistryValueKind.String);

                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\RegisteredApplications", "SyleLiaProtocolHandler", "HKEY_CURRENT_USER\\SOFTWARE\\SyleLiaProtocolHandler\\Capabilities", Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Uses tray, so it is valid only after Init has created it. Dispatcher.Invoke returns once
        /// the async lambda reaches its first await, so this method does not wait for the agent.
        /// HandleURL yields null on success; otherwise its error text is shown with the URL in a
        /// message box.
        /// </summary>
        public void handleURL(string url)
        {
            // Show a tooltip to the user so they know something is going on and they don't
            // double click.
            this.tray.NotifyHandleURL();

            this._dispatcher.Invoke(async () =>
            {
                string resultOrError = await this.agent.HandleURL(url);
                if (resultOrError != null)
                {
                    MessageBox.Show("Error handling URL: \n\n" + resultOrError + "\n\nURL: " + url + " \n\n",
                        "Error Handling URL",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            });
        }

        /// <summary>
        /// Registers the URL handler on every start, so the registry keeps pointing at the current
        /// executable path. The order matters: the tray must exist before the agent starts, because
        /// agent callbacks such as HandleAccountList use it.
        /// </summary>
        public void Init(string[] args)
        {
            this.registerURLHandler();

            if (args.Length > 1 && args[1] == "--register-url-handler")
            {
                Application.Exit();
                Environment.Exit(0);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            tray = new SysTray(this);

            // Started on the thread pool and not awaited, so Init returns and Application.Run can
            // start the message loop while the agent runs.
            Task.Run(async () => { await agent.RunWithDelegate(this); });

            var urlToHandle = this.getURLToHandle(args);
            if (urlToHandle != null)
                this.handleURL(urlToHandle);
        }

        #region ISysTrayDelegate

        async void ISysTrayDelegate.OnCheckForUpdates()
        {
			log.Warn("Force checking for update");
            await this.dull.Check(this.agent, force: true);
        }

        #endregion

        #region IAgentDelegate

        /// <summary>
        /// ToList copies the entries, so Accounts does not follow later changes to the protobuf
        /// field. DefaultAccount is the first account with IsDefault set, or null if there is none.
        /// A null makes the tray show Not enrolled and makes OnOpenDashboard log an error instead
        /// of opening.
        /// </summary>
        void IAgentDelegate.HandleAccountList(Google.Protobuf.Collections.RepeatedField<RPC.Helper.Account> accounts)
        {
            if (accounts.Count == 0)
            {
                log.Warn("Agent: HandleAccountList returned no accounts");
            }
            else
            {
                log.Info(String.Format("Agent: HandleAccountList returned {0} accounts", accounts.Count));
            }

            this.Accounts = accounts.ToList();
            this.DefaultAccount = accounts.FirstOrDefault(a => a.IsDefault);
            this.tray.LoginStateChanged(DefaultAccount);
        }

        async void IAgentDelegate.UpdateAvailable()
        {
            log.Info("Agent: background check reported Update Available");
            _dispatcher.Invoke(new Action(async () => { await this.dull.Check(this.agent, false); }));
        }

        /// <summary>
        /// PowerShell's -EncodedCommand takes Base64 of UTF-16LE text, which Encoding.Unicode
        /// gives, so cmd needs no quoting whatever characters it holds. -NoExit keeps the console
        /// open after the command finishes.
        /// </summary>
        void IAgentDelegate.HandleOpenTerminal(string cmd)
        {
            var encodedCommandString = Convert.ToBase64String(Encoding.Unicode.GetBytes(cmd));

            List<string> commandOpts = new List<string>();
            commandOpts.Add("-NoExit");
            commandOpts.Add("-EncodedCommand");
            commandOpts.Add(encodedCommandString);

            var psStartInfo = new ProcessStartInfo("powershell.exe")
            {
                UseShellExecute = true,
                Arguments = String.Join(" ", commandOpts)
            };
            Process.Start(psStartInfo);
        }

        async void ISysTrayDelegate.OnOpenDashboard()
        {
            log.Info("Opening Dashboard");
            if (DefaultAccount != null)
            {
                await agent.OpenDashboard(DefaultAccount);
            }
            else
            {
                log.Error("Can't open dashboard because there is no default logged in account");
            }
        }

        private string buildURLForLaunchingRDP(string instanceURL, string teamName, string serverName)
        {
            return "sylelia://" + instanceURL + "/t/" + teamName + "/a/" + serverName + "/rdp";
        }

        #endregion
    }
}
