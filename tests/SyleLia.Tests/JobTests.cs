using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Task = System.Threading.Tasks.Task;
using System.Windows.Forms;
using SyleLia.RPC.Helper;
using Xunit;

namespace SyleLia.Tests
{
    /// <summary>
    /// The jobs that run under Mono, through the app as the program builds it and the helper
    /// stand-in, with no dialog on screen.
    /// </summary>
    [Collection("app")]
    public class JobTests
    {
        private readonly App app;

        public JobTests(App app)
        {
            this.app = app;
        }

        private void waitForDefaultAccount(string humanName)
        {
            // Polls for up to 30 seconds. DefaultAccount may be null while an update is pending.
            DataFolder.WaitUntil(() => app.Context.DefaultAccount?.HumanName == humanName, "the default account is " + humanName);
        }

        [Fact]
        public void AccountsReachTheTrayAtStartAndOnEveryUpdate()
        {
            var tray = DataFolder.Field<SysTray>(app.Context, "tray");
            app.Data.Write("accounts.json", DataFolder.Accounts);
            waitForDefaultAccount("Ada at Example");
            Assert.Equal("Ada at Example", DataFolder.Field<MenuItem>(tray, "accountMenuItem").Text);
            Assert.True(DataFolder.Field<MenuItem>(tray, "openDashboardMenuItem").Visible);

            // No account here has isDefault, so the app must end up with a null default account.
            // The tray must then show "Not enrolled" and hide the dashboard item.
            app.Data.Write("accounts.json", "{\"accounts\":[{\"id\":\"a2\",\"humanName\":\"Grace at Example\"}]}");
            DataFolder.WaitUntil(() => app.Context.DefaultAccount == null && app.Context.Accounts.Count == 1, "the update without a default account arrives");
            Assert.Equal("Not enrolled", DataFolder.Field<MenuItem>(tray, "accountMenuItem").Text);
            Assert.False(DataFolder.Field<MenuItem>(tray, "openDashboardMenuItem").Visible);
        }

        [Fact]
        public async Task OpenDashboardAndHandleURLReachTheHelper()
        {
            app.Data.Write("accounts.json", DataFolder.Accounts);
            waitForDefaultAccount("Ada at Example");
            ((ISysTrayDelegate)app.Context).OnOpenDashboard();
            DataFolder.WaitUntil(() => app.Data.Requests<OpenDashboardRequest>("OpenDashboard").Any(r => r.AccountId == "a1"), "OpenDashboard for a1 is recorded");
            Assert.Contains("NotFound", await app.Agent.OpenDashboard(new Account { Id = "gone" }));

            // Null means success. For a rejected URL the agent returns the status detail as it
            // stands.
            Assert.Null(await app.Agent.HandleURL("sylelia://example.com/t/team/a/server/rdp"));
            Assert.Equal("unsupported URL: https://example.com", await app.Agent.HandleURL("https://example.com"));
            Assert.Equal(new[] { "sylelia://example.com/t/team/a/server/rdp", "https://example.com" },
                app.Data.Requests<HandleURLRequest>("HandleURL").Select(r => r.URL));
        }

        [Fact]
        public void OpenTerminalRunsTheCommandThroughPowerShell()
        {
            var marker = Path.Combine(app.Data.Path, "terminal.txt");
            // A watch event whose payload carries a shell command. The command writes the marker
            // file, and the test waits for its exact text.
            app.Data.Write("inbox/watch-terminal.json", "{\"eventType\":\"WET_OPEN_TERMINAL\",\"payload\":{\"@type\":\"type.googleapis.com/helper.OpenTerminalPayload\",\"Command\":\"echo terminal ran > '" + marker + "'\"}}");
            DataFolder.WaitUntil(() => File.Exists(marker) && File.ReadAllText(marker) == "terminal ran\n", "the terminal command has run");
        }

        [Fact]
        public void UIActionsAreAnsweredAlsoAfterTheHelperIsRespawned()
        {
            Process first = null;
            for (var id = 1; id <= 2; id++)
            {
                app.Data.Write("inbox/ui-" + id + ".json", "{\"id\":\"" + id + "\",\"uamReq\":{\"serverName\":\"server\",\"userAccessMethods\":[{\"shortText\":\"direct\",\"conditions\":[{\"conditionType\":\"mfa\",\"conditionIsMet\":true}]}]}}");
                DataFolder.WaitUntil(() => app.Data.Requests<UIActionRequest>("UIActions").Any(r => r.Id == id), "UI action " + id + " is answered");
                var answer = app.Data.Requests<UIActionRequest>("UIActions").Single(r => r.Id == id).UamResp;
                Assert.Equal(0, answer.SelectedIndex);
                Assert.False(answer.Cancelled);

                // After the first answer the helper process is killed once. The second action then
                // has to be answered through the respawned helper.
                if (first == null)
                {
                    first = DataFolder.Field<Process>(app.Agent, "_child");
                    first.Kill();
                    DataFolder.WaitUntil(() => DataFolder.Field<Process>(app.Agent, "_child") != first, "the helper is respawned");
                }
            }
            Assert.Equal(2, app.Data.Requests<UIActionRequest>("UIActions").Count(r => r.Start != null));
            app.WaitForWatch();
        }

        [Fact]
        public void AConfigLineWithoutCARespawnsTheHelperAndCallsStillGetAClient()
        {
            var first = DataFolder.Field<Process>(app.Agent, "_child");
            // Feeds the agent a config line without a CA, as if the helper had printed it. The
            // agent should then respawn the helper.
            typeof(AgentHelper).GetMethod("handleChildLine", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Agent, new object[] { "{\"address\":\"localhost:1\"}" });
            // Runs the call on another task so that the wait can be capped at 30 seconds. The call
            // must finish even while the helper is being replaced.
            var call = Task.Run(() => app.Agent.HandleURL("sylelia://example.com/t/team/a/server/rdp"));
            Assert.True(call.Wait(30000), "HandleURL got a client");
            DataFolder.WaitUntil(() => DataFolder.Field<Process>(app.Agent, "_child") != first, "the helper is respawned");
            app.WaitForWatch();
        }
    }
}
