namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Where on or in the document a value was read. None is the combined value, not tied to one source.
    /// </summary>
    public enum DataSource
    {
        None,
        Document,
        MagStripe,
        Vis,
        Chip,
        Barcode2D,
        Barcode,
        Mrz,
        OCR,
        GLABL
    }
}
