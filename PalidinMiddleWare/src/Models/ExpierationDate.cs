/*
 * Holds one LiteDB-stored expiration date for a unit, with its version string and a nullable
 * auto-update flag.
 */
using System;
using LiteDB;

namespace PalidinMiddleWare.Models
{
    public class ExpierationDate
    {
        public ObjectId Id { get; set; }
        public DateTime ExpirationDateValue { get; set; }
        public Guid UnitId { get; set; }
        public string PalidinVersion { get; set; }
        public bool? AutoUpdatesEnabled { get; set; }
    }
}
