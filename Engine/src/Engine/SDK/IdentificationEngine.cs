using Common.Logger;
using Engine.SDK.Args;
using Engine.SDK.Helpers;
using Engine.SDK.Helpers.Comm;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Engine.SDK
{
    /// <summary>
    /// WCF callbacks may arrive at the same time on any thread and are not passed through a
    /// synchronization context. For that reason every event and state change below is posted to the
    /// UI dispatcher through the Invoke helpers instead of being raised directly.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple,
                  UseSynchronizationContext = false)]
    public class IdentificationEngine : INotifyPropertyChanged
    {
        #region Public Event Handlers

        public event EventHandler<bool> EngineConnectionChanged;

        #region Scan Event Handlers

        public event EventHandler<EventArgs> ScanStarted;
        public event EventHandler<EventArgs> ScanError;
        public event EventHandler<EventArgs> ScanCompleted;
        public event EventHandler<EventArgs> Classifying;
        public event EventHandler<RescanEventArgs> PromptAdditionalPages;
        public event EventHandler<EventArgs> PromptMagStripe;
        public event EventHandler<EventArgs> Parsing;
        public event EventHandler<EventArgs> Authenticating;
        public event EventHandler<Document> ProcessingComplete;
        public event EventHandler<SampleDocument> SampleProcessingComplete;

        #endregion

        #region Scanner Device Event Handlers

        public event EventHandler<ScannerInfo> ScannerConnected;
        public event EventHandler<ScannerInfo> ScannerDisconnected;
        public event EventHandler<ScannerInfo> CoverClosed;
        public event EventHandler<ScannerInfo> CoverOpen;
        public event EventHandler<ScannerInfo> DocumentInserted;
        public event EventHandler<ScannerInfo> DocumentRemoved;
        public event EventHandler<ScannerInfo> ScannerJammed;
        public event EventHandler<ScannerInfo> JamCleared;

        #endregion
        #endregion
        #region INotify

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        #endregion

        private const string logTimeStampFormat = @"yyyy-MM-ddTHH:mm:ss.fff";
        private const string engineEndpoint = @"DocumentEngineService";
        /// <summary>
        /// Compared with engineEndpoint by value in GetEngineLaunchArgs.
        /// </summary>
        private string endpoint = engineEndpoint;

        #region Private Variables
        private IClientCommunication _comm;

        private string _vplPath;
        private bool _vplEnabled;
        private bool _loggingEnabled;
        private bool _duplexModeEnabled;
        private bool _rawImagesEnabled;
        private bool _samplesEnabled;
        /// <summary>
        /// Settings and method calls made while disconnected, keyed by name and replayed once the
        /// engine reports a connection.
        /// </summary>
        private Dictionary<string, object> _offlineProperties = new Dictionary<string, object>();
        private Dictionary<string, object> _offlineMethods = new Dictionary<string, object>();
        private int _imageQuality;
        private string _version;
        private string _libraryVersion;
        private string _licenseKey;
        private DateTime _licenseActivationDate;
        private bool _scanNotificationsEnabled;
        private bool _processingNotificationsEnabled;
        private bool _scannerConnectedNotificationsEnabled;
        private List<ClassificationInfo> _supportedDocumentTypes;

        private List<AdditionalSampleDetail> _additionalSampleDetails = new List<AdditionalSampleDetail>();
        private bool _autoEject = true;
        private TriggerMode _triggerMode = TriggerMode.Auto;
        private ObservableCollection<ScannerInfo> _scanners = new ObservableCollection<ScannerInfo>();
        private readonly List<ScannerType> _excludedScanners = new List<ScannerType>();
        #endregion

        #region Public Variables
        public bool EngineProcessConnected { get { return _engineProcessConnected; } private set
            {
                if (_engineProcessConnected != value)
                {
                    _engineProcessConnected = value;
                    // Both notifications are posted to the dispatcher and are raised only on an
                    // actual change.
                    Invoke(() => OnPropertyChanged("EngineProcessConnected"));
                    Invoke(EngineConnectionChanged, value);
                }
            }
        }
        private bool _engineProcessConnected = false;

        #region Settings

        #region VPL Settings

        /// <summary>
        /// The path to the VPL files. If it has not been set (and VPLEnabled is set to true), the Engine will give priority to auto-detection instead of using the path in the corresponding registry key.
        /// </summary>
        public string VPLPath
        {
            get { return _vplPath; }
            set
            {
                // While connected, the field is updated and the value is sent at once. While
                // disconnected, the field keeps its old value, so the getter does not show the
                // assignment until the engine reports it. The queued value is replayed on
                // connection, and repeated offline assignments keep only the last one.
                // PropertyChanged is not raised here; it comes from EnginePropertyChanged. The
                // other setters below follow the same pattern.
                if (_engineProcessConnected)
                {
                    _vplPath = value;

                    _comm.CallMethod("SetVPLPath", value);
                }
                else
                {
                    _offlineProperties["VPLPath"] = value;
                }
            }
        }

        /// <summary>
        /// Enables VPL processing. VPL must also be licensed for use.
        /// </summary>
        public bool VPLEnabled
        {
            get { return _vplEnabled; }
            set
            {
                if (_engineProcessConnected)
                {
                    _vplEnabled = value;

                    _comm.CallMethod("SetVPLEnabled", value);
                }
                else
                {
                    _offlineProperties["VPLEnabled"] = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Enables logging
        /// </summary>
        public bool LoggingEnabled
        {
            get { return _loggingEnabled; }
            set
            {
                if (_engineProcessConnected)
                {
                    _loggingEnabled = value;

                    _comm.CallMethod("EnableLogging", value);
                }
                else
                {
                    _offlineProperties["LoggingEnabled"] = value;
                }
            }
        }

        /// <summary>
        /// Enables scanning front and back of the document.
        /// </summary>
        public bool DuplexModeEnabled
        {
            get { return _duplexModeEnabled; }
            set
            {
                if (_engineProcessConnected)
                {
                    _duplexModeEnabled = value;

                    _comm.CallMethod("EnableDuplexMode", value);
                }
                else
                {
                    _offlineProperties["DuplexModeEnabled"] = value;
                }
            }
        }

        /// <summary>
        /// Enables returning raw images as soon as they are scanned.
        /// </summary>
        public bool RawImagesEnabled
        {
            get { return _rawImagesEnabled; }
            set
            {
                if (_engineProcessConnected)
                {
                    _rawImagesEnabled = value;

                    _comm.CallMethod("EnableRawImages", value);
                }
                else
                {
                    _offlineProperties["RawImagesEnabled"] = value;
                }
            }
        }

        /// <summary>
        /// Indicates whether or not samples are being returned with scans.
        /// </summary>
        public bool SamplesEnabled
        {
            // Read-only here; updated only when the engine reports it.
            get { return _samplesEnabled; }
        }

        /// <summary>
        /// The currently configured sample details to return.
        /// </summary>
        public List<AdditionalSampleDetail> AdditionalSampleDetails
        {
            get { return _additionalSampleDetails; }
        }

        /// <summary>
        /// The image quality that will be used for scanned images
        /// </summary>
        public int ImageQuality
        {
            get { return _imageQuality; }
            set
            {
                if (_engineProcessConnected)
                {
                    _imageQuality = value;

                    _comm.CallMethod("SetImageQuality", value);
                }
                else
                {
                    _offlineProperties["ImageQuality"] = value;
                }
            }
        }

        #endregion

        #region Version & License Info

        /// <summary>
        /// The version of Document Engine reported by the server.
        /// </summary>
        public string Version
        {
            get { return _version; }
        }

        /// <summary>
        /// The version of the Drarimex Magtek Library being used by Document Engine.
        /// </summary>
        public string LibraryVersion
        {
            get { return _libraryVersion; }
        }

        /// <summary>
        /// The current license key being used by Document Engine.
        /// </summary>
        public string LicenseKey
        {
            get { return _licenseKey; }
        }

        /// <summary>
        /// The date and time the license is expired and will no longer function.
        /// </summary>
        [Obsolete("LicenseActivationDate is deprecated, please use LicenseExpirationDate instead.", true)]
        public DateTime LicenseActivationDate
        {
            get { return _licenseActivationDate; }
        }

        /// <summary>
        /// The date and time the license is expired and will no longer function.
        /// </summary>
        public DateTime LicenseExpirationDate
        {
            // Shares its backing field with the obsolete LicenseActivationDate.
            get { return _licenseActivationDate; }
        }

        /// <summary>
        /// The date and time the license maintenance expires.
        /// </summary>
        public DateTime LicenseMaintenanceExpirationDate
        {
            get;
            private set;
        }

        #endregion

        #region Scanner settings

        /// <summary>
        /// Set whether the card will auto-eject after processing is complete. Used only with card readers.
        /// </summary>
        public bool AutoEject
        {
            get { return _autoEject; }
            set
            {
                if (_engineProcessConnected)
                {
                    _autoEject = value;

                    _comm.CallMethod("SetAutoEject", value);
                }
                else
                {
                    _offlineProperties["AutoEject"] = value;
                }
            }
        }

        /// <summary>
        /// Used only with modular scanners. Set the method of triggering a scan. Auto = scans are continuously triggered and gated only on insertion of a new document. DocumentInserted = automatically trigger a scan when a new document is inserted. Manual = scans must be triggered with the TriggerScan settings.
        /// </summary>
        public TriggerMode TriggerMode
        {
            get { return _triggerMode; }
            set
            {
                if (_engineProcessConnected)
                {
                    _triggerMode = value;

                    _comm.CallMethod("SetTriggerMode", value);
                }
                else
                {
                    _offlineProperties["TriggerMode"] = value;
                }
            }
        }

        #endregion

        #region Notification Settings

        /// <summary>
        /// Determines whether or not self processing notifications are sent to this process. This will not disable scan processing as a whole, only the generation and signaling of the above events. If unset, notifications will only be sent if a debugger is attached. To always enable, set this to true.
        /// </summary>
        public bool ScanNotificationsEnabled
        {
            get { return _scanNotificationsEnabled; }
            set
            {
                if (_engineProcessConnected)
                {
                    _scanNotificationsEnabled = value;

                    _comm.CallMethod("ScanNotificationsEnabled", value);
                }
                else
                {
                    _offlineProperties["ScanNotificationsEnabled"] = value;
                }
            }
        }

        /// <summary>
        /// Determines whether or not to self processing notification are sent to this process. This will not disable processing as a whole, only the generation and signaling of the above events. If unset, notifications will only be sent if a debugger is attached. To always enable, set this to true.
        /// </summary>
        public bool ProcessingNotificationsEnabled
        {
            get { return _processingNotificationsEnabled; }
            set
            {
                if (_engineProcessConnected)
                {
                    _processingNotificationsEnabled = value;

                    _comm.CallMethod("ProcessingNotificationsEnabled", value);
                }
                else
                {
                    _offlineProperties["ProcessingNotificationsEnabled"] = value;
                }
            }
        }

        /// <summary>
        /// Determines whether or not to enable alert events with devices. Enabled automatically if a debugger is attached, otherwise manually send true to enable. Both ScannerDisconnected and ScannerConnected alerts will still be sent regardless, but buttons will always disable on ScannerDisconnected alert and will always enabled on ScannerConnected alert.
        /// </summary>
        public bool ScannerConnectedNotificationsEnabled
        {
            get { return _scannerConnectedNotificationsEnabled; }
            set
            {
                if (_engineProcessConnected)
                {
                    _scannerConnectedNotificationsEnabled = value;

                    _comm.CallMethod("ScannerConnectedNotificationsEnabled", value);
                }
                else
                {
                    _offlineProperties["ScannerConnectedNotificationsEnabled"] = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// An array of all available document classes.
        /// </summary>
        public List<ClassificationInfo> SupportedDocumentTypes { get { return _supportedDocumentTypes; } }

        /// <summary>
        /// A list of all devices that are currently identifying as Drarimex Scanners and are currently connected. 
        /// </summary>
        public ObservableCollection<ScannerInfo> Scanners { get { return _scanners; } private set { _scanners = value; OnPropertyChanged("Scanners"); } }

        /// <summary>
        /// The version of the SDK .dll
        /// </summary>
        public Version SDKVersion { get { return GetType().Assembly.GetName().Version; } }

        /// <summary>
        /// Set the license that should be used by the Document Engine. If left unset, the Engine will attempt to pull a license from HKEY_LOCAL_MACHINE\Software\Drarimex\Identification Engine\License, and HKEY_LOCAL_MACHINE\Software\Wow6432Node\Drarimex\Identification Engine\License, if that is not set.
        /// </summary>
        public string License { get; set; }
        #endregion

        #region Private Methods

        /*************************
        * Event handlers for scan events.
        * **********************/

        #region Event Handling


        private void EngineEventReceived(string eventName, object eventArg)
        {
            switch (eventName)
            {
                // The case labels use nameof of the public events, so renaming an event changes
                // which engine event name it matches. Unknown names match no case and are ignored.
                case nameof(ScanStarted):
                    Invoke(ScanStarted, (EventArgs)eventArg);
                    break;
                case nameof(ScanError):
                    Invoke(ScanError, (EventArgs)eventArg);
                    break;
                case nameof(ScanCompleted):
                    Invoke(ScanCompleted, (EventArgs)eventArg);
                    break;
                case nameof(Classifying):
                    Invoke(Classifying, (EventArgs)eventArg);
                    break;
                case nameof(Parsing):
                    Invoke(Parsing, (EventArgs)eventArg);
                    break;
                case nameof(Authenticating):
                    Invoke(Authenticating, (EventArgs)eventArg);
                    break;
                case nameof(ProcessingComplete):
                    Invoke(ProcessingComplete, (Document)eventArg);
                    break;

                case nameof(ScannerConnected):
                    var scon = (ScannerInfo)eventArg;

                    Invoke(ScannerConnected, scon);

                    // Handlers and the Scanners update are posted separately, so a handler may run
                    // before or after the scanner appears in Scanners. The collection is changed
                    // on the dispatcher because WPF requires a bound ObservableCollection to
                    // change on its UI thread. There is no duplicate check, so a repeated connect
                    // event adds a second entry.
                    Invoke(() => { Scanners.Add(scon); });
                    break;
                case nameof(ScannerDisconnected):
                    var sdis = (ScannerInfo)eventArg;

                    Invoke(ScannerDisconnected, sdis);

                    Invoke(() =>
                    {
                        // Matches on both name and serial number and removes only the first match.
                        // If nothing matches, Remove(null) returns false and the list is
                        // unchanged.
                        Scanners.Remove(Scanners.FirstOrDefault(c => c.ScannerName == sdis.ScannerName && c.SerialNumber == sdis.SerialNumber));
                    });
                    break;
                case nameof(CoverOpen):
                    var coOp = (ScannerInfo)eventArg;

                    Invoke(CoverOpen, coOp);
                    break;
                case nameof(CoverClosed):
                    var coCl = (ScannerInfo)eventArg;

                    Invoke(CoverClosed, coCl);
                    break;
                case nameof(DocumentInserted):
                    var docIn = (ScannerInfo)eventArg;

                    Invoke(DocumentInserted, docIn);
                    break;
                case nameof(DocumentRemoved):
                    var docDis = (ScannerInfo)eventArg;

                    Invoke(DocumentRemoved, docDis);
                    break;
                case nameof(ScannerJammed):
                    var scnJam = (ScannerInfo)eventArg;

                    Invoke(ScannerJammed, scnJam);
                    break;
                case nameof(JamCleared):
                    var scnJamCl = (ScannerInfo)eventArg;

                    Invoke(JamCleared, scnJamCl);
                    break;
                case nameof(PromptAdditionalPages):
                    Invoke(PromptAdditionalPages, (RescanEventArgs)eventArg);
                    break;
                case nameof(PromptMagStripe):
                    Invoke(PromptMagStripe, (EventArgs)eventArg);
                    break;
                case nameof(SampleProcessingComplete):
                    Invoke(SampleProcessingComplete, (SampleDocument)eventArg);
                    break;
            }
        }

        private void EnginePropertyChanged(string propertyName, object value)
        {
            // Field writes and PropertyChanged happen inside one dispatcher callback, so with a
            // WPF application they run on the UI thread.
            Invoke(() =>
            {
                switch (propertyName)
                {
                    // Property names double as the engine's property keys. An unknown name changes
                    // no field but still raises PropertyChanged below.
                    case nameof(VPLPath):
                        _vplPath = value as string;
                        break;
                    case nameof(VPLEnabled):
                        _vplEnabled = (bool)value;
                        break;
                    case nameof(LoggingEnabled):
                        _loggingEnabled = (bool)value;
                        break;
                    case nameof(DuplexModeEnabled):
                        _duplexModeEnabled = (bool)value;
                        break;
                    case nameof(ImageQuality):
                        // The value arrives boxed as a long, and a boxed long cannot be unboxed
                        // straight to int, hence the double cast. The cast is unchecked, so values
                        // outside the int range are truncated.
                        _imageQuality = (int)(long)value;
                        break;
                    case nameof(RawImagesEnabled):
                        _rawImagesEnabled = (bool)value;
                        break;
                    case nameof(SamplesEnabled):
                        _samplesEnabled = (bool)value;
                        break;
                    case nameof(AdditionalSampleDetails):
                        // Collections arrive as JSON text and are deserialized into new lists,
                        // which replace the previous instances.
                        _additionalSampleDetails = JsonConvert.DeserializeObject<List<AdditionalSampleDetail>>(value.ToString());
                        break;
                    case nameof(ScanNotificationsEnabled):
                        _scanNotificationsEnabled = (bool)value;
                        break;
                    case nameof(ProcessingNotificationsEnabled):
                        _processingNotificationsEnabled = (bool)value;
                        break;
                    case nameof(ScannerConnectedNotificationsEnabled):
                        _scannerConnectedNotificationsEnabled = (bool)value;
                        break;
                    case nameof(Version):
                        _version = value as string;
                        break;
                    case nameof(LibraryVersion):
                        _libraryVersion = value as string;
                        break;
                    case nameof(LicenseKey):
                        _licenseKey = value as string;
                        break;
                    // The old name is still accepted from the engine and lands in the same field
                    // as LicenseExpirationDate.
                    case "LicenseActivationDate":
                    case nameof(LicenseExpirationDate):
                        _licenseActivationDate = (DateTime)value;
                        break;
                    case nameof(LicenseMaintenanceExpirationDate):
                        LicenseMaintenanceExpirationDate = (DateTime)value;
                        break;
                    case nameof(AutoEject):
                        _autoEject = (bool)value;
                        break;
                    case nameof(TriggerMode):
                        _triggerMode = (TriggerMode)value;
                        break;
                    case nameof(SupportedDocumentTypes):
                        _supportedDocumentTypes = JsonConvert.DeserializeObject<List<ClassificationInfo>>(value.ToString());
                        break;
                    case nameof(Scanners):
                        // The whole collection is replaced, not updated, so code holding the
                        // previous Scanners instance stops seeing changes. The private setter
                        // raises PropertyChanged so that bindings pick up the new instance.
                        Scanners = new ObservableCollection<ScannerInfo>(JsonConvert.DeserializeObject<List<ScannerInfo>>(value.ToString()));
                        break;
                    case nameof(EngineProcessConnected):
                        // The field must be set before the offline replay. The setters forward to
                        // the engine only while connected, and they write to _offlineProperties
                        // only while disconnected. Setting the field first sends the queued values
                        // and leaves the dictionary unchanged while it is enumerated; changing it
                        // mid-loop would throw InvalidOperationException. A false value keeps both
                        // queues for the next connection.
                        _engineProcessConnected = (bool)value;
                        if (_engineProcessConnected)
                        {
                            ProcessOfflineProperties();
                            ProcessOfflineMethods();
                        }

                        // The backing field is written directly, not through
                        // EngineProcessConnected, so the connection event is raised here by hand,
                        // even when the value did not change. It is posted, not run inline, so its
                        // handlers can run after ExcludeDevices has been sent.
                        Invoke(EngineConnectionChanged, (bool)value);

                        if (_engineProcessConnected)
                        {
                            ExcludeDevices();
                        }

                        break;
                }

                OnPropertyChanged(propertyName);
                // The obsolete name and the current name share one backing field. A change
                // reported under either name is announced under both, so bindings to either
                // property stay current.
                if (propertyName == "LicenseActivationDate")
                {
                    OnPropertyChanged(nameof(LicenseExpirationDate));
                }
                else if (propertyName == nameof(LicenseExpirationDate))
                {
                    OnPropertyChanged("LicenseActivationDate");
                }
            });
        }

        #endregion

        private void ProcessOfflineProperties()
        {
            foreach (KeyValuePair<string, object> entry in _offlineProperties)
            {
                switch (entry.Key)
                {
                    case nameof(VPLPath):
                        VPLPath = entry.Value as string;
                        break;
                    case nameof(VPLEnabled):
                        VPLEnabled = (bool)entry.Value;
                        break;
                    case nameof(LoggingEnabled):
                        LoggingEnabled = (bool)entry.Value;
                        break;
                    case nameof(DuplexModeEnabled):
                        DuplexModeEnabled = (bool)entry.Value;
                        break;
                    case nameof(ImageQuality):
                        // Queued offline values were boxed from the int setter, so a single
                        // unboxing cast fits here, unlike the long received from the engine.
                        ImageQuality = (int)entry.Value;
                        break;
                    case nameof(RawImagesEnabled):
                        RawImagesEnabled = (bool)entry.Value;
                        break;
                    case nameof(AutoEject):
                        AutoEject = (bool)entry.Value;
                        break;
                    case nameof(ScanNotificationsEnabled):
                        ScanNotificationsEnabled = (bool)entry.Value;
                        break;
                    case nameof(ProcessingNotificationsEnabled):
                        ProcessingNotificationsEnabled = (bool)entry.Value;
                        break;
                    case nameof(ScannerConnectedNotificationsEnabled):
                        ScannerConnectedNotificationsEnabled = (bool)entry.Value;
                        break;
                    case nameof(TriggerMode):
                        TriggerMode = (TriggerMode)entry.Value;
                        break;
                }
            }

            _offlineProperties.Clear();
        }

        private void ProcessOfflineMethods()
        {
            foreach (KeyValuePair<string, object> entry in _offlineMethods)
            {
                switch (entry.Key)
                {
                    case nameof(EnableSamples):
                        EnableSamples(entry.Value as SampleCollectionSettings);
                        break;
                }
            }

            _offlineMethods.Clear();
        }
        #endregion

        #region Public Methods
        public IdentificationEngine()
        {
        }

        /// <summary>
        /// Null means no exclusions. The list is fixed after construction; it is passed on the
        /// command line at launch and sent again through ExcludeDevices on each connection.
        /// </summary>
        public IdentificationEngine(IEnumerable<ScannerType> ExcludedScanners)
        {
            if(ExcludedScanners != null)
            {
                foreach (ScannerType scannerType in ExcludedScanners)
                {
                    _excludedScanners.Add(scannerType);
                }
            }
        }

        public IdentificationEngine(string endpoint)
        {
            // Only a non-default endpoint name is passed to a launched engine.
            this.endpoint = endpoint;
        }

        public IdentificationEngine(string endpoint, IEnumerable<ScannerType> ExcludedScanners)
        {
            this.endpoint = endpoint;
            if (ExcludedScanners != null)
            {
                foreach (ScannerType scannerType in ExcludedScanners)
                {
                    _excludedScanners.Add(scannerType);
                }
            }
        }

        /// <summary>
        /// Initializes the engine and launches it into a new process. Note: When the engine and application are both closed gracefully, the engine will also close, but if the engine ever closes unexpectedly, the application will also exit.
        /// </summary>
        /// <param name="enginePath">Optional. The directory containing the engine executable. If not set, the install path is read from the registry.</param>
        /// <returns>Whether or not initialization succeeded.</returns>
        public bool Initialize(string enginePath = null)
        {
            // Check if server is running; attempt to find it if in default mode.
            if (!EngineCommunication.DoesEndpointExist(endpoint))
            {
                // A given path is used as it is; only a blank path falls back to the registry.
                if (string.IsNullOrWhiteSpace(enginePath))
                {
                    //No endpoint exists, attempt to find the server.
                    enginePath = GetInstalledEnginePath();
                }

                // Verify Engine.DocumentEngine.exe exists
                if (EngineExeExists(enginePath))
                {
                    //Launch with specified endpoint in default mode...
                    try
                    {
                        // The engine is launched only when the endpoint is not hosted yet. An
                        // engine that is already running is reused. A missing executable skips the
                        // launch without error, and the failure then shows up in
                        // InitializeCommunication.
                        LaunchEngineProcess(enginePath);
                    }
                    catch (FileNotFoundException)
                    {
                        throw new Exception("Engine could not be found at specified install path. Ensure Document Engine is installed.");
                    }
                    //Other errors...
                    catch (Exception ex)
                    {
                        // Only the message of the original exception is carried into the new one.
                        throw new Exception("Engine process could not be started: " + ex.Message);
                    }
                }
            }

            // The real state arrives later through EnginePropertyChanged. Until then the setters
            // queue their values. The setter notifies only on an actual change.
            EngineProcessConnected = false;

            if (!InitializeCommunication())
            {
                throw new Exception("Failed to initialize communication to the Document Engine. Ensure Engine is installed and up to date. If using a custom endpoint, ensure endpoint is currently being hosted.");
            }

            // Every failure throws, so callers get either true or an exception.
            return true;
        }

        public static bool IsEngineInstalled()
        {
            // False when no install path is registered or the executable is not in that directory.
            return EngineExeExists(GetInstalledEnginePath());
        }

        private static bool EngineExeExists(string enginePath)
        {
            // A blank path counts as not installed; otherwise Path.Combine would resolve the name
            // against the current directory.
            if (!string.IsNullOrWhiteSpace(enginePath) && File.Exists(Path.Combine(enginePath, "Engine.DocumentEngine.exe")))
            {
                return true;
            }

            return false;
        }

        private void LaunchEngineProcess(string enginePath)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            // The bare file name is joined with enginePath, and the working directory is set to
            // that same directory.
            info.FileName = "Engine.DocumentEngine.exe";
            info.Arguments = GetEngineLaunchArgs();
            if (!string.IsNullOrWhiteSpace(enginePath))
            {
                info.FileName = Path.Combine(enginePath, info.FileName);
                info.WorkingDirectory = enginePath;
            }

            Process.Start(info);
        }

        internal string GetEngineLaunchArgs()
        {
            List<string> args = new List<string>();

            // --endpoint is added only for a non-default endpoint, and --license only when License
            // is not blank. Excluded scanner types follow as bare enum names. For example,
            // endpoint "Alt", no license and two exclusions give "--endpoint Alt" followed by the
            // two type names, after encoding.
            if (endpoint != engineEndpoint)
            {
                args.Add(@"--endpoint");
                args.Add(InternalHelpers.EncodeParameterArgument(endpoint));
            }
            // License is read only here, at launch, so it must be set before Initialize. It has no
            // effect on an engine that is already hosting the endpoint.
            if (!string.IsNullOrWhiteSpace(License))
            {
                args.Add(@"--license");
                args.Add(InternalHelpers.EncodeParameterArgument(License));
            }

            args.AddRange(_excludedScanners.Select(c => c.ToString()));

            return string.Join(" ", args);
        }

        public static string GetInstalledEnginePath()
        {
            // Get server install path from registry
            string enginePath = String.Empty;
            // Keys are tried in order and the first non-blank value wins: the 64-bit key, its
            // Wow6432Node twin, then the older key and its twin. The result is null when no key
            // holds a string; a non-string value also counts as absent because of "as".
            enginePath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Drarimex\Identification Engine", "InstallPath", null) as String;

            if (string.IsNullOrWhiteSpace(enginePath))
            {
                // Fall back to the 32-bit version of the key
                enginePath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Drarimex\Identification Engine", "InstallPath", null) as String;

                // Fall back to the old locations.
                if (string.IsNullOrWhiteSpace(enginePath))
                {
                    enginePath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Valnefen", "InstallPath", null) as String;
                    // Fall back to the 32-bit version of the key
                    if (string.IsNullOrWhiteSpace(enginePath))
                    {
                        enginePath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Valnefen", "InstallPath", null) as String;
                    }
                }
            }

            return enginePath;
        }

        private bool InitializeCommunication()
        {
            try
            {
                // A new communication object and new subscriptions are created on each call.
                // Handlers are attached before Initialize(endpoint) so that state reported during
                // the connection is not missed.
                _comm = new EngineCommunication();
                _comm.EngineEventReceived += EngineEventReceived;
                _comm.EnginePropertyChanged += EnginePropertyChanged;

                _comm.Initialize(endpoint);

                return true;
            }
            catch (Exception e)
            {
                // The exception is logged and turned into false, and Initialize then throws its
                // own message.
                Console.WriteLine("Exception while initializing communication: " + e.Message);
                Logger.Log(LogLevel.Error, null, e);
                return false;
            }
        }

        /// <summary>
        /// Submit a document for processing.
        /// </summary>
        /// <param name="doc"></param>
        public void SubmitDocument(ScannedDocument doc)
        {
            // Validity is checked before the connection, so an invalid document gets
            // ArgumentException even while disconnected.
            if (!ScannedDocument.IsValid(doc, out string message))
            {
                throw new ArgumentException("The document submitted is not valid." + Environment.NewLine + message);
            }
            if (!EngineProcessConnected)
            {
                throw new InvalidOperationException("Unable to submit document to Engine: Engine is not connected");
            }

            // HostImages overwrites image bytes, so it works on the object returned by Copy, not
            // on the caller's argument.
            doc = doc.Copy();

            // Try to host all images on the doc
            HostImages(doc);

            // Submit the doc to the server
            _comm.CallMethod("SubmitDocument", doc);
        }

        /// <summary>
        /// Forces Document Engine to poll for device changes, may be necessary depending on the likelihood that an event is missed.
        /// </summary>
        public void PollForDeviceChanges()
        {
            // Like the other direct commands, this needs Initialize to have run, because _comm is
            // null before that. It is sent even while disconnected, unlike the setters and
            // EnableSamples, which queue their values.
            _comm.CallMethod("PollForDeviceChanges");
        }

        /// <summary>
        /// Sets a flag indicating that the next document processed should skip classification. Only applicable to the next scan. Used together with DocumentClass to process the next scan as the user chooses instead of attempting an automatic classification.
        /// </summary>
        /// <param name="reenable">Used to restore classification to previous state before classification was disabled.</param>
        public void DisableClassificationNextScan(bool reenable = false)
        {
            _comm.CallMethod("DisableClassificationNextScan", reenable);
        }

        /// <summary>
        /// Used only with modular scanners. Manually triggers a scan.
        /// </summary>
        public void TriggerScan()
        {
            _comm.CallMethod("TriggerScan");
        }

        /// <summary>
        /// Cancel an ongoing or queued scan.
        /// </summary>
        public void CancelScan()
        {
            _comm.CallMethod("CancelScan");
        }

        /// <summary>
        /// Eject the card from the reader (if applicable).
        /// </summary>
        public void EjectCard()
        {
            _comm.CallMethod("EjectCard");
        }

        /// <summary>
        /// Capture the card in the reader (if applicable).
        /// </summary>
        public void CaptureCard()
        {
            _comm.CallMethod("CaptureCard");
        }

        /// <summary>
        /// Cancels a scan waiting on additional pages.
        /// </summary>
        public void CancelAdditionalPages()
        {
            _comm.CallMethod("CancelAdditionalPages");
        }

        /// <summary>
        /// Cancels a scan waiting on mag stripe read.
        /// </summary>
        public void CancelMagStripe()
        {
            _comm.CallMethod("CancelMagStripe");
        }

        /// <summary>
        /// Refreshes the internal document database (even if further updates are available on the server).
        /// </summary>
        public void RefreshDatabase()
        {
            _comm.CallMethod("RefreshDatabase");
        }

        /// <summary>
        /// Shuts down the engine completely with proper cleanup.
        /// </summary>
        public void Shutdown()
        {
            _comm.CallMethod("Shutdown");
        }

        /// <summary>
        /// Shutdown command sent to engine.
        /// </summary>
        public void ShutdownEngine()
        {
            _comm.CallMethod("ShutdownEngine");
        }

        /// <summary>
        /// Configure sample image capture settings. Enable samples with the given SampleCollectionSettings object.
        /// </summary>
        /// <param name="sampleCollectionSettings">The desired sample capture settings.</param>
        public void EnableSamples(SampleCollectionSettings sampleCollectionSettings)
        {
            if (_engineProcessConnected)
            {
                _comm.CallMethod("EnableSamples", sampleCollectionSettings);
            }
            else
            {
                // For property setters the last offline value wins, but here only the first
                // offline call is kept. Later calls made before connection are dropped.
                if (!_offlineMethods.ContainsKey(nameof(EnableSamples)))
                {
                    _offlineMethods.Add(nameof(EnableSamples), sampleCollectionSettings);
                }
            }

        }

        /// <summary>
        /// Disables any samples being collected.
        /// </summary>
        public void DisableSamples()
        {
            _comm.CallMethod("DisableSamples");
        }

        /// <summary>
        /// Sets the terminal certificate and key used for EAC authentication. Both the certificate and key must be in their binary representations.
        /// </summary>
        /// <param name="certificate">The binary representation of the terminal certificate used for EAC authentication.</param>
        /// <param name="privateKey">The binary representation of the key used to generate the terminal certificate used for EAC authentication.</param>
        public void SetTerminalCertificateAndKey(byte[] certificate, byte[] privateKey)
        {
            _comm.CallMethod("SetTerminalCertificateAndKey", certificate, privateKey);
        }

        /// <summary>
        /// Enables EAC authentication and sets a local directory to store EAC certificates in binary representation.
        /// </summary>
        /// <param name="certificatesDirectory">A path, including a directory, to an existing local directory to use to store valid or potentially-valid EAC certificates, including root distributed elements and non-ICAO certificates.</param>
        /// <exception cref="ArgumentException">If the supplied directory does not exist on the filesystem.</exception>
        public void EnableEAC(string certificatesDirectory)
        {
            _comm.CallMethod("EnableEAC", certificatesDirectory);
        }
        #endregion

        #region Private Members

        private void ExcludeDevices()
        {
            // The remote method name comes from nameof, so renaming this method changes the
            // command sent to the engine.
            _comm.CallMethod(nameof(ExcludeDevices), _excludedScanners);
        }

        /// <summary>
        /// Hosts the documents images onto Pipes, clearing the image structures along the way.
        /// </summary>
        /// <param name="document"></param>
        private void HostImages(ScannedDocument document)
        {
            // Set up a server for the scanned document...
            if (document.Images != null)
            {
                var imgSrv = new NamedPipeImageServerManager(1);
                foreach (ScannedImage sp in document.Images)
                {
                    if (sp.Image != null)
                    {
                        // The pipe name is a new GUID followed by the image length in decimal. For
                        // example, a 52340-byte image gives the 36-character GUID plus "52340", 41
                        // characters in all.
                        var prefix = Guid.NewGuid().ToString();

                        var suffix = sp.Image.Length.ToString();

                        var name = prefix + suffix;

                        imgSrv.AddNamedPipeImageServer(name, sp.Image);
                        // From here on the image field holds only the UTF-8 pipe name, which the
                        // engine uses to read the bytes from the pipe server.
                        sp.Image = Encoding.UTF8.GetBytes(name);
                    }
                }

                // The list is locked because the timeout callback removes entries and may run on
                // another thread. Adding the manager here keeps a reference to it until its
                // timeout.
                lock (_imageManagers)
                {
                    _imageManagers.Add(imgSrv);
                }

                // Subscribed before the timer starts, so an early timeout cannot go unobserved.
                imgSrv.TimeoutReached += ImgSrv_TimeoutReached;
                // The servers are disposed when this timeout is reported, after _ackTimeout, 10000
                // ms.
                imgSrv.StartTimer(TimeSpan.FromMilliseconds(_ackTimeout));
            }
        }

        private void ImgSrv_TimeoutReached(NamedPipeImageServerManager manager)
        {
            // Detached and removed before Dispose, so no further timeout call reaches a disposed
            // manager and the list never holds a disposed entry.
            manager.TimeoutReached -= ImgSrv_TimeoutReached;
            lock (_imageManagers)
            {
                _imageManagers.Remove(manager);
            }
            manager.Dispose();
        }

        #endregion

        #region Pipe Image Members

        private List<NamedPipeImageServerManager> _imageManagers = new List<NamedPipeImageServerManager>();

        #endregion

        #region Helpers

        private void Invoke<T>(EventHandler<T> e, T param)
        {
            if (e != null)
            {
                // Each call gets its own Task.Run, so two calls made in order are not guaranteed
                // to reach the dispatcher in that order. BeginInvoke queues the handler and
                // returns at once, so callers never wait for handlers.
                Task.Run(() =>
                {
                    if (Application.Current?.Dispatcher != null)
                    {
                        Application.Current.Dispatcher.BeginInvoke(e, this, param);
                    }
                    else
                    {
                        // With no WPF Application, CurrentDispatcher belongs to the thread-pool
                        // thread running this task. Invoke on a thread's own dispatcher runs the
                        // handler directly, so in that case handlers run on a pool thread, not a
                        // UI thread.
                        Dispatcher.CurrentDispatcher.Invoke(e, this, param);
                    }
                });
            }
        }

        private void Invoke(Action action)
        {
            Task.Run(() =>
            {
                if (Application.Current?.Dispatcher != null)
                {
                    Application.Current.Dispatcher.BeginInvoke(action);
                }
                else
                {
                    // Same fallback as the event overload: without a WPF Application the action
                    // runs on the pool thread.
                    Dispatcher.CurrentDispatcher.Invoke(action);
                }
            });
        }

        /// <summary>
        /// In milliseconds: 10000 ms is 10 seconds for the engine to read the hosted images.
        /// </summary>
        private const int _ackTimeout = 10000;

        #endregion
    }
}
