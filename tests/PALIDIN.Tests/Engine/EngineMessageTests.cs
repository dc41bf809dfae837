/*
 * Checks how raw engine JSON texts become typed events and property changes. The constructor
 * subscribes to EngineCommunication's two outward events and registers three of its private
 * handlers on an unconnected ELDAVAN_Client. Receive pushes each text straight into the client's
 * pipe event, and each fact asserts on what was recorded in events and properties. The image fact
 * also serves its bytes over a real named pipe, so the fetch path runs as well.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ELDAVAN;
using Engine.SDK;
using Engine.SDK.Args;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using Xunit;

namespace PALIDIN.Tests.Engine
{
    /// <summary>
    /// Engine messages as the engine writes them (one JSON text per pipe message) go through
    /// ELDAVAN_Client and EngineCommunication to the events IdentificationEngine listens to.
    /// Mono has no message-mode pipes, so each text is handed to the client as its pipe reader
    /// thread hands it on; the image side-channel is a byte-mode pipe and runs for real.
    /// </summary>
    public class EngineMessageTests
    {
        private readonly EngineCommunication comm = new EngineCommunication();
        private readonly ELDAVAN_Client client = new ELDAVAN_Client("DocumentEngineService");
        /// <summary>
        /// Events and property changes are recorded in arrival order for the facts to assert on.
        /// </summary>
        private readonly List<(string Name, object Arg)> events = new List<(string, object)>();
        private readonly List<(string Name, object Value)> properties = new List<(string, object)>();

        public EngineMessageTests()
        {
            comm.EngineEventReceived += (name, arg) => events.Add((name, arg));
            comm.EnginePropertyChanged += (name, value) => properties.Add((name, value));
            // The same registrations as EngineCommunication.TryConnect makes before it connects.
            client.On("ScanStarted", Handler<Action>("service_ScanStarted"));
            client.On<Document>("ProcessingComplete", Handler<Action<Document>>("service_ProcessingComplete"));
            client.On<PropertyChangeEventArgs>("PropertyChanged", Handler<Action<PropertyChangeEventArgs>>("service_PropertyChanged"));
        }

        private T Handler<T>(string name) where T : Delegate
        {
            // Binds the named private handler of EngineCommunication to comm; T must match its
            // signature or CreateDelegate throws.
            return (T)Delegate.CreateDelegate(typeof(T), comm, typeof(EngineCommunication).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance));
        }

        private void Receive(string json)
        {
            // Both lookups depend on private field names; GetField returns null for a missing
            // name, and the calls that follow would then throw.
            var pipe = typeof(ELDAVAN_Client).GetField("pipe", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
            var received = (EventHandler<string>)typeof(NamedPipeClient).GetField("MessageReceived", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pipe);
            // The client's dispatch runs synchronously on the test thread.
            received(pipe, json);
        }

        [Fact]
        public void ProcessingComplete_DeliversTypedDocumentWithImageFetchedFromItsPipe()
        {
            var image = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A };
            // A fresh GUID with the payload length appended; this 6-byte image gives a name ending
            // in "6".
            var pipeName = Guid.NewGuid() + image.Length.ToString();
            using (var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                // The image arrives in two writes, as a pipe may hand a large one on in pieces.
                Task served = server.WaitForConnectionAsync().ContinueWith(t =>
                {
                    // The 200 ms pause makes the second write arrive on its own, so all 6 bytes
                    // are read only if the reader keeps reading after the first part.
                    server.Write(image, 0, 3); server.Flush(); Thread.Sleep(200);
                    server.Write(image, 3, image.Length - 3); server.Flush();
                });
                // Enums are sent as numbers: ClassName 1, PageName 1, DataSource 4, _result 4 and
                // test Result 1 are checked below against their named values.
                Receive("{\"Method\":\"ProcessingComplete\",\"Parameter\":{\"$id\":\"1\"," +
                    "\"_classificationInfo\":{\"$id\":\"2\",\"Country\":\"United States\",\"ClassName\":1}," +
                    "\"_processedImages\":[{\"$id\":\"3\",\"PageName\":1,\"LightSource\":0,\"ImageType\":0,\"PageNumber\":1,\"Data\":\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(pipeName)) + "\"}]," +
                    "\"_documentDetails\":[{\"$id\":\"4\",\"DataSource\":4,\"Name\":\"Document Security Object\",\"SourceImage\":{\"$ref\":\"3\"}}]," +
                    "\"_result\":4,\"_dataValidationTests\":[{\"$id\":\"5\",\"Name\":\"DG1.0001\",\"TestDescription\":\"MRZ data group\",\"Result\":1}]}}");
                // The server is disposed at the end of the using block only after both parts are
                // written, or after the wait fails at 5 seconds.
                Assert.True(served.Wait(5000));
            }

            var (name, arg) = Assert.Single(events);
            Assert.Equal("ProcessingComplete", name);
            var doc = Assert.IsType<Document>(arg);
            Assert.Equal(DocumentResult.Attention, doc.Result);
            Assert.Equal(DocumentClassName.MilitaryId, doc.ClassificationInfo.ClassName);
            Assert.Equal(TestResult.InValid, doc.DataValidationTests[0].Result);
            Assert.Equal(PageName.Back, doc.ProcessedImages[0].PageName);
            Assert.Equal(image, doc.ProcessedImages[0].Data);
            Assert.Equal(DataSource.Chip, doc.DocumentDetails[0].DataSource);
            // Assert.Same shows that the $ref resolved to the very instance in ProcessedImages.
            Assert.Same(doc.ProcessedImages[0], doc.DocumentDetails[0].SourceImage);
        }

        [Fact]
        public void PropertyChanged_ForwardsTheJsonValueAndConsumesClientId()
        {
            // The ClientID change is consumed on the way and must not reach properties.
            Receive("{\"Method\":\"PropertyChanged\",\"Parameter\":{\"Property\":\"ClientID\",\"Value\":\"" + Guid.NewGuid() + "\"}}");
            // A JSON number arrives boxed as a long.
            Receive("{\"Method\":\"PropertyChanged\",\"Parameter\":{\"Property\":\"ImageQuality\",\"Value\":75}}");

            var (name, value) = Assert.Single(properties);
            Assert.Equal("ImageQuality", name);
            // IdentificationEngine unboxes it with (int)(long)value.
            Assert.Equal(75L, Assert.IsType<long>(value));
            Assert.Empty(events);
        }

        [Fact]
        public void UnknownNamelessOrMalformedMessage_IsDroppedAndParameterlessEventStillArrives()
        {
            // An unknown method, a blank method name, text that is not JSON and a PropertyChanged
            // without a parameter must each raise nothing.
            Receive("{\"Method\":\"NoSuchEvent\",\"Parameter\":{\"Property\":\"LicenseKey\",\"Value\":\"X\"}}");
            Receive("{\"Method\":\" \",\"Parameter\":null}");
            Receive("not json");
            Receive("{\"Method\":\"PropertyChanged\",\"Parameter\":null}");
            Receive("{\"Method\":\"ScanStarted\",\"Parameter\":null}");

            var (name, arg) = Assert.Single(events);
            Assert.Equal("ScanStarted", name);
            // The parameterless ScanStarted still arrives, carrying EventArgs rather than null.
            Assert.IsType<EventArgs>(arg);
            Assert.Empty(properties);
        }
    }
}
