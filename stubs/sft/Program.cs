// Stand-in for the helper service sft.exe, which is outside this project and cannot be had.
// `sft.exe _helper_service` makes a throwaway CA with a server and a client certificate, serves the
// helper.Agent and update.Update services over mutual TLS on localhost, and prints its connection
// settings as one JSON line on stdout. Its answers come from files in the data folder
// (SFT_STUB_DIR), and it records the requests it receives in requests.log there.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Grpc.Core;
using Newtonsoft.Json;

namespace SftStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "_helper_service")
            {
                Console.Error.WriteLine("usage: sft.exe _helper_service");
                return 2;
            }

            var data = new DataFolder(Environment.GetEnvironmentVariable("SFT_STUB_DIR") ?? Path.Combine(Path.GetTempPath(), "sft-stub"));
            var certificates = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sft-stub-certs-" + Guid.NewGuid().ToString("N"))).FullName;
            makeCertificates(certificates);
            Func<string, string> read = name => File.ReadAllText(Path.Combine(certificates, name));

            var credentials = new SslServerCredentials(
                new[] { new KeyCertificatePair(read("server.pem"), read("server.key")) },
                read("ca.pem"),
                SslClientCertificateRequestType.RequestAndRequireAndVerify);
            var server = new Server
            {
                Services = { Services.Agent(data), Services.Update(data) },
                Ports = { new ServerPort("localhost", 0, credentials) },
            };
            server.Start();

            Console.WriteLine(JsonConvert.SerializeObject(new
            {
                address = "localhost:" + server.Ports.First().BoundPort,
                ca = read("ca.pem"),
                certificate = read("client.pem"),
                private_key = read("client.key"),
            }));
            Directory.Delete(certificates, true);
            Console.Error.WriteLine("sft stand-in: serving, data folder {0}", data.Path);

            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void makeCertificates(string folder)
        {
            File.WriteAllText(Path.Combine(folder, "server.ext"), "subjectAltName=DNS:localhost\n");
            const string key = "-newkey ec -pkeyopt ec_paramgen_curve:prime256v1 -nodes";
            openssl(folder, "req -x509 " + key + " -keyout ca.key -out ca.pem -days 2 -subj /CN=sft-stand-in-ca");
            foreach (var name in new[] { "server", "client" })
            {
                openssl(folder, "req " + key + " -keyout " + name + ".key -out " + name + ".csr -subj /CN=" + (name == "server" ? "localhost" : "sylelia-client"));
                openssl(folder, "x509 -req -in " + name + ".csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 2 -out " + name + ".pem"
                    + (name == "server" ? " -extfile server.ext" : ""));
            }
        }

        private static void openssl(string folder, string arguments)
        {
            var info = new ProcessStartInfo("openssl", arguments)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(info))
            {
                var errors = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception("openssl " + arguments + " failed: " + errors.Result);
                }
            }
        }
    }
}
