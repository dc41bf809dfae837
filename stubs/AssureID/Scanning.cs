// Stands in for the scanning side of the AssureID SDK session (the reader and the documents it delivers). There is no reader: a "scan" is a document a user drops into a folder, named by the appSettings key AssureIDScanFolder of the program's .config: a JSON file with the document's type, result, fields, alerts and images, and the image files beside it. The session reads what the file says and raises the events a reader would, one page or two with the flip between; it judges nothing and grants no licence.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AssureTec.AssureID.SDK.Events;
using AssureTec.AssureID.SDK.TransactionDocument;
using AssureTec.AssureID.Shared.DocumentData;
using Newtonsoft.Json;

namespace AssureTec.AssureID.SDK
{
    public partial class AssureIDSession
    {
        /// <summary>The drop folder the reader watches; without one no reader is connected.</summary>
        public static string ScanFolder { get; set; } = ConfigurationManager.AppSettings["AssureIDScanFolder"];

        private readonly object scanLock = new object();
        private readonly Dictionary<string, DateTime> scanned = new Dictionary<string, DateTime>();
        private Timer reader;
        private bool opened;
        private ScanFile pendingFlip;
        private ScanFile lastScan;

        public PlatformState PlatformStatus => platformStatus;
        public ReaderState ReaderState { get; private set; } = ReaderState.Disconnected;

        /// <summary>Both sides in one pass; when off, a two-sided document asks for the flip.</summary>
        public bool DuplexCapture { get; set; }
        /// <summary>When off, the fields read from the contactless chip are left out.</summary>
        public bool ContactlessChipCapture { get; set; }
        /// <summary>Kept for the session; the file's results stand as they are written.</summary>
        public AuthenticationSensitivity AuthenticationSensitivity { get; set; } = AuthenticationSensitivity.Medium;

        public event ReaderStateEventHandler ReaderStateChanged;
        public event EventHandler DocumentInserted;
        public event EventHandler DocumentFlipRequested;
        public event EventHandler ScanCompleted;
        public event EventHandler ScanCancelled;
        public event ScanFailedEventHandler ScanFailed;
        public event DocumentProcessedEventHandler DocumentProcessed;

        /// <summary>Starts the platform and the reader; documents already in the folder are not scanned.</summary>
        public void Open()
        {
            lock (scanLock)
            {
                opened = true;
                if (!string.IsNullOrEmpty(ScanFolder))
                {
                    Directory.CreateDirectory(ScanFolder);
                    foreach (string f in Directory.GetFiles(ScanFolder, "*.json"))
                        scanned[f] = File.GetLastWriteTimeUtc(f);
                }
            }
            SetPlatformStatus(PlatformState.Operational);
            Poll(null);
            reader = new Timer(Poll, null, 500, 500);
        }

        private void StopReader()
        {
            opened = false;
            reader?.Dispose();
            reader = null;
            pendingFlip = null;
            SetReaderState(ReaderState.Disconnected);
        }

        /// <summary>The other side has been put in: the document is finished with both pages.</summary>
        public void ContinueAfterFlip()
        {
            ScanFile scan = Interlocked.Exchange(ref pendingFlip, null);
            if (scan != null)
                Task.Run(() =>
                {
                    lock (scanLock)
                        Guard(() => Complete(scan));
                });
        }

        /// <summary>The flip is refused: the scan ends without a document.</summary>
        public void CancelFlip()
        {
            if (Interlocked.Exchange(ref pendingFlip, null) != null)
                ScanCancelled?.Invoke(this, EventArgs.Empty);
        }

        public bool IsSampleAvailable => lastScan != null;

        /// <summary>Writes the last scan as a zip of its JSON file and images; unzipped into the folder it scans again.</summary>
        public void SaveSample(Stream target)
        {
            ScanFile scan = lastScan ?? throw new InvalidOperationException("No document has been scanned.");
            using (var zip = new ZipArchive(target, ZipArchiveMode.Create, true))
            {
                zip.CreateEntryFromFile(scan.Path, Path.GetFileName(scan.Path));
                foreach (string file in scan.Files().Distinct())
                    zip.CreateEntryFromFile(Path.Combine(Path.GetDirectoryName(scan.Path), file), file);
            }
        }

