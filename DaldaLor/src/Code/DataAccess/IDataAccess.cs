/*
 * Storage operations for transaction history and export templates. UVDBMgr uses it to route calls
 * to the local LiteDB store or the remote enterprise service.
 */
using System;
using System.Collections.Generic;
using DaldaLor.Code.Entities;

namespace DaldaLor.Code.DataAccess
{
    public interface IDataAccess
    {

        bool InsertTransaction(HistoryDocument d);

        bool UpsertExportTemplate(ExportTemplate t);

        List<ExportTemplate> GetExportTemplates();

        ExportTemplate GetExportTemplateById(string id);

        bool DeleteExportTemplateById(string id);

        List<HistoryDocument> GetHistoryDocuments(ExportTemplate template, DateTime start, DateTime end);

        /// <summary>
        /// Removes history older than a cutoff built from a count and a range unit, and returns how
        /// many records went.
        /// </summary>
        int PurgeTransactionData(int historyNumber, Enums.EnumRangeType rtype);
    }
}
