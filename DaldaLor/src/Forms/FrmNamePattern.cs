using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldaLor.Utils;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DaldaLor.Code;


namespace DaldaLor.Forms
{
    public partial class FrmNamePattern : ShapedForm
    {
        /// <summary>
        /// Characters a literal segment may not contain, including the space; IsLiteralValid tests
        /// against this set and the error messages print it.
        /// </summary>
        private readonly string badchars = @"></\ #,':""|?*@^&`";

        public FrmNamePattern()
        {
            InitializeComponent();
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);

        }

        private void FrmNamePattern_Load(object sender, EventArgs e)
        {
            // The lists must be filled first, because PopulatefromSetting finds saved names with
            // FindStringExact against the dropdown items.
            SetupSelectLists();
            var pattern = SettingsManager.SETTINGS.ReportNamingElements;
            if (pattern != null)
            {
                // Only the first three saved entries are used. For example, ["Surname", "ABC"]
                // selects Surname in the first dropdown and puts ABC in the second literal box,
                // leaving the third dropdown unselected.
                int c = pattern.Count();
                if (c > 0)
                {
                    PopulatefromSetting(ddlName1, pattern[0], txtLiteral1);
                }
                if (c > 1)
                {
                    PopulatefromSetting(ddlName2, pattern[1], txtLiteral2);
                }
                if (c > 2)
                {
                    PopulatefromSetting(ddlName3, pattern[2], txtLiteral3);
                }
            }
            UpdateSample();
        }

