/*
 * Loads the shared settings object into the data-management controls when the panel loads, then
 * writes each later user edit straight back into SettingsManager.SETTINGS and saves it at once
 * through UVSettingMgr.Save. Change handlers are attached only after PopulateGeneralPanel has
 * filled the controls, so the initial assignments do not trigger saves. The three history-level
 * radio buttons set the saved level and enable or disable the field table and the auto-delete
 * group. Each field checkbox maps to one EnumUVFields flag combined into HistoryFields.
 * IdValuePair supplies the Id/Value items bound to the range-type drop-down.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DaldaLor.Code;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;
using DaldaLor.Code.DocEngines;
using Telerik.WinControls.UI;

namespace DaldaLor.Panels
{
    public partial class SettingsDataManagement : UserControl
    {
    
        #region Init

        public SettingsDataManagement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the current settings into the controls. When SETTINGS is null it returns without
        /// touching anything, so the controls keep the values set in InitializeComponent.
        /// </summary>
        void PopulateGeneralPanel()
        {

            if (SettingsManager.SETTINGS != null)
            {
                // A null range is shown as 0. The spin editor's maximum is 365 and its minimum is
                // the control's default.
                spinClearHistory.Value = SettingsManager.SETTINGS.TransactionHistoryRange == null ? 0 : SettingsManager.SETTINGS.TransactionHistoryRange.Value;

                // Display and value members must be set before DataSource so the list shows each
                // enum name and reports its numeric Id as SelectedValue. For example, a member
                // with value 1 becomes IdValuePair(1, its name).
                ddlHistoryRangeType.DisplayMember = "Value";
                ddlHistoryRangeType.ValueMember = "Id";
                ddlHistoryRangeType.DataSource = Enum.GetValues(typeof(EnumRangeType))
                              .Cast<EnumRangeType>()
                              .Select(v => new IdValuePair<int, string>((int)v, v.ToString()))
                              .ToList();

                // Selects by position using the enum's numeric value. Enum.GetValues returns
                // members ordered by value, so the position equals the value only when members are
                // numbered 0, 1, 2… with no gaps.
                ddlHistoryRangeType.SelectedIndex = ((int)SettingsManager.SETTINGS.TransactionHistoryRangeType);

                tglDoHistoryPurges.Value = SettingsManager.SETTINGS.DoHistoryPurge;

                // Each box reflects one bit of the HistoryFields flag set. With HistoryFields =
                // Address | Sex, only the Address and Sex boxes start checked.
                chkAddressResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.Address);
                chkAgeResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.DateOfBirth);
                chkDocNumberResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.DocumentNumber);
                chkExDateResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.ExpirationDate);
                chkFullNameResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.Fullname);
                chkHairEyeResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.HairAndEye);
                chkHeightWeightResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.HeightAndWeight);
                chkNationalityResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.NationalityAndBirthPlace);
                chkSexResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.Sex);
                chkPortraitImageResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.PortraitImage);
                chkFrontImageResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.IDFrontImage);
                chkOtherImagesResult.Checked = SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.OtherImages);

                // The radio states are set explicitly for every level. The field table is enabled
                // only at Detailed, because only that level stores the selected fields.
                var hl = SettingsManager.SETTINGS.TransactionHistorySaveLevel;

                switch (hl)
                {
                    case HistoryLevel.Count:
                        {
                            radCountOnly.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                            radBasic.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            radAdvanced.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            tableLayoutPanel1.Enabled = false;
                        }
                        break;
                    case HistoryLevel.Basic:
                        {
                            radCountOnly.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            radBasic.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                            radAdvanced.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            tableLayoutPanel1.Enabled = false;
                        }
                        break;
                    case HistoryLevel.Detailed:
                        {
                            radCountOnly.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            radBasic.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            radAdvanced.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                            tableLayoutPanel1.Enabled = true;
                        }
                        // A level outside these three cases leaves the radio buttons and the table
                        // as the designer created them.
                        break;
                }

                // Enterprise tenants get the image rows and no auto-delete section; all other
                // tenants get the auto-delete section and no image rows. Only Visible changes
                // here; the stored flags for hidden rows are left as they are.
                if (TenantDetailsManager.IsEnterprise)
                {
                    radLabel5.Visible = false;
                    pnlAutoDelete.Visible = false;

                    chkPortraitImageResult.Visible = true;
                    chkFrontImageResult.Visible = true;
                    chkOtherImagesResult.Visible = true;

                    lblPortrait.Visible = true;
                    lblFront.Visible = true;
                    lblOtherImg.Visible = true;

                }
                else
                {
                    radLabel5.Visible = true;
                    pnlAutoDelete.Visible = true;

                    chkPortraitImageResult.Visible = false;
                    chkFrontImageResult.Visible = false;
                    chkOtherImagesResult.Visible = false;

                    lblPortrait.Visible = false;
                    lblFront.Visible = false;
                    lblOtherImg.Visible = false;

                }
            }
        }

        /// <summary>
        /// Populating before subscribing is what stops the assignments in PopulateGeneralPanel from
        /// firing the handlers below and re-saving unchanged settings. Reversing these steps would
        /// cause a save for every control filled.
        /// </summary>
        private void SettingsGeneral_Load(object sender, EventArgs e)
        {
            PopulateGeneralPanel();
            ddlHistoryRangeType.SelectedIndexChanged += DdlHistoryRangeType_SelectedIndexChanged;
            radBasic.ToggleStateChanged += RadBasic_ToggleStateChanged;
            radCountOnly.ToggleStateChanged += RadCountOnly_ToggleStateChanged;
            radAdvanced.ToggleStateChanged += RadAdvanced_ToggleStateChanged;
            spinClearHistory.ValueChanged += SpinClearHistory_ValueChanged;
            tglDoHistoryPurges.ValueChanged += TglDoHistoryPurges_ValueChanged;

            chkFullNameResult.ToggleStateChanged += ChkFullName_ToggleStateChanged;
            chkAgeResult.ToggleStateChanged += ChkAge_ToggleStateChanged;
            chkExDateResult.ToggleStateChanged += ChkExDate_ToggleStateChanged;
            chkSexResult.ToggleStateChanged += ChkSex_ToggleStateChanged;
            chkAddressResult.ToggleStateChanged += ChkAddress_ToggleStateChanged;
            chkDocNumberResult.ToggleStateChanged += ChkDocNumber_ToggleStateChanged;
            chkHeightWeightResult.ToggleStateChanged += ChkHeightWeight_ToggleStateChanged;
            chkHairEyeResult.ToggleStateChanged += ChkHairEye_ToggleStateChanged;
            chkNationalityResult.ToggleStateChanged += ChkNationality_ToggleStateChanged;
            chkPortraitImageResult.ToggleStateChanged += ChkPortraitImage_ToggleStateChanged;
            chkFrontImageResult.ToggleStateChanged += ChkFrontImage_ToggleStateChanged;
            chkOtherImagesResult.ToggleStateChanged += ChkOtherImage_ToggleStateChanged;

        }

        /// <summary>
        /// Inverts each box on its own rather than setting them all to one state. If Address is
        /// checked and Age is not, one click unchecks Address and checks Age. Each change raises
        /// that box's ToggleStateChanged, so one click runs up to twelve flag updates and saves.
        /// </summary>
        private void LblSelectAll_Click(object sender, EventArgs e)
        {
            chkAddressResult.Checked = !chkAddressResult.Checked;
            chkAgeResult.Checked = !chkAgeResult.Checked;
            chkDocNumberResult.Checked = !chkDocNumberResult.Checked;
            chkExDateResult.Checked = !chkExDateResult.Checked;
            chkFullNameResult.Checked = !chkFullNameResult.Checked;
            chkHairEyeResult.Checked = !chkHairEyeResult.Checked;
            chkHeightWeightResult.Checked = !chkHeightWeightResult.Checked;
            chkNationalityResult.Checked = !chkNationalityResult.Checked;
            chkSexResult.Checked = !chkSexResult.Checked;

            // The image boxes are inverted even when they are hidden for non-enterprise tenants,
            // so their flags change on every click as well.
            chkPortraitImageResult.Checked = !chkPortraitImageResult.Checked;
            chkFrontImageResult.Checked = !chkFrontImageResult.Checked;
            chkOtherImagesResult.Checked = !chkOtherImagesResult.Checked;
        }


        #endregion Init


        #region Settings Updates

        /// <summary>
        /// Each checkbox handler only names its flag. The set or clear logic and the save live in
        /// UpdateFlagResult.
        /// </summary>
        private void ChkFullName_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.Fullname);
        }

        private void ChkAge_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.DateOfBirth);
        }

        private void ChkExDate_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.ExpirationDate);
        }

        private void ChkSex_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.Sex);
        }

        private void ChkAddress_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.Address);
        }

        private void ChkDocNumber_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.DocumentNumber);
        }

        private void ChkHeightWeight_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.HeightAndWeight);
        }

        private void ChkHairEye_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.HairAndEye);
        }

        private void ChkNationality_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.NationalityAndBirthPlace);
        }

        private void ChkPortraitImage_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.PortraitImage);
        }
        private void ChkFrontImage_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.IDFrontImage);
        }
        private void ChkOtherImage_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            UpdateFlagResult(sender as RadCheckBox, EnumUVFields.OtherImages);
        }
        
        /// <summary>
        /// Sets the field's bit when the box is checked and clears it otherwise, leaving every
        /// other bit unchanged. For example, with Address | Sex stored, unchecking Sex applies
        /// &amp;= ~Sex and leaves only Address. This requires SETTINGS to be non-null and sender to
        /// be a RadCheckBox, since the as-cast in the callers yields null for any other type.
        /// </summary>
        private void UpdateFlagResult(RadCheckBox sender, EnumUVFields field)
        {
            if (sender.Checked)
                SettingsManager.SETTINGS.HistoryFields |= field;
            else
                SettingsManager.SETTINGS.HistoryFields &= ~field;

            // Saves the whole settings object after every single flag change.
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }


        /// <summary>
        /// Only the On transition is handled. The button that turns Off in the same group also
        /// raises this event, and acting on it would overwrite the level just chosen. Count
        /// disables both the auto-delete group and the field table.
        /// </summary>
        private void RadCountOnly_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                if(args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    SettingsManager.SETTINGS.TransactionHistorySaveLevel = HistoryLevel.Count;
                    UVSettingMgr.Save(SettingsManager.SETTINGS, true);
                    pnlAutoDelete.Enabled = false;
                    tableLayoutPanel1.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Basic keeps auto-delete available but disables the field table, because no holder fields
        /// are stored at this level.
        /// </summary>
        private void RadBasic_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    SettingsManager.SETTINGS.TransactionHistorySaveLevel = HistoryLevel.Basic;
                    UVSettingMgr.Save(SettingsManager.SETTINGS, true);
                    pnlAutoDelete.Enabled = true;
                    tableLayoutPanel1.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Detailed is the only level that enables the field table, so the checked fields apply to
        /// what is kept.
        /// </summary>
        private void RadAdvanced_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    SettingsManager.SETTINGS.TransactionHistorySaveLevel = HistoryLevel.Detailed;
                    UVSettingMgr.Save(SettingsManager.SETTINGS, true);
                    pnlAutoDelete.Enabled = true;
                    tableLayoutPanel1.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The spin value is decimal and is cast to int, which drops any fractional part. The 365
        /// maximum bounds the stored range.
        /// </summary>
        private void SpinClearHistory_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.SETTINGS.TransactionHistoryRange = (int)spinClearHistory.Value;
                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SelectedValue is the boxed int Id of the chosen IdValuePair. Unboxing it straight to
        /// EnumRangeType succeeds when the enum's underlying type is int.
        /// </summary>
        private void DdlHistoryRangeType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                SettingsManager.SETTINGS.TransactionHistoryRangeType = (EnumRangeType)ddlHistoryRangeType.SelectedValue;
                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The amount and unit inputs follow the toggle, so they are editable only while purging is
        /// on. The flag is saved along with them. Unlike the other handlers, this one has no
        /// try/catch.
        /// </summary>
        private void TglDoHistoryPurges_ValueChanged(object sender, EventArgs e)
        {
            spinClearHistory.Enabled = tglDoHistoryPurges.Value;
            ddlHistoryRangeType.Enabled = tglDoHistoryPurges.Value;
            SettingsManager.SETTINGS.DoHistoryPurge = tglDoHistoryPurges.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }
        #endregion Settings Updates
    }

    #region Data Structures

    /// <summary>
    /// Immutable key/label pair used as a binding item. The private setters fix Id and Value at
    /// construction, so a bound list cannot change an item's value after it is created.
    /// </summary>
    public class IdValuePair<TKey, TValue>
    {
        public TKey Id { get; private set; }
        public TValue Value { get; private set; }

        public IdValuePair(TKey key, TValue value)
        {
            Id = key;
            Value = value;
        }
    }
    #endregion Data Structures
}
