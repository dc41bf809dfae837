/*
 * Converts a result field from either engine SDK into one shape: display name, description, value
 * as text, and a data source mapped through Program.ENGINE. The region image is filled only from a
 * region bitmap.
 */
using AssureTec.AssureID.Shared.DocumentData;
using AssureTec.AssureID.SDK.TransactionDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using DaldaLor.Code.DocEngines.Drarimex;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using DaldaLor.Code.DocEngines;

namespace DaldaLor.Code
{
    public class ZenvilixResultField
    {
        /// <summary>
        /// Value is the field value's ToString, or null when the value is null.
        /// </summary>
        public ZenvilixResultField(AssureTec.AssureID.SDK.TransactionDocument.DocumentField sentinelField, AssureTec.AssureID.SDK.TransactionDocument.DocumentRegion sentinelRegion)
        {
            DisplayName = sentinelField.DisplayName;
            Description = sentinelField.Description;
            Value = ((object)sentinelField.Value)?.ToString();
            // The SDK source is cast to int and mapped by Program.ENGINE, which must already exist
            // when either constructor runs.
            DataSource = Program.ENGINE.MapDocumentRegionSourceToZenvilix((int)sentinelField.DataSource);

            // RegionImage is set only when the region and its bitmap exist. The Drarimex
            // constructor never sets it.
            if (sentinelRegion?.Bitmap != null)
            {
                // The region bitmap is copied into a Front/White BasicImage named after the field.
                RegionImage = new BasicImage(sentinelRegion.Bitmap, "White", sentinelField.DisplayName);
            }
        }

        public ZenvilixResultField(Engine.SDK.UnifiedIdentificationDocument.Classes.Detail drarimexDetail)
        {
            DisplayName = drarimexDetail.Name;
            // Drarimex details carry only a name, so it fills both fields.
            Description = drarimexDetail.Name;
            // Drarimex values are already strings and are stored as they are.
            Value = drarimexDetail.Value;
            DataSource = Program.ENGINE.MapDocumentRegionSourceToZenvilix((int)drarimexDetail.DataSource);
        }

        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
        public PalidinDocumentDataSource DataSource { get; set; }
        public BasicImage RegionImage { get; set; }
    }
}
