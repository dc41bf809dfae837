using Azure.Storage;
using Azure.Storage.Blobs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PalidinUpdaterManager.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace PALIDIN.Tests.Updater
{
    /// <summary>
    /// The enterprise API stand-in (stubs/EnterpriseApi) run under Mono on a free port with a temp data folder.
    /// </summary>
    public sealed class ApiStandIn : IDisposable
    {
        public readonly string Url;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "palidin-api-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public ApiStandIn()
        {
            int port = FreePort();
            process = Start("mono", $"\"{Repo("stubs/EnterpriseApi/bin/Release/net48/EnterpriseApi.exe")}\" --port {port} --data \"{Data}\"");
            Url = "http://127.0.0.1:" + port;
            WaitForPort(port);
        }

        /// <summary>Writes a record into the data folder, as stubs/installer or the portal would.</summary>
        public void Put(string collection, object id, object record)
        {
            Directory.CreateDirectory(Path.Combine(Data, collection));
            File.WriteAllText(Path.Combine(Data, collection, id + ".json"), JsonConvert.SerializeObject(record));
        }

        public JObject Get(string collection, object id)
        {
            string path = Path.Combine(Data, collection, id + ".json");
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : null;
        }

        public void Dispose()
        {
            Stop(process);
            Directory.Delete(Data, true);
        }

        /// <summary>A path of the work tree, found from the test assembly's folder.</summary>
        public static string Repo(string path)
        {
            string dir = Path.GetDirectoryName(typeof(ApiStandIn).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "PALIDIN.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, path);
        }

        /// <summary>Installs into the install and run folders as stubs/installer does, with its options.</summary>
        public static void Install(string install, string run, string options) =>
            Start("bash", $"\"{Repo("stubs/installer/install.sh")}\" \"{install}\" \"{run}\" {options}").WaitForExit();

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Process Start(string file, string args)
        {
            var process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true });
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            return process;
        }

        public static void WaitForPort(int port)
        {
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("nothing listens on port " + port);
        }

        public static void Stop(Process process)
        {
            try
            {
                process.Kill();
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    /// <summary>
    /// Azurite's blob service (npm package azurite: azurite-blob on the PATH, or installed in .run/npm) on a free
    /// port with a temp folder, with the container "palidin-updates" the updater downloads from.
    /// </summary>
    public sealed class Azurite : IDisposable
    {
        public const string Account = "devstoreaccount1";
        public const string Key = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";
        public readonly string ContainerUrl;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "palidin-azurite-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public Azurite()
        {
            string exe = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(':').Select(d => Path.Combine(d, "azurite-blob")).FirstOrDefault(File.Exists)
                ?? ApiStandIn.Repo(".run/npm/node_modules/.bin/azurite-blob");
            int port = ApiStandIn.FreePort();
            Directory.CreateDirectory(folder);
            process = ApiStandIn.Start(exe, $"--blobHost 127.0.0.1 --blobPort {port} --location \"{folder}\" --silent --skipApiVersionCheck --disableTelemetry");
            ApiStandIn.WaitForPort(port);
            ContainerUrl = $"http://127.0.0.1:{port}/{Account}/palidin-updates";
            Container.CreateIfNotExists();
        }

        public BlobContainerClient Container => new BlobContainerClient(new Uri(ContainerUrl), new StorageSharedKeyCredential(Account, Key));

        /// <summary>
        /// Runs code in an application domain whose configuration file holds the given settings besides this
        /// run's own configuration, as the exe's .config holds them (Mono does not reload changed settings).
        /// </summary>
        public static T InDomain<T>(Func<UpdaterRun, T> use, params (string Key, string Value)[] settings)
        {
            XDocument config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            config.Root.AddFirst(new XElement("appSettings", settings.Select(s => new XElement("add", new XAttribute("key", s.Key), new XAttribute("value", s.Value)))));
            string file = Path.Combine(Path.GetTempPath(), "palidin-settings-" + Guid.NewGuid().ToString("N") + ".config");
            config.Save(file);
            AppDomain domain = AppDomain.CreateDomain(file, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            try
            {
                return use((UpdaterRun)domain.CreateInstanceAndUnwrap(typeof(UpdaterRun).Assembly.FullName, typeof(UpdaterRun).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(file);
            }
        }

        public void Dispose()
        {
            ApiStandIn.Stop(process);
            Directory.Delete(folder, true);
        }
    }

    /// <summary>The updater's steps, called in the application domain that holds the settings.</summary>
    public sealed class UpdaterRun : MarshalByRefObject
    {
        public bool DownloadBlob(Guid unitKey, string engine, string url, string licenseKey) =>
            AzureBlobManager.DownloadBlobAsync(unitKey, engine, url, licenseKey).GetAwaiter().GetResult();
    }
}
