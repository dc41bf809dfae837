/*
 * Stores a date read from a document, both as text and as a DateTime, with the DataSource it came
 * from.
 */
using System;
using System.Runtime.Serialization;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    [Serializable, DataContract(IsReference = true)]
    public class DocumentDate
    {
        [DataMember]
        public DataSource DataSource { get; set; }
        [DataMember]
        public string DateString { get; set; }
        [DataMember]
        public DateTime Date { get; set; }

        public DocumentDate() {}

        /// <summary>
        /// Keeps only the text. Date stays default(DateTime), so callers cannot tell from Date
        /// alone whether it was parsed.
        /// </summary>
        public DocumentDate(DataSource dataSource, string date)
        {
            DataSource = dataSource;
            DateString = date;
        }

        public DocumentDate(DataSource dataSource, DateTime date)
        {
            DataSource = dataSource;
            Date = date;
            // ToShortDateString follows the current thread culture, so the stored text changes
            // with locale.
            DateString = date.ToShortDateString();
        }
    }
}
