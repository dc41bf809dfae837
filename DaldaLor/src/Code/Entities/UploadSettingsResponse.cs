/*
 * Carries a single string ID in reply to a settings upload.
 */
namespace DaldaLor.Code.Entities
{
    public class UploadSettingsResponse
    {
        public string ID { get; set; }
    }
}
