/*
 * Stores a unit's expiration date in LiteDB, together with its version text and an optional
 * auto-update flag; Id is the document key.
 */
using LiteDB;
using System;

namespace DaldaLor.Code.Entities
{
    public class ExpirationDate
    {
        [BsonId]
        public ObjectId Id { get; set; }
        public DateTime ExpirationDateValue { get; set; }
        public Guid UnitId { get; set; }
        public string PalidinVersion { get; set; }
        public bool? AutoUpdatesEnabled { get; set; }
    }
}