        private void Poll(object state)
        {
            if (!Monitor.TryEnter(scanLock))
                return;
            try
            {
                if (!opened)
                    return;
                // A restarted service comes back while the session is open.
                SetPlatformStatus(PlatformState.Operational);
                bool connected = !string.IsNullOrEmpty(ScanFolder) && Directory.Exists(ScanFolder);
                SetReaderState(connected ? ReaderState.Connected : ReaderState.Disconnected);
                if (!connected || pendingFlip != null)
                    return;
                string[] files = Directory.GetFiles(ScanFolder, "*.json");
                // A file taken away and dropped again is a new scan.
                foreach (string gone in scanned.Keys.Except(files).ToList())
                    scanned.Remove(gone);
                // A file is taken once it has been left alone for a second, so a copy is complete.
                var next = files.Select(f => new { Path = f, Time = File.GetLastWriteTimeUtc(f) })
                    .Where(f => (!scanned.TryGetValue(f.Path, out DateTime t) || t != f.Time)
                                && DateTime.UtcNow - f.Time > TimeSpan.FromSeconds(1))
                    .OrderBy(f => f.Time).FirstOrDefault();
                if (next != null)
                {
                    scanned[next.Path] = next.Time;
                    Guard(() => Scan(next.Path));
                }
            }
            finally
            {
                Monitor.Exit(scanLock);
            }
        }

        private void Scan(string path)
        {
            DocumentInserted?.Invoke(this, EventArgs.Empty);
            ScanFile scan;
            try
            {
                scan = JsonConvert.DeserializeObject<ScanFile>(File.ReadAllText(path)) ?? throw new InvalidDataException("The file is empty.");
                scan.Path = path;
                foreach (string file in scan.Files())
                    if (!File.Exists(Path.Combine(Path.GetDirectoryName(path), file)))
                        throw new FileNotFoundException("Image file not found: " + file);
            }
            catch (Exception ex)
            {
                ScanFailed?.Invoke(new ScanFailedEventArgs(Path.GetFileName(path) + ": " + ex.Message));
                return;
            }
            if (!DuplexCapture && scan.Images.Any(i => i.Side == DocumentSide.Back))
            {
                pendingFlip = scan;
                DocumentFlipRequested?.Invoke(this, EventArgs.Empty);
                return;
            }
            Complete(scan);
        }

        private void Complete(ScanFile scan)
        {
            ScanCompleted?.Invoke(this, EventArgs.Empty);
            Document document;
            try
            {
                document = scan.ToDocument(ContactlessChipCapture);
            }
            catch (Exception ex)
            {
                ScanFailed?.Invoke(new ScanFailedEventArgs(Path.GetFileName(scan.Path) + ": " + ex.Message));
                return;
            }
            lastScan = scan;
            var transaction = new TransactionInfo { Id = Guid.NewGuid().ToString(), Timestamp = document.DocumentInfo.Timestamp };
            DocumentProcessed?.Invoke(new DocumentProcessedEventArgs(document, transaction));
        }

        private void SetReaderState(ReaderState state)
        {
            if (state == ReaderState)
                return;
            ReaderState = state;
            ReaderStateChanged?.Invoke(new ReaderStateEventArgs(state));
        }

