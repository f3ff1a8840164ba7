/*
 * Runs update checks through a live AgentHelper that UpdateHelper sets up once per test class.
 * Tests steer what the helper offers by writing update.json into the shared data folder, and count
 * the LatestVersion requests recorded there. UpdateTests reaches the agent only through
 * IDullChecker and deletes update.json before each test, so every test starts with no update
 * offered.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Threading;
using Grpc.Core;
using SyleLia.Interfaces;
using SyleLia.RPC.Update;
using SyleLia.Services;
using SyleLia.ViewModels;
using Xunit;
using Task = System.Threading.Tasks.Task;

namespace SyleLia.Tests
{
    /// <summary>
    /// An AgentHelper and its helper with a data folder of their own. The app's own delegate
    /// answers the helper's update events through the WPF Dispatcher, which Mono lacks, so this
    /// helper's delegate passes over every event.
    /// </summary>
    public sealed class UpdateHelper : IDisposable
    {
        public readonly DataFolder Data = new DataFolder();
        internal readonly AgentHelper Agent = new AgentHelper(Dispatcher.CurrentDispatcher);

        public UpdateHelper()
        {
            // Data.Use runs before RunWithDelegate, and Wait blocks until the returned task
            // completes, so tests get an agent whose start has finished.
            Data.Use();
            Agent.RunWithDelegate(new QuietDelegate()).Wait();
        }

        public void Dispose()
        {
            // xUnit disposes the fixture once, after all tests in the class have run.
            Agent.Close();
        }

        private class QuietDelegate : IAgentDelegate
        {
            public void HandleAccountList(Google.Protobuf.Collections.RepeatedField<RPC.Helper.Account> accounts)
            {
            }

            public void UpdateAvailable()
            {
            }

            public void HandleOpenTerminal(string cmd)
            {
            }
        }
    }

    public class UpdateTests : IClassFixture<UpdateHelper>
    {
        private readonly DataFolder data;
        private readonly IDullChecker checker;

        public UpdateTests(UpdateHelper helper)
        {
            data = helper.Data;
            checker = helper.Agent;
            // xUnit builds a new UpdateTests for each test, so this delete runs before every test
            // while the fixture stays shared; File.Delete does nothing when the file is absent.
            File.Delete(Path.Combine(data.Path, "update.json"));
        }

        [Fact]
        public async Task CheckForUpdateAndDownloadFollowTheHelper()
        {
            Assert.IsType<NoUpdateAvailable>(await checker.CheckForUpdate());

            data.Write("update.json", "{\"shouldUpgrade\":true,\"version\":\"2.0.0\",\"releaseNotes\":\"<p>New</p>\"}");
            var downloader = await checker.CheckForUpdate();
            Assert.Equal("<p>New</p>", downloader.ReleaseNotes);
            var installer = await downloader.Download(CancellationToken.None);
            // The installer lands in the data folder under a name built from the offered version,
            // here installer-2.0.0.sh.
            Assert.Equal(Path.Combine(data.Path, "installer-2.0.0.sh"), installer);
            Assert.True(File.Exists(installer));

            // The helper prepares only the version it offers now.
            data.Write("update.json", "{\"shouldUpgrade\":true,\"version\":\"3.0.0\"}");
            var refused = await Assert.ThrowsAsync<RpcException>(() => downloader.Download(CancellationToken.None));
            Assert.Equal(StatusCode.InvalidArgument, refused.StatusCode);
        }

        [Fact]
        public async Task RemindMeLaterQuietsBackgroundChecks()
        {
            var updater = new DullUpdater(Dispatcher.CurrentDispatcher);
            // Comparing against a starting count keeps the test independent of requests the shared
            // agent made earlier.
            Func<int> asked = () => data.Requests<LatestVersionRequest>("LatestVersion").Length;
            var before = asked();
            await updater.Check(checker, force: false);
            Assert.Equal(before + 1, asked());

            // Remind me later on a view model built over this updater silences the next non-forced
            // check, so the count stays at before + 1.
            new UpdateMainWindowViewModel(updater, new NoUpdateAvailable(), () => { }).RemindMeLaterCommand.Execute(null);
            await updater.Check(checker, force: false);
            Assert.Equal(before + 1, asked());
        }
    }
}
