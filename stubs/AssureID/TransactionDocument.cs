// Stands in for the AssureID SDK's document model (AssureTec.AssureID.SDK.TransactionDocument, AssureTec.AssureID.Shared.DocumentData): what a reader delivers for one scanned document.
using System;
using System.Collections.Generic;
using System.Drawing;
using AssureTec.AssureID.Shared.DocumentData;

namespace AssureTec.AssureID.SDK.TransactionDocument
{
    public class Document
    {
        public DocumentInfo DocumentInfo { get; set; } = new DocumentInfo();
        public List<DocumentField> Fields { get; } = new List<DocumentField>();
        public List<DocumentImage> Images { get; } = new List<DocumentImage>();
        public List<DocumentAlert> Alerts { get; } = new List<DocumentAlert>();
        public List<DocumentRegion> Regions { get; } = new List<DocumentRegion>();
    }

    public class DocumentInfo
    {
        /// <summary>Identifies the document (a GUID string).</summary>
        public string Id { get; set; }
        public AuthenticationResult Result { get; set; }
        public DateTime Timestamp { get; set; }
        public bool IsGenericType { get; set; }
        public DocumentType DocumentType { get; set; } = new DocumentType();
    }

    public class DocumentType
    {
        public string Name { get; set; }
        public string Issue { get; set; }
        public string TypeOfIssue { get; set; }
    }

    public class DocumentField
    {
        public string Id { get; set; }
        /// <summary>The key the program looks fields up by ("Surname", "Birth Date", "Photo", ...).</summary>
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        /// <summary>Text, a date, or a Bitmap for image fields such as "Photo".</summary>
        public object Value { get; set; }
        public FieldDataSource DataSource { get; set; }
    }

    public class DocumentImage
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public Bitmap Bitmap { get; set; }
        public DocumentSide Side { get; set; }
        /// <summary>The light the image was taken under ("White", "NearInfrared", "Ultraviolet").</summary>
        public string Lighting { get; set; }
    }

    public class DocumentAlert
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Disposition { get; set; }
        public string Information { get; set; }
        public string Actions { get; set; }
        public AuthenticationResult Result { get; set; }
    }

    public class DocumentRegion
    {
        public string Name { get; set; }
        public Bitmap Bitmap { get; set; }
    }

    public class TransactionInfo
    {
        public string Id { get; set; }
        public DateTime Timestamp { get; set; }
    }
}

namespace AssureTec.AssureID.Shared.DocumentData
{
    /// <summary>Result of a document or of one of its tests.</summary>
    public enum AuthenticationResult
    {
        Unknown,
        Passed,
        Failed,
        Skipped,
        Caution,
        Attention
    }

    public enum DocumentSide
    {
        Front,
        Back
    }

    /// <summary>Where on the document a field was read.</summary>
    public enum FieldDataSource
    {
        None,
        Barcode1D,
        Barcode2D,
        ContactlessChip,
        MachineReadableZone,
        MagneticStripe,
        VisualInspectionZone
    }
}