        /// <summary>A fault in a handler must not stop the reader.</summary>
        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Trace.TraceError("AssureID reader: " + ex);
            }
        }

        /// <summary>The dropped JSON file.</summary>
        private class ScanFile
        {
            [JsonIgnore] public string Path;
            public AuthenticationResult Result = AuthenticationResult.Unknown;
            public bool IsGenericType;
            public DocumentType DocumentType = new DocumentType();
            public List<ScanField> Fields = new List<ScanField>();
            public List<ScanAlert> Alerts = new List<ScanAlert>();
            public List<ScanImage> Images = new List<ScanImage>();
            public List<ScanImage> Regions = new List<ScanImage>();

            public IEnumerable<string> Files()
            {
                return Images.Concat(Regions).Select(i => i.File)
                    .Concat(Fields.Select(f => f.Image)).Where(f => !string.IsNullOrEmpty(f));
            }

            public Document ToDocument(bool chip)
            {
                string folder = System.IO.Path.GetDirectoryName(Path);
                var d = new Document();
                d.DocumentInfo = new DocumentInfo
                {
                    Id = Guid.NewGuid().ToString(),
                    Result = Result,
                    Timestamp = DateTime.Now,
                    IsGenericType = IsGenericType,
                    DocumentType = DocumentType
                };
                foreach (ScanField f in Fields.Where(f => chip || f.DataSource != FieldDataSource.ContactlessChip))
                {
                    d.Fields.Add(new DocumentField
                    {
                        Id = Guid.NewGuid().ToString(),
                        Name = f.Name,
                        DisplayName = f.DisplayName ?? f.Name,
                        Description = f.Description ?? f.DisplayName ?? f.Name,
                        Value = string.IsNullOrEmpty(f.Image) ? (object)(f.Value ?? string.Empty) : Load(folder, f.Image),
                        DataSource = f.DataSource
                    });
                }
                foreach (ScanAlert a in Alerts)
                {
                    a.Id = a.Id ?? Guid.NewGuid().ToString();
                    a.DisplayName = a.DisplayName ?? a.Name;
                    d.Alerts.Add(a);
                }
                foreach (ScanImage i in Images)
                {
                    d.Images.Add(new DocumentImage
                    {
                        Id = Guid.NewGuid().ToString(),
                        Name = i.Name ?? i.Side + " " + i.Lighting,
                        Bitmap = Load(folder, i.File),
                        Side = i.Side,
                        Lighting = i.Lighting
                    });
                }
                foreach (ScanImage r in Regions)
                    d.Regions.Add(new DocumentRegion { Name = r.Name, Bitmap = Load(folder, r.File) });
                return d;
            }

            /// <summary>Read into memory, so the user's file is not held open.</summary>
            private static Bitmap Load(string folder, string file)
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(System.IO.Path.Combine(folder, file))))
                using (var image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
        }

        private class ScanField
        {
            public string Name;
            public string DisplayName;
            public string Description;
            public string Value;
            public string Image;
            public FieldDataSource DataSource = FieldDataSource.VisualInspectionZone;
        }

        private class ScanAlert : DocumentAlert
        {
            public ScanAlert()
            {
                Result = AuthenticationResult.Unknown;
            }
        }

        private class ScanImage
        {
            public string Name;
            public string File;
            public DocumentSide Side = DocumentSide.Front;
            public string Lighting = "White";
        }
    }

    public enum ReaderState
    {
        Disconnected,
        Connected
    }

    public enum AuthenticationSensitivity
    {
        Low,
        Medium,
        High
    }

    public class ReaderStateEventArgs : EventArgs
    {
        public ReaderStateEventArgs(ReaderState newReaderState)
        {
            NewReaderState = newReaderState;
        }

        public ReaderState NewReaderState { get; }
    }

    public class ScanFailedEventArgs : EventArgs
    {
        public ScanFailedEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public class DocumentProcessedEventArgs : EventArgs
    {
        public DocumentProcessedEventArgs(Document document, TransactionInfo transactionInfo)
        {
            Document = document;
            TransactionInfo = transactionInfo;
        }

        public Document Document { get; }
        public TransactionInfo TransactionInfo { get; }
    }

    public delegate void ReaderStateEventHandler(ReaderStateEventArgs e);
    public delegate void ScanFailedEventHandler(ScanFailedEventArgs e);
    public delegate void DocumentProcessedEventHandler(DocumentProcessedEventArgs e);
}
