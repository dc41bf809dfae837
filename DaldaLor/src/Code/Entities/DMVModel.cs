/*
 * Groups a DMV service's id, name and description with Error and Success text and a list of
 * DMV_Profiles person records.
 */
using System.Collections.Generic;

namespace DaldaLor.Code.Entities
{
    public class DMVModel
    {
        public string ServiceId { get; set; }
        public string ServiceName { get; set; }
        public string ServiceDescription { get; set; }
        /// <summary>
        /// Error and Success are plain strings, not booleans, so a caller reads their text rather
        /// than testing a flag.
        /// </summary>
        public string Error { get; set; }
        public string Success { get; set; }
        public List<DMV_Profiles> Profiles { get; set; }
    }
}
