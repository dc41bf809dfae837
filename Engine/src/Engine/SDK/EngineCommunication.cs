/*
 * Connects a client SDK to a separate document engine process: commands go out by name through an
 * ELDAVAN_Client, and events the engine raises come back through handlers that re-raise them as
 * EngineEventReceived or EnginePropertyChanged. Initialize must be called first. It starts a
 * background thread that tries to create and connect a client, waiting one second between
 * attempts, and commands issued before a client exists are dropped. The shared service field holds
 * the connection state: a failed call, a closed pipe or Shutdown sets it to null, and the first
 * two also report EngineProcessConnected as false and restart the reconnect loop. Image payloads
 * in finished documents are resolved through NamedPipeImageClient before subscribers see them.
 */
#region Using Directives

using Engine.SDK.Args;
using Engine.SDK.Helpers.Comm;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Common.Logger;

#endregion

// ReSharper disable once CheckNamespace
namespace Engine.SDK
{
    /// <summary>
    /// This class will handle communication with the document engine process
    /// </summary>
    public class EngineCommunication : IClientCommunication
    {
        /// <summary>
        /// Sequential Unicode layout lets the marshaller fill this struct directly from
        /// FindFirstFile and FindNextFile, so the field order and the fixed 260 and 14 character
        /// buffers must stay as they are.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WIN32_FIND_DATA
        {
            public uint dwFileAttributes;
            public FILETIME ftCreationTime;
            public FILETIME ftLastAccessTime;
            public FILETIME ftLastWriteTime;
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
            public uint dwReserved0;
            public uint dwReserved1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string cFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string cAlternateFileName;
        }

        /// <summary>
        /// A C# struct is laid out sequentially by default, so the two 32-bit halves keep their
        /// order inside WIN32_FIND_DATA without an explicit attribute.
        /// </summary>
        private struct FILETIME
        {
            public uint dwLowDateTime;
            public uint dwHighDateTime;
        }

        /// <summary>
        /// Written only inside the lock in Reconnect, and it is the loop condition that ends that
        /// thread.
        /// </summary>
        private bool _engineConnected = false;
        /// <summary>
        /// Null means there is no usable connection. SafeExecute drops commands while it is null,
        /// and the failure paths reset it to null so the reconnect loop builds a fresh client.
        /// </summary>
        private ELDAVAN.ELDAVAN_Client service;
        /// <summary>
        /// Replaced by Initialize before any connection attempt, so this default matters only if
        /// TryConnect somehow runs first.
        /// </summary>
        private string _engineEndpoint = "DocumentEngineService";
        /// <summary>
        /// Filled only from a "ClientID" PropertyChanged event and never forwarded to subscribers.
        /// </summary>
        private Guid _clientID;

        /// <summary>
        /// Serialises TryConnect between the reconnect thread and SafeExecute's retry path, so two
        /// threads cannot both overwrite service with new clients at the same time.
        /// </summary>
        private readonly object threadLock = new object();

        #region DLLImports
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindFirstFile(string lpFileName,
            out WIN32_FIND_DATA lpFindFileData);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int FindNextFile(IntPtr hFindFile, out WIN32_FIND_DATA lpFindFileData);

        [DllImport("kernel32.dll")]
        private static extern bool FindClose(IntPtr hFindFile);
        #endregion DLLImports

        #region Events
        public event EventDataHandler EngineEventReceived;
        public event PropertyChangedHandler EnginePropertyChanged;
        #endregion

        #region Interface Methods
        /// <summary>
        /// Initialize the engine communication channel. This will create the connection
        /// to the engine that will be used for sending commands or receiving results.
        /// </summary>
        public void Initialize(string endpoint)
        {
            // The endpoint must be stored before the thread starts, because TryConnect reads it on
            // every attempt.
            _engineEndpoint = endpoint;
            // Returns at once. The connection is made later on the background thread, so calls
            // made right after Initialize may find service still null and be skipped.
            StartReconnectThread();
        }

        public void CallMethod(string methodName)
        {
            // Only the listed names reach the engine. Any other name falls through the switch and
            // does nothing, with no error.
            switch (methodName)
            {
                case "PollForDeviceChanges":
                case "TriggerScan":
                case "CancelScan":
                case "CancelAdditionalPages":
                case "CancelMagStripe":
                case "RefreshDatabase":
                case "EjectCard":
                case "CaptureCard":
                case "ShutdownEngine":
                case "DisableSamples":
                    SafeExecute(service => service.Invoke(methodName));
                    break;
                // Handled locally rather than forwarded as-is, so the client is cleared after a
                // successful remote shutdown.
                case "Shutdown":
                    Shutdown();
                    break;
            }
        }

