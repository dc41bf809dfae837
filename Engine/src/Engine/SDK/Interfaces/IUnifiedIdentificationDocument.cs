namespace Engine.SDK.Interfaces
{
    /// <summary>
    /// A processed identification document as the SDK hands it to its caller (Document).
    /// </summary>
    public interface IUnifiedIdentificationDocument
    {
    }
}
