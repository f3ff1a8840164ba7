/*
 * Runs the app's programs as separate Mono processes, each with a fresh data folder. The tests
 * check two ways the app ends: Exit in the tray must also end the helper, and
 * --register-url-handler must write its registry keys and exit with 0. Both wait at most 30
 * seconds for an exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SyleLia.Tests
{
    public class ExitTests
    {
        private static Process run(string program, string arguments, DataFolder data)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = arguments == "exit-path",
            };
            // Mono keeps its registry under HOME, so the keys checked later land in the data
            // folder.
            info.EnvironmentVariables["HOME"] = data.Path;
            info.EnvironmentVariables["SFT_STUB_DIR"] = data.Path;
            return Process.Start(info);
        }

        private static bool running(int pid)
        {
            try
            {
                // GetProcessById throws ArgumentException when no process has that id, which
                // counts as ended.
                return !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        [Fact]
        public void TrayExitEndsTheHelper()
        {
            using (var app = run("SyleLia.Tests.exe", "exit-path", new DataFolder()))
            {
                string line;
                var helper = 0;
                // Skips output lines until one parses as an integer, the helper's process id.
                while ((line = app.StandardOutput.ReadLine()) != null && !int.TryParse(line, out helper))
                {
                }
                Assert.NotNull(line);
                // Drains the rest of stdout without awaiting, so that the child is not stalled by
                // a full pipe.
                app.StandardOutput.ReadToEndAsync();
                Assert.True(app.WaitForExit(30000));
                // The exit-path program returns 1 if OnExit comes back, so exit code 0 shows that
                // the tray's Exit ended the process itself.
                Assert.Equal(0, app.ExitCode);
                DataFolder.WaitUntil(() => !running(helper), "the helper has ended");
            }
        }

        [Fact]
        public void RegisterURLHandlerWritesTheKeysAndExits()
        {
            var data = new DataFolder();
            using (var app = run("SyleLia.exe", "--register-url-handler", data))
            {
                Assert.True(app.WaitForExit(30000));
                Assert.Equal(0, app.ExitCode);
            }
            var command = Path.Combine(data.Path, ".mono/registry/CurrentUser/software/classes/sylelia/shell/open/command/values.xml");
            Assert.Contains("--url", File.ReadAllText(command));
        }
    }
}
