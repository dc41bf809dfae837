using System.Collections.Generic;
using DaldaLor.Code.DocEngines;

namespace DaldaLor.Code.Entities
{
    /// <summary>
    /// Enterprise state of the current scan: the DMV gate of the unit, the document the server
    /// stored, its state, and the DMV answer shown on the results and in the report.
    /// </summary>
    public static class EnterpriseInfo
    {
        public static bool DMVCheckEnabled { get; set; }
        public static HistoryDocument Dmv_transaction { get; set; }
        public static string PalidinStateId { get; set; }
        public static string PalidinDocumentId { get; set; }
        public static List<DMVModel> DMVModels { get; set; }
        public static PalidinAuthResult AAMVAScanResult { get; set; } = PalidinAuthResult.Skipped;
    }
}