        private void DdlName1_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The literal box is shown only for TextLiteral; a hidden box keeps its text, but
            // GetSampleValue only reads it when TextLiteral is selected.
            if (ddlName1.Text == Program.ENGINE.UVFields.TextLiteral)
            {
                txtLiteral1.Visible = true;
            }
            else
            {
                txtLiteral1.Visible = false;
            }
            UpdateSample();

        }
        private void DdlName2_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlName2.Text ==Program.ENGINE.UVFields.TextLiteral)
            {
                txtLiteral2.Visible = true;
            }
            else
            {
                txtLiteral2.Visible = false;
            }
            UpdateSample();

        }

        private void DdlName3_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlName3.Text ==Program.ENGINE.UVFields.TextLiteral)
            {
                txtLiteral3.Visible = true;
            }
            else
            {
                txtLiteral3.Visible = false;
            }
            UpdateSample();

        }
       

        /// <summary>
        /// Runs on every key release: it warns about bad characters but leaves the text as typed,
        /// then refreshes the preview.
        /// </summary>
        private void TxtLiteral_keyup(object sender, KeyEventArgs e)
        {
            RadMaskedEditBox txt = (RadMaskedEditBox)sender;
            if (!IsLiteralValid(txt.Text))
            {
                MessageBox.Show("Invalid characters in file name. Name cannot include spaces, or any of these symbols: " + badchars, "Invalid File Name Literal", MessageBoxButtons.OK);
            }
            UpdateSample();
        }

        

        /// <summary>
        /// Saved entries are either item text or raw literal text. An exact match selects that
        /// item; anything else selects TextLiteral and restores the text, so a saved "ACME" comes
        /// back as a literal.
        /// </summary>
        private void PopulatefromSetting(RadDropDownList ddl, string segmentName, RadMaskedEditBox literalControl)
        {
            int i = ddl.FindStringExact(segmentName);
            if (i >= 0)
            {
                ddl.SelectedIndex = i;
            }
            else
            {
                ddl.SelectedIndex = ddl.FindStringExact(Program.ENGINE.UVFields.TextLiteral);
                literalControl.Text = segmentName;
            }
        }
        
        private void SetupSelectLists()
        {
            SetupList(ddlName1);
            SetupList(ddlName2);
            SetupList(ddlName3);
        }

        private void SetupList(RadDropDownList ddl)
        {
            // The data source is cleared before Items is edited directly.
            ddl.DataSource = null;
            ddl.Items.Clear();
            // Each call builds new item objects, so the three dropdowns never share items.
            ddl.Items.AddRange(PopulateFieldSelectList());
        }

        private List<RadListDataItem> PopulateFieldSelectList()
        {
            List<RadListDataItem> items = new List<RadListDataItem>
            {
                new RadListDataItem(Program.ENGINE.UVFields.DocumentClassCode),
                new RadListDataItem(Program.ENGINE.UVFields.DocumentClassName),
                new RadListDataItem(Program.ENGINE.UVFields.DocumentNumber),
                new RadListDataItem(Program.ENGINE.UVFields.IssuingStateName),
                new RadListDataItem(Program.ENGINE.UVFields.IssuingStateCode),
                new RadListDataItem(Program.ENGINE.UVFields.Surname),
                new RadListDataItem(Program.ENGINE.UVFields.FirstName),
                new RadListDataItem(Program.ENGINE.UVFields.TransactionDate),
                new RadListDataItem(Program.ENGINE.UVFields.Result),
                new RadListDataItem(Program.ENGINE.UVFields.TextLiteral),
                new RadListDataItem("<none>")
            };
            return items;
        }

        private void UpdateSample()
        {
            var s0 = ddlName1.Text;
            var v0 = GetSampleValue(s0, txtLiteral1);

            var s1 = ddlName2.Text;
            var v1 = GetSampleValue(s1, txtLiteral2);

            var s2 = ddlName3.Text;
            var v2 = GetSampleValue(s2, txtLiteral3);

            lblSample.Text = v0 + "_" + v1 + "_" + v2 + ".pdf";
        }
        private string GetSampleValue(string fname, RadMaskedEditBox literalControl)
        {
            // Fixed example values stand in for each field. TransactionDate uses the current time
            // as yyyyMMddHHmm, so 31 Dec 2017 at 23:19 gives 201712312319, and a literal is shown
            // upper-cased.
            if (fname ==Program.ENGINE.UVFields.DocumentClassCode) { return "DL"; }
            else if (fname ==Program.ENGINE.UVFields.DocumentClassName) { return "DRIVERS-LICENSE"; }
            else if (fname ==Program.ENGINE.UVFields.DocumentNumber) { return "G128023D76"; }
            else if (fname ==Program.ENGINE.UVFields.IssuingStateName) { return "NETHERLANDS"; }
            else if (fname ==Program.ENGINE.UVFields.IssuingStateCode) { return "NV"; }
            else if (fname ==Program.ENGINE.UVFields.Surname) { return "JEFFERSON"; }
            else if (fname ==Program.ENGINE.UVFields.FirstName) { return "LISA"; }
            else if (fname ==Program.ENGINE.UVFields.TransactionDate) { return DateTime.Now.ToString("yyyyMMddHHmm"); }
            else if (fname ==Program.ENGINE.UVFields.TextLiteral) { return literalControl.Text.ToUpper(); }
            else if (fname ==Program.ENGINE.UVFields.Result) { return "Attention"; }
            else if (fname == "<none>") { return string.Empty; }
            // Empty or unmatched names add nothing to the preview.
            return string.Empty;
        }
        private void BtnSaveNaming_Click(object sender, EventArgs e)
        {
            try
            {
                // The call order sets the saved order, which FrmNamePattern_Load reads back by
                // index.
                List<string> fields = new List<string>();
                ProcessSave(fields, ddlName1, txtLiteral1);
                ProcessSave(fields, ddlName2, txtLiteral2);
                ProcessSave(fields, ddlName3, txtLiteral3);
                // Settings are assigned only after all three segments succeed, so an invalid
                // literal leaves them unchanged.
                SettingsManager.SETTINGS.ReportNamingElements = fields;
                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            }
            catch (ApplicationException)
            {
                MessageBox.Show("Invalid characters in file name. Name cannot include spaces, or any of these symbols: " + badchars, "Invalid File Name Literal", MessageBoxButtons.OK);
                // The button's OK result is applied to the form before Click runs; resetting it to
                // None keeps the dialog open so the literal can be corrected.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }


        }

        private void ProcessSave(List<string> fields, RadDropDownList ddl, RadMaskedEditBox literalControl)
        {
            // Empty text, meaning nothing was chosen, adds no entry, so later segments move up one
            // position in the saved list.
            var segName = ddl.Text;
            if (!string.IsNullOrEmpty(segName))
            {
                // Names that IsField accepts are stored as is; any other selection stores the
                // literal box text instead.
                if (Program.ENGINE.UVFields.IsField(segName))
                {
                    fields.Add(segName);
                }
                else
                {
                    if (IsLiteralValid(literalControl.Text))
                    {
                        fields.Add(literalControl.Text);
                    }
                    else
                    {
                        // Aborts the whole save; BtnSaveNaming_Click catches this type and shows
                        // the message.
                        throw new ApplicationException();
                    }
                }
            }
        }

        /// <summary>
        /// Checks again after the value changes and warns, but does not refresh the preview.
        /// </summary>
        private void TxtLiteral_ValueChanged(object sender, EventArgs e)
        {
            var txt = (RadMaskedEditBox)sender;
            if (!IsLiteralValid(txt.Text))
            {
                MessageBox.Show("Invalid characters in file name. Name cannot include spaces, or any of these symbols: " + badchars, "Invalid File Name Literal", MessageBoxButtons.OK);
            }
        }

        private bool IsLiteralValid(string val)
        {

            // Any single occurrence of any listed character fails the check, so "A B" is rejected
            // for its space; an empty string passes.
            bool hasBadChar = badchars.Any(b => val.Contains(b));
            if (hasBadChar)
            {
                return false;
            }

            return true;
        }
    }
}
