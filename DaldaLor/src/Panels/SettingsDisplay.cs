/*
 * Binds two columns of checkboxes to two flag sets on the shared SettingsManager.SETTINGS object:
 * the Results column maps to SelectedDisplayFields and the Transaction Report column maps to
 * SelectedReportFields. On load the boxes are first set from the current flags, and only then are
 * the toggle handlers attached, so loading writes nothing back. Each handler passes its box and
 * one EnumUVFields value to UpdateFlagResult or UpdateFlagReport. These set or clear that bit and
 * save the whole settings object through UVSettingMgr right away. Clicking a column header checks
 * every box in that column, and each box that changes state goes through the same handler-and-save
 * path.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using DaldaLor.Utils;

namespace DaldaLor.Panels
{
    public partial class SettingsDisplay : UserControl
    {

        /// <summary>
        /// The designer only builds the controls and wires the Load and header Click events; it
        /// attaches no toggle handlers to the checkboxes.
        /// </summary>
        public SettingsDisplay()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the control loads; it must fill the boxes before attaching handlers, because
        /// setting Checked afterwards would raise ToggleStateChanged and save settings the user
        /// never changed.
        /// </summary>
        private void SettingsDisplay_Load(object sender, EventArgs e)
        {

            // Setting Checked here fires no save, since no ToggleStateChanged handler has been
            // attached yet.
            PopulateDisplaySettings();

            // Each Results-column box is wired to a handler that changes SelectedDisplayFields,
            // and each Report-column box to one that changes SelectedReportFields; moving a
            // subscription to the wrong list writes the wrong flag set.
            chkFullNameResult.ToggleStateChanged += ChkFullName_ToggleStateChanged;
            chkAgeResult.ToggleStateChanged += ChkAge_ToggleStateChanged;
            chkExDateResult.ToggleStateChanged += ChkExDate_ToggleStateChanged;
            chkSexResult.ToggleStateChanged += ChkSex_ToggleStateChanged;
            chkAddressResult.ToggleStateChanged += ChkAddress_ToggleStateChanged;
            chkDocNumberResult.ToggleStateChanged += ChkDocNumber_ToggleStateChanged;
            chkHeightWeightResult.ToggleStateChanged += ChkHeightWeight_ToggleStateChanged;
            chkHairEyeResult.ToggleStateChanged += ChkHairEye_ToggleStateChanged;
            chkNationalityResult.ToggleStateChanged += ChkNationality_ToggleStateChanged;
            chkOtherImagesReport.ToggleStateChanged += ChkOtherImagesReport_ToggleStateChanged;
            chkFrontImageReport.ToggleStateChanged += ChkFrontImageReport_ToggleStateChanged;
            chkPortraitReport.ToggleStateChanged += ChkPortraitReport_ToggleStateChanged;
            // This box is hidden by the designer (Visible is false), but it is still wired, so a
            // state change made in code, such as the header click, still saves its flag.
            chkOtherImagesResult.ToggleStateChanged += ChkOtherImagesResult_ToggleStateChanged;
            chkFrontImageResult.ToggleStateChanged += ChkFrontImageResult_ToggleStateChanged;

            chkNationalityReport.ToggleStateChanged += ChkNationalityReport_ToggleStateChanged;
            chkHairEyeReport.ToggleStateChanged += ChkHairEyeReport_ToggleStateChanged;
            chkHeightWeightReport.ToggleStateChanged += ChkHeightWeightReport_ToggleStateChanged;
            chkDocNumberReport.ToggleStateChanged += ChkDocNumberReport_ToggleStateChanged;
            chkAddressReport.ToggleStateChanged += ChkAddressReport_ToggleStateChanged;
            chkSexReport.ToggleStateChanged += ChkSexReport_ToggleStateChanged;
            chkExDateReport.ToggleStateChanged += ChkExDateReport_ToggleStateChanged;
            chkAgeReport.ToggleStateChanged += ChkAgeReport_ToggleStateChanged;
            chkFullNameReport.ToggleStateChanged += ChkFullNameReport_ToggleStateChanged;
            chkPortraitResult.ToggleStateChanged += ChkPortraitResult_ToggleStateChanged;
        }




        /// <summary>
        /// Reads both flag sets and mirrors each EnumUVFields bit onto its box; a field maps to the
        /// same enum value in both columns, so the two blocks must stay in step.
        /// </summary>
        private void PopulateDisplaySettings()
        {
            // With no settings object loaded, every box keeps its designer state and nothing is
            // read.
            if (SettingsManager.SETTINGS == null)
                return;


            // HasFlag is true only when every bit of the given field is set in
            // SelectedDisplayFields; the Age box reflects DateOfBirth and the expiration box
            // reflects ExpirationDate.
            this.chkAddressResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.Address);
            this.chkAgeResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.DateOfBirth);
            this.chkDocNumberResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.DocumentNumber);
            this.chkExDateResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.ExpirationDate);
            this.chkFullNameResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.Fullname);
            this.chkHairEyeResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.HairAndEye);
            this.chkHeightWeightResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.HeightAndWeight);
            this.chkNationalityResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.NationalityAndBirthPlace);
            this.chkSexResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.Sex);
            this.chkPortraitResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.PortraitImage);
            this.chkFrontImageResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.IDFrontImage);
            this.chkOtherImagesResult.Checked = SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.OtherImages);

            // Same mapping as above, but read from SelectedReportFields, so a field can be shown
            // on the Results page and left off the report, or the other way round.
            this.chkAddressReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.Address);
            this.chkAgeReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.DateOfBirth);
            this.chkDocNumberReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.DocumentNumber);
            this.chkExDateReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.ExpirationDate);
            this.chkFullNameReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.Fullname);
            this.chkHairEyeReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.HairAndEye);
            this.chkHeightWeightReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.HeightAndWeight);
            this.chkNationalityReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.NationalityAndBirthPlace);
            this.chkSexReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.Sex);
            this.chkPortraitReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.PortraitImage);
            this.chkFrontImageReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.IDFrontImage);
            this.chkOtherImagesReport.Checked = SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.OtherImages);


        }

        /// <summary>
        /// Turns one Results-column box into one bit of SelectedDisplayFields and saves at once, so
        /// each toggle is persisted on its own and there is no separate Apply step.
        /// </summary>
        private void UpdateFlagResult(RadCheckBox sender, EnumUVFields field)
        {
            // A checked box ORs the bit in; an unchecked box clears it with AND NOT. For example,
            // if the set holds Address and Sex and the Sex box is cleared, Address alone remains.
            // Setting a bit that is already set leaves the value unchanged.
            if (sender.Checked)
                SettingsManager.SETTINGS.SelectedDisplayFields = SettingsManager.SETTINGS.SelectedDisplayFields | field;
            else
                SettingsManager.SETTINGS.SelectedDisplayFields = SettingsManager.SETTINGS.SelectedDisplayFields & ~field;

            // The full settings object is saved on every toggle, so a header click that changes
            // several boxes saves once per changed box.
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }
        /// <summary>
        /// Mirrors UpdateFlagResult, but reads and writes SelectedReportFields, so the Report
        /// column never touches the display flags.
        /// </summary>
        private void UpdateFlagReport(RadCheckBox sender, EnumUVFields field)
        {
            if (sender.Checked)
                SettingsManager.SETTINGS.SelectedReportFields = SettingsManager.SETTINGS.SelectedReportFields | field;
            else
                SettingsManager.SETTINGS.SelectedReportFields = SettingsManager.SETTINGS.SelectedReportFields & ~field;

            // Saves right away, like the Results path, so the stored report flags follow each
            // click.
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        /// <summary>
        /// Each Results handler casts the sender to RadCheckBox, which holds because it is only
        /// attached to the checkboxes in Load, and passes the single field that belongs to that
        /// row.
        /// </summary>
        private void ChkFullName_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.Fullname);

        }

        private void ChkAge_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.DateOfBirth);
        }

        private void ChkExDate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.ExpirationDate);
        }

        private void ChkSex_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.Sex);
        }

        private void ChkAddress_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.Address);
        }

        private void ChkDocNumber_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.DocumentNumber);
        }

        private void ChkHeightWeight_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.HeightAndWeight);
        }

        private void ChkHairEye_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.HairAndEye);
        }

        private void ChkNationality_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.NationalityAndBirthPlace);
        }



        /// <summary>
        /// Report-column handlers follow the same pattern but route through UpdateFlagReport; the
        /// enum value for each row matches its Results twin.
        /// </summary>
        private void ChkFullNameReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.Fullname);

        }

        private void ChkAgeReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.DateOfBirth);
        }

        private void ChkExDateReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.ExpirationDate);
        }

        private void ChkSexReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.Sex);
        }

        private void ChkAddressReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.Address);
        }

        private void ChkDocNumberReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.DocumentNumber);
        }

        private void ChkHeightWeightReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.HeightAndWeight);
        }

        private void ChkHairEyeReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.HairAndEye);
        }

        private void ChkNationalityReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.NationalityAndBirthPlace);
        }

        /// <summary>
        /// Header click for the Results column: it only checks boxes and never clears them, so it
        /// works as "select all" and has no "deselect all".
        /// </summary>
        private void RadLabel7_Click(object sender, EventArgs e)
        {
            // Each assignment that changes a box raises ToggleStateChanged, which updates the flag
            // and saves, so this method persists its changes through the handlers rather than
            // writing flags itself.
            chkAddressResult.Checked = true;
            chkAgeResult.Checked = true;
            chkDocNumberResult.Checked = true;
            chkExDateResult.Checked = true;
            chkFullNameResult.Checked = true;
            chkHairEyeResult.Checked = true;
            chkHeightWeightResult.Checked = true;
            chkNationalityResult.Checked = true;
            chkSexResult.Checked = true;
            chkPortraitResult.Checked = true;
            chkFrontImageResult.Checked = true;
            // The hidden Other Images box is included here, so a header click sets OtherImages in
            // the display flags even though the user cannot see or clear that box.
            chkOtherImagesResult.Checked = true;
        }

        /// <summary>
        /// Header click for the Transaction Report column; it checks every report box, and each one
        /// that changes state goes through UpdateFlagReport and is saved.
        /// </summary>
        private void RadLabel8_Click(object sender, EventArgs e)
        {
            chkAddressReport.Checked = true;
            chkAgeReport.Checked = true;
            chkDocNumberReport.Checked = true;
            chkExDateReport.Checked = true;
            chkFullNameReport.Checked = true;
            chkHairEyeReport.Checked = true;
            chkHeightWeightReport.Checked = true;
            chkNationalityReport.Checked = true;
            chkSexReport.Checked = true;
            chkPortraitReport.Checked = true;
            chkFrontImageReport.Checked = true;
            chkOtherImagesReport.Checked = true;
        }

        /// <summary>
        /// The image rows use the same handlers as the text fields; a Portrait box maps to
        /// PortraitImage and a front-image box maps to IDFrontImage.
        /// </summary>
        private void ChkPortraitResult_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.PortraitImage);
        }

        private void ChkFrontImageResult_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.IDFrontImage);
        }
        /// <summary>
        /// Reached only when code changes the hidden box's state, as the Results header click does,
        /// because the box is not visible to click.
        /// </summary>
        private void ChkOtherImagesResult_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagResult((RadCheckBox)sender, EnumUVFields.OtherImages);
        }







        /// <summary>
        /// Unlike its hidden Results twin, the Other Images report box is visible, so users can
        /// toggle OtherImages in the report flags directly.
        /// </summary>
        private void ChkOtherImagesReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.OtherImages);
        }

        private void ChkFrontImageReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.IDFrontImage);
        }

        private void ChkPortraitReport_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateFlagReport((RadCheckBox)sender, EnumUVFields.PortraitImage);
        }
    }
}
