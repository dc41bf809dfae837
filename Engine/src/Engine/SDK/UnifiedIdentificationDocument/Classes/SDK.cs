using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    /// <summary>
    /// General Enums and Classes used by SDK
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class DocumentSex
    {
        /// <summary>
        /// IsReference makes the serializer write a shared instance once and refer back to it, so
        /// object identity and cycles survive a round trip.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Enums.DataSource DataSource { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.Sex Sex { get; set; }

        public DocumentSex() { }
        /// <summary>
        /// Name of Document Sex
        /// </summary>
        /// <param name="dataSource">Source</param>
        /// <param name="sex">Sex of owner</param>
        public DocumentSex(Enums.DataSource dataSource, Enums.Sex sex)
        {
            this.DataSource = dataSource;
            this.Sex = sex;
        }
    }

    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class Name
    {
        [System.Runtime.Serialization.DataMember]
        public Enums.DataSource DataSource { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FullName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FirstName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string MiddleName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string LastName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Suffix { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Language { get; set; }

        public Name() { }

        /// <summary>
        /// Every part is stored as passed, and FullName is not built from or checked against the
        /// other parts.
        /// </summary>
        public Name(Enums.DataSource dataSource, string fullName, string firstName, string middleName, string lastName, string suffix, string language)
        {
            this.DataSource = dataSource;
            this.FullName = fullName;
            this.FirstName = firstName;
            this.MiddleName = middleName;
            this.LastName = lastName;
            this.Suffix = suffix;
            this.Language = language;
        }
    }

    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class SampleCollectionSettings
    {
        /// <summary>
        /// Starts as an empty list so callers can add entries without a null check.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<AdditionalSampleDetail> AdditionalSampleDetails { get; set; } = new List<AdditionalSampleDetail>();

        [System.Runtime.Serialization.DataMember]
        public List<SampleKeySetting> SampleKeySettings { get; set; } = new List<SampleKeySetting>();

        public SampleCollectionSettings() {}
        
        /// <summary>
        /// When sampleKeySettings is omitted, SampleKeySettings becomes null and replaces the empty
        /// list set by its initializer.
        /// </summary>
        public SampleCollectionSettings(List<AdditionalSampleDetail> additionalSampleDetails, List<SampleKeySetting> sampleKeySettings = null)
        {
            this.AdditionalSampleDetails = additionalSampleDetails;
            SampleKeySettings = sampleKeySettings;
        }
    }


    [Serializable]
    public class ScanData
    {
        [System.Runtime.Serialization.DataMember]
        public string ASCIIData { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] BinaryData { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.ScanDataType DataType { get; set; } = Enums.ScanDataType.PDF417;

        public ScanData() { }
        /// <summary>
        /// For the five barcode and MRZ types BinaryData is filled from the text; for any other
        /// type it stays null. Encoding.ASCII turns non-ASCII characters into '?', so "É1" becomes
        /// the bytes of "?1". A null string throws for those five types.
        /// </summary>
        public ScanData(Enums.ScanDataType dataType, string ascii)
        {
            this.DataType = dataType;
            this.ASCIIData = ascii;
            switch (dataType)
            {
                case Enums.ScanDataType.Barcode1D:
                case Enums.ScanDataType.PDF417:
                case Enums.ScanDataType.QRCode:
                case Enums.ScanDataType.Mrz:
                case Enums.ScanDataType.Rfid_Mrz:
                    this.BinaryData = Encoding.ASCII.GetBytes(ascii);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The reverse of the text constructor: for the same five types the text is decoded from
        /// the bytes, with each byte above 127 read as '?'. For other types ASCIIData stays null,
        /// and null bytes throw for the five types.
        /// </summary>
        public ScanData(Enums.ScanDataType dataType, byte[] bytes)
        {
            this.DataType = dataType;
            this.BinaryData = bytes;
            switch (dataType)
            {

                case Enums.ScanDataType.Barcode1D:
                case Enums.ScanDataType.PDF417:
                case Enums.ScanDataType.QRCode:
                case Enums.ScanDataType.Mrz:
                case Enums.ScanDataType.Rfid_Mrz:
                    this.ASCIIData = Encoding.ASCII.GetString(bytes);
                        break;
                default:
                    break;
            }
        }
    }

    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class ScanDetails
    {
        [System.Runtime.Serialization.DataMember]
        public Guid ScanID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public DateTime ScanStarted { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string EngineVersion { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string LibraryVersion { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool? DuplexModeEnabled { get; set; }

        public ScanDetails() { }

        /// <summary>
        /// Scan detail info.
        /// </summary>
        /// <param name="scanID">A unique identifier for a scan.</param>
        /// <param name="scanStarted">The time that the scan started.</param>
        /// <param name="engineVersion">The Engine version used for this scan.</param>
        /// <param name="libraryVersion">The library version used for this scan.</param>
        /// <param name="duplexModeEnabled">Whether the duplex mode was enabled during the scan.</param>
        public ScanDetails(Guid scanID, DateTime scanStarted, string engineVersion, string libraryVersion, bool? duplexModeEnabled)
        {
            this.ScanID = scanID;
            this.ScanStarted = scanStarted;
            this.EngineVersion = engineVersion;
            this.LibraryVersion = libraryVersion;
            this.DuplexModeEnabled = duplexModeEnabled;
        }
    }

    [Serializable]
    public class ScannedImage
    {
        [System.Runtime.Serialization.DataMember]
        public byte[] Image { get; set; }

        /// <summary>
        /// 96 dpi is the default on both axes when the scanner reports none.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public float DpiX { get; set; } = 96;

        [System.Runtime.Serialization.DataMember]
        public float DpiY { get; set; } = 96;

        [System.Runtime.Serialization.DataMember]
        public Enums.LightSource LightSource { get; set; } = Enums.LightSource.White;

        /// <summary>
        /// Page numbering starts at 1 here, not 0.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int PageNumber { get; set; } = 1;

        public ScannedImage() { }
    }

    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class ScannerInfo
    {
        [System.Runtime.Serialization.DataMember]
        public Enums.ScannerCapabilities Capabilities { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.TriggerMode TriggerMode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.ScannerType ScannerType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ScannerName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string SerialNumber { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Guid DeviceID { get; set; }

        public ScannerInfo() { }

        /// <summary>
        /// Scanner info.
        /// </summary>
        /// <param name="capabilities">The supported capabilities of the scanner. This may not be able to be all determined at runtime.</param>
        /// <param name="triggerMode">The trigger mode of the scanner. This may not be able to be all determined at runtime.</param>
        /// <param name="scannerType">The type of scanner. This may not be able to be all determined at runtime or may be unknown when using Document Engine.</param>
        /// <param name="scannerName">The name of the scanner.</param>
        /// <param name="serialNumber">The serial number of the scanner (if available).</param>
        /// <param name="deviceID">The unique ID of the scanner or the dongle that is licensed (is available).</param>
        public ScannerInfo(Enums.ScannerCapabilities capabilities, Enums.TriggerMode triggerMode, Enums.ScannerType scannerType, string scannerName, string serialNumber, Guid deviceID)
        {
            this.Capabilities = capabilities;
            this.TriggerMode = triggerMode;
            this.ScannerType = scannerType;
            this.ScannerName = scannerName;
            this.SerialNumber = serialNumber;
            this.DeviceID = deviceID;
        }
    }

    /// <summary>
    /// Name identifies the entry; Value and BinaryData may be used alone or together.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class AdditionalSampleDetail
    {
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Value { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] BinaryData { get; set; }

        public AdditionalSampleDetail() { }
        /// <summary>
        /// A user defined object. This can be a string value or binary value.
        /// </summary>
        public AdditionalSampleDetail(string name, string value = "", byte[] binaryData = null)
        {
            this.Name = name;
            this.Value = value;
            this.BinaryData = binaryData;
        }
    }
}