        public void CallMethod(string methodName, object arg)
        {
            // As in the parameterless overload, a name missing from this list is silently ignored.
            switch (methodName)
            {
                case "SetVPLPath":
                case "SetVPLEnabled":
                case "EnableLogging":
                case "EnableDuplexMode":
                case "EnableRawImages":
                case "EnableSamples":
                case "SetAdditionalSampleDetails":
                case "SetImageQuality":
                case "SetAutoEject":
                case "SetTriggerMode":
                case "DisableClassificationNextScan":
                case "ExcludeDevices":
                case "SubmitDocument":
                case "EnableEAC":
                case "ScanNotificationsEnabled":
                case "ProcessingNotificationsEnabled":
                case "ScannerConnectedNotificationsEnabled":
                    SafeExecute(service => service.Invoke<object>(methodName, arg));
                    break;
            }
        }

        public void CallMethod(string methodName, object[] args)
        {
            // Unlike the other overloads, this one sends any method name without filtering.
            SafeExecute(service => service.Invoke<object[]>(methodName, args));
        }
        #endregion

        #region Connection Management
        /// <summary>
        /// Start a new thread that will manage the reconnection status
        /// </summary>
        private void StartReconnectThread()
        {
            // A background thread does not keep the process alive, so an engine that never answers
            // does not block the application from exiting.
            Thread reconnectThread = new Thread(Reconnect) { IsBackground = true };
            reconnectThread.Start();
        }

        /// <summary>
        /// Try to reconnect to the engine channel
        /// </summary>
        private void Reconnect()
        {
            do
            {
                lock (threadLock)
                {
                    // An existing client short-circuits the check, so a connection made meanwhile
                    // by SafeExecute ends this loop without creating a second client.
                    _engineConnected = service != null || TryConnect();
                }
                if (!_engineConnected)
                {
                    // Pauses one second between failed attempts so the loop does not spin while
                    // the engine is down.
                    Thread.Sleep(1000);
                }
            }
            while (!_engineConnected);
        }

        /// <summary>
        /// Try to connect to the service. If it fails, the service will be null
        /// and should be attempted again
        /// </summary>
        private bool TryConnect()
        {
            // A new client is built on every attempt, and all handlers are registered before
            // Connect so that no event is missed once the link is up.
            service = new ELDAVAN.ELDAVAN_Client(_engineEndpoint);

            // Register delegates to handle all events from the engine
            service.On("ScanStarted", service_ScanStarted);
            service.On("ScanError", service_ScanError);
            service.On("ScanCompleted", service_ScanCompleted);

            service.On("Classifying", service_Classifying);
            service.On("Parsing", service_Parsing);
            service.On("Authenticating", service_Authenticating);
            service.On<Document>("ProcessingComplete", service_ProcessingComplete);
            service.On<SampleDocument>("SampleProcessingComplete", service_SampleProcessingComplete);
            service.On<ScannerInfo>("ScannerConnected", service_ScannerConnected);
            service.On<ScannerInfo>("ScannerDisconnected", service_ScannerDisconnected);
            service.On<RescanEventArgs>("PromptAdditionalPages", service_PromptAdditionalPages);
            service.On("PromptMagStripe", service_PromptMagStripe);
            service.On<PropertyChangeEventArgs>("PropertyChanged", service_PropertyChanged);

            service.On<ScannerInfo>("CoverOpen", service_CoverOpen);
            service.On<ScannerInfo>("CoverClosed", service_CoverClosed);
            service.On<ScannerInfo>("DocumentInserted", service_DocumentInserted);
            service.On<ScannerInfo>("DocumentRemoved", service_DocumentRemoved);
            service.On<ScannerInfo>("ScannerJammed", service_ScannerJammed);
            service.On<ScannerInfo>("JamCleared", service_JamCleared);

            try
            {
                // The value 300 is passed to the client as given. Any exception counts as failure,
                // leaves service null and lets the caller retry.
                service.Connect(300);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                System.Diagnostics.Trace.WriteLine(e.ToString());
                service = null;
                return false;
            }

            // Subscribed only after a successful connect, so discarded clients from failed
            // attempts never trigger Connection_Closed.
            service.Disconnected += Connection_Closed;

            return true;
        }

