namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Kind of data captured with a scan; the barcode and MRZ kinds carry text.
    /// </summary>
    public enum ScanDataType
    {
        Barcode1D,
        PDF417,
        QRCode,
        Mrz,
        Rfid_Mrz
    }
}
