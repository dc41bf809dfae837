/*
 * Stores saved documents, with their deletion dates, in the same LiteDB file and under the same
 * password rule as LocalDataAccess. The connection string and the registry unit-key reading are
 * built here the same way as there. Each method can take its own connection string in db_name, and
 * uses the default file when it is null or empty. Every call opens and disposes its own database.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DaldaLor.Code.Entities;
using DaldaLor.Properties;
using DaldaLor.Utils;

namespace DaldaLor.Code.DataAccess
{
    public class PurgeDataAcces
    {
        /// <summary>
        /// File name from application settings, combined below with the fixed data folder.
        /// </summary>
        private readonly string historyDBFileName = Properties.Settings.Default.HistoryDBFileName;

        /// <summary>
        /// Internal utilty to find the db connection from settings.
        /// </summary>
        private string DbName
        {

            get
            {
                // Encryption is switched on only by the marker zip at the fixed path.
                FileInfo fi = FileName.PrepareDirectoryAndFilename(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PALIDIN\\Data", historyDBFileName, true);
                if (File.Exists("C:\\ProgramData\\PALIDIN\\LiteDbZip.zip"))
                {
                    return "Filename=" + fi.FullName + ";Upgrade=true;Password=\"" + GenerateLiteDBPassword() + "\";Connection=Shared;";
                }
                else
                {
                    return "Filename=" + fi.FullName + ";Upgrade=true;Connection=Shared;";
                }
            }
        }

        /// <summary>
        /// The password is the first hyphen-separated group of the unit GUID, so the file opens
        /// only with the registry key of the same machine.
        /// </summary>
        private static string GenerateLiteDBPassword()
        {
            //The password is dependeng on the installation so it cannot be transfered to another PC
            Guid unitKey = GetPALIDINUnitKey();
            return unitKey.ToString().Split('-')[0];
        }

        /// <summary>
        /// Throws, wrapped as "Unable to open registry key", when the key is missing or the value
        /// is not a GUID string. Returns Guid.Empty when the value is absent.
        /// </summary>
        public static Guid GetPALIDINUnitKey()
        {
            Guid unitKey = Guid.Empty;

            try
            {
                using (RegistryKey localmachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (RegistryKey palidinKey = localmachine.OpenSubKey("Software\\SolteTo\\PALIDIN", false))
                    {
                        if (palidinKey != null)
                        {
                            object regValue = palidinKey.GetValue("PALIDINUnitKey");
                            if (regValue != null && !Guid.TryParse(regValue as string, out unitKey))
                            {
                                throw new Exception("Unit ID not valid " + regValue.ToString());
                            }
                        }
                        else
                        {
                            throw new Exception("Registration key not found Software\\SolteTo\\PALIDIN");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Unable to open registry key", e);
            }
            return unitKey;
        }


        public bool InsertDocument(SavedDocuments document, string db_name = null)
        {
            // A non-empty db_name is used as the full connection string in place of DbName.
            using (var db = new LiteDB.LiteDatabase(!string.IsNullOrEmpty(db_name) ? db_name : DbName))
            {

                var col = db.GetCollection<SavedDocuments>("saved_documents");
                col.Insert(document);
                return true;
            }
        }

        public List<SavedDocuments> GetSavedDocuments(string type, string db_name = null)
        {
            using (var db = new LiteDB.LiteDatabase(!string.IsNullOrEmpty(db_name) ? db_name : DbName))
            {
                var col = db.GetCollection<SavedDocuments>("saved_documents");
                // Exact match on DocType, with no skip and no practical limit, so every matching
                // record is returned.
                var results = col.Find(s => s.DocType == type, 0, Int32.MaxValue);

                return results.ToList();
            }
        }

        /// <summary>
        /// Loads the record, sets DeletedDate and writes it back. If no record has the id, FindById
        /// gives null and setting the date throws NullReferenceException.
        /// </summary>
        public void SetDeletionDate(LiteDB.ObjectId id, DateTime date, string db_name = null)
        {
            using (var db = new LiteDB.LiteDatabase(!string.IsNullOrEmpty(db_name) ? db_name : DbName))
            {

                var col = db.GetCollection<SavedDocuments>("saved_documents");
                var doc = col.FindById(id);
                doc.DeletedDate = date;
                col.Update(doc);
            }
        }

        public bool DeleteSavedDocumentById(LiteDB.ObjectId id, string db_name = null)
        {
            using (var db = new LiteDB.LiteDatabase(!string.IsNullOrEmpty(db_name) ? db_name : DbName))
            {
                var col = db.GetCollection<SavedDocuments>("saved_documents");
                LiteDB.ObjectId objid = id;
                // Returns false when nothing with that id was deleted.
                return col.Delete(objid);
            }
        }
    }
}
