/*
 * Checks how the program starts, in two ways. The first runs inside the test process on the main
 * window that the Sentinel collection shares, and checks its tabs, its version and expiry labels,
 * and which document engine the private InitializeDocEngine picks from the registry value and the
 * unit record held by ApiStandIn. The second copies the built DaldaLor binaries into a temp
 * install folder, gives it a Mono registry folder and a config that points at ApiStandIn, and
 * launches it under mono with command-line options. It then reads back the licence file the
 * program rewrote. Chosen restores Program.ENGINE, TenantDetails and the registry value
 * afterwards, so later tests in the collection see them unchanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.DocEngines.Drarimex;
using DaldaLor.Utils;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using PALIDIN.Tests.Sentinel;
using PALIDIN.Tests.Updater;
using Telerik.WinControls.UI;
using Xunit;

namespace PALIDIN.Tests.Start
{
    /// <summary>
    /// The main window as the program opens it. It is the window of the Sentinel collection: a second
    /// main window in the same process would meet the instance mutex of the first and end the run.
    /// </summary>
    [Collection("Sentinel")]
    public class MainWindowTests : IClassFixture<ApiStandIn>
    {
        /// <summary>
        /// Window fixture shared by the whole Sentinel collection; every read of its controls goes
        /// through app.OnUi or app.Label.
        /// </summary>
        private readonly SentinelApp app;
        private readonly ApiStandIn api;

        public MainWindowTests(SentinelApp app, ApiStandIn api)
        {
            this.app = app;
            this.api = api;
        }

        [Fact]
        public void MainWindowOpensWithItsFiveTabsAndVersion()
        {
            // Find searches all child controls; indexing [0] throws if no control named rpvTop
            // exists, so a missing tab view fails here.
            var tabs = (RadPageView)app.OnUi(() => app.Form.Controls.Find("rpvTop", true)[0]);

            foreach (string page in new[] { "pvpHomeParent", "pvpResultsParent", "pvpSettingsParent", "pvpExportsParent", "pvpSupportParent" })
            {
                Assert.NotNull(app.OnUi(() => tabs.Pages[page]));
            }
            Assert.Equal("PALIDIN v." + Program.RELEASE_VERSION, app.Label("lblVersion"));
            // The AssureID licence's maintenance has expired.
            Assert.Contains("Your License has EXPIRED", app.StartMessage);
            // The two leading spaces are part of the label's expected text.
            Assert.Equal("  LICENSE EXPIRED!", app.Label("lblExpDate"));
        }

        /// <summary>The engine InitializeDocEngine picks with the given registry value and the API's answer.</summary>
        private IDocEngine Chosen(string registryEngine, string apiEngine)
        {
            // A unit record stored under the key the program reads makes the API answer apiEngine
            // for this machine; a null apiEngine is stored as a null Engine.
            Guid unit = QUATAVOUtility.GetPALIDINUnitKey();
            api.Put("units", unit, new { UnitId = unit, Engine = apiEngine });
            // Saves the global engine and tenant first, because InitializeDocEngine overwrites
            // Program.ENGINE on the window that the other tests share.
            IDocEngine before = Program.ENGINE;
            TenantDetails tenant = TenantDetailsManager.TenantDetails;
            // The old value is kept so the finally block can put it back; passing null removes the
            // value instead of setting it.
            object installed = SetDocEngine(registryEngine);
            try
            {
                // A base-edition tenant whose enterprise endpoint is the API's URL, so the engine
                // lookup can reach the API.
                TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.BASE_EDITION, EnterpriseEndpoint = api.Url };
                // Reflection is needed because the method is private; it runs on the live form,
                // and any exception arrives wrapped in TargetInvocationException.
                typeof(MainForm2).GetMethod("InitializeDocEngine", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Form, null);
                // The return value is read before the finally block restores Program.ENGINE.
                return Program.ENGINE;
            }
            finally
            {
                Program.ENGINE = before;
                TenantDetailsManager.TenantDetails = tenant;
                SetDocEngine(installed);
            }
        }

        /// <summary>Sets (or, for null, removes) the registry's DOCENGINE value and answers the value it held.</summary>
        private static object SetDocEngine(object value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY))
            {
                object held = key.GetValue(KeyStrings.DOC_ENGINE);
                // Passing false lets an absent value be deleted without an exception, so restoring
                // a missing original value works.
                if (value == null) key.DeleteValue(KeyStrings.DOC_ENGINE, false);
                else key.SetValue(KeyStrings.DOC_ENGINE, value);
                return held;
            }
        }

        [Fact]
        public void EngineComesFromTheRegistryAndFromTheApiWhenTheRegistryHasNone()
        {
            // Registry DRARIMEX wins over API ACUANT; with no registry value the API's DRARIMEX is
            // used; with neither, the result is the Sentinel engine.
            Assert.IsType<Drarimex>(Chosen("DRARIMEX", "ACUANT"));
            Assert.IsType<Drarimex>(Chosen(null, "DRARIMEX"));
            Assert.IsType<DaldaLor.Code.DocEngines.Sentinel>(Chosen(null, null));
        }
    }

    /// <summary>DaldaLor.exe started as a process with command-line options, on a copy of the built program.</summary>
    [Collection("DaldaLor")]
    public class CommandLineTests : IClassFixture<ApiStandIn>, IDisposable
    {
        private readonly ApiStandIn api;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own unit key and temp
        /// folder.
        /// </summary>
        private readonly Guid unit = Guid.NewGuid();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "palidin-start-" + Guid.NewGuid().ToString("N"));

        public CommandLineTests(ApiStandIn api)
        {
            this.api = api;
            // Matches the DOCENGINE value written into each install's registry.
            api.Put("units", unit, new { UnitId = unit, Engine = "DRARIMEX" });
        }

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Installs the program as stubs/installer does (registry, licence file without tenant,
        /// settings pointing at the API stand-in), starts it with the options and answers the
        /// licence file once the window has been shown (its health check reached the API).
        /// </summary>
        private JObject StartWith(string options)
        {
            // Each call gets its own install folder, so the three starts in one test share no
            // files.
            string install = Path.Combine(folder, Guid.NewGuid().ToString("N"));
            // MONO_REGISTRY_PATH points at the registry folder. Mono keeps each key as a folder
            // whose values.xml holds its values, and this folder is the key the program reads.
            string registry = Path.Combine(install, "registry", "LocalMachine", "software", "solteto", "palidin");
            Directory.CreateDirectory(registry);
            foreach (string file in Directory.GetFiles(ApiStandIn.Repo("DaldaLor/bin/Release/net48")))
            {
                File.Copy(file, Path.Combine(install, Path.GetFileName(file)));
            }
            new XElement("values",
                new XElement("value", new XAttribute("name", "PALIDINUnitKey"), new XAttribute("type", "string"), unit.ToString()),
                new XElement("value", new XAttribute("name", "DOCENGINE"), new XAttribute("type", "string"), "DRARIMEX")).Save(Path.Combine(registry, "values.xml"));
            string config = Path.Combine(install, "DaldaLor.exe.config");
            XDocument xml = XDocument.Load(config);
            foreach (XElement setting in xml.Descendants("setting"))
            {
                // Points the program at the API and blanks SentryDsn.
                if ((string)setting.Attribute("name") == "EnterpriseEndpoint") setting.Element("value").Value = api.Url;
                if ((string)setting.Attribute("name") == "SentryDsn") setting.Element("value").Value = "";
            }
            xml.Save(config);
            string licence = Path.Combine(install, "ZENVILIX.licx");
            // The licence has no TenantId; the program adds one only when the options are valid.
            File.WriteAllText(licence, "{\"Edition\":\"base\",\"EnterpriseEndpoint\":\"" + api.Url + "\"}");
            string health = Path.Combine(api.Data, "health", unit.ToString());
            // Health records already present are counted, so the wait below ends only on a record
            // written by this start.
            int seen = Directory.Exists(health) ? Directory.GetFiles(health).Length : 0;

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(install, "DaldaLor.exe") + "\" " + options) { UseShellExecute = false, WorkingDirectory = install };
            start.EnvironmentVariables["HOME"] = install;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(install, "registry");
            Process program = Process.Start(start);
            try
            {
                // Up to 600 polls of 100 ms, about 60 s. If no health record arrives, the loop
                // still ends and the licence is read as it stands.
                for (int i = 0; i < 600 && (Directory.Exists(health) ? Directory.GetFiles(health).Length : 0) == seen; i++)
                {
                    Assert.False(program.HasExited, "DaldaLor.exe ended before its window was shown");
                    Thread.Sleep(100);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no program is left running.
                ApiStandIn.Stop(program);
            }
            // Strips a leading byte-order mark, if the program wrote one, before parsing the JSON.
            return JObject.Parse(File.ReadAllText(licence).TrimStart('\uFEFF'));
        }

        [Fact]
        public void CommandLineRegistrationIsWrittenOnlyFromValidOptions()
        {
            Guid tenant = Guid.NewGuid();

            // One valid start, then an invalid edition and an invalid tenant, each in a fresh
            // install.
            JObject good = StartWith("--edition enterprise --tenant " + tenant);
            JObject badEdition = StartWith("--edition gold --tenant " + tenant);
            JObject badTenant = StartWith("--edition enterprise --tenant not-a-guid");

            Assert.Equal(tenant, (Guid)good["TenantId"]);
            Assert.Equal(KeyStrings.ENTERPRISE_EDITION, (string)good["Edition"]);
            // A null or absent TenantId token converts to a null Guid?.
            Assert.Null((Guid?)badEdition["TenantId"]);
            Assert.Null((Guid?)badTenant["TenantId"]);
            // A rejected tenant leaves the edition as "base", as the licence was written at
            // install.
            Assert.Equal(KeyStrings.BASE_EDITION, (string)badTenant["Edition"]);
        }
    }
}
