// Part of the stand-in for the helper service sft.exe (see Program.cs): its data folder.
using System;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using SyleLia.RPC.Helper;
using SyleLia.RPC.Update;

namespace SftStandIn
{
    /// <summary>
    /// accounts.json (a GetAccountsResponse) and update.json (a LatestVersionResponse) in protobuf
    /// JSON; inbox/, whose *.json files are each taken once, in name order; requests.log, one line
    /// per request received.
    /// </summary>
    class DataFolder
    {
        private static readonly JsonParser parser = new JsonParser(JsonParser.Settings.Default
            .WithTypeRegistry(TypeRegistry.FromFiles(HelperReflection.Descriptor, UpdateReflection.Descriptor)));
        private static readonly JsonFormatter formatter = new JsonFormatter(JsonFormatter.Settings.Default.WithFormatDefaultValues(true));
        private readonly object _logLock = new object();

        public DataFolder(string path)
        {
            Path = Directory.CreateDirectory(path).FullName;
            Directory.CreateDirectory(Inbox);
        }

        public string Path { get; }

        public string Inbox => System.IO.Path.Combine(Path, "inbox");

        public string AccountsFile => System.IO.Path.Combine(Path, "accounts.json");

        public string UpdateFile => System.IO.Path.Combine(Path, "update.json");

        public string RequestsLog => System.IO.Path.Combine(Path, "requests.log");

        /// <summary>The file's text, or null when there is no such file.</summary>
        public static string Text(string file)
        {
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        /// <summary>The message in the file, or an empty message when there is no such file.</summary>
        public T Read<T>(string file) where T : IMessage, new()
        {
            var text = Text(file);
            return text == null ? new T() : parser.Parse<T>(text);
        }

        /// <summary>
        /// Takes the first inbox file, in name order, whose name starts with prefix: removes it and
        /// gives its message, or null when there is none.
        /// </summary>
        public T Take<T>(string prefix) where T : class, IMessage, new()
        {
            var file = Directory.GetFiles(Inbox, prefix + "*.json").OrderBy(name => name, StringComparer.Ordinal).FirstOrDefault();
            if (file == null)
            {
                return null;
            }
            var text = File.ReadAllText(file);
            File.Delete(file);
            Console.Error.WriteLine("sft stand-in: took {0}", file);
            return parser.Parse<T>(text);
        }

        public void Record(string method, IMessage request)
        {
            lock (_logLock)
            {
                File.AppendAllText(RequestsLog, method + " " + formatter.Format(request) + "\n");
            }
        }
    }
}
