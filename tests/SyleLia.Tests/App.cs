using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Google.Protobuf;
using Xunit;

// The helper stand-in takes its data folder from the environment, so one app starts at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyleLia.Tests
{
    /// <summary>
    /// A fresh data folder for the helper stand-in (SFT_STUB_DIR), with stubs/ first on PATH.
    /// </summary>
    public class DataFolder
    {
        public const string Accounts = "{\"accounts\":[{\"id\":\"a1\",\"humanName\":\"Ada at Example\",\"isDefault\":true},{\"id\":\"a2\",\"humanName\":\"Grace at Example\"}]}";

        public readonly string Path = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sylelia-tests-" + Guid.NewGuid().ToString("N"), "inbox")).Parent.FullName;

        /// <summary>Makes this the folder of the helpers that this process starts from now on.</summary>
        public void Use()
        {
            var stubs = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("SFT_STUB_DIR", Path);
            Environment.SetEnvironmentVariable("PATH", stubs + System.IO.Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>Writes the file whole, as the stand-in must never read half of it.</summary>
        public void Write(string name, string text)
        {
            var file = System.IO.Path.Combine(Path, name);
            File.WriteAllText(file + ".tmp", text);
            File.Delete(file);
            File.Move(file + ".tmp", file);
        }

        /// <summary>The requests of one method that the stand-in recorded, in order.</summary>
        public T[] Requests<T>(string method) where T : IMessage, new()
        {
            var log = System.IO.Path.Combine(Path, "requests.log");
            return (File.Exists(log) ? File.ReadAllLines(log) : new string[0])
                .Where(line => line.StartsWith(method + " "))
                .Select(line => JsonParser.Default.Parse<T>(line.Substring(method.Length + 1)))
                .ToArray();
        }

        public static void WaitUntil(Func<bool> condition, string what)
        {
            for (var until = DateTime.UtcNow.AddSeconds(30); !condition(); Thread.Sleep(100))
            {
                Assert.True(DateTime.UtcNow < until, "timed out waiting until " + what);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    /// <summary>
    /// The app as Program.StartApplication builds it, without its message loop, and its helper.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly DataFolder Data = new DataFolder();
        internal readonly AppContext Context = new AppContext();

        public App()
        {
            Data.Use();
            Data.Write("accounts.json", DataFolder.Accounts);
            Context.Init(new[] { "SyleLia.exe" });
            WaitForWatch();
        }

        /// <summary>
        /// Waits until the app watches its helper, so that the helper reports the changes made
        /// from now on. The marker is an event the app passes over.
        /// </summary>
        public void WaitForWatch()
        {
            Data.Write("inbox/watch-0.json", "{\"eventType\":\"WET_TASKS_UPDATE\"}");
            DataFolder.WaitUntil(() => !File.Exists(System.IO.Path.Combine(Data.Path, "inbox/watch-0.json")), "the app watches the helper");
        }

        internal AgentHelper Agent => DataFolder.Field<AgentHelper>(Context, "agent");

        public void Dispose()
        {
            Agent.Close();
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App>
    {
    }
}
