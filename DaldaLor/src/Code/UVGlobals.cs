using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DaldaLor.Code
{
    /// <summary>
    /// Container for commonly used static global settings
    /// </summary>
    public static class UVGlobals
    {
        /// <summary>
        /// Standard display and report order for the summary panels
        /// </summary>
        public static Dictionary<string, int> PanelOrder = new Dictionary<string, int> {
            {"Document Class Name", 0},
            {"1D Barcode", 1},
            {"2D Barcode Data", 2},
            {"Magstripe Data", 3},
            {"Document Number", 4},
            {"Photo", 5},
            {"Full Name", 6},
            {"Given Name", 7},
            {"First Name", 8},
            {"Middle Name", 9},
            {"Surname", 10},
            {"Birth Date", 11},
            {"Address", 12},
            {"Address Line 1", 13},
            {"Address City", 14},
            {"Address State", 15},
            {"Address Postal Code", 16},
            {"License Class", 17},
            {"Issuing State Name", 18},
            {"Issuing State Code", 19},
            {"Issue Date", 20},
            {"Expiration Date", 21},
            {"Hair Color", 22},
            {"Eye Color", 23},
            {"Height", 24},
            {"Weight", 25},
            {"Sex", 26},
            {"Signature", 27},
        };

        /// <summary>
        /// Standard chip captures sections from Assure ID
        /// </summary>
        public static StringDictionary ChipDataSections = new StringDictionary
        {
            {"COM ", ""},
            {"DG1 ", "(MRZ)"},
            {"DG2 ", "(Face)"},
            {"DG3 ", "(Fingerprints)"},
            {"DG4 ", "(Eyes)"},
            {"DG5 ", "(Portrait)"},
            {"DG11", "(Addt'l Personal Details)"},
            {"DG15", "(Active Authentication)"},
            {"SOD ", ""}
        };

        /// <summary>
        /// The standard save to folders on the user's machine
        /// </summary>
        public static Dictionary<SaveToType, String> SystemFolders = new Dictionary<SaveToType, string>
        {
            {SaveToType.SampleFile, @"\PALIDIN\Samples" },
            {SaveToType.TransactionReport, @"\PALIDIN\TransactionReports" }
        };

    }
}
