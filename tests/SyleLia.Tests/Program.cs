using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace SyleLia.Tests
{
    static class Program
    {
        /// <summary>
        /// `SyleLia.Tests.exe exit-path`: starts the app as Program.StartApplication does, prints
        /// its helper's process id once the helper is online, then chooses Exit in the tray, which
        /// ends this process. ExitTests runs it.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "exit-path")
            {
                Console.Error.WriteLine("usage: SyleLia.Tests.exe exit-path");
                return 2;
            }
            var context = new AppContext();
            context.Init(new[] { "SyleLia.exe" });
            var agent = DataFolder.Field<AgentHelper>(context, "agent");
            DataFolder.WaitUntil(() => DataFolder.Field<object>(agent, "_conf") != null, "the helper is online");
            Console.WriteLine(DataFolder.Field<Process>(agent, "_child").Id);

            var tray = DataFolder.Field<SysTray>(context, "tray");
            typeof(SysTray).GetMethod("OnExit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, new object[] { tray, EventArgs.Empty });
            return 1;
        }
    }
}
