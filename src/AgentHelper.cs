/*
 * Runs a helper child process and talks to it over gRPC. The child prints a JSON line on stdout
 * with an address, a CA, a client certificate and a key, and that config opens a mutually
 * authenticated channel. RunWithDelegate starts the child and schedules four jobs through delay,
 * each one second later: an account refresh, an update-event watch, a helper-event watch and a
 * two-way UI-action stream. Every job first awaits _confUpdated, which handleChildLine sets after
 * a usable config line and startChildTask resets before each new child, so requests made during a
 * restart wait for the new child's config. The child is respawned one second after it exits or
 * prints bad output, unless Close has set _terminating.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Windows.Threading;

using Grpc.Core;
using Nito.AsyncEx;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;

using Newtonsoft.Json;
using NLog;

using SyleLia.Interfaces;
using SyleLia.RPC;
using SyleLia.RPC.Helper;
using static SyleLia.RPC.Helper.Agent;
using SyleLia.RPC.Update;
using static SyleLia.RPC.Update.Update;
using SyleLia.Services;
using Task = System.Threading.Tasks.Task;

namespace SyleLia
{
    /// <summary>
    /// Also serves as the update checker: CheckForUpdate asks the running child's update service
    /// whether a newer version exists.
    /// </summary>
    class AgentHelper : IDullChecker
    {
        private static NLog.Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Receives account lists, terminal commands and update notices; it may stay null, and each
        /// use below checks for that before calling it.
        /// </summary>
        private IAgentDelegate _delegate = null;
        /// <summary>
        /// Cancelled by Close so that pending delay timers finish early; their continuations then
        /// see _terminating and return without acting.
        /// </summary>
        private CancellationTokenSource _cancel_source = new CancellationTokenSource();
        /// <summary>
        /// Set only by Close; it is checked before each respawn and before each job is rescheduled.
        /// </summary>
        private bool _terminating = false;
        /// <summary>
        /// The current helper process. It is replaced only under _child_lock, and the event
        /// handlers ignore any sender that no longer matches it.
        /// </summary>
        private Process _child = null;
        private Object _child_lock = new Object();
        private AgentConfig _conf = null;
        private Channel _channel = null;
        /// <summary>
        /// Guards the lazy creation of _channel in clientChannel.
        /// </summary>
        private readonly Object _syncRoot = new Object();
        /// <summary>
        /// The rendezvous between the child's config and every client request: reset before each
        /// child starts, and set once a config line with a CA arrives.
        /// </summary>
        private AsyncManualResetEvent _confUpdated = new AsyncManualResetEvent();
        /// <summary>
        /// True while the current UI-action stream has already sent its Start message.
        /// </summary>
        private Boolean UIActionsStarted = false;
        /// <summary>
        /// Handed to the login, access-method and access-request dialogs.
        /// </summary>
        private Dispatcher _dispatcher;

        /// <summary>
        /// One stdout line from the child, mapped by the JsonProperty names. CA, Certificate and
        /// PrivateKey feed the TLS credentials built in clientChannel.
        /// </summary>
        private class AgentConfig
        {
            [JsonProperty("address")]
            public string Address { get; set;  }
            [JsonProperty("ca")]
            public string CA { get; set; }
            [JsonProperty("certificate")]
            public string Certificate { get; set; }
            [JsonProperty("private_key")]
            public string PrivateKey { get; set; }
        }

        public AgentHelper(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
            _terminating = false;
            _child = null;
            _confUpdated.Reset();
        }

        /// <summary>
        /// The *Later methods only schedule their work and return at once. The awaited tasks
        /// therefore finish once the child is started and the timers are set, not when the watches
        /// end. An exception from sftPath reaches the caller here.
        /// </summary>
        public async Task RunWithDelegate(IAgentDelegate d)
        {
            _delegate = d;
            await Task.WhenAll(startChildTask(),updateAccountsLater(), updateWatchLater(), backgroundWatchLater(), uiActionsWatchLater());
        }

        /// <summary>
        /// Sets _terminating before cancelling. A delay continuation woken by the cancel then
        /// returns without acting, and the killed child's Exited handler does not respawn it.
        /// </summary>
        public void Close()
        {
            _terminating = true;
            _cancel_source.Cancel();
            if (_child != null)
            {
                _child.Kill();
            }
        }

        /// <summary>
        /// Looks first in the bin folder under the startup path. Only when a debugger is attached
        /// does it fall back to a fixed developer path and then the GOPATH bin folder. It throws
        /// when none of these exists, naming the last path tried.
        /// </summary>
        private string sftPath()
        {
            var candidate = Path.Combine(Application.StartupPath, "bin", "sft.exe");
            if (!File.Exists(candidate) && Debugger.IsAttached)
            {
                // This is a developer instance. Find sft.exe elsewhere
                candidate = "C:\\Projects\\go\\bin\\sft.exe";
                if (!File.Exists(candidate))
                {
                    candidate = Environment.GetEnvironmentVariable("GOPATH") + "\\bin\\sft.exe";
                }
            }
            if (!File.Exists(candidate))
            {
                throw new Exception(String.Format("Unable to find sft.exe: {0}", candidate));
            }
            return candidate;
        }

        /// <summary>
        /// Runs synchronously despite being async. Handlers are attached before Start, so no exit
        /// or output event is missed. The old child is killed and the new one assigned inside
        /// _child_lock, so handlers waiting on that lock see the new process.
        /// </summary>
        private async Task startChildTask()
        {

            var child = new Process();
            child.StartInfo = new ProcessStartInfo(sftPath(), "_helper_service");
            child.StartInfo.UseShellExecute = false;
            child.StartInfo.RedirectStandardInput = true;
            child.StartInfo.RedirectStandardOutput = true;
            child.StartInfo.RedirectStandardError = true;
            child.StartInfo.CreateNoWindow = true;
            child.EnableRaisingEvents = true;
            child.Exited += _child_Exited;
            child.OutputDataReceived += _child_OutputDataReceived;
            child.ErrorDataReceived += _child_ErrorDataReceived;

            lock (_child_lock)
            {
                // Terminate the prior child, if it exists
                if (_child != null)
                {
                    if (!_child.HasExited)
                    {
                        // Kill can fail if the old process exits between the HasExited check and
                        // the call; the failure is logged and the replacement goes on.
                        try
                        {
                            _child.Kill();
                        }
                        catch (InvalidOperationException e)
                        {
                            log.Error("Closing prior helper: Exception: pid={0} exception={1}", _child.Id, e.ToString());
                        }
                        catch (Win32Exception e)
                        {
                            log.Error("Closing prior helper: Exception: pid={0} exception={1}", _child.Id, e.ToString());
                        }
                    }
                    _child = null;
                }

                // Reset the rendezvous
                _confUpdated.Reset();

                // Start the child
                child.Start();
                // Async reading must begin after Start. Each stdout line then arrives in
                // _child_OutputDataReceived and each stderr line in _child_ErrorDataReceived.
                child.BeginOutputReadLine();
                child.BeginErrorReadLine();
                
                log.Info("Background client: started pid={0} exe={1}", child.Id, child.StartInfo.FileName);
                
                // Atomically replace the field
                _child = child;
            }
        }

        /// <summary>
        /// Respawns the child one second after it exits, unless it has already been replaced or
        /// Close has run.
        /// </summary>
        private void _child_Exited(object sender, EventArgs e)
        {
            var child = sender as Process;
            log.Info("Background client: pid={0} terminated", child.Id);

            // Events from a replaced child are dropped by comparing against the current _child.
            // A start in progress holds the lock until it has assigned _child, so wait for it.
            lock (_child_lock) { }
            if (!sender.Equals(_child))
            {
                // This Process object is no longer relevant;
                // it found out way too late, so ignore it.
                return;
            }
            if (_terminating)
            {
                // We are shutting down, do not attempt to restart
                return;
            }

            // Schedules restartAgent through delay, and restartAgent checks _terminating again
            // before starting a new child, so a Close during the one-second wait stops the
            // respawn.
            if (_child.HasExited)
            {
                // Respawn.
                delay(restartAgent, 1000);
            }
        }

        /// <summary>
        /// Parses one stdout line as AgentConfig. For example, a line that is not JSON trips the
        /// Error callback and sets hadError, a line of {} parses but has no CA, and the line null
        /// yields a null conf; each of these schedules a restart in one second. A good line
        /// replaces _conf, drops the cached channel and releases every waiter on _confUpdated.
        /// </summary>
        private void handleChildLine(string line)
        {
            Boolean hadError = false;
            var deserializeSettings = new JsonSerializerSettings
            {
                Error = (sender, args) =>
                {
                    // Marks the error as handled, so DeserializeObject returns instead of throwing
                    // and the check below decides what to do.
                    args.ErrorContext.Handled = true;
                    log.Error("Background client: invalid output: pid={0} error={1}", _child.Id, args.ErrorContext.Error);
                    hadError = true;
                }
            };

            var conf = JsonConvert.DeserializeObject<AgentConfig>(line, deserializeSettings);
            // A config without the CA gives no client, so it is bad output too.
            if (hadError || String.IsNullOrEmpty(conf?.CA))
            {
                // Bad output. Restart the child.
                delay(restartAgent, 1000);
                return;
            }
            // Update the field
            _conf = conf;            
            // Clearing the cache makes the next clientChannel call build a channel from the new
            // address and credentials.
            _channel = null;

            // Notify consumers via the asyncManualResetEvent.
            _confUpdated.Set();
            
            log.Info("Background client: online pid={0} address={1}", _child.Id, _conf.Address);
        }

        /// <summary>
        /// Builds the channel on first use after each config change and reuses it for every client.
        /// The CA is the root certificate set, and the certificate with its key is the client
        /// identity, giving mutual TLS.
        /// </summary>
        private Channel clientChannel()
        {
            lock (_syncRoot)
            {
                // Read once: a new config line may set _channel to null at any time.
                var channel = _channel;
                if (channel == null)
                {
                    var keyPair = new KeyCertificatePair(_conf.Certificate, _conf.PrivateKey);
                    var sslCreds = new SslCredentials(_conf.CA, keyPair);
                    _channel = channel = new Channel(_conf.Address, sslCreds);
                }
                return channel;
            }
        }

        /// <summary>
        /// Treats each non-null stdout line from the current child as a config line. A null Data
        /// marks the end of the stream, and the exit handler deals with that case.
        /// </summary>
        private void _child_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A start in progress holds the lock until it has assigned _child, so wait for it.
            lock (_child_lock) { }
            if (!sender.Equals(_child))
            {
                // This Process object is no longer relevant;
                // it found out way too late, so ignore it.
                return;
            }
            if (_terminating)
            {
                // We are shutting down, do not attempt to restart
                return;
            }
            if (e.Data == null)
            {
                // End of stream
                return;
            }
            handleChildLine(e.Data);

        }
        private void _child_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // The sender's id: a replaced child's last stderr event may come while _child is null.
            log.Info("Background client: stderr pid={0} data={1}", (sender as Process).Id, e.Data);
        }

        /// <summary>
        /// Runs from a delay timer; the _terminating check covers a Close that happened after the
        /// timer was scheduled.
        /// </summary>
        private async Task restartAgent()
        {
            if (_terminating)
            {
                return;
            }
            await startChildTask();
        }

        /// <summary>
        /// Runs action in a continuation after the delay and returns no task, so callers never wait
        /// for it. Cancelling _cancel_source completes the delay early; the continuation still runs
        /// but returns, because Close set _terminating first. Any exception that action lets escape
        /// ends the process with FailFast, after breaking into an attached debugger.
        /// </summary>
        private void delay(Func<Task> action, int millisecondsDelay)
        {
            var task = Task.Delay(millisecondsDelay, _cancel_source.Token);


            task.ContinueWith(async (_) =>
            {
                if (_terminating)
                {
                    task.Dispose();
                    return;
                }

                try
                {
                    await action();
                }
                catch (Exception e)
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                    Environment.FailFast(e.ToString());
                }
                finally {
                    task.Dispose();
                }
            });

        }

        /// <summary>
        /// Schedules updateAccounts one second later and returns at once. It is called at start and
        /// for each accounts-update event.
        /// </summary>
        private async Task updateAccountsLater()
        {
            if (_terminating)
            {
                return;
            }
            delay(updateAccounts, 1 * 1000);

        }
        
        /// <summary>
        /// Waits for a usable config, fetches the account list and passes it to the delegate.
        /// </summary>
        private async Task updateAccounts()
        {
            var helperClient = await helperClientAsync();
            var request = new GetAccountsRequest
            {
            };

            
            // Uses the blocking call form, with a deadline 80000 seconds (about 22 hours) from now
            // and the shared cancel token.
            var response = helperClient.GetAccounts(request, null, DateTime.UtcNow.Add(TimeSpan.FromSeconds(80000)), _cancel_source.Token);
            log.Info("Background client: pid={0} accounts={1}", _child.Id, response.Accounts.Count);
            if (_delegate != null)
            {
                _delegate.HandleAccountList(response.Accounts);
            }
        }

        /// <summary>
        /// Schedules backgroundWatch one second later; it is also used to reopen the watch after an
        /// RpcException.
        /// </summary>
        private async Task backgroundWatchLater()
        {
            if (_terminating)
            {
                return;
            }
            delay(backgroundWatch, 1 * 1000);
        }

        /// <summary>
        /// Holds one server stream of helper events open and handles each event in order. An
        /// accounts update only schedules a refresh, so the stream is not held up, while a modal
        /// error blocks the loop until its message box is closed. If the stream ends without an
        /// error, the method returns and the watch is not reopened.
        /// </summary>
        private async Task backgroundWatch()
        {
            var helperClient = await helperClientAsync();
            try
            {
                var request = new RPC.Helper.WatchRequest();

                using (var call = helperClient.Watch(request))
                {
                    var stream = call.ResponseStream;

                    while (await stream.MoveNext())
                    {
                        var response = stream.Current;
                        log.Info("Background client: Watch: pid={0} event={1}", _child.Id, response.EventType.ToString());
                        if (response.EventType == RPC.Helper.WatchEventType.WetAccountsUpdate)
                        {
                            await updateAccountsLater();
                        }
                        else if (response.EventType == RPC.Helper.WatchEventType.WetOpenTerminal)
                        {
                            // The payload is a packed message whose bytes parse as
                            // OpenTerminalPayload; its command goes to the delegate.
                            OpenTerminalPayload payload = OpenTerminalPayload.Parser.ParseFrom(response.Payload.Value);
                            if (_delegate != null)
                            {
                                _delegate.HandleOpenTerminal(payload.Command);
                            }
                        }
                        else if (response.EventType == RPC.Helper.WatchEventType.WetModalError)
                        {
                            if (response.Payload == null)
                            {
                                log.Error("Background client: modal error event with no payload!");
                            }
                            else
                            {
                                ModalErrorPayload payload = ModalErrorPayload.Parser.ParseFrom(response.Payload.Value);
                                log.Info("Background client: Display modal error: title={0} body={1}", payload.Title, payload.Body);
                                MessageBox.Show(payload.Body, payload.Title);
                            }
                        }
                    }
                }
            }
            catch (RpcException e)
            {
                // Attempt to re-Watch later
                log.Error("Background client: Watch Exception: pid={0} _conf.Address={1} exception={2}", _child?.Id, _conf.Address, e.ToString());

                await backgroundWatchLater();
            }

        }

        private async Task updateWatchLater()
        {
            if (_terminating)
            {
                return;
            }
            delay(updateWatch, 1 * 1000);
        }

        /// <summary>
        /// Follows the same pattern as backgroundWatch, but for the update service. Only
        /// UpdateAvailable events are acted on, by telling the delegate; an RpcException reopens
        /// the watch a second later.
        /// </summary>
        private async Task updateWatch()
        {
            var updateClient = await updateClientAsync();
            try
            {
                var request = new RPC.Update.WatchRequest();

                using (var call = updateClient.Watch(request))
                {
                    var stream = call.ResponseStream;

                    while (await stream.MoveNext())
                    {
                        var response = stream.Current;
                        log.Info("Upgrade client: Watch: pid={0} event={1}", _child.Id, response.EventType.ToString());
                        if (response.EventType == RPC.Update.WatchEventType.UpdateAvailable)
                        {
                            if (_delegate != null)
                            {
                                _delegate.UpdateAvailable();
                            }
                        }
                    }
                }
            }
            catch (RpcException e)
            {
                // Attempt to re-Watch later
                log.Error("Upgrade client: Watch Exception: pid={0} exception={1}", _child?.Id, e.ToString());

                await updateWatchLater();
            }
        }

        /// <summary>
        /// Schedules uiActionsWatch one second later; it is also used after an RpcException.
        /// </summary>
        private async Task uiActionsWatchLater() {
            if (_terminating)
            {
                return;
            }
            delay(this.uiActionsWatch, 1 * 1000);
        }
        
        /// <summary>
        /// Opens a two-way stream, sends Start when needed, then answers each server message with
        /// the request built by handleUiActionsMessage, which carries the same Id. A null result is
        /// logged, and no reply is sent for that message.
        /// </summary>
        private async Task uiActionsWatch()
        {
            var helperClient = await helperClientAsync();
            try
            {
                using (var call = helperClient.UIActions())
                {
                    
                    // Set once this stream has sent Start, and reset when the stream fails, so a
                    // stream reopened after an RpcException begins with Start too.
                    if (!UIActionsStarted)
                    {
                        var reqStream = call.RequestStream;
                        var reqStart = new UIActionRequest();
                        reqStart.Start = new RPC.Helper.Start();
                        reqStart.Start.UserAgent = "Windows SyleLia";
                        reqStart.Start.ApiVersion = 1;
                        await reqStream.WriteAsync(reqStart);

                        UIActionsStarted = true;
                        log.Debug("UI Actions - Start sent.");
                    }

                    var respStream = call.ResponseStream;
                    while (await respStream.MoveNext())
                    {
                        var response = respStream.Current;
                        var reqMsg = await handleUiActionsMessage(response);
                        if (reqMsg != null)
                        {
                            // Write the response message back to the server.
                            await call.RequestStream.WriteAsync(reqMsg);
                        }
                        else
                        {
                            log.Error("uiActionsWatch: Failed to build a valid response!");
                        }
                            

                    }
                }
            }
            catch (RpcException e)
            {
                // Attempt to re-Watch later
                log.Error("Agent helper client: UI Actions Exception: pid={0} exception={1}", _child?.Id, e.ToString());
                UIActionsStarted = false;

                await uiActionsWatchLater();
            }
        }

        /// <summary>
        /// Returns true when every condition reports ConditionIsMet, so a method with no conditions
        /// counts as met. For example, conditions [met, not met] give false, and the loop stops at
        /// the second entry.
        /// </summary>
        public static bool isUamConditionMet(UserAccessMethod uam)
        {
            Boolean allConditionsMet = true;
            for(int i = 0; i < uam.Conditions.Count; i++)
            {
                if (!uam.Conditions[i].ConditionIsMet)
                {
                    allConditionsMet = false;
                    break;
                }
            }
            return allConditionsMet;
        }

        /// <summary>
        /// Returns true when any condition has type gateway or gateway_with_session_recording; an
        /// empty list or other types give false.
        /// </summary>
        public static bool isGatewayConditionsUsed(UserAccessMethod uam)
        {
            Boolean gatewayConditions = false;
            for (int i = 0; i < uam.Conditions.Count; i++)
            {
                if (uam.Conditions[i].ConditionType == "gateway" || uam.Conditions[i].ConditionType == "gateway_with_session_recording")
                {
                    gatewayConditions = true;
                    break;
                }
            }
            return gatewayConditions;
        }
        
        /// <summary>
        /// Builds the reply to one UI action and fills only the field that matches the action case.
        /// It returns null when the login dialog is not confirmed, for a pending-access notice, and
        /// for any case not listed, so the caller sends nothing for those.
        /// </summary>
        private async Task<UIActionRequest> handleUiActionsMessage(UIActionResponse uiaResp)
        {
            UIActionRequest UIActionReq = null;

            log.Debug("handleUiActionsMessage: UIActionResponse: pid={0}, request_id={1}", _child.Id, uiaResp.Id);

            UIActionReq = new UIActionRequest();
            UIActionReq.Id = uiaResp.Id;

            // this is the main switch to see what the UIAction msg is
            switch (uiaResp.OneofActionCase)
            {
                case UIActionResponse.OneofActionOneofCase.AdcReq:
                    log.Debug("Got ADC Req UI Action!");
                    UIActionReq.AdcResp = new ADCredentialResponse();

                    var idList = new List<string>();
                    
                    // Copies the offered identities into a list for the login dialog.
                    foreach (string identity in uiaResp.AdcReq.AdIdentities)
                    {
                        idList.Add(identity);
                    }

                    var rdpLogin = new RDPLoginHandler(_dispatcher);
                    // On confirm, the chosen name and password are sent back; otherwise the case
                    // breaks out and the method returns null.
                    if (rdpLogin.Show(idList))
                    {
                        UIActionReq.AdcResp.AdIdentity = rdpLogin.Username;
                        UIActionReq.AdcResp.Password = rdpLogin.PasswordToString();
                        return UIActionReq;
                    }
                    break;
                case UIActionResponse.OneofActionOneofCase.UamReq:
                    log.Debug("Got UAM Req UI Action!");
                    UIActionReq.UamResp = new UserAccessMethodResponse();
                    var uamList = new List<UserAccessMethod>();
                    foreach (UserAccessMethod uam in uiaResp.UamReq.UserAccessMethods)
                    {
                        uamList.Add(uam);
                    }

                    // we have no choice, show a MessageBox explaning that we cannot access the server!
                    if (uamList.Count == 0)
                    {
                        // With no methods the user only sees the error box, and the reply carries
                        // the Id with an empty UamResp.
                        System.Windows.Forms.MessageBox.Show("You do not appear to be configured for any access methods for " + uiaResp.UamReq.ServerName + ".", "No Access Methods", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error );
                        return UIActionReq; // req id was all we needed!
                    }

                    // only one choice and the UAM is ready for use. NOTE: Check for gateway condition here.
                    if (uamList.Count == 1 && SyleLia.AgentHelper.isUamConditionMet(uiaResp.UamReq.UserAccessMethods[0]) && 
                        !SyleLia.AgentHelper.isGatewayConditionsUsed(uiaResp.UamReq.UserAccessMethods[0]))
                    {
                        // For example, a single method whose conditions are all met and none of
                        // gateway type is chosen as index 0 with no dialog. If it has a gateway
                        // condition, the dialog is shown even for one method.
                        UIActionReq.UamResp.SelectedIndex = 0;
                        UIActionReq.UamResp.Cancelled = false;
                        return UIActionReq;
                    }

                    // implement the user access method dialog via the dispatcher
                    var UAMHandler = new UserAccessMethodHandler(_dispatcher);
                    if (UAMHandler.Show(uamList, uiaResp.UamReq.ServerName))
                    {
                        UIActionReq.UamResp.SelectedIndex = UAMHandler.SelectedIndex;
                        UIActionReq.UamResp.Cancelled = false;
                        return UIActionReq;
                    }
                    else
                    {
                        // A dismissed dialog is reported as cancelled, with index -1.
                        UIActionReq.UamResp.SelectedIndex = -1;
                        UIActionReq.UamResp.Cancelled = true;
                        return UIActionReq;
                    }

                case UIActionResponse.OneofActionOneofCase.ConfirmWithWarningReq:
                    log.Debug("Got ConfirmWithWarning Action!");
                     UIActionReq.ConfirmWithWarningResp = new ConfirmWithWarningResponse();

                    System.Windows.Forms.DialogResult cwwResponse;
                    // Blocks until the user answers. The answer goes back as the text yes or no,
                    // and any other result as error.
                    cwwResponse = System.Windows.Forms.MessageBox.Show(uiaResp.ConfirmWithWarningReq.Message, "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                    switch (cwwResponse)
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            UIActionReq.ConfirmWithWarningResp.ActionText = "yes";
                            break;
                        case System.Windows.Forms.DialogResult.No:
                            UIActionReq.ConfirmWithWarningResp.ActionText = "no";
                            break;
                        default:
                            UIActionReq.ConfirmWithWarningResp.ActionText = "error";
                            break;
                    }

                    return UIActionReq;
                    
                case UIActionResponse.OneofActionOneofCase.ShowARPendingReq:
                    // Shows the pending-access dialog for the server; no reply follows, because
                    // the switch falls through to the null return.
                    var showARHandler = new ShowAccessRequestsHandler(_dispatcher);
                    showARHandler.Show(uiaResp.ShowARPendingReq.ServerName);
                    break;

            }

            return null;
            
        }

        /// <summary>
        /// Waits for a usable config, then asks the update service for the latest version. A
        /// DownloadVersion keeps the client and the response for the download step.
        /// </summary>
        async Task<IDullDownloader> IDullChecker.CheckForUpdate()
        {
            var uc = await updateClientAsync();
            var request = new LatestVersionRequest
            {
            };
            var response = await uc.LatestVersionAsync(request);
            if (!response.ShouldUpgrade)
            {
                return new NoUpdateAvailable();
            }
            return new DownloadVersion(uc, response);
        }

        /// <summary>
        /// Returns null on success. On an RpcException it returns the status detail when the code
        /// is Unknown, and otherwise the whole status text.
        /// </summary>
        public async Task<string> OpenDashboard(Account account)
        {
            var helperClient = await helperClientAsync();

            var request = new OpenDashboardRequest
            {
                AccountId = account.Id,
            };
            var grpcCall = helperClient.OpenDashboardAsync(request, new Metadata { });
            try
            {
                await grpcCall;
            }
            catch (RpcException e)
            {
                log.Error("OpenDashboard: RPC error: account={0}, exception={1}", account.ToString(), e.ToString());
                if (e.Status.StatusCode == StatusCode.Unknown)
                {
                    return e.Status.Detail;
                }
                else
                {
                    return e.Status.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Passes the URL to the helper and applies the same error-to-string rule as OpenDashboard.
        /// </summary>
        public async Task<string> HandleURL(string url)
        {
            var helperClient = await helperClientAsync();

            var request = new HandleURLRequest
            {
                URL = url
            };
            var grpcCall = helperClient.HandleURLAsync(request, new Metadata { });
            try
            {
                log.Debug("HandleURL: Trying to handle " + url);
                await grpcCall;
            }
            catch (RpcException e)
            {
                log.Error("HandleURL: RPC error: exception={0}", e.ToString());
                if (e.Status.StatusCode == StatusCode.Unknown)
                {
                    return e.Status.Detail;
                }
                else
                {
                    return e.Status.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Loops until a client can be built. Once _confUpdated is set, WaitAsync returns at once;
        /// after a restart resets it, callers wait for the new child's config.
        /// </summary>
        private async Task<UpdateClient> updateClientAsync()
        {
            UpdateClient uc;
            while (true)
            {
                await _confUpdated.WaitAsync();
                uc = updateClient();
                if (uc != null)
                {
                    break;
                }
            }
            return uc;
        }

        private async Task<Agent.AgentClient> helperClientAsync()
        {
            Agent.AgentClient hc;
            while (true)
            {
                await _confUpdated.WaitAsync();
                hc = helperClient();
                if (hc != null)
                {
                    break;
                }
            }
            return hc;
        }

        /// <summary>
        /// Returns null until a config with a CA exists. Each call makes a new client over the
        /// shared channel from clientChannel.
        /// </summary>
        private UpdateClient updateClient()
        {
            if (_conf == null || String.IsNullOrEmpty(_conf.CA))
            {
                return null;
            }
            return new UpdateClient(clientChannel());
        }
        
        /// <summary>
        /// Applies the same rule as updateClient, but for the helper service.
        /// </summary>
        private Agent.AgentClient helperClient()
        {
            if (_conf == null || String.IsNullOrEmpty(_conf.CA))
            {
                return null;
            }
            return new Agent.AgentClient(clientChannel());
        }
    }
}
