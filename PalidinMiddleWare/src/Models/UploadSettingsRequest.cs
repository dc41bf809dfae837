/*
 * Bundles a named settings upload: description, settings JSON text and string user and unit ids.
 */
namespace PalidinMiddleWare.Models
{
    public class UploadSettingsRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string JSON {  get; set; }
        public string UserID {  get; set; }
        public string UnitID { get; set; }
    }
}
