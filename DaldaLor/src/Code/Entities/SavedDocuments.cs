/*
 * Stores a LiteDB record listing document names under a path and type, with creation and deletion
 * dates.
 */
using LiteDB;
using System;
using System.Collections.Generic;

namespace DaldaLor.Code.Entities
{
    public class SavedDocuments
    {
        /// <summary>
        /// Starts Documents as an empty list, so new instances can be added to without a null
        /// check.
        /// </summary>
        public SavedDocuments()
        {
            Documents = new List<string>();
        }

        [BsonId]
        public ObjectId Id { get; set; }
        public List<string> Documents { get; set; }
        public string Path { get; set; }
        public string DocType { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime DeletedDate { get; set; }

    }
}
