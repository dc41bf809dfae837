namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Symbology of a barcode read from the document. The engine sends it as a number.
    /// </summary>
    public enum BarcodeType
    {
    }
}