        /// <summary>
        /// Runs one command against the current client and retries it once after a reconnect. If
        /// there is no client, the command is dropped. If the retry or the reconnect fails, the
        /// outer catches clear the client, report the engine as disconnected and restart the
        /// background reconnect loop.
        /// </summary>
        private void SafeExecute(Action<ELDAVAN.ELDAVAN_Client> action)
        {
            try
            {
                if (service == null)
                {
                    return;
                }

                // The client in use before the failure is kept so the retry can tell whether
                // another thread has already swapped in a different client.
                ELDAVAN.ELDAVAN_Client current = service;
                try
                {
                    action(service);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.ToString());
                    bool reconnected;
                    lock (threadLock)
                    {
                        // Another thread may already have connected a fresh client.
                        reconnected = (service != null && service != current) || TryConnect();
                    }
                    if (!reconnected)
                    {
                        // Rethrowing here hands the failure to the outer catches, which run the
                        // disconnect-and-reconnect sequence.
                        throw;
                    }
                    // A failure on this second attempt is not retried again and goes straight to
                    // the outer catches.
                    action(service);
                }
            }
            catch (InvalidOperationException e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                service = null;
                EnginePropertyChanged?.Invoke("EngineProcessConnected", false);
                StartReconnectThread();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                service = null;
                EnginePropertyChanged?.Invoke("EngineProcessConnected", false);
                StartReconnectThread();
            }
        }

        /// <summary>
        /// Called whenever the communication pipe closes (such as process shutdown)
        /// </summary>
        private void Connection_Closed(object sender, EventArgs args)
        {
            // Clearing the client first means commands issued during the outage are dropped until
            // the reconnect thread connects again.
            service = null;
            EnginePropertyChanged?.Invoke("EngineProcessConnected", false);
            StartReconnectThread();
        }

        private void Shutdown()
        {
            // With no client this does nothing. If the remote call throws, the error is logged and
            // service is kept, so later commands still go through the same client.
            if (service != null)
            {
                try
                {
                    service.Invoke("Shutdown");
                    service = null;
                }
                catch (Exception ex)
                {
                    Logger.Log(LogLevel.Error, null, ex);
                }
            }
        }
        #endregion Connection Management

        #region Event Handlers
        /// <summary>
        /// Parameterless engine events are forwarded with an empty EventArgs. Unlike the handlers
        /// that take data, this one and the others like it have no try/catch, so a subscriber's
        /// exception propagates back into the client's event dispatch.
        /// </summary>
        private void service_ScanStarted()
        {
            EngineEventReceived?.Invoke("ScanStarted", new EventArgs());
        }

        private void service_ScanError()
        {
            EngineEventReceived?.Invoke("ScanError", new EventArgs());
        }

        private void service_ScanCompleted()
        {
            EngineEventReceived?.Invoke("ScanCompleted", new EventArgs());
        }

        private void service_Classifying()
        {
            EngineEventReceived?.Invoke("Classifying", new EventArgs());
        }

        private void service_Parsing()
        {
            EngineEventReceived?.Invoke("Parsing", new EventArgs());
        }

        private void service_Authenticating()
        {
            EngineEventReceived?.Invoke("Authenticating", new EventArgs());
        }

