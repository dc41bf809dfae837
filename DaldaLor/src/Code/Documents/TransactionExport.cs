/*
 * Writes history documents for a date range into a CSV, XML or JSON file whose columns are set by
 * an export template. ExportTransactionData loads the template and its documents, picks a writer
 * from the template's format and then stamps the template's last export time. The pipe-separated
 * field list drives every writer: ValuesString gives an ordered value list for CSV rows, while
 * ValuesDict, reached through GetExpandoData, gives name and value pairs for JSON and XML.
 * Standard fields are read by reflection in GetPropValue, and bracketed fields come from the
 * document's custom field answers JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Entities;

namespace DaldaLor.Code.Documents
{
    public static class TransactionExport
    {
        /// <summary>
        /// Export unit transactions to formatted text file 
        /// </summary>
        public static TransactionExportResult ExportTransactionData(string exportTemplateId, DateTime start, DateTime end)
        {
            var result = new TransactionExportResult();

            //retrieve export template configuration
            var template = UVDBMgr.GetExportTemplateById(exportTemplateId);

            //retrieve data from local database
            var data = UVDBMgr.GetHistoryDocuments(template, start, end);

            //export
            result.ExportedRecordCount = data.Count;
            // The file is named from the template name and format, so a template named Daily with
            // format CSV gives Daily.CSV.
            var file = FileName.PrepareDirectoryAndFilename(template.SaveToLocation, template.Name + "." + template.ExportFormat, false);
            result.ExportedFile = file;
            // The format must match one of these upper-case strings exactly; for any other value
            // no writer runs, yet the result is returned and the template is still stamped.
            switch (template.ExportFormat)
            {
                case "CSV":
                    ExportToCSV(data, template.Fields, file);
                    break;
                case "XML":
                    ExportToXML(data, template.Fields, file);
                    break;
                case "JSON":
                    ExportToJSON(data, template.Fields, file);
                    break;
            } 

            //update last export date 
            template.LastExportedOn = DateTime.Now;
            // The stamp is saved only after the writer returns, so an exception while writing
            // leaves the stored export time unchanged.
            UVDBMgr.UpsertExportTemplate(template);
            
            return result;
        }

        [DebuggerStepThrough]
        private static string RemoveWhitespace(string input)
        {
            // Strips every whitespace character, so a field label such as "Unit Number" is looked
            // up as the property UnitNumber.
            return new string(input.ToCharArray().Where(c => !Char.IsWhiteSpace(c)).ToArray());
        }

        /// <summary>
        /// Reads a property by name through reflection and formats it as text; names containing
        /// "date" are checked first, so a name with both "date" and "time" takes the date format.
        /// </summary>
        private static string GetPropValue(object src, string propName)
        {
            try
            {
                //date field
                if (propName.ToLower().Contains("date"))
                {
                    // The "d" format gives the short date pattern of the current culture, and a
                    // null date yields null.
                    return ((DateTime?)src.GetType().GetProperty(propName).GetValue(src, null))?.ToString("d");
                }

                //time field
                if (propName.ToLower().Contains("time"))
                {
                    // Gives 24-hour time, so 2:05:09 PM becomes "14:05:09".
                    return ((DateTime?)src.GetType().GetProperty(propName).GetValue(src, null))?.ToString("HH:mm:ss");
                }

                //other basic data types (not classes such as DD)
                return src.GetType().GetProperty(propName).GetValue(src, null)?.ToString();
            }
            catch (Exception)
            {
                // A missing property makes GetProperty return null and the next call throw, and a
                // non-DateTime value in a date or time field fails the cast; both end here as an
                // empty value.
                return string.Empty;
            }
        } 

        private static void ExportToCSV(List<HistoryDocument> docs, string fields, FileInfo file, bool includeColHeaders = true)
        {
            //https://stackoverflow.com/questions/3308442/convert-list-of-object-into-string-array-using-selector
            using (StreamWriter file_writer = new StreamWriter(file.FullName))
            {
                if (includeColHeaders)
                {
                    //write headers
                    var headers = fields.Replace("[", "").Replace("]", "").Split('|');
                    // Brackets are removed from custom field names, so "Unit|[Gate Code]" gives
                    // the header line Unit,Gate Code.
                    file_writer.WriteLine(string.Join(",", headers));
                }

                //write data
                foreach (var d in docs)
                {
                    // Values holding a comma, quote or line break are quoted, and the column order
                    // follows the template field order.
                    file_writer.WriteLine(string.Join(",", ValuesString(d, fields).Select(v => CsvEscape(v))));
                }
            }
        }

        private static string CsvEscape(string value)
        {
            if (value == null) return string.Empty;
            // Values without a comma, quote or line break pass through unchanged; otherwise quotes
            // are doubled and the whole value is wrapped, so a"b,c becomes "a""b,c".
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
         
        private static void ExportToJSON(List<HistoryDocument> docs, string fields, FileInfo file)
        { 
            using (StreamWriter file_writer = new StreamWriter(file.FullName))
            { 
                // Uses the name and value pairs, so custom fields without a matching answer are
                // left out of that record's object.
                var data = GetExpandoData(docs, fields);
                Dictionary<string, string> d;
                List<Dictionary<string, string>> l = new List<Dictionary<string, string>>();
                foreach (var doc in data)
                {
                    // Each pair list becomes a dictionary so Json.NET writes it as an object; two
                    // fields whose names match after whitespace removal make Add throw
                    // ArgumentException.
                    d = new Dictionary<string, string>();
                    foreach (var pair in doc)
                    {
                        d.Add(pair.Key, pair.Value);
                    }
                    l.Add(d);
                }
                // The result is a single JSON array with one object per document, in document
                // order.
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(l);
                file_writer.WriteLine(json);
            } 
        }

        private static void ExportToXML(List<HistoryDocument> docs, string fields, FileInfo file)
        {
            using (StreamWriter file_writer = new StreamWriter(file.FullName))
            {
                // DataContractSerializer writes bytes, so the XML is built in memory, decoded as
                // UTF-8 and then written to the file as text.
                using (MemoryStream writer = new MemoryStream())
                {
                    var data = GetExpandoData(docs, fields);
                    {
                        var transactions = new Transactions();
                        var serializer = new DataContractSerializer(typeof(Transactions));
                        foreach (var doc in data)
                        {
                            // Each document's pair list is handed to a Transaction through a
                            // delegate that returns it.
                            transactions.Add(new Transaction(() => doc));
                        }
                        serializer.WriteObject(writer, transactions);

                        var x = Encoding.UTF8.GetString(writer.ToArray());
                        file_writer.WriteLine(x);
                    }
                }  
            }
        }

        /// <summary>
        /// Builds one name and value pair list per document, in document order, for the JSON and
        /// XML writers.
        /// </summary>
        private static List<List<KeyValuePair<string, string>>> GetExpandoData(List<HistoryDocument> docs, string fields)
        {
            var list = new List<List<KeyValuePair<string, string>>>();
            foreach (var d in docs)
            {
                list.Add(ValuesDict(d, fields)); 
            } 
            return list;
        }

        /// <summary>
        /// Returns exactly one value per field, in field order, so each CSV row lines up with the
        /// header line.
        /// </summary>
        private static List<string> ValuesString(HistoryDocument d, string fields)
        {  
            var list = new List<string>();
            foreach (var f in fields.Split('|'))
            {
                if (f.StartsWith("[") && f.EndsWith("]")) //custom field
                {
                    string customFieldName = f.Substring(1, f.Length - 2);
                    // With no custom answers JSON, or an empty answer list, the column still gets
                    // an empty value to keep the row aligned.
                    if (d.CustomFieldAnswersJSON != null)
                    {
                        var customfields = new List<CustomFieldAnswer>();
                        customfields = JsonConvert.DeserializeObject<List<CustomFieldAnswer>>(d.CustomFieldAnswersJSON);
                        if (customfields.Any())
                        {
                            CustomFieldAnswer match = null;
                            if (customFieldName.EndsWith("1"))
                            {
                                match = customfields.FirstOrDefault();
                            }
                            else
                            {
                                match = customfields.Last();
                            }
                            if (match != null)
                            {
                                list.Add(match.FieldAnswer);
                            }
                            else
                            {
                                list.Add(string.Empty);
                            }
                        }
                        else
                        {
                            list.Add(string.Empty);
                        }
                    }
                    else
                    {
                        list.Add(string.Empty);
                    }
                }
                else //standard attribute/property 
                {
                    // Standard fields are looked up after whitespace removal, so a label with
                    // spaces still finds its property.
                    var value = GetPropValue(d, RemoveWhitespace(f));
                    list.Add(value);
                } 
            } 
            return list;
        }

        /// <summary>
        /// Unlike ValuesString, a custom field with no matching answer adds no pair, so a record
        /// may hold fewer entries than the field list.
        /// </summary>
        private static List<KeyValuePair<string, string>> ValuesDict(HistoryDocument d, string fields)
        {
            var list = new List<KeyValuePair<string,string>>();
            foreach (var f in fields.Split('|'))
            {
                if (f.StartsWith("[") && f.EndsWith("]")) // is a custom field
                {
                    var customFieldName = f.Substring(1, f.Length - 2);
                    if (d.CustomFieldAnswersJSON != null)
                    {
                        var customfields = new List<CustomFieldAnswer>();
                        customfields = JsonConvert.DeserializeObject<List<CustomFieldAnswer>>(d.CustomFieldAnswersJSON);
                        if (customfields.Any())
                        {
                            // Only the first answer whose FieldName equals the bracket content
                            // exactly and that is not marked Invalid is used.
                            var match = customfields.FirstOrDefault(x => x.FieldName == customFieldName && x.Invalid == false);
                            if (match != null)
                            {
                                // The key drops whitespace, so [Gate Code] is written under the
                                // name GateCode.
                                list.Add(new KeyValuePair<string, string>(RemoveWhitespace(customFieldName), match.FieldAnswer));
                            }
                        }
                    }
                }
                else //standard attribute/property 
                {
                    var value = GetPropValue(d, RemoveWhitespace(f));
                    list.Add(new KeyValuePair<string, string>(RemoveWhitespace(f), value));
                }
            }
            return list;
        } 
         
    }
}
