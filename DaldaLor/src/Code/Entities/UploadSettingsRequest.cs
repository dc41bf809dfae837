/*
 * Holds a settings upload: name, description, JSON text, and user and unit IDs as strings.
 */
namespace DaldaLor.Code.Entities
{
    public class UploadSettingsRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string JSON { get; set; }
        public string UserID { get; set; }
        public string UnitID { get; set; }
    }
}