        /// <summary>
        /// The document is modified in place before the event is raised, so subscribers receive
        /// image bytes fetched by GetImages. Any exception is logged and the event is then not
        /// raised at all.
        /// </summary>
        private void service_ProcessingComplete(Document document)
        {
            Document sdkDoc = null;
            try
            {
                sdkDoc = document;
                GetImages(document);
                EngineEventReceived?.Invoke("ProcessingComplete", sdkDoc);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Processing complete failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_SampleProcessingComplete(SampleDocument sampleDocument)
        {
            try
            {
                // GetSampleData catches its own errors, so a failed fetch still raises the event
                // with the unchanged SampleFileData.
                GetSampleData(sampleDocument);
                EngineEventReceived?.Invoke("SampleProcessingComplete", sampleDocument);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Sample Processing complete failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Each ScannerInfo event is passed through unchanged under its own name. The try/catch
        /// keeps a subscriber's exception from reaching the engine client and only logs it.
        /// </summary>
        private void service_ScannerConnected(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("ScannerConnected", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Scanner connected failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_ScannerDisconnected(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("ScannerDisconnected", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Scanner disconnected failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_CoverOpen(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("CoverOpen", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cover open failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_CoverClosed(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("CoverClosed", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cover closed failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_DocumentInserted(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("DocumentInserted", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Document inserted failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_DocumentRemoved(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("DocumentRemoved", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Document removed failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_ScannerJammed(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("ScannerJammed", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Scanner jammed failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_JamCleared(ScannerInfo scannerInfo)
        {
            try
            {
                EngineEventReceived?.Invoke("JamCleared", scannerInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Jam cleared failed: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void service_PromptAdditionalPages(RescanEventArgs args)
        {
            EngineEventReceived?.Invoke("PromptAdditionalPages", args);
        }

        private void service_PromptMagStripe()
        {
            EngineEventReceived?.Invoke("PromptMagStripe", new EventArgs());
        }

        /// <summary>
        /// The engine's client identifier is captured here instead of being forwarded. Guid.Parse
        /// throws if the value is not a string holding a valid GUID.
        /// </summary>
        private void service_PropertyChanged(PropertyChangeEventArgs args)
        {
            if (args.Property == "ClientID")
            {
                _clientID = Guid.Parse(args.Value as string);
            }
            else
            {
                EnginePropertyChanged?.Invoke(args.Property, args.Value);
            }
        }
        #endregion Event Handlers

        #region Named Pipe Enumeration
        /// <summary>
        /// Get a list of the named pipes currently considered "Open"
        /// or available for connection
        /// </summary>
        /// <returns>Array of names of the Named Pipes that are currently present</returns>
        private static string[] GetNamedPipeNames()
        {
            List<string> result = new List<string>();
            WIN32_FIND_DATA findData;
            // The \\.\pipe\ prefix with a wildcard makes the Win32 file search list the local
            // named pipes. Each entry's cFileName is the pipe name without that prefix.
            IntPtr findHandle = FindFirstFile(@"\\.\pipe\*", out findData);
            // FindFirstFile returns INVALID_HANDLE_VALUE, which is -1, on failure, and in that
            // case an empty array is returned. The first entry is already in findData, which is
            // why the loop adds before it advances.
            if (findHandle != new IntPtr(-1))
            {
                do
                {
                    result.Add(findData.cFileName);
                }
                while (FindNextFile(findHandle, out findData) != 0);
                // Closed only after a successful FindFirstFile, because the invalid handle must
                // not be passed to FindClose.
                FindClose(findHandle);
            }
            return result.ToArray();
        }

        public static bool DoesEndpointExist(string endpoint)
        {
            try
            {
                // An exact, case-sensitive match against the bare pipe name, so the endpoint must
                // not include the \\.\pipe\ prefix.
                return GetNamedPipeNames().Contains(endpoint);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                // If enumeration throws, the endpoint is reported as existing, so a caller would
                // go on to try a connection rather than give up.
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Processed images are resolved first, then raw images, each list only when present. Each
        /// image has its own try/catch, so one that cannot be fetched gets null Data while the rest
        /// are still resolved.
        /// </summary>
        private void GetImages(Document document)
        {
            if (document.ProcessedImages != null)
            {
                foreach (var currImage in document.ProcessedImages)
                {
                    var currBuffer = currImage.Data;
                    var currString = System.Text.Encoding.UTF8.GetString(currBuffer);

                    try
                    {
                        // The incoming Data is treated as a reference and replaced by the bytes
                        // that GetImageDataForBuffer returns.
                        currImage.Data = GetImageDataForBuffer(currBuffer);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(e.ToString());
                        currImage.Data = null;
                    }
                }
            }
            if (document.RawImages != null)
            {
                foreach (var currImage in document.RawImages)
                {
                    var currBuffer = currImage.Data;
                    var currString = System.Text.Encoding.UTF8.GetString(currBuffer);

                    try
                    {
                        currImage.Data = GetImageDataForBuffer(currBuffer);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(e.ToString());
                        currImage.Data = null;
                    }
                }
            }
        }

        private void GetSampleData(SampleDocument sampleDocument)
        {
            try
            {
                // On failure the original bytes stay in SampleFileData, because the assignment
                // never happens.
                sampleDocument.SampleFileData = GetImageDataForBuffer(sampleDocument.SampleFileData);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Turns a received buffer into image bytes. The whole buffer, decoded as UTF-8, is passed
        /// as the first argument to NamedPipeImageClient.GetImage, together with the fixed value
        /// 15000 and an optional size taken from the tail of the buffer.
        /// </summary>
        private byte[] GetImageDataForBuffer(byte[] currBuffer)
        {
            var currString = System.Text.Encoding.UTF8.GetString(currBuffer);
            int overrideSize;

            // Only buffers longer than 36 bytes are checked for a trailing number. For example, a
            // 40-byte buffer whose last four bytes are the text "2048" gives overrideSize 2048. A
            // buffer of 36 bytes or fewer, or one whose tail does not parse as an int, uses -1.
            if (currBuffer.Length > 36 && int.TryParse(System.Text.Encoding.UTF8.GetString(currBuffer.Skip(36).ToArray()), out overrideSize))
            {
                // The string passed still includes the trailing digits, because currString was
                // decoded from the whole buffer and not just the first 36 bytes.
                return NamedPipeImageClient.GetImage(currString, 15000, overrideSize);
            }
            else
            {
                return NamedPipeImageClient.GetImage(currString, 15000, -1);
            }
        }
    }
}
