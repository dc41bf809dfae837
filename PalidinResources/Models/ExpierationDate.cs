using System;
using LiteDB;

namespace PalidinResources.Models
{
    /// <summary>
    /// LiteDB record (collection license_expiration) tying a licence expiry and auto-update flag to one unit.
    /// </summary>
    public class ExpierationDate
    {
        [BsonId]
        public ObjectId Id { get; set; }
        public DateTime ExpirationDateValue { get; set; }
        public Guid UnitId { get; set; }
        public string PalidinVersion { get; set; }
        public bool? AutoUpdatesEnabled { get; set; }
    }
}
