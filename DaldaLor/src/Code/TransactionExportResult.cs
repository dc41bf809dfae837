/*
 * Reports the file an export wrote and how many records it contains.
 */
using System.IO;

namespace DaldaLor.Code
{
    public class TransactionExportResult
    {
        public FileInfo ExportedFile { get; set; }
        public int ExportedRecordCount { get; set; }
    }
}
