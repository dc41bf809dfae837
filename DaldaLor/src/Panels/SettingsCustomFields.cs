/*
 * Binds two custom-field definitions, Id 1 and Id 2, in the shared SettingsManager.SETTINGS object
 * to two matching sets of controls, and writes each edit straight back through SaveSettings. On
 * load it first adds any missing definition, then copies the stored values into the controls, and
 * only then attaches the change handlers, so filling the controls saves nothing. Each edit handler
 * updates one property of its definition, and a second handler on the same control then turns that
 * field's enable switch off, so any change means the field must be enabled again. Turning a switch
 * on runs a chain of checks in ValueChanging and cancels the toggle at the first failure. The
 * regex switch and the character-rule switches clear each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DaldaLor.Code;
using DaldaLor.Utils;
using Telerik.WinControls.UI;
using CommandLine.Text;
using System.Text.RegularExpressions;
using System.Diagnostics.Eventing.Reader;
using System.Management;
using DaldaLor.Code.Enums;

namespace DaldaLor.Panels
{
    public partial class SettingsCustomFields : UserControl
    {
        #region Constructor
       
        public SettingsCustomFields()
        {
            // Builds the child controls and hooks SettingsCustomFields_Load to the Load event;
            // none of the handlers below are attached until that handler runs.
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        
        /// <summary>
        /// The order here matters. The definitions must exist before PopulateCustomFieldsPanel
        /// reads them and before any handler looks one up by Id. The handlers are attached last
        /// because PopulateCustomFieldsPanel sets every control's value; attached earlier, they
        /// would save each value and switch both fields off during loading.
        /// </summary>
        private void SettingsCustomFields_Load(object sender, EventArgs e)
        {
            // Ensure that new custom fields are added to the settings
            EnsureCustomFieldSettingsExist();

            // Updates the panel, retrieves the settings and displays the settings in the GUI
            PopulateCustomFieldsPanel();

            //Add the event handlers for both the enable/validation switches and the respective control that is changing their value
            tglEnableCustomField.ValueChanging += TglEnableCustomField1_ValueChanging;
            // ValueChanging is used instead of ValueChanged so the handler can veto the toggle by
            // setting e.Cancel before the switch moves.
            tglEnableCustomField2.ValueChanging += TglEnableCustomField2_ValueChanging;

            // Handlers on one event run in the order they were added, so the edited value is
            // written to the definition first and TglEnableCustomField1_Off then clears Enabled;
            // both steps save.
            tglUnsupportCharacters.ValueChanged += TglUnsupportCharacters1_ValueChanged;
            // Any change to field 1's settings turns field 1 off, so the checks in
            // TglEnableCustomField1_ValueChanging must pass again before the edited definition is
            // active.
            tglUnsupportCharacters.ValueChanged += TglEnableCustomField1_Off;

            // The regex handler can reset the type dropdown and both character switches, so their
            // own handler pairs run as well when this switch changes.
            tglUseRegex.ValueChanged += TglUseRegex1_ValueChanged;
            tglUseRegex.ValueChanged += TglEnableCustomField1_Off;

            tglSupportSpecialCharacters.ValueChanged += TglSupportSpecialCharacters1_ValueChanged;
            tglSupportSpecialCharacters.ValueChanged += TglEnableCustomField1_Off;

            tglRequired.ValueChanged += TglRequired1_ValueChanged;
            tglRequired.ValueChanged += TglEnableCustomField1_Off;

            // Text boxes are stored on Leave, not on each keystroke, so typed text reaches the
            // settings only when focus moves off the box.
            txtFieldName.Leave += TxtFieldName1_Leave;
            txtFieldName.Leave += TglEnableCustomField1_Off;

            txtUserPrompt.Leave += TxtUserPrompt1_Leave;
            txtUserPrompt.Leave += TglEnableCustomField1_Off;

            txtInvalidPrompt.Leave += TxtInvalidPrompt1_Leave;
            txtInvalidPrompt.Leave += TglEnableCustomField1_Off;

            txtUnsupportCharacters.Leave += TxtUnsupportCharacters1_Leave;
            txtUnsupportCharacters.Leave += TglEnableCustomField1_Off;

            txtRegEx.Leave += TxtRegEx1_Leave;
            txtRegEx.Leave += TglEnableCustomField1_Off;

            // CheckStateChanged fires on each flip between checked and unchecked, including flips
            // made in code once these handlers are attached.
            chkStoreHistorical.CheckStateChanged += ChkStoreHistorical1_Changed;
            chkStoreHistorical.CheckStateChanged += TglEnableCustomField1_Off;

            chkStoreTransactionReport.CheckStateChanged += ChkStoreTransactionReport1_Changed;
            chkStoreTransactionReport.CheckStateChanged += TglEnableCustomField1_Off;

            // This also fires when TglUseRegex1_ValueChanged resets the index to 0, so that reset
            // stores the type and switches the field off through these same handlers.
            ddlFieldType.SelectedIndexChanged += DdlFieldType1_Changed;
            ddlFieldType.SelectedIndexChanged += TglEnableCustomField1_Off;

            // Each change of the spin value saves the settings and turns field 1 off.
            radSpinMaxLength.ValueChanged += RadSpinMaxLength1_Changed;
            radSpinMaxLength.ValueChanged += TglEnableCustomField1_Off;

            radSpinMinLength.ValueChanged += RadSpinMinLength1_Changed;
            radSpinMinLength.ValueChanged += TglEnableCustomField1_Off;


            // Handle value changes for custom field 2
            tglUnsupportCharacters2.ValueChanged += TglUnsupportCharacters2_ValueChanged;
            // Field 2 repeats the same pairing with its own controls, its own handlers and
            // TglEnableCustomField2_Off.
            tglUnsupportCharacters2.ValueChanged += TglEnableCustomField2_Off;

            tglUseRegex2.ValueChanged += TglUseRegex2_ValueChanged;
            tglUseRegex2.ValueChanged += TglEnableCustomField2_Off;

            tglSupportSpecialCharacters2.ValueChanged += TglSupportSpecialCharacters2_ValueChanged;
            tglSupportSpecialCharacters2.ValueChanged += TglEnableCustomField2_Off;

            tglRequired2.ValueChanged += TglRequired2_ValueChanged;
            tglRequired2.ValueChanged += TglEnableCustomField2_Off;

            txtFieldName2.Leave += TxtFieldName2_Leave;
            txtFieldName2.Leave += TglEnableCustomField2_Off;

            txtUserPrompt2.Leave += TxtUserPrompt2_Leave;
            txtUserPrompt2.Leave += TglEnableCustomField2_Off;

            txtInvalidPrompt2.Leave += TxtInvalidPrompt2_Leave;
            txtInvalidPrompt2.Leave += TglEnableCustomField2_Off;

            txtUnsupportCharacters2.Leave += TxtUnsupportCharacters2_Leave;
            txtUnsupportCharacters2.Leave += TglEnableCustomField2_Off;

            txtRegEx2.Leave += TxtRegEx2_Leave;
            txtRegEx2.Leave += TglEnableCustomField2_Off;

            chkStoreHistorical2.CheckStateChanged += ChkStoreHistorical2_Changed;
            chkStoreHistorical2.CheckStateChanged += TglEnableCustomField2_Off;

            chkStoreTransactionReport2.CheckStateChanged += ChkStoreTransactionReport2_Changed;
            chkStoreTransactionReport2.CheckStateChanged += TglEnableCustomField2_Off;

            ddlFieldType2.SelectedIndexChanged += DdlFieldType2_Changed;
            ddlFieldType2.SelectedIndexChanged += TglEnableCustomField2_Off;

            radSpinMaxLength2.ValueChanged += RadSpinMaxLength2_Changed;
            radSpinMaxLength2.ValueChanged += TglEnableCustomField2_Off;

            radSpinMinLength2.ValueChanged += RadSpinMinLength2_Changed;
            radSpinMinLength2.ValueChanged += TglEnableCustomField2_Off;

            tglUnsupportCharacters2.ValueChanged += TglUnsupportCharacters2_ValueChanged;
            tglUnsupportCharacters2.ValueChanged += TglEnableCustomField2_Off;
        }

        //Check to see if new custom fields are present in current users' config settings file (populate the missing values as defaults) - happens when new custom fields are introduced into an existing setup
        private void EnsureCustomFieldSettingsExist()
        {
            // Retrieve existing custom field# from the settings
            CustomField customField1 = SettingsManager.SETTINGS.CustomFields?.FirstOrDefault(a => a.Id == 1);
            // Both lookups run before anything is added, so each null result means that Id is
            // truly absent from the list.
            CustomField customField2 = SettingsManager.SETTINGS.CustomFields?.FirstOrDefault(a => a.Id == 2);

            // If custom field #1 doesn't exist, create a default one
            if (customField1 == null)
            {
                // A new default definition carries only its Id. Its other properties keep whatever
                // defaults CustomField gives them, and PopulateCustomFieldsPanel shows those
                // defaults.
                SettingsManager.SETTINGS.CustomFields.Add(new CustomField() { Id = 1 });
            }

            // If custom field #2 doesn't exist, create a default one
            if (customField2 == null)
            {
                // The rest of the panel only ever looks up Id 1 and Id 2 and uses the result
                // directly, so these two entries must be present before any handler runs.
                SettingsManager.SETTINGS.CustomFields.Add(new CustomField() { Id = 2 });
            }

            // Save any changes to the settings
            SaveSettings();
        }

        // Custom field #1
        private void TglEnableCustomField1_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Do additional checks here before enabling the custom field 1. First, let's check whether the field name is entered
            if ((bool)e.NewValue)
            {
                // This runs before the switch moves. The checks run in a fixed order and only the
                // first failure is reported, so the user sees problems one at a time. e.Cancel
                // keeps the switch at its old value. Example: name and both prompts are filled but
                // neither storage box is checked; the storage message appears and no later check
                // runs.
                if (string.IsNullOrWhiteSpace(txtFieldName.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("Field Name Required", "Please enter a field name to enable custom field 1.");
                }

                // Check if user prompt is entered
                else if (string.IsNullOrWhiteSpace(txtUserPrompt.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("User Prompt Required", "Please enter a user prompt to enable custom field 1.");
                }

                // Check if user invalid prompt is entered
                else if (string.IsNullOrWhiteSpace(txtInvalidPrompt.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("Invalid User Prompt Required", "Please enter an invalid user prompt to enable custom field 1.");
                }

                // Check if at least one storage is selected
                else if (!chkStoreHistorical.Checked && !chkStoreTransactionReport.Checked)
                {
                    // At least one of the two storage targets must be checked; having both checked
                    // is accepted.
                    e.Cancel = true;
                    ShowMessageBox("At Least One Storage is Required", "Please select at least one location to save results to in order to enable custom field 1.");
                }

                // Check if RegEx is set when required
                else if (tglUseRegex.Value && string.IsNullOrWhiteSpace(txtRegEx.Text))
                {
                    // With the regex switch on, an empty or all-whitespace pattern fails here,
                    // before the pattern is parsed further down.
                    e.Cancel = true;
                    ShowMessageBox("RegEx Value Required", "Please enter a RegEx to enable custom field 1.");
                }

                // If RegEx is not checked, the dropdown should not be blank
                else if (!tglUseRegex.Value && ddlFieldType.SelectedIndex == 0)
                {
                    // Index 0 is the "Select" row built from enum value 0 in
                    // PopulateCustomFieldsPanel, so it counts as no type chosen. With regex on,
                    // the type is not checked, because TglUseRegex1_ValueChanged forces the index
                    // back to 0.
                    e.Cancel = true;
                    ShowMessageBox("Field Type is Required", "Please select a field type to enable custom field 1.");
                }

                // Check if unsupported characters are set when required
                else if (tglUnsupportCharacters.Value && string.IsNullOrWhiteSpace(txtUnsupportCharacters.Text))
                {
                    // The block list is only demanded while its switch is on; with the switch off,
                    // any text left in the box is ignored here.
                    e.Cancel = true;
                    ShowMessageBox("Unsupported Characters Required", "Please enter unsupported characters to enable custom field 1.");
                }

                // Check if regex is valid when required
                else if (tglUseRegex.Value && !string.IsNullOrWhiteSpace(txtRegEx.Text))
                {
                    // Parsing the pattern is what catches bad syntax: the Regex constructor throws
                    // on an invalid pattern such as an unclosed "(", and any exception here
                    // cancels the toggle. The match against an empty string is run only for the
                    // exception, and its result is discarded.
                    try
                    {
                        // Attempt to create a Regex object from the pattern
                        Regex regex = new Regex(txtRegEx.Text);
                        regex.IsMatch(""); // Run a dummy match to ensure it's valid
                    }
                    catch (Exception)
                    {
                        e.Cancel = true;  // Prevent switch toggle if regex is invalid
                        ShowMessageBox("Invalid Regex", "Please enter a valid regex to enable custom field 1.");
                    }
                }

                // Check if max length is larger than min length
                else if (radSpinMaxLength.Value < radSpinMinLength.Value)
                {
                    // Equal lengths pass: min 5 with max 5 enables the field, while min 6 with max
                    // 5 does not. This is part of the same else-if chain, so it runs only when no
                    // earlier branch matched.
                    e.Cancel = true;
                    ShowMessageBox("Field Length Error", "Please enter correct min and max field length values to enable custom field 1.");
                }

                // If it hasn't been cancelled, save the value to the settings
                if (!e.Cancel)
                {
                    // Enabled is set only when the whole check chain has passed. The lookup relies
                    // on EnsureCustomFieldSettingsExist having added the Id 1 entry.
                    var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
                    customField.Enabled = true;
                    SaveSettings();
                }
            }
            else
            {
                // Save the value to the settings
                var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
                // Turning the switch off needs no checks and always stores Enabled = false.
                customField.Enabled = false;
                SaveSettings();
            }
        }

        //Custom field #2

        private void TglEnableCustomField2_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Do additional checks here before enabling the custom field 2. First, let's check whether the field name is entered
            if ((bool)e.NewValue)
            {
                // Same check chain as for field 1, applied to the second set of controls and the
                // Id 2 definition; the messages name field 2.
                if (string.IsNullOrWhiteSpace(txtFieldName2.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("Field Name Required", "Please enter a field name to enable custom field 2.");
                }

                // Check if user prompt is entered
                else if (string.IsNullOrWhiteSpace(txtUserPrompt2.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("User Prompt Required", "Please enter a user prompt to enable custom field 2.");
                }

                // Check if user invalid prompt is entered
                else if (string.IsNullOrWhiteSpace(txtInvalidPrompt2.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("Invalid User Prompt Required", "Please enter a invalid user prompt to enable custom field 2.");
                }

                // Check if at least one storage is selected
                else if (!chkStoreHistorical2.Checked && !chkStoreTransactionReport2.Checked)
                {
                    e.Cancel = true;
                    ShowMessageBox("At Least One Storage is Required", "Please select at least one location to save results to in order to enable custom field 2.");
                }

                // Check if RegEx is set when required
                else if (tglUseRegex2.Value && string.IsNullOrWhiteSpace(txtRegEx2.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("RegEx Value Required", "Please enter a RegEx to enable custom field 2.");
                }

                // If RegEx is not checked, the dropdown should not be blank
                else if (!tglUseRegex2.Value && ddlFieldType2.SelectedIndex == 0)
                {
                    e.Cancel = true;
                    ShowMessageBox("Field Type is Required", "Please select a field type to enable custom field 2.");
                }

                // Check if unsupported characters are set when required
                else if (tglUnsupportCharacters2.Value && string.IsNullOrWhiteSpace(txtUnsupportCharacters2.Text))
                {
                    e.Cancel = true;
                    ShowMessageBox("Unsupported Characters Required", "Please enter unsupported characters to enable custom field 2.");
                }

                // Check if regex is valid when required
                else if (tglUseRegex2.Value && !string.IsNullOrWhiteSpace(txtRegEx2.Text))
                {
                    try
                    {
                        // Attempt to create a Regex object from the pattern
                        Regex regex = new Regex(txtRegEx2.Text);
                        regex.IsMatch(""); // Run a dummy match to ensure it's valid
                    }
                    catch (Exception)
                    {
                        e.Cancel = true;  // Prevent switch toggle if regex is invalid
                        ShowMessageBox("Invalid Regex", "Please enter a valid regex to enable custom field 2.");
                    }
                }

                // Check if max length is larger than min length
                else if (radSpinMaxLength2.Value < radSpinMinLength2.Value)
                {
                    e.Cancel = true;
                    ShowMessageBox("Field Length Error", "Please enter correct min and max field length values to enable custom field 2.");
                }

                // e.Cancel is still false here only if every check in the chain passed.
                if (!e.Cancel)
                {
                    // Finally, let's save this to the settings
                    var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
                    customField.Enabled = true;
                    SaveSettings();
                }
            }
            else
            {
                var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
                customField.Enabled = false;
                SaveSettings();
            }
        }
       
        #endregion

        #region Methods

        // Method to show a message box with the validation failure reason.
        private void ShowMessageBox(string title, string description)
        {
            // Each message gets the same "Validation Failed: " prefix before the reason, with the
            // title as the caption. The box is modal, so the ValueChanging handler does not return
            // until the user closes it.
            MessageBox.Show($"Validation Failed: {description}", title, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Copies both definitions into the controls, and returns without touching any control if
        /// the settings object is null. It runs before the change handlers are attached, so the
        /// values set here are not written back and do not switch the fields off.
        /// </summary>
        private void PopulateCustomFieldsPanel()
        {
            if (SettingsManager.SETTINGS == null)
            {
                return;
            }

            // Retrieve existing custom field# from the settings
            CustomField customField1 = SettingsManager.SETTINGS.CustomFields?.FirstOrDefault(a => a.Id == 1) ?? new CustomField { Id = 1 };
            // A missing definition falls back to an unsaved default with the correct Id, so the
            // controls still get values. From here on the ?. operators never meet null.
            CustomField customField2 = SettingsManager.SETTINGS.CustomFields?.FirstOrDefault(a => a.Id == 2) ?? new CustomField { Id = 2 };

            // Enable/disable switch
            tglEnableCustomField.Value = customField1?.Enabled ?? false; ;
            // Setting the switches here does not run the ValueChanging checks, because those
            // handlers are attached only after this method returns; a stored Enabled = true is
            // shown as it is.
            tglEnableCustomField2.Value = customField2?.Enabled ?? false;

            // Field type dropdown fill
            ddlFieldType.DisplayMember = "Name";
            // The rows are anonymous objects with Id and Name properties, so the display and value
            // members are named by string.
            ddlFieldType.ValueMember = "Id";

            ddlFieldType2.DisplayMember = "Name";
            ddlFieldType2.ValueMember = "Id";

            // Populate the dropdown list with Id as numeric value and Name as display name
            ddlFieldType.DataSource = Enum.GetValues(typeof(EnumCustomFieldType))
                .Cast<EnumCustomFieldType>()
                .Select(v => new { Id = (int)v, Name = (int)v == 0 ? "Select" : v.ToString() })
                .ToList();

            // Rows come in the order Enum.GetValues returns, which sorts members by their
            // underlying values. Value 0 is labelled "Select" and every other member shows its
            // enum name.
            ddlFieldType2.DataSource = Enum.GetValues(typeof(EnumCustomFieldType))
                .Cast<EnumCustomFieldType>()
                .Select(v => new { Id = (int)v, Name = (int)v == 0 ? "Select" : v.ToString() })
                .ToList();

            // The stored enum value is used directly as a row index, and DdlFieldType1_Changed
            // casts the index back. This pairing holds while the enum values run 0, 1, 2 … without
            // gaps, since each value then sits at its own index. Example: a stored value of 2
            // selects the third row.
            ddlFieldType.SelectedIndex = (int)customField1?.CustomFieldType;
            ddlFieldType2.SelectedIndex = (int)customField2?.CustomFieldType;

            // Field info
            txtFieldName.Text = customField1?.FieldName;
            txtInvalidPrompt.Text = customField1?.InvalidCharacterUserPrompt;
            // Clamps stored lengths to the minimum of 1 set in the designer. A stored 0 shows as 1
            // and a stored 12 shows as 12. A null length makes the comparison false, and the ?? in
            // the else branch then supplies the minimum.
            radSpinMaxLength.Value = (customField1?.MaxFieldLength < radSpinMaxLength.Minimum) ? radSpinMaxLength.Minimum : customField1?.MaxFieldLength ?? radSpinMaxLength.Minimum;
            radSpinMinLength.Value = (customField1?.MinFieldLength < radSpinMinLength.Minimum) ? radSpinMinLength.Minimum : customField1?.MinFieldLength ?? radSpinMinLength.Minimum;
            tglRequired.Value = customField1?.Required ?? false;
            chkStoreHistorical.Checked = customField1?.StoreCustomFieldHistorically ?? false;
            chkStoreTransactionReport.Checked = customField1?.StoreCustomFieldOnTransactionReport ?? false;

            // Validation
            tglSupportSpecialCharacters.Value = customField1?.SupportSpecialCharacters ?? false;
            tglUnsupportCharacters.Value = customField1?.DoNotSupportCertainCharacters ?? false;
            // The block-list box is editable only while its switch is on; after load,
            // TglUnsupportCharacters1_ValueChanged keeps the two in step.
            txtUnsupportCharacters.Enabled = tglUnsupportCharacters.Value;
            // The stored list holds one character per entry and is joined with no separator, so
            // the entries # and @ show as #@. An empty list leaves the box empty.
            txtUnsupportCharacters.Text = customField1?.UnsupportedCharacters.Count > 0 ? string.Join("", customField1.UnsupportedCharacters) : null;

            txtUserPrompt.Text = customField1?.UserPrompt;

            txtRegEx.Text = customField1?.Regex;
            tglUseRegex.Value = customField1?.UseRegex ?? false;

            // Field info/ Custom Field 2
            txtFieldName2.Text = customField2?.FieldName;
            txtInvalidPrompt2.Text = customField2?.InvalidCharacterUserPrompt;
            // Field 2 uses the same clamping and joining rules as field 1.
            radSpinMaxLength2.Value = (customField2?.MaxFieldLength < radSpinMaxLength2.Minimum) ? radSpinMaxLength2.Minimum : customField2?.MaxFieldLength ?? radSpinMaxLength2.Minimum; ;
            radSpinMinLength2.Value = (customField2?.MinFieldLength < radSpinMinLength2.Minimum) ? radSpinMinLength2.Minimum : customField2?.MinFieldLength ?? radSpinMinLength2.Minimum; ;
            tglRequired2.Value = customField2?.Required ?? false;
            chkStoreHistorical2.Checked = customField2?.StoreCustomFieldHistorically ?? false;
            chkStoreTransactionReport2.Checked = customField2?.StoreCustomFieldOnTransactionReport ?? false;

            // Validation
            tglSupportSpecialCharacters2.Value = customField2?.SupportSpecialCharacters ?? false;
            tglUnsupportCharacters2.Value = customField2?.DoNotSupportCertainCharacters ?? false;
            txtUnsupportCharacters2.Enabled = tglUnsupportCharacters2.Value;
            txtUnsupportCharacters2.Text = customField2?.UnsupportedCharacters.Count > 0 ? string.Join("", customField2.UnsupportedCharacters) : null;

            txtUserPrompt2.Text = customField2?.UserPrompt;

            txtRegEx2.Text = customField2?.Regex;
            tglUseRegex2.Value = customField2?.UseRegex ?? false;
        }

        //Custom field #1 helper methods

        private void TglEnableCustomField1_Off(object sender, EventArgs e)
        {
            // Moves the visible switch off as well as clearing the stored flag, so the screen and
            // the settings agree after any edit. It is the second handler on every field-1
            // control.
            tglEnableCustomField.Value = false;

            // Update and save to settings
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.Enabled = false;
            SaveSettings();
        }
        /// <summary>
        /// Turning the block list on also turns regex off, in the definition and on the switch.
        /// Changing tglUseRegex.Value here raises its ValueChanged handlers, which unlock the type
        /// dropdown. Turning the block list off leaves regex as it was.
        /// </summary>
        private void TglUnsupportCharacters1_ValueChanged(object sender, System.EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);

            bool value = tglUnsupportCharacters.Value;
            txtUnsupportCharacters.Enabled = value;

            // If selected, disable RegEx expression
            if (value)
            {
                // The definition is updated directly, so the stored UseRegex is false even when
                // the switch was already off and no cascade follows.
                customField.UseRegex = false;
                tglUseRegex.Value = false;
            }

            // Update and save to settings
            customField.DoNotSupportCertainCharacters = value;
            SaveSettings();
        }

        /// <summary>
        /// Regex validation and the built-in rules exclude each other. Switching regex on resets
        /// the type to index 0, locks the dropdown and clears both character switches; those
        /// control changes raise their own handlers, so one toggle causes several saves and
        /// off-switches. Switching regex off only unlocks the dropdown and keeps the regex text.
        /// </summary>
        private void TglUseRegex1_ValueChanged(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);

            bool value = tglUseRegex.Value;
            txtRegEx.Enabled = value;
            customField.UseRegex = value;

            if (value)
            {
                // Index 0 is the "Select" row. Setting it raises DdlFieldType1_Changed, which
                // stores the value for that row.
                ddlFieldType.SelectedIndex = 0;
                ddlFieldType.Enabled = false;

                tglSupportSpecialCharacters.Value = false;
                tglUnsupportCharacters.Value = false;
                
                // Update and save to settings
                customField.DoNotSupportCertainCharacters = false;
                customField.SupportSpecialCharacters = false;
                // These properties are set directly as well as through the controls' own handlers,
                // so the definition holds these values before the single save below.
                customField.CustomFieldType = EnumCustomFieldType.None;
            }
            else
            {
                ddlFieldType.Enabled = true;
            }

            SaveSettings();
        }

        /// <summary>
        /// Mirror of the block-list switch: enabling special characters turns regex off, and
        /// disabling special characters leaves regex alone.
        /// </summary>
        private void TglSupportSpecialCharacters1_ValueChanged(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);

            bool value = tglSupportSpecialCharacters.Value;
            customField.SupportSpecialCharacters = value;

            // If selected, disable RegEx expression
            if (value)
            {
                customField.UseRegex = false;
                tglUseRegex.Value = false;
            }

            // Update and save to settings
            SaveSettings();
        }

        /// <summary>
        /// Required is stored here, but it is not among the conditions the enable checks test.
        /// </summary>
        private void TglRequired1_ValueChanged(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);

            bool value = tglRequired.Value;
            customField.Required = value;

            // Update and save to settings
            SaveSettings();
        }

        /// <summary>
        /// The text is stored as typed, including surrounding spaces. The enable check rejects only
        /// names that are empty or all whitespace.
        /// </summary>
        private void TxtFieldName1_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.FieldName = txtFieldName.Text;

            // Update and save to settings
            SaveSettings();
        }

        private void TxtUserPrompt1_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.UserPrompt = txtUserPrompt.Text;

            // Update and save to settings
            SaveSettings();
        }

        private void TxtInvalidPrompt1_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.InvalidCharacterUserPrompt = txtInvalidPrompt.Text;

            // Update and save to settings
            SaveSettings();
        }
        /// <summary>
        /// Splits the box into one string per character, keeping order and duplicates, so "a#a"
        /// becomes a, #, a. An empty box stores an empty list, which PopulateCustomFieldsPanel then
        /// shows as an empty box.
        /// </summary>
        private void TxtUnsupportCharacters1_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);

            string unsupportedCharacters = txtUnsupportCharacters.Text;

            // Convert string to List 
            var charsArray = unsupportedCharacters.ToCharArray();

            customField.UnsupportedCharacters = charsArray.Select(a => a.ToString()).ToList();

            // Update and save to settings
            SaveSettings();
        }

        /// <summary>
        /// The pattern is stored without being parsed; only TglEnableCustomField1_ValueChanging
        /// tries to compile it.
        /// </summary>
        private void TxtRegEx1_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.Regex = txtRegEx.Text;
            SaveSettings();
        }

        private void ChkStoreHistorical1_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.StoreCustomFieldHistorically = chkStoreHistorical.Checked;

            // Update and save to settings
            SaveSettings();
        }

        private void ChkStoreTransactionReport1_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.StoreCustomFieldOnTransactionReport = chkStoreTransactionReport.Checked;

            // Update and save to settings
            SaveSettings();
        }

        /// <summary>
        /// The row index is stored as the enum value, the reverse of the index set in
        /// PopulateCustomFieldsPanel; index 0, the "Select" row, stores value 0.
        /// </summary>
        private void DdlFieldType1_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.CustomFieldType = (EnumCustomFieldType)ddlFieldType.SelectedIndex;

            // Update and save to settings
            SaveSettings();
        }

        /// <summary>
        /// The decimal editor value is cast to int. The designer minimum of 1 keeps the value at 1
        /// or more.
        /// </summary>
        private void RadSpinMaxLength1_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.MaxFieldLength = (int)radSpinMaxLength.Value;

            // Update and save to settings
            SaveSettings();
        }

        /// <summary>
        /// Min and max are stored independently, and only the enable check compares them.
        /// </summary>
        private void RadSpinMinLength1_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 1);
            customField.MinFieldLength = (int)radSpinMinLength.Value;

            // Update and save to settings
            SaveSettings();
        }


        //Custom field #2 helper methods

        private void TglEnableCustomField2_Off(object sender, EventArgs e)
        {
            // Field-2 counterpart of TglEnableCustomField1_Off, acting on the Id 2 definition and
            // the second switch.
            tglEnableCustomField2.Value = false;

            // Update and save to settings
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.Enabled = false;
            SaveSettings();
        }

        /// <summary>
        /// Same rule as field 1: turning the block list on also turns regex off, through the
        /// definition and through tglUseRegex2's own handlers.
        /// </summary>
        private void TglUnsupportCharacters2_ValueChanged(object sender, System.EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);

            bool value = tglUnsupportCharacters2.Value;
            txtUnsupportCharacters2.Enabled = value;

            // If selected, disable RegEx expression
            if (value)
            {
                customField.UseRegex = false;
                tglUseRegex2.Value = false;
            }

            // Update and save to settings
            customField.DoNotSupportCertainCharacters = value;
            SaveSettings();
        }

        /// <summary>
        /// Same exclusion as field 1: regex on resets and locks ddlFieldType2 and clears both
        /// character switches, and each of those changes raises its own handlers.
        /// </summary>
        private void TglUseRegex2_ValueChanged(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);

            bool value = tglUseRegex2.Value;
            txtRegEx2.Enabled = value;
            customField.UseRegex = value;

            if (value)
            {
                ddlFieldType2.SelectedIndex = 0;
                ddlFieldType2.Enabled = false;

                tglSupportSpecialCharacters2.Value = false;
                tglUnsupportCharacters2.Value = false;

                // Update and save to settings
                customField.DoNotSupportCertainCharacters = false;
                customField.SupportSpecialCharacters = false;
                customField.CustomFieldType = EnumCustomFieldType.None;
            }
            else
            {
                ddlFieldType2.Enabled = true;
            }

            SaveSettings();
        }

        /// <summary>
        /// Enabling special characters for field 2 turns its regex off; disabling them leaves regex
        /// unchanged.
        /// </summary>
        private void TglSupportSpecialCharacters2_ValueChanged(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);

            bool value = tglSupportSpecialCharacters2.Value;
            customField.SupportSpecialCharacters = value;

            // If selected, disable RegEx expression
            if (value)
            {
                customField.UseRegex = false;
                tglUseRegex2.Value = false;
            }

            // Update and save to settings
            SaveSettings();
        }

        private void TglRequired2_ValueChanged(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);

            bool value = tglRequired2.Value;
            customField.Required = value;

            // Update and save to settings
            SaveSettings();
        }

        private void TxtFieldName2_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.FieldName = txtFieldName2.Text;

            // Update and save to settings
            SaveSettings();
        }

        private void TxtUserPrompt2_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.UserPrompt = txtUserPrompt2.Text;

            // Update and save to settings
            SaveSettings();
        }

        private void TxtInvalidPrompt2_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.InvalidCharacterUserPrompt = txtInvalidPrompt2.Text;

            // Update and save to settings
            SaveSettings();
        }
        /// <summary>
        /// Same split as field 1: one string per character, in order, with duplicates kept.
        /// </summary>
        private void TxtUnsupportCharacters2_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);

            string unsupportedCharacters = txtUnsupportCharacters2.Text;

            // Convert string to List 
            var charsArray = unsupportedCharacters.ToCharArray();

            customField.UnsupportedCharacters = charsArray.Select(a => a.ToString()).ToList();

            // Update and save to settings
            SaveSettings();
        }

        /// <summary>
        /// Stored as typed; compiled only by TglEnableCustomField2_ValueChanging.
        /// </summary>
        private void TxtRegEx2_Leave(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.Regex = txtRegEx2.Text;
            SaveSettings();
        }

        private void ChkStoreHistorical2_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.StoreCustomFieldHistorically = chkStoreHistorical2.Checked;

            // Update and save to settings
            SaveSettings();
        }

        private void ChkStoreTransactionReport2_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.StoreCustomFieldOnTransactionReport = chkStoreTransactionReport2.Checked;

            // Update and save to settings
            SaveSettings();
        }

        private void DdlFieldType2_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            // Stores the row index as the enum value, matching the index set from the enum value
            // in PopulateCustomFieldsPanel.
            customField.CustomFieldType = (EnumCustomFieldType)ddlFieldType2.SelectedIndex;

            // Update and save to settings
            SaveSettings();
        }

        private void RadSpinMaxLength2_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            customField.MaxFieldLength = (int)radSpinMaxLength2.Value;

            // Update and save to settings
            SaveSettings();
        }

        private void RadSpinMinLength2_Changed(object sender, EventArgs e)
        {
            var customField = SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Id == 2);
            // Stored without comparing it to the maximum; that comparison happens only when field
            // 2 is enabled.
            customField.MinFieldLength = (int)radSpinMinLength2.Value;

            // Update and save to settings
            SaveSettings();
        }

        //Save the settings to json
        private void SaveSettings()
        {
            // Every handler ends here, so each edit writes the whole settings object. Cascaded
            // handlers can save several times for one user action.
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        #endregion
    }
}
