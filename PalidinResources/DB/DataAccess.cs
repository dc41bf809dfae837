using LiteDB;
using PalidinResources.Database;
using PalidinResources.Models;
using System;
using System.IO;
using System.Linq;

namespace PalidinResources.DB
{
    /// <summary>
    /// Reads the licence record that PALIDIN keeps in its local database.
    /// </summary>
    public static class DataAccess
    {
        /// <summary>
        /// The last stored record, or null when there is none or the database can't be read.
        /// </summary>
        public static ExpierationDate GetLicenseExpiration()
        {
            try
            {
                if (!File.Exists(LocalDatabase.DbFile))
                {
                    return null;
                }
                using (var db = new LiteDatabase(LocalDatabase.ConnectionString))
                {
                    return db.GetCollection<ExpierationDate>("license_expiration").FindAll().ToList().LastOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
