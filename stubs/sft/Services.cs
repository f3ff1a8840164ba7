// Part of the stand-in for the helper service sft.exe (see Program.cs): the two services it serves.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Grpc.Core;
using SyleLia.RPC.Helper;
using SyleLia.RPC.Update;
using Task = System.Threading.Tasks.Task;
using HelperWatchEvent = SyleLia.RPC.Helper.WatchEvent;
using HelperWatchRequest = SyleLia.RPC.Helper.WatchRequest;
using UpdateWatchEvent = SyleLia.RPC.Update.WatchEvent;
using UpdateWatchRequest = SyleLia.RPC.Update.WatchRequest;

namespace SftStandIn
{
    static class Services
    {
        /// <summary>How often the streams look at the data folder.</summary>
        private const int PollMilliseconds = 200;

        /// <summary>helper.Agent, without the methods the app never calls.</summary>
        public static ServerServiceDefinition Agent(DataFolder data)
        {
            return ServerServiceDefinition.CreateBuilder()
                .AddMethod(SyleLia.RPC.Helper.Agent.__Method_GetAccounts, (GetAccountsRequest request, ServerCallContext context) =>
                    Task.FromResult(data.Read<GetAccountsResponse>(data.AccountsFile)))
                .AddMethod(SyleLia.RPC.Helper.Agent.__Method_Watch, async (HelperWatchRequest request, IServerStreamWriter<HelperWatchEvent> stream, ServerCallContext context) =>
                {
                    // accounts.json changing gives WET_ACCOUNTS_UPDATE; inbox watch-*.json files are sent as they are.
                    var accounts = DataFolder.Text(data.AccountsFile);
                    while (!context.CancellationToken.IsCancellationRequested)
                    {
                        var now = DataFolder.Text(data.AccountsFile);
                        if (now != accounts)
                        {
                            accounts = now;
                            await stream.WriteAsync(new HelperWatchEvent { EventType = SyleLia.RPC.Helper.WatchEventType.WetAccountsUpdate });
                        }
                        var watchEvent = data.Take<HelperWatchEvent>("watch-");
                        if (watchEvent != null)
                        {
                            await stream.WriteAsync(watchEvent);
                        }
                        await Task.Delay(PollMilliseconds);
                    }
                })
                .AddMethod(SyleLia.RPC.Helper.Agent.__Method_OpenDashboard, (OpenDashboardRequest request, ServerCallContext context) =>
                {
                    data.Record("OpenDashboard", request);
                    if (!data.Read<GetAccountsResponse>(data.AccountsFile).Accounts.Any(account => account.Id == request.AccountId))
                    {
                        throw new RpcException(new Status(StatusCode.NotFound, "no account " + request.AccountId));
                    }
                    return Task.FromResult(new OpenDashboardResponse());
                })
                .AddMethod(SyleLia.RPC.Helper.Agent.__Method_HandleURL, (HandleURLRequest request, ServerCallContext context) =>
                {
                    data.Record("HandleURL", request);
                    if (!request.URL.StartsWith("sylelia://", StringComparison.Ordinal))
                    {
                        throw new RpcException(new Status(StatusCode.Unknown, "unsupported URL: " + request.URL));
                    }
                    return Task.FromResult(new HandleURLResponse());
                })
                .AddMethod(SyleLia.RPC.Helper.Agent.__Method_UIActions, async (IAsyncStreamReader<UIActionRequest> requests, IServerStreamWriter<UIActionResponse> responses, ServerCallContext context) =>
                {
                    // Inbox ui-*.json files are sent once this stream's Start has arrived.
                    var started = new TaskCompletionSource<bool>();
                    var reading = Task.Run(async () =>
                    {
                        while (await requests.MoveNext())
                        {
                            data.Record("UIActions", requests.Current);
                            if (requests.Current.OneofActionCase == UIActionRequest.OneofActionOneofCase.Start)
                            {
                                started.TrySetResult(true);
                            }
                        }
                    });
                    if (await Task.WhenAny(started.Task, reading) == reading)
                    {
                        return;
                    }
                    while (!context.CancellationToken.IsCancellationRequested && !reading.IsCompleted)
                    {
                        var action = data.Take<UIActionResponse>("ui-");
                        if (action != null)
                        {
                            await responses.WriteAsync(action);
                        }
                        await Task.Delay(PollMilliseconds);
                    }
                })
                .Build();
        }

        /// <summary>update.Update</summary>
        public static ServerServiceDefinition Update(DataFolder data)
        {
            return ServerServiceDefinition.CreateBuilder()
                .AddMethod(SyleLia.RPC.Update.Update.__Method_Watch, async (UpdateWatchRequest request, IServerStreamWriter<UpdateWatchEvent> stream, ServerCallContext context) =>
                {
                    // update.json appearing or changing gives UPDATE_AVAILABLE.
                    var update = DataFolder.Text(data.UpdateFile);
                    while (!context.CancellationToken.IsCancellationRequested)
                    {
                        var now = DataFolder.Text(data.UpdateFile);
                        if (now != update && now != null)
                        {
                            await stream.WriteAsync(new UpdateWatchEvent { EventType = SyleLia.RPC.Update.WatchEventType.UpdateAvailable });
                        }
                        update = now;
                        await Task.Delay(PollMilliseconds);
                    }
                })
                .AddMethod(SyleLia.RPC.Update.Update.__Method_LatestVersion, (LatestVersionRequest request, ServerCallContext context) =>
                {
                    data.Record("LatestVersion", request);
                    return Task.FromResult(data.Read<LatestVersionResponse>(data.UpdateFile));
                })
                .AddMethod(SyleLia.RPC.Update.Update.__Method_Prepare, async (PrepareRequest request, IServerStreamWriter<PrepareEvent> stream, ServerCallContext context) =>
                {
                    data.Record("Prepare", request);
                    var latest = data.Read<LatestVersionResponse>(data.UpdateFile);
                    if (latest.Version == "" || request.Version != latest.Version)
                    {
                        throw new RpcException(new Status(StatusCode.InvalidArgument, "no version " + request.Version + " to prepare"));
                    }
                    await stream.WriteAsync(new PrepareEvent { EventType = PrepareEventType.Downloading });
                    await stream.WriteAsync(new PrepareEvent { EventType = PrepareEventType.Verifying });
                    // The installer records that it ran.
                    var installer = Path.Combine(data.Path, "installer-" + request.Version + ".sh");
                    File.WriteAllText(installer, "#!/bin/sh\necho 'installer ran " + request.Version + "' >> '" + data.RequestsLog + "'\n");
                    System.Diagnostics.Process.Start("chmod", "+x '" + installer + "'").WaitForExit();
                    await stream.WriteAsync(new PrepareEvent { EventType = PrepareEventType.Done, InstallerPath = installer });
                })
                .Build();
        }
    }
}
