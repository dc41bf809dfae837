/*
 * Drives PALIDIN's main window end to end through one shared SentinelApp fixture. Its constructor
 * prepares a temporary run folder, registry values, tenant details and a settings profile, then
 * runs MainForm2 on an STA thread of its own and returns once the scanner label reads Ready. Tests
 * reach the window's controls only through Invoke (OnUi, Label), because those controls belong to
 * that thread. Drop writes three PNGs and a JSON description into ScanFolder, and Scan wraps it by
 * showing the main tab first and then waiting for the results page. Because the window and its
 * settings are shared, the collection runs its tests one at a time, and each test's constructor
 * resets the duplex and expired-ID settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AssureTec.AssureID.SDK;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using DaldaLor.Utils;
using Microsoft.Win32;
using Newtonsoft.Json;
using PALIDIN.Tests.Updater;
using Telerik.WinControls.UI;
using Xunit;

namespace PALIDIN.Tests.Sentinel
{
    /// <summary>
    /// Starts PALIDIN's main window as the program does, on a UI thread of its own, in a run folder
    /// installed by stubs/installer (the AssureID library file and log folder, the scanner stand-in's
    /// drop folder). The registry values are set through this process's registry, whose folder Mono
    /// fixes at its first use. The window is never closed: its closing ends the process.
    /// </summary>
    public class SentinelApp
    {
        public readonly string ScanFolder;
        public readonly MainForm2 Form;
        /// <summary>The text of the message box the start showed (Mono's box keeps it in a field).</summary>
        public string StartMessage;

        public SentinelApp()
        {
            // A fresh Guid in "N" form (32 hex digits, no hyphens) gives each fixture its own
            // folder, so runs never share files.
            string run = Path.Combine(Path.GetTempPath(), "palidin-sentinel-" + Guid.NewGuid().ToString("N"));
            ApiStandIn.Install(Path.Combine(run, "install"), run, "--tenant none");
            // The program's C:\ paths are relative names on Mono: they land in the run folder.
            Environment.CurrentDirectory = run;
            // This keeps the values written below inside this run's folder rather than in a
            // registry another run also uses.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY))
            {
                // A new Guid string on every run, so no enterprise key name carries over between
                // runs.
                key.SetValue(KeyStrings.ENTERPRISE_REGISTRY_KEY_NAME, Guid.NewGuid().ToString());
                key.SetValue(KeyStrings.DOC_ENGINE, "ACUANT");
            }
            ScanFolder = Path.Combine(run, "scans");
            // The reader watches this folder, and Drop writes every document into it.
            AssureIDSession.ScanFolder = ScanFolder;
            // Nothing listens on port 9 here: every portal call fails at once.
            TenantDetailsManager.TenantDetails = new TenantDetails { EnterpriseEndpoint = "http://127.0.0.1:9/", Edition = KeyStrings.BASE_EDITION };
            SettingsManager.TOPSETTINGS = new UVSettingsGroup();
            // Duplex capture starts on, which matches what each test's constructor sets before the
            // test runs.
            SettingsManager.TOPSETTINGS.Profiles[SettingsManager.CURRENT_PROFILE] = new UVSettings { EnableDuplexCapture = true, SelectedDisplayFields = EnumUVFields.DocumentNumber };

            // The UI thread assigns this variable, and the test thread polls it until it is no
            // longer null.
            MainForm2 form = null;
            // The thread is a background thread so that the never-closed window cannot keep the
            // test process alive once the tests end.
            var ui = new Thread(() =>
            {
                form = new MainForm2();
                Application.Run(form);
            }) { IsBackground = true };
            // The apartment state has to be set before Start. Windows Forms needs an STA thread
            // for its message loop.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The stand-in's licence has expired: the start says so in a message box, answered as a user does.
            WaitFor(() => form != null && form.IsHandleCreated && (StartMessage = (string)form.Invoke(new Func<string>(AnswerMessage))) != null);
            // Label returns null until the handle exists, so this keeps polling until the scanner
            // reports Ready.
            WaitFor(() => Label("lblScannerStatus", form) == "Scanner Status : Ready");
            Form = form;
        }

        private static string AnswerMessage()
        {
            // Boxes are found by a type name containing "MessageBox". When none is open, box is
            // null.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
            // With no box open, nothing is clicked. First throws if the box has no button labelled
            // OK.
            box?.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            // The text is read through reflection from the private field msgbox_text. A null
            // result, when no box is open, makes the caller poll again.
            return (string)box?.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        public static UVSettings Settings => SettingsManager.SETTINGS;

        /// <summary>
        /// Invoke runs f on the UI thread and blocks until it returns. Its result comes back as
        /// object, which is why it is cast.
        /// </summary>
        public T OnUi<T>(Func<T> f) => (T)Form.Invoke(f);

        public string Label(string name) => Label(name, Form);

        /// <summary>
        /// Find searches every nested control. When several controls share the name, the last match
        /// wins, and null is returned when there is none.
        /// </summary>
        private static string Label(string name, Control root)
        {
            // Invoke needs a created handle, so this returns null instead. That lets the
            // constructor poll before the form exists.
            if (root == null || !root.IsHandleCreated)
                return null;
            return (string)root.Invoke(new Func<string>(() => root.Controls.Find(name, true).LastOrDefault()?.Text));
        }

        public static void WaitFor(Func<bool> done)
        {
            // The condition is checked before each sleep, so a condition already true costs no
            // wait. A condition that turns true after 2.35 s is checked about 24 times. After 30 s
            // the test fails with "timed out".
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Each picture is a solid colour, 200 pixels high. Only the width tells them apart: 300
        /// for the front, 310 for the back, 120 for the photo.
        /// </summary>
        private static Bitmap Picture(int width, Color color)
        {
            var b = new Bitmap(width, 200);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(color);
            return b;
        }

        /// <summary>
        /// Drops a document into the scanner's folder, images first; its time is set back so the
        /// reader takes it on its next look.
        /// </summary>
        public void Drop(DateTime expires, bool twoSided, object[] alerts = null)
        {
            string name = Guid.NewGuid().ToString("N");
            // The images are saved before the JSON that names them, so they are all in place when
            // the reader takes up the document.
            Picture(300, Color.Blue).Save(Path.Combine(ScanFolder, name + "-front.png"));
            Picture(310, Color.Green).Save(Path.Combine(ScanFolder, name + "-back.png"));
            Picture(120, Color.Red).Save(Path.Combine(ScanFolder, name + "-photo.png"));
            // The default alerts are one Attention alert and one Passed alert. Only the back image
            // carries a side, and one-sided drops list the front image alone.
            var document = new
            {
                result = "Attention",
                documentType = new { name = "Driver License", issue = "2019" },
                fields = new object[]
                {
                    new { name = "Document Number", value = "G128023D76" },
                    new { name = "Issuing State Code", value = "NV" },
                    new { name = "Surname", value = "JEFFERSON" },
                    new { name = "Birth Date", value = "1990-04-03" },
                    new { name = "Expiration Date", value = expires.ToString("yyyy-MM-dd") },
                    new { name = "Photo", image = name + "-photo.png" }
                },
                alerts = alerts ?? new object[]
                {
                    new { name = "Document Expired", result = "Attention", disposition = "The document has expired" },
                    new { name = "Visible Pattern", result = "Passed" }
                },
                images = twoSided
                    ? new object[] { new { file = name + "-front.png" }, new { file = name + "-back.png", side = "Back" } }
                    : new object[] { new { file = name + "-front.png" } }
            };
            string json = Path.Combine(ScanFolder, name + ".json");
            File.WriteAllText(json, JsonConvert.SerializeObject(document));
            File.SetLastWriteTimeUtc(json, DateTime.UtcNow.AddSeconds(-5));
        }

        /// <summary>Drops a document and waits until the results are shown.</summary>
        public void Scan(DateTime expires, bool twoSided = false, object[] alerts = null)
        {
            // The lambda returns 0 only because OnUi needs a result type.
            OnUi(() => { Form.ShowMainTab(); return 0; });
            Drop(expires, twoSided, alerts);
            WaitForResults();
        }

        public void WaitForResults()
        {
            // Indexing [0] throws if rpvTop is missing. The page name is read on the UI thread
            // each time it is polled.
            WaitFor(() => OnUi(() => ((RadPageView)Form.Controls.Find("rpvTop", true)[0]).SelectedPage.Name) == "pvpResultsParent");
        }
    }

    /// <summary>
    /// One SentinelApp instance is shared by every class in this collection, and its tests never
    /// run at the same time.
    /// </summary>
    [CollectionDefinition("Sentinel", DisableParallelization = true)]
    public class SentinelCollection : ICollectionFixture<SentinelApp>
    {
    }

    [Collection("Sentinel")]
    public class SentinelTests
    {
        private readonly SentinelApp app;

        /// <summary>
        /// xUnit builds a new instance for each test, so these resets undo whatever the previous
        /// test changed.
        /// </summary>
        public SentinelTests(SentinelApp app)
        {
            this.app = app;
            SentinelApp.Settings.EnableDuplexCapture = true;
            SentinelApp.Settings.AcceptExpiredId = false;
        }

        [Fact]
        public void DroppedDocumentReachesTheResultsWithFieldsAlertsAndImages()
        {
            app.Scan(DateTime.Today.AddYears(2), twoSided: true);

            IDocEngine engine = Program.ENGINE;
            Assert.Equal("sentinel", engine.GetEngineName());
            Assert.Equal("G128023D76", engine.GetFieldValue(engine.UVFields.DocumentNumber));
            Assert.Equal("G128023D76", app.Label("lblDocNumber"));
            Assert.Equal(new DateTime(1990, 4, 3), engine.GetFieldValueDate(engine.UVFields.DateOfBirth));
            // The expected string joins the document type name with the Issuing State Code in
            // brackets.
            Assert.Equal("Driver License (NV)", engine.GetFullDocumentTypeString());

            // With false, only the Document Expired alert comes back; with true, both dropped
            // alerts come back.
            ZenvilixAlert attention = Assert.Single(engine.GetDocumentAlerts(false));
            Assert.Equal("Document Expired", attention.DisplayName);
            Assert.Equal(PalidinAuthResult.Attention, attention.Result);
            Assert.Equal(2, engine.GetDocumentAlerts(true).Count);

            var images = engine.GetAllDocumentImages(true);
            // The widths show which PNG ended up in which slot.
            Assert.Equal(300, images.Single(i => i.Side == "Front" && i.IsFrontWhite).Bmp.Width);
            Assert.Equal(310, images.Single(i => i.Side == "Back").Bmp.Width);
            Assert.Equal(120, engine.PortraitImage().Bmp.Width);
        }

        [Fact]
        public void TwoSidedDocumentAsksForTheFlipAndACancelledFlipClearsIt()
        {
            // With duplex capture off, this two-sided drop is expected to open the flip dialog
            // instead of reaching the results.
            SentinelApp.Settings.EnableDuplexCapture = false;
            app.OnUi(() => { app.Form.ShowMainTab(); return 0; });
            app.Drop(DateTime.Today.AddYears(2), twoSided: true);
            // The ?. treats a flip form that does not exist yet as not visible.
            SentinelApp.WaitFor(() => app.OnUi(() => app.Form.DocumentFlipForm?.Visible == true));

            app.OnUi(() => { ((Button)app.Form.DocumentFlipForm.Controls.Find("btnCancel", true)[0]).PerformClick(); return 0; });

            SentinelApp.WaitFor(() => app.OnUi(() => !app.Form.DocumentFlipForm.Visible));
            Assert.False(Program.ENGINE.HasDocument());
            // After the cancel, the results page stays disabled.
            Assert.False(app.OnUi(() => app.Form.Controls.Find("pvpResultsParent", true)[0].Enabled));

            // The cancelled mark is cleared: the next document shows its results.
            SentinelApp.Settings.EnableDuplexCapture = true;
            app.Scan(DateTime.Today.AddYears(2));
            Assert.True(Program.ENGINE.HasDocument());
        }
    }
}
