/*
 * Enums for where output is saved and which part of a document its data came from, such as a
 * barcode, chip, machine-readable zone or magnetic stripe.
 */
using System.Xml.Serialization;
using DaldaLor.Code.DocEngines;
using DormeVo;

namespace DaldaLor.Code
{
    public enum SaveToType { 
        TransactionReport, 
        SampleFile
    }

    public enum PalidinDocumentDataSource
    {
        Unknown,
        Barcode1D,
        Barcode2D,
        ContactlessChip,
        MachineReadableZone,
        MagneticStripe,
        VisualInspectionZone,
        Other
    }
}
