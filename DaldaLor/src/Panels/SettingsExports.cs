/*
 * Backs the export-template settings panel: a grid lists the stored templates, and the edit form
 * below it shows the one selected. Selecting a row loads that template from UVDBMgr into
 * currentTemplate and copies it into the controls. Control handlers write filter changes straight
 * into currentTemplate and set isDirty, while the name, format, folder and field list are copied
 * in only by DoSave before it upserts. isDirty drives the unsaved-changes prompt when the grid
 * selection moves. PopulateTemplateList detaches the selection handlers while it rebuilds the grid
 * and reattaches them before reselecting a row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;


namespace DaldaLor.Panels
{
    public partial class SettingsExports : UserControl
    {
        /// <summary>
        /// Set by nearly every control change handler and cleared after a load, save or delete.
        /// While it is true, moving the grid selection first prompts the user to save.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// The template being edited. It stays null until a row is loaded or New Template is
        /// clicked, and the filter handlers skip their flag updates while it is null.
        /// </summary>
        private ExportTemplate currentTemplate;
        /// <summary>
        /// Stored as fields so PopulateTemplateList can detach and reattach the same handlers. They
        /// are assigned in Load, so they are null before Load runs.
        /// </summary>
        private EventHandler gridSelectionChanged;
        private GridViewSelectionCancelEventHandler gridSelectionChanging;

        public SettingsExports()
        {
            InitializeComponent();
        }

        private void SettingsExports_Load(object sender, EventArgs e)
        {
            // Built here rather than in the constructor, so they exist before the first
            // PopulateTemplateList call below attaches them.
            gridSelectionChanged = GridTemplates_SelectionChanged;
            gridSelectionChanging = GridTemplates_SelectionChanging;

            this.radSaveToLocation.DialogType = BrowseEditorDialogType.FolderBrowserDialog;

            PopulateTemplateList(string.Empty);
            // Loads the selected row into the edit form. With an empty grid nothing is loaded and
            // currentTemplate stays null.
            SetCurrentFromGrid();

            btnDoExport.Enabled = gridTemplates.Rows.Any();
            // Filling the controls fires their change handlers, which set isDirty; clearing it
            // here keeps the first selection change from raising a false save prompt.
            isDirty = false;
        }

        private void PopulateTemplateList(string reselectRowName)
        {
            // disable the event handlers before we clear/re-populate the grid, so they don't go in an endless loop
            gridTemplates.SelectionChanging -= gridSelectionChanging;
            gridTemplates.SelectionChanged -= gridSelectionChanged;

            // i counts rows as they are added. rowToSelect defaults to 0, so an empty or unmatched
            // name selects the first row.
            int i = 0;
            int rowToSelect = 0;
            var templates = UVDBMgr.GetExportTemplates();
            gridTemplates.Rows.Clear();
            foreach (var t in templates)
            {
                if (!string.IsNullOrEmpty(reselectRowName))
                {
                    // When several templates share the name, later matches overwrite earlier ones,
                    // so the last one is selected.
                    if (t.Name == reselectRowName)
                        rowToSelect = i;
                }

                // The cell order follows the grid's column order, ending at the hidden id column.
                // The command column takes no value.
                gridTemplates.Rows.Add(new object[]
                {
                    t.Name, t.CreatedOn, t.LastExportedOn, t.ExportFormat, t.SaveToLocation, t.Id.ToString()
                });
                i++;
            }

            gridTemplates.SelectionChanging += gridSelectionChanging;
            gridTemplates.SelectionChanged += gridSelectionChanged;

            // CurrentRow is set after the handlers are reattached, so this selection runs them.
            // When isDirty is false, the chosen template loads without a prompt.
            if (gridTemplates.RowCount > 0)
                gridTemplates.CurrentRow = gridTemplates.Rows[rowToSelect];
        }

        /// <summary>
        /// Resets the form after a delete. The possible-field list is rebuilt from
        /// currentTemplate.Fields, so it still reflects the template object held at that moment.
        /// </summary>
        private void ClearEditForm()
        {
            txtTName.Text = string.Empty;
            ddlExportFormat.SelectedItem = null;
            radSaveToLocation.Value = null;

            this.ClearFiltersInEditForm();

            this.lstSelectedFields.Items.Clear();
            PopulatePossibleFields();
        }

        /// <summary>
        /// Requires a non-null currentTemplate. Its ExportFormat text is matched against the
        /// drop-down items, and no match leaves the selection null.
        /// </summary>
        private void PopulateEditForm()
        {
            txtTName.Text = currentTemplate.Name;
            ddlExportFormat.SelectedItem = ddlExportFormat.Items.FirstOrDefault(i => i.Text == currentTemplate.ExportFormat);
            radSaveToLocation.Value = currentTemplate.SaveToLocation;

            // Setting the checkboxes fires SetSampleFilterFlag for each box. Each box is set to
            // its flag's current value, so currentTemplate.Filters ends up as it was loaded.
            this.SetFiltersInEditForm();

            this.SetFieldsInEditForm(currentTemplate.Fields);

            PopulatePossibleFields();

            // Must stay last, because every control assignment above raised isDirty through the
            // change handlers.
            isDirty = false;
        }

        private void SetFiltersInEditForm()
        {
            // Any flag selects the filtered mode and ticks the matching boxes. For example, a
            // template with FailedResult and PassResult ticks Failed and Passed and clears the
            // other three boxes.
            if (currentTemplate.Filters != EnumSettingsFilters.None)
            {
                radFilterIDs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;

                chkGenericUntrained.Checked = currentTemplate.Filters.HasFlag(EnumSettingsFilters.Generic);
                chkIDUnclassified.Checked = currentTemplate.Filters.HasFlag(EnumSettingsFilters.UnClassified);
                chkFailed.Checked = currentTemplate.Filters.HasFlag(EnumSettingsFilters.FailedResult);
                chkAttention.Checked = currentTemplate.Filters.HasFlag(EnumSettingsFilters.AttentionResult);
                chkPassed.Checked = currentTemplate.Filters.HasFlag(EnumSettingsFilters.PassResult);
            }
            else
                radAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        }

        /// <summary>
        /// Turns both radio buttons and all five boxes off, so neither mode is shown as chosen.
        /// </summary>
        private void ClearFiltersInEditForm()
        {
            radFilterIDs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;

            chkGenericUntrained.Checked = false;
            chkIDUnclassified.Checked = false;
            chkFailed.Checked = false;
            chkAttention.Checked = false;
            chkPassed.Checked = false;

            radAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
        }

        /// <summary>
        /// Adds or removes a single bit according to the box's new state. For example, with Filters
        /// = FailedResult, ticking Passed gives FailedResult | PassResult, and unticking Failed
        /// afterwards leaves PassResult.
        /// </summary>
        private void SetSampleFilterFlag(RadCheckBox sender, EnumSettingsFilters setFlag)
        {
            if (currentTemplate != null)
            {
                if (sender.Checked)
                {
                    currentTemplate.Filters = currentTemplate.Filters | setFlag;
                }
                else
                {
                    currentTemplate.Filters =
                        currentTemplate.Filters & ~setFlag;
                }
            }

            // flag unsave
            isDirty = true;
        }

        private void ChkIDUnclassified_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.UnClassified);
        }

        private void ChkGenericUntrained_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.Generic);
        }

        private void ChkPassed_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.PassResult);
        }

        private void ChkAttention_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.AttentionResult);
        }

        private void ChkFailed_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.FailedResult);
        }

        /// <summary>
        /// Runs on both On and Off transitions. Only the On transition resets the filters, and both
        /// transitions recompute which checkboxes are enabled.
        /// </summary>
        private void RadAll_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // if All is selected, clear all the other filters
            if (radAll.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On
                && currentTemplate != null)
            {
                // Each Checked=false below also fires SetSampleFilterFlag, which clears its bit
                // again; the result stays None.
                currentTemplate.Filters = EnumSettingsFilters.None;

                chkAttention.Checked = false;
                chkFailed.Checked = false;
                chkGenericUntrained.Checked = false;
                chkIDUnclassified.Checked = false;
                chkPassed.Checked = false;
            }

            this.SetFiltersEnabled();
            isDirty = true;
        }

        private void SetFiltersEnabled()
        {
            // The checkboxes can be used only while All is off, whether the filtered radio is on
            // or both radios are off.
            var enabledState = !(radAll.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
            chkIDUnclassified.Enabled = enabledState;
            chkGenericUntrained.Enabled = enabledState;
            chkFailed.Enabled = enabledState;
            chkAttention.Enabled = enabledState;
            chkPassed.Enabled = enabledState;
        }

        private string GetSelectedFieldsFromList()
        {
            // Produces the stored Fields format, a pipe-separated list kept in display order. For
            // example, items A, B and C become "A|B|C", which SetFieldsInEditForm and
            // PopulatePossibleFields split back apart.
            return String.Join("|", lstSelectedFields.Items.Select(i => i.Text));
        }

        /// <summary>
        /// Replaces the selected list with one item per pipe-separated name, keeping the stored
        /// order.
        /// </summary>
        private void SetFieldsInEditForm(string strFields)
        {
            var flds = strFields.Split('|');
            lstSelectedFields.Items.Clear();
            lstSelectedFields.Items.AddRange(flds.Select(f => new RadListDataItem(f)));
        }

        /// <summary>
        /// Excludes names found in currentTemplate.Fields as stored, not the on-screen selected
        /// list. A null Fields value is treated as empty, so every field is offered.
        /// </summary>
        private void PopulatePossibleFields()
        {
            var selFields = currentTemplate.Fields ?? string.Empty;
            var selflds = selFields.Split('|');

            // unselected fiels are possibles
            lstPossibleFields.Items.Clear();
            // Uses exact string matches against the split names. For example, with Fields = "A|B"
            // and _FIELDS = A, B, C, only C is listed.
            lstPossibleFields.Items.AddRange(Program.ENGINE.UVFields._FIELDS.Where(f => !selflds.Contains(f))
                .Select(f => new RadListDataItem(f)));

            // These two entries are appended on every rebuild, even when the same names already
            // appear in the selected list.
            lstPossibleFields.Items.Add("[Custome Field 1]");
            lstPossibleFields.Items.Add("[Custome Field 2]");
        }

        /// <summary>
        /// Moves the highlighted selected field back to the possible list, skipping the copy when
        /// an item with the same text is already there.
        /// </summary>
        private void BtnRmvField_Click(object sender, EventArgs e)
        {
            var selField = lstSelectedFields.SelectedItem;
            if (selField != null)
            {
                // If the removed field isn't already in the Possible list, add it
                if (!lstPossibleFields.Items.Any(f => f.Text == selField.Text))
                    lstPossibleFields.Items.Add(new RadListDataItem(selField.Text));

                // remove
                lstSelectedFields.Items.Remove(selField);
            }
            else
            {
                MessageBox.Show("Select a field on the right to be removed from the export template.",
                    "Export Template Management", MessageBoxButtons.OK);
            }

            // Runs even after the warning, so a click with nothing highlighted still marks the
            // form as changed.
            isDirty = true;
        }

        /// <summary>
        /// Mirror of BtnRmvField_Click. The duplicate check compares only item text.
        /// </summary>
        private void BtnAddField_Click(object sender, EventArgs e)
        {
            var selField = lstPossibleFields.SelectedItem;
            if (selField != null)
            {
                // If this field isn't already in the Selected list, add it
                if (!lstSelectedFields.Items.Any(f => f.Text == selField.Text))
                    lstSelectedFields.Items.Add(new RadListDataItem(selField.Text));

                // remove
                lstPossibleFields.Items.Remove(selField);
            }
            else
            {
                MessageBox.Show("Select a field on the left to be added to the export template.",
                    "Export Template Management", MessageBoxButtons.OK);
            }

            isDirty = true;
        }

        /// <summary>
        /// Rebuilds the whole list with two positions exchanged and then highlights idx2. For
        /// example, with A, B, C and idx1=2, idx2=1, the loop adds A, then C (at idx2), then B (at
        /// idx1), and index 1 is highlighted, so the moved item stays highlighted.
        /// </summary>
        private void FieldItemSwap(int idx1, int idx2)
        {
            // put the selected field items in a list
            var ItemsCopy = lstSelectedFields.Items.ToList();

            // clear the Selected list, and rebuild with the items swapped
            lstSelectedFields.Items.Clear();
            int i = 0;
            foreach (var itm in ItemsCopy)
            {
                if (i == idx1)
                    lstSelectedFields.Items.Add(new RadListDataItem(ItemsCopy[idx2].Text));

                else if (i == idx2)
                    lstSelectedFields.Items.Add(new RadListDataItem(ItemsCopy[idx1].Text));

                else
                    lstSelectedFields.Items.Add(new RadListDataItem(itm.Text));

                i++;
            }

            lstSelectedFields.SelectedIndex = idx2;
        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            // An item already at the top is left in place, with no message and no dirty flag.
            if (lstSelectedFields.SelectedIndex == 0)
                return;

            if (lstSelectedFields.SelectedItem == null)
                MessageBox.Show("Select a field to move up.", "Export Template Management", MessageBoxButtons.OK);
            else
                FieldItemSwap(lstSelectedFields.SelectedIndex, lstSelectedFields.SelectedIndex - 1);

            isDirty = true;
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            // The bottom item is left in place the same way; the index - 1 bound follows the
            // current item count.
            if (lstSelectedFields.SelectedIndex == lstSelectedFields.Items.Count - 1)
                return;

            if (lstSelectedFields.SelectedItem == null)
                MessageBox.Show("Select a field to move down.", "Export Template Management", MessageBoxButtons.OK);
            else
                FieldItemSwap(lstSelectedFields.SelectedIndex, lstSelectedFields.SelectedIndex + 1);

            isDirty = true;
        }

        private void RadSaveToLocation_ValueChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }

        /// <summary>
        /// Starts an unsaved template in memory. Nothing is stored until DoSave, and the grid
        /// selection stays where it was.
        /// </summary>
        private void BtnNewTemplate_Click(object sender, EventArgs e)
        {
            isDirty = true;
            currentTemplate = new ExportTemplate()
            {
                CreatedOn = DateTime.Now,
                RunSinceLastExport = false,
                DefaultStart = DateTime.Now,
                DefaultEnd = DateTime.Now,
            };

            txtTName.Text = string.Empty;
            radSaveToLocation.Value = null;
            // Turning All on fires RadAll_ToggleStateChanged, which sets the new template's
            // Filters to None and disables the checkboxes.
            radAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            radFilterIDs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            ddlExportFormat.Text = string.Empty;

            lstSelectedFields.Items.Clear();
            PopulatePossibleFields();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// The checks run in order and each throws an ApplicationException, so only the first
        /// missing input is reported. That exception type shows as a validation error, and any
        /// other exception shows as a system error.
        /// </summary>
        private void DoSave()
        {
            try
            {
                // Input Error Checking
                if (string.IsNullOrEmpty(txtTName.Text))
                    throw new ApplicationException("Template name is required.");

                if (ddlExportFormat.SelectedItem == null)
                    throw new ApplicationException("Export format is required.");

                if (lstSelectedFields.Items.Count == 0)
                    throw new ApplicationException("You must select at least one field to be exported.");

                if (radSaveToLocation.Value == null)
                    throw new ApplicationException("You must select a folder to save exports into.");

                // Filters are not copied here, because the checkbox and radio handlers already
                // wrote them into currentTemplate.
                currentTemplate.Name = txtTName.Text;
                currentTemplate.ExportFormat = ddlExportFormat.SelectedItem.Text;
                currentTemplate.Fields = GetSelectedFieldsFromList();
                currentTemplate.SaveToLocation = radSaveToLocation.Value;

                // The last-export date is copied from the stored record of the selected grid row
                // when that row is the template being saved, so saving does not overwrite it. If
                // rows exist but none is selected, First() throws and the generic catch reports it.
                if (gridTemplates.Rows.Any()
                    && gridTemplates.SelectedRows.First().Cells["id"].Value.ToString() == Convert.ToString(currentTemplate.Id))
                {
                    var session = UVDBMgr.GetExportTemplateById(gridTemplates.SelectedRows.First().Cells["id"].Value.ToString());
                    currentTemplate.LastExportedOn = session.LastExportedOn;
                }

                UVDBMgr.UpsertExportTemplate(currentTemplate);
                // Cleared before the grid is rebuilt, so the reselection below loads the saved row
                // without a save prompt. When an exception is caught, isDirty stays as it was.
                isDirty = false;
                MessageBox.Show("Export Template saved.", "Export Template Management", MessageBoxButtons.OK);

                // Reselects the saved template by name and reloads it from the store, then
                // refreshes the export button for the new row count.
                PopulateTemplateList(currentTemplate.Name);

                btnDoExport.Enabled = gridTemplates.Rows.Any();
            }
            catch (ApplicationException saveEx)
            {
                // handle validation errors
                MessageBox.Show(saveEx.Message, "Validation Error", MessageBoxButtons.OK);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "System Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Performs the same copy, upsert and refresh as DoSave, but without its input checks and
        /// without copying the stored last-export date.
        /// </summary>
        private void DoSave2()
        {
            try
            {
                currentTemplate.Name = txtTName.Text;
                currentTemplate.ExportFormat = ddlExportFormat.SelectedItem.Text;
                currentTemplate.Fields = GetSelectedFieldsFromList();
                currentTemplate.SaveToLocation = radSaveToLocation.Value;

                UVDBMgr.UpsertExportTemplate(currentTemplate);
                isDirty = false;
                MessageBox.Show("Export Template saved.", "Export Template Management", MessageBoxButtons.OK);

                PopulateTemplateList(currentTemplate.Name);

                btnDoExport.Enabled = gridTemplates.Rows.Any();
            }
            catch (ApplicationException saveEx)
            {
                // handle validation errors
                MessageBox.Show(saveEx.Message, "Validation Error", MessageBoxButtons.OK);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "System Error", MessageBoxButtons.OK);
            }
        }

        private void DdlExportFormat_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            isDirty = true;
        }

        private void TxtTName_ValueChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }

        /// <summary>
        /// Runs before the selection moves. Setting e.Cancel keeps the current row and the unsaved
        /// edits on screen.
        /// </summary>
        private void GridTemplates_SelectionChanging(object sender, GridViewSelectionCancelEventArgs e)
        {
            if (isDirty)
            {
                var ret = MessageBox.Show("You have un-saved changes. Do you want to save them? (Click NO to continue without saving.)",
                    "Export Template Management",
                    MessageBoxButtons.YesNoCancel);
                if (ret == DialogResult.Yes)
                {
                    DoSave();
                    // isDirty is still true only when DoSave failed, so a failed save cancels the
                    // move and a successful save allows it.
                    e.Cancel = isDirty;
                }
                else if (ret == DialogResult.No)
                    e.Cancel = false;
                else if (ret == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        private void GridTemplates_SelectionChanged(object sender, EventArgs e)
        {
            SetCurrentFromGrid();
        }

        /// <summary>
        /// Always reloads by id from the store, so any earlier in-memory changes to currentTemplate
        /// are dropped. With no selected row it does nothing.
        /// </summary>
        private void SetCurrentFromGrid()
        {
            if (gridTemplates.RowCount > 0 && gridTemplates.SelectedRows.Any())
            {
                var id = gridTemplates.SelectedRows.First().Cells["id"].Value.ToString();
                currentTemplate = UVDBMgr.GetExportTemplateById(id);
                PopulateEditForm();
            }
        }

        private void GridTemplates_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            // The id and name come from the row whose Delete cell was clicked, which may differ
            // from the selected row being edited.
            GridCommandCellElement cell = (GridCommandCellElement)sender;
            if (cell.RowInfo.Cells["id"].Value != null)
            {
                var id = cell.RowInfo.Cells["id"].Value.ToString();
                var deleteName = cell.RowInfo.Cells["Name"].Value.ToString();

                var result = MessageBox.Show($"Are you sure you want to delete template {deleteName}?",
                    "Delete Template",
                    MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    UVDBMgr.DeleteExportTemplateById(id);
                    ClearEditForm();
                    // Cleared after ClearEditForm, because resetting the controls fired the change
                    // handlers that set it.
                    isDirty = false;
                    MessageBox.Show("Export Template deleted.", "Delete Template", MessageBoxButtons.OK);

                    // Passing an empty name selects the first remaining row, if there is one,
                    // which loads it into the form.
                    PopulateTemplateList(string.Empty);
                    btnDoExport.Enabled = gridTemplates.Rows.Any();
                }
            }
        }

        private void BtnDoExport_Click(object sender, EventArgs e)
        {
            string id = string.Empty;
            // With no selected row, an empty id is passed to the dialog.
            if (gridTemplates.RowCount > 0 && gridTemplates.SelectedRows.Any())
                id = gridTemplates.SelectedRows.First().Cells["id"].Value.ToString();

            var frmExport = new FrmExportDialog(id);
            frmExport.FormClosed += HandleExportFormClose;
            frmExport.ShowDialog(this);
        }

        /// <summary>
        /// Rebuilds the grid from the store once the export dialog closes and selects the first
        /// row. If isDirty is still set, that selection can raise the save prompt.
        /// </summary>
        private void HandleExportFormClose(object sender, FormClosedEventArgs e)
        {
            PopulateTemplateList(string.Empty);
        }
    }
}
