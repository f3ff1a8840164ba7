/*
 * Keeps one running instance per user session and forwards each later launch's arguments to it.
 * Start tries a named mutex without waiting. The owner opens a WCF named-pipe service and runs the
 * application; any other process connects to that pipe, sends its command line and returns. The
 * service posts each received array to the UI dispatcher, which calls Program.AlreadyRunning and
 * from there the app context. InitializeServer runs on the main thread before StartApplication, so
 * the stored dispatcher belongs to the thread that later runs the message loop.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Threading;
using System.Globalization;
using System.Runtime.InteropServices;

namespace SyleLia
{
    static class Program
    {
        public const string URL_SCHEME = "sylelia";

        private static AppContext context;
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SingleInstanceApplication.Start();
        }

        /// <summary>
        /// Builds the context and runs Init with the full command line, whose args[0] is the
        /// executable path. It then blocks in the message loop until the application exits.
        /// </summary>
        internal static void StartApplication()
        {
            Program.context = new AppContext();
            Program.context.Init(Environment.GetCommandLineArgs());
            Application.Run(Program.context);
        }


        #region Handling a Singular Instance

        internal static void AlreadyRunning(string[] args)
        {
            Program.context.HandleAlreadyRunningArgs(args);
        }

        #endregion
    }

    class SingleInstanceApplication : IDisposable
    {
        /// <summary>
        /// Shared by every instance: it names both the mutex and the pipe, so a running and a new
        /// instance meet only when both use the same value.
        /// </summary>
        private static readonly Guid ApplicationId = new Guid("{D6686F7D-9663-4683-A310-201EA1B6EC8C}");
        private readonly string _ipcServerName;
        private ServiceHost _serviceHost;
        private Uri _address;

        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Static because WCF creates the service object, not this class. InitializeServer sets it
        /// and SingleInstanceService reads it.
        /// </summary>
        private static System.Windows.Threading.Dispatcher _dispatch = null;

        public static void Start()
        {
            // The Local\ prefix scopes the mutex to the current session, matching the session id
            // in the pipe name.
            string mutexName = String.Format(CultureInfo.InvariantCulture, @"Local\com.sylelia{0}", ApplicationId);

            using (Mutex mutex = new Mutex(false, mutexName))
            {
                var allowEveryoneRule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
                var securitySettings = new MutexSecurity();
                securitySettings.AddAccessRule(allowEveryoneRule);
                try
                {
                    mutex.SetAccessControl(securitySettings);
                }
                catch (PlatformNotSupportedException e)
                {
                    // No mutex ACLs on this platform (Mono): the mutex keeps its default access.
                    log.Warn(e, "SingleInstanceApplication: mutex access control not supported");
                }

                bool weAcquiredMutex = false;

                try
                {
                    try
                    {
                        // A timeout of 0 only polls: true means this process now owns the mutex,
                        // and false means another instance holds it.
                        weAcquiredMutex = mutex.WaitOne(0, false);
                    }
                    catch (AbandonedMutexException)
                    {
                        weAcquiredMutex = true; // The previous owner terminated without releasing the Mutex, so we can just keep going
                    }

                    if (weAcquiredMutex)
                    {
                        // The using block keeps the pipe service open for the whole message loop
                        // inside StartApplication and closes it when that returns.
                        using (SingleInstanceApplication app = new SingleInstanceApplication())
                        {
                            app.InitializeServer();

                            log.Info("SingleInstanceApplication: starting");

                            Program.StartApplication();
                        }
                    }
                    else
                    {
                        // This side opens no service host; Invoke creates and closes its own
                        // client channel.
                        SingleInstanceApplication app = new SingleInstanceApplication();

                        log.Info("SingleInstanceApplication: Invoking Peer App");

                        app.Invoke(Environment.GetCommandLineArgs());
                    }
                }
                finally
                {
                    // Only the owning thread may release a mutex; ReleaseMutex from a non-owner
                    // throws.
                    if (weAcquiredMutex)
                    {
                        mutex.ReleaseMutex();
                    }
                }
            }
        }

        private SingleInstanceApplication()
        {
            // The N format gives the id as 32 hex digits without dashes. The name is those digits,
            // then :: and the session id, for example <digits>::1 in session 1.
            _ipcServerName = string.Format("{0}::{1}", ApplicationId.ToString("N"), Process.GetCurrentProcess().SessionId);
            _address = new Uri("net.pipe://localhost/SyleLia/" + _ipcServerName);
        }

        private void InitializeServer()
        {
            _dispatch = System.Windows.Threading.Dispatcher.CurrentDispatcher;

            // Five-second limits on open, close, send and receive. The client in Invoke builds an
            // identical binding.
            var binding = new NetNamedPipeBinding
            {
                Security = { Mode = NetNamedPipeSecurityMode.Transport },
                OpenTimeout = TimeSpan.FromSeconds(5),
                CloseTimeout = TimeSpan.FromSeconds(5),
                SendTimeout = TimeSpan.FromSeconds(5),
                ReceiveTimeout = TimeSpan.FromSeconds(5),
            };

            _serviceHost = new ServiceHost(
                typeof(SingleInstanceService), 
                new Uri[] { _address }
            );
            _serviceHost.AddServiceEndpoint(typeof(ISingleInstanceService), binding, "");
            
            try
            {
                _serviceHost.Open();
                log.Info("Service host opened successfully");
            }
            catch (Exception ex)
            {
                log.Error(ex, "Failed to open service host");
                // Rethrows, so Start never runs the application when the pipe cannot be opened;
                // the finally in Start still releases the mutex.
                throw;
            }
        }

        /// <summary>
        /// Sends the whole array including args[0], so HandleAlreadyRunningArgs in the running
        /// instance sees the same indices that Init sees.
        /// </summary>
        private void Invoke(string[] args)
        {
            var binding = new NetNamedPipeBinding
            {
                Security = { Mode = NetNamedPipeSecurityMode.Transport },
                OpenTimeout = TimeSpan.FromSeconds(5),
                CloseTimeout = TimeSpan.FromSeconds(5),
                SendTimeout = TimeSpan.FromSeconds(5),
                ReceiveTimeout = TimeSpan.FromSeconds(5),
            };

            var factory = new ChannelFactory<ISingleInstanceService>(binding, new EndpointAddress(_address));
            ISingleInstanceService service = null;

            try
            {
                service = factory.CreateChannel();
                service.Invoke(args);
                ((ICommunicationObject)service).Close();
                log.Info("Successfully forwarded args to running instance");
            }
            catch (Exception ex)
            {
                log.Error(ex, "Failed to communicate with running instance");
                (service as ICommunicationObject)?.Abort();
                // On any failure the user gets this message box, and Start then returns without
                // starting the application.
                MessageBox.Show(
                    "Another instance of the application is already running, but it failed to process this request. Please check the running instance for errors, or restart the application.",
                    "Application Already Running",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                );
            }
            finally
            {
                // Close can throw on a faulted factory; Abort then tears it down without a
                // graceful shutdown.
                try 
                {
                    factory.Close();
                }
                catch (Exception ex)
                {
                    log.Warn(ex, "Error closing channel factory");
                    factory.Abort();
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes the host only when it is open, and aborts it if closing fails. Setting
        /// _serviceHost to null makes later Dispose calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _serviceHost != null)
            {
                try
                {
                    if (_serviceHost.State == CommunicationState.Opened)
                    {
                        _serviceHost.Close();
                        log.Info("Service host closed");
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex, "Error closing service host");
                    _serviceHost.Abort();
                }
                _serviceHost = null;
            }
        }
        #endregion

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class SingleInstanceService : ISingleInstanceService
        {
            public void Invoke(string[] args)
            {
                if (_dispatch != null)
                {
                    // BeginInvoke returns at once, so the pipe call completes before the arguments
                    // are handled, and errors raised while handling them do not reach the sending
                    // process.
                    _dispatch.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action<string[]>(Program.AlreadyRunning), args);
                }
                else
                {
                    log.Error("Invoke(sia): _dispatch is null");
                }
            }
        }

        [ServiceContract]
        private interface ISingleInstanceService
        {
            [OperationContract]
            void Invoke(string[] args);
        }
    }
}
