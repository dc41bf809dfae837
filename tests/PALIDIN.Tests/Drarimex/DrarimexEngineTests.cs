/*
 * Runs the Drarimex engine end to end inside a hidden MainForm2. The constructor prepares
 * settings, tenant and registry, builds the form and opens the engine session. It then wires a
 * private EngineCommunication to an unconnected ELDAVAN_Client with the same handlers a real
 * connection registers. Receive pushes a JSON message into the client's pipe event and serves the
 * images it names over byte-mode pipes. It takes the single event EngineCommunication raises and
 * replays it through the engine's event field on a pool thread while the UI thread pumps messages.
 * ProcessingComplete builds a full document message from its arguments, and the facts then read
 * the engine and form state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Enums;
using DaldaLor.Panels;
using DaldaLor.Utils;
using ELDAVAN;
using Engine.SDK;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using Xunit;
using static PALIDIN.Tests.Jobs.Ui;
using DrarimexEngine = DaldaLor.Code.DocEngines.Drarimex.Drarimex;

namespace PALIDIN.Tests.DrarimexJob
{
    /// <summary>
    /// The Drarimex engine job as MainForm2's load step joins it (SetupEngineSession, OpenSession),
    /// without the pipe: each engine message is handed to the SDK's own client as its pipe reader
    /// hands it on (the result images come over real byte-mode pipes), and what the client raises
    /// reaches the IdentificationEngine events Drarimex subscribed to as IdentificationEngine.Invoke
    /// raises them in a host without WPF: on a pool thread (Mono has no WPF, so the test takes that
    /// one step). The main window is created but never shown (no Load, no instance mutex).
    /// </summary>
    [Collection("DaldaLor")]
    public class DrarimexEngineTests : IDisposable
    {
        /// <summary>
        /// Returned by NewSettings for this instance; Dispose deletes it recursively.
        /// </summary>
        private readonly string folder;
        private readonly MainForm2 form;
        private readonly DrarimexEngine drarimex;
        /// <summary>
        /// comm and client are owned by the test, not the engine, so the whole message path is
        /// under its control; client is never connected and only receives text through Receive.
        /// </summary>
        private readonly EngineCommunication comm = new EngineCommunication();
        private readonly ELDAVAN_Client client = new ELDAVAN_Client("DocumentEngineService");
        /// <summary>
        /// Every (event name, argument) that comm raises lands here; Receive expects exactly one
        /// entry per message and clears the list afterwards.
        /// </summary>
        private readonly List<(string Name, object Arg)> received = new List<(string, object)>();
        /// <summary>
        /// The same instance is handed to NewSettings, and the expiry fact changes its acceptance
        /// fields before any message arrives.
        /// </summary>
        private readonly UVSettings settings = new UVSettings();

        public DrarimexEngineTests()
        {
            folder = NewSettings("drarimex", settings);
            // A base unit without tenant and no portal: the window's portal checks fail as when offline.
            TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.BASE_EDITION, EnterpriseEndpoint = "http://localhost/" };
            string hklm = @"HKEY_LOCAL_MACHINE\" + KeyStrings.ENTERPRISE_REGISTRY_KEY;
            // A fresh GUID is written only when the value is absent, so an existing unit id on the
            // machine is kept.
            if (Registry.GetValue(hklm, KeyStrings.ENTERPRISE_REGISTRY_KEY_NAME, null) == null)
            {
                Registry.SetValue(hklm, KeyStrings.ENTERPRISE_REGISTRY_KEY_NAME, Guid.NewGuid().ToString());
            }

            form = new MainForm2();
            // Reading Handle forces the window handle to be created, which Invoke calls on the
            // form need even though the form is never shown.
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            // Listed as showing it would list it: MainPresenter.MainForm2Var finds it there.
            OpenForms("Add");
            // The engine part of MainForm2_Load for DOCENGINE DRARIMEX.
            drarimex = new DrarimexEngine(form, form.Presenter);
            // The engine is assigned to the static before SetupEngineSession and OpenSession run,
            // in the order the load step uses.
            Program.ENGINE = drarimex;
            Program.ENGINE.SetupEngineSession();
            Program.ENGINE.OpenSession();

            // The registrations EngineCommunication.TryConnect makes on its client.
            comm.EngineEventReceived += (name, arg) => received.Add((name, arg));
            // These two message kinds are the only ones the facts send, so they are the only
            // handlers registered here.
            client.On<Document>("ProcessingComplete", Handler<Action<Document>>("service_ProcessingComplete"));
            client.On<SampleDocument>("SampleProcessingComplete", Handler<Action<SampleDocument>>("service_SampleProcessingComplete"));
        }

        public void Dispose()
        {
            // Undoes the constructor's OpenForms("Add") and clears the static engine, so later
            // tests in the collection see neither this form nor this engine.
            OpenForms("Remove");
            Program.ENGINE = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// change must name a non-public instance method of FormCollection that takes one Form,
        /// such as Add or Remove; it is called on Application.OpenForms with this form.
        /// </summary>
        private void OpenForms(string change) =>
            typeof(FormCollection).GetMethod(change, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Application.OpenForms, new object[] { form });

        /// <summary>
        /// Binds EngineCommunication's private handler of the given name to comm as a T; if T's
        /// signature does not match the method, CreateDelegate throws.
        /// </summary>
        private T Handler<T>(string name) where T : Delegate =>
            (T)Delegate.CreateDelegate(typeof(T), comm, typeof(EngineCommunication).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance));

        /// <summary>
        /// One engine message: the client parses it, EngineCommunication fetches its images from
        /// the pipes named in it, and the event it raises goes to the engine's subscribers on a pool
        /// thread while this (UI) thread pumps MainForm2's Invoke calls.
        /// </summary>
        private void Receive(string json, Dictionary<string, byte[]> pipes)
        {
            // Creates one single-instance, byte-mode server per pipe name. They are asynchronous
            // so they can wait for connections while the message is injected on this thread.
            var servers = pipes.Select(p => (Server: new NamedPipeServerStream(p.Key, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous), Data: p.Value)).ToList();
            // Each server writes its whole payload as soon as a client connects, so these tasks
            // finish only once every pipe named in the message has been opened.
            Task[] served = servers.Select(s => s.Server.WaitForConnectionAsync().ContinueWith(t => { s.Server.Write(s.Data, 0, s.Data.Length); s.Server.Flush(); })).ToArray();
            var pipe = Part<object>(client, "pipe");
            ((EventHandler<string>)typeof(NamedPipeClient).GetField("MessageReceived", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pipe))(pipe, json);
            // Fails the fact if any pipe has not been connected and served within 5 seconds.
            Assert.True(Task.WaitAll(served, 5000));
            servers.ForEach(s => s.Server.Dispose());

            // Each message must raise exactly one event; clearing the list keeps the next
            // Receive's check independent of this one.
            var (name, arg) = Assert.Single(received);
            received.Clear();
            IdentificationEngine engine = Part<IdentificationEngine>(drarimex, "engine");
            // The field is found by the EngineCommunication event name, so that name must match an
            // IdentificationEngine event's backing field; the field holds Drarimex's subscriptions
            // as one multicast delegate.
            var handlers = (Delegate)typeof(IdentificationEngine).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
            // Running the subscribers on a pool thread lets any Invoke they make onto the form be
            // serviced by the DoEvents loop below instead of blocking this UI thread.
            Task run = Task.Run(() => handlers.DynamicInvoke(engine, arg));
            // Pumps for at most 3000 rounds of 10 ms, about 30 seconds, before the assertion below
            // fails.
            for (int i = 0; i < 3000 && !run.IsCompleted; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(run.IsCompleted);
            // Wait rethrows a subscriber's exception wrapped in an AggregateException, so a
            // failing handler fails the fact.
            run.Wait();
        }

        /// <summary>
        /// A new GUID with the payload length appended, e.g. a 6-byte payload gives a name ending
        /// in "6"; each call yields a unique name.
        /// </summary>
        private static string PipeName(byte[] data) => Guid.NewGuid() + data.Length.ToString();

        /// <summary>
        /// The message carries each image or sample as the Base64 of its pipe name in UTF-8, and
        /// the receiving side reads the data from that pipe.
        /// </summary>
        private static string Base64(string pipeName) => Convert.ToBase64String(Encoding.UTF8.GetBytes(pipeName));

        /// <summary>
        /// A scanned Texas licence as the engine writes it (the Document's data-contract fields,
        /// enums as numbers, images as the names of the pipes that serve them), with the engine's
        /// result and its authentication tests as (name, TestResult) pairs.
        /// </summary>
        private void ProcessingComplete(DateTime expires, int result, params (string Name, int Result)[] tests)
        {
            // The distinct colours let the facts tell the front from the portrait by one pixel,
            // and the front's 16 is the width the region bitmaps are checked against.
            byte[] front = Png(Color.Red, 16), photo = Png(Color.Green, 6);
            string frontPipe = PipeName(front), photoPipe = PipeName(photo);
            // Quoted local timestamp with seconds, without fraction or time zone.
            string date(DateTime d) => "\"" + d.ToString("yyyy-MM-ddTHH:mm:ss") + "\"";
            // The $id/$ref pairs make each detail's SourceImage point back at processed image 4,
            // the front. Authentication tests get $id 20, 21 and so on, so they never collide with
            // ids 1 to 14.
            string json = "{\"Method\":\"ProcessingComplete\",\"Parameter\":{\"$id\":\"1\"," +
                "\"_scanDetails\":{\"$id\":\"2\",\"ScanID\":\"12345678-9abc-def0-1234-56789abcdef0\",\"ScanStarted\":" + date(DateTime.Now) + "}," +
                "\"_classificationInfo\":{\"$id\":\"3\",\"Country\":\"United States\",\"CountryCode\":\"USA\",\"StateProvince\":\"Texas\",\"StateProvinceCode\":\"TX\",\"ClassName\":0,\"Series\":\"2020\",\"DocumentTypeName\":\"Texas Driver License\"}," +
                "\"_processedImages\":[{\"$id\":\"4\",\"PageName\":0,\"LightSource\":0,\"ImageType\":0,\"PageNumber\":1,\"Data\":\"" + Base64(frontPipe) + "\"}," +
                "{\"$id\":\"5\",\"PageName\":0,\"LightSource\":0,\"ImageType\":1,\"PageNumber\":1,\"Data\":\"" + Base64(photoPipe) + "\"}]," +
                "\"_documentDetails\":[{\"$id\":\"6\",\"DataSource\":3,\"Name\":\"Eye Color\",\"Value\":\"BRO\",\"SourceImage\":{\"$ref\":\"4\"}}," +
                "{\"$id\":\"7\",\"DataSource\":3,\"Name\":\"Height\",\"Value\":\"5'-10\",\"SourceImage\":{\"$ref\":\"4\"}}]," +
                "\"_documentNumbers\":[{\"$id\":\"8\",\"DataSource\":0,\"Number\":\"D1234567\"}]," +
                "\"_names\":[{\"$id\":\"9\",\"DataSource\":0,\"FullName\":\"JANE Q SAMPLE\",\"FirstName\":\"JANE\",\"LastName\":\"SAMPLE\"}]," +
                "\"_addresses\":[{\"$id\":\"10\",\"DataSource\":0,\"Address1\":\"1 MAIN ST\",\"City\":\"AUSTIN\",\"State\":\"TX\",\"PostalCode\":\"78701\",\"Country\":\"USA\"}]," +
                "\"_datesOfBirth\":[{\"$id\":\"11\",\"DataSource\":0,\"Date\":\"1980-05-04T00:00:00\"},{\"$id\":\"12\",\"DataSource\":1,\"Date\":\"1980-05-04T00:00:00\"}]," +
                "\"_expirationDates\":[{\"$id\":\"13\",\"DataSource\":0,\"Date\":" + date(expires) + "},{\"$id\":\"14\",\"DataSource\":1,\"Date\":" + date(expires) + "}]," +
                "\"_result\":" + result + ",\"_authenticationTests\":[" +
                string.Join(",", tests.Select((t, i) => "{\"$id\":\"" + (20 + i) + "\",\"Name\":\"" + t.Name + "\",\"TestDescription\":\"Checked " + t.Name + "\",\"Result\":" + t.Result + "}")) +
                "]}}";
            // Both images are served, and Receive asserts that the message raised exactly one
            // event.
            Receive(json, new Dictionary<string, byte[]> { [frontPipe] = front, [photoPipe] = photo });
        }

        /// <summary>
        /// Text of the status label on the form's general results panel.
        /// </summary>
        private string StatusShown() =>
            Part<RadLabel>(Part<ResultsGeneral>(form, "generalResultsPanel"), "lblStatus").Text;

        [Fact]
        public void ScannedDocumentReachesTheResultsAndWhatThePanelsReadOfIt()
        {
            // Engine result Attention (4); tests Valid (0) and Attention (3).
            ProcessingComplete(DateTime.Today.AddYears(3), 4, ("Photo Printing", 0), ("Hologram", 3));

            Assert.True(drarimex.HasDocument());
            Assert.Equal("Result: Attention", StatusShown());
            // The results page must be enabled once a document has arrived.
            Assert.True(Part<RadPageViewPage>(form, "pvpResultsParent").Enabled);

            ZenvilixFields f = drarimex.UVFields;
            Assert.Equal("SAMPLE", drarimex.GetFieldValue(f.Surname));
            Assert.Equal("JANE", drarimex.GetFieldValue(f.GivenName));
            Assert.Equal("D1234567", drarimex.GetFieldValue(f.DocumentNumber));
            Assert.Equal("AUSTIN", drarimex.GetFieldValue(f.AddressCity));
            Assert.Equal("TX", drarimex.GetFieldValue(f.IssuingStateCode));
            // The engine sends the height as 5'-10, and GetFieldValue is expected to return it as
            // 5' 10".
            Assert.Equal("5' 10\"", drarimex.GetFieldValue(f.Height));
            Assert.Equal(new DateTime(1980, 5, 4), drarimex.GetFieldValueDate(f.DateOfBirth));
            Assert.Equal("Texas Driver License (USA)", drarimex.GetFullDocumentTypeString());
            Assert.Equal(new[] { "Eye Color", "Height" }, drarimex.GetDocumentFields().Select(r => r.DisplayName));
            // DataSource 3 in the message is expected to come out as VisualInspectionZone.
            Assert.Equal(PalidinDocumentDataSource.VisualInspectionZone, drarimex.GetDocumentFields()[0].DataSource);

            // With false only the non-Valid test, Hologram, is expected; with true both tests are
            // returned.
            ZenvilixAlert alert = Assert.Single(drarimex.GetDocumentAlerts(false));
            Assert.Equal("Hologram", alert.DisplayName);
            Assert.Equal(PalidinAuthResult.Attention, alert.Result);
            Assert.Equal(2, drarimex.GetDocumentAlerts(true).Count);

            // Only the front counts as a document page; the portrait, ImageType 1, is read through
            // PortraitImage instead.
            BasicImage page = Assert.Single(drarimex.GetAllDocumentImages(false));
            Assert.Equal(("Document", "Front", "White"), (page.Name, page.Side, page.Lighting));
            Assert.Equal(Color.Red.ToArgb(), page.Bmp.GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.Green.ToArgb(), drarimex.PortraitImage().Bmp.GetPixel(1, 1).ToArgb());
            // Both details reference the front image, so each region is expected to have the
            // front's width of 16.
            Assert.Equal(new[] { ("Eye Color", 16), ("Height", 16) }, drarimex.GetDocumentRegions().Select(r => (r.Name, r.Bitmap.Width)));

            RuleOverrideResult result = drarimex.GetOverriddenResult();
            Assert.Equal(PalidinAuthResult.Attention, result.OverrideResult);
            Assert.Equal("9ABC-DEF0-6", result.DocumentLocator);
            // The Hologram attention must be carried into the overridden result.
            Assert.Contains(result.OVERRIDE_ATTENTIONS, a => a.Name == "Hologram");
        }

        [Fact]
        public void AcceptedExpiryDoesNotPassADocumentWithAnotherAttention()
        {
            // Expiry ten days ago falls inside the 30-day acceptance window, so the expiry
            // attention alone would be accepted; Hologram must still keep the result at Attention.
            settings.AcceptExpiredId = true;
            settings.ExpiredIdAcceptRange = 30;
            settings.ExpiredIdAcceptRangeType = EnumRangeType.Days;

            ProcessingComplete(DateTime.Today.AddDays(-10), 4, ("Document Expired", 3), ("Hologram", 3));
            RuleOverrideResult result = drarimex.GetOverriddenResult();
            Assert.Equal(PalidinAuthResult.Attention, result.OverrideResult);
            Assert.Contains(result.OVERRIDE_ATTENTIONS, a => a.Name == "Hologram" && a.Result == PalidinAuthResult.Attention);
        }

        [Fact]
        public void EnginesSampleIsSavedByHandWhereTheOperatorChose()
        {
            string target = Path.Combine(folder, "chosen.vpk");
            // Before any sample message arrives, the presenter reports that no sample is available
            // and writes no file.
            Assert.Equal("Sample unavailable.", form.Presenter.SaveSample(target));
            Assert.False(File.Exists(target));

            byte[] sample = Encoding.ASCII.GetBytes("VPK sample of scan");
            string pipe = PipeName(sample);
            // Sample data travels as a Base64 pipe name in the same way as images.
            Receive("{\"Method\":\"SampleProcessingComplete\",\"Parameter\":{\"$id\":\"1\",\"ScanID\":\"" + Guid.NewGuid() +
                "\",\"SampleFileData\":\"" + Base64(pipe) + "\"}}", new Dictionary<string, byte[]> { [pipe] = sample });

            // The file at the chosen path must hold exactly the bytes served over the pipe.
            Assert.Equal($"Sample saved to {target}.", form.Presenter.SaveSample(target));
            Assert.Equal(sample, File.ReadAllBytes(target));
        }
    }
}
