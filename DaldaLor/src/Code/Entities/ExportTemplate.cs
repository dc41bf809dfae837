/*
 * Stores a saved export setup in LiteDB, with its name, save location, format, field list, filters
 * and timestamps, plus an optional default date range.
 */
using System;
using LiteDB;
using DaldaLor.Code.Enums;

namespace DaldaLor.Code.Entities
{
    public class ExportTemplate
    {
        public ExportTemplate() { }

        [BsonId]
        public ObjectId Id { get; set; }
        public string Name { get; set; }
        public string SaveToLocation    { get; set; }
        public string ExportFormat { get; set; }
        public string Fields { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// The DateTime fields are not nullable, so if they are never set they hold
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime LastExportedOn { get; set; }
        public EnumSettingsFilters Filters { get; set; }
        public bool RunSinceLastExport { get; set; }
        /// <summary>
        /// Nullable, so a template can leave either end of its default range open.
        /// </summary>
        public DateTime? DefaultStart { get; set; }
        public DateTime? DefaultEnd { get; set; }
    }
}
