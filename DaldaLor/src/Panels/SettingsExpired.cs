/*
 * Lets the user set how expired and soon-to-expire IDs are handled, reading and writing the shared
 * SettingsManager.SETTINGS object. On load, PopulateExpiredPanel copies the stored values into the
 * controls first, and only then are the change handlers below subscribed, so the values it sets do
 * not pass through them. Each handler then copies its control's value into SETTINGS and calls
 * UVSettingMgr.Save right away; there is no separate apply step. The controls form two groups:
 * accepting expired IDs (toggle, always/within radios, amount and unit), and reporting expiring
 * IDs (toggle, amount and unit, attention/failed radios).
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using DaldaLor.Code;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;

namespace DaldaLor.Panels
{
    public partial class SettingsExpired : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Container for designer-created components; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadRadioButton radAlwaysAcceptExpired;
        private Telerik.WinControls.UI.RadRadioButton radAcceptExpiredWithin;
        private Telerik.WinControls.UI.RadRadioButton radReportAsAttention;
        private Telerik.WinControls.UI.RadRadioButton radReportAsFailed;
        private Telerik.WinControls.UI.RadGroupBox grpAcceptExpired;
        private Telerik.WinControls.UI.RadGroupBox grpReportExpired;
        /// <summary>
        /// Amount stored as ExpiredIdAcceptRange; its unit comes from listTimeUnits.
        /// </summary>
        private Telerik.WinControls.UI.RadSpinEditor spinExpiredTime;
        /// <summary>
        /// Amount stored as ExpiringIdReportRange; its unit comes from listReportTime.
        /// </summary>
        private Telerik.WinControls.UI.RadSpinEditor spinTimeExpiring;
        private Telerik.WinControls.UI.RadToggleSwitch tglAcceptExpireId;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadToggleSwitch tglReportExpiringId;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RadLabel radLabel5;
        private RadDropDownList listTimeUnits;
        private RadDropDownList listReportTime;


        public SettingsExpired()
        {
            InitializeComponent();
           
        }

        private void SettingsExpired_Load(object sender, System.EventArgs e)
        {
            // Must run before the handlers are attached, or every value it sets would write back
            // to SETTINGS and save again.
            PopulateExpiredPanel();

            // Wire up events
            this.listReportTime.SelectedIndexChanged += this.ListReportTime_SelectedIndexChanged;
            this.listTimeUnits.SelectedIndexChanged += this.ListTimeUnits_SelectedIndexChanged;
            this.radAlwaysAcceptExpired.ToggleStateChanged += this.RadAlwaysAcceptExpired_ToggleStateChanged;
            this.tglAcceptExpireId.ValueChanged += this.TglAcceptExpireId_ValueChanged;
            this.tglReportExpiringId.ValueChanged += this.TglReportExpiringId_ValueChanged;
            this.radAcceptExpiredWithin.ToggleStateChanged += this.RadAcceptExpiredWithin_ToggleStateChanged;
            this.radReportAsAttention.ToggleStateChanged += this.RadReportAsAttention_ToggleStateChanged;
            this.radReportAsFailed.ToggleStateChanged += this.RadReportAsFailed_ToggleStateChanged;
            this.spinExpiredTime.ValueChanged += this.SpinExpiredTime_ValueChanged;
            this.spinTimeExpiring.ValueChanged += this.SpinTimeExpiring_ValueChanged;

            // PopulateExpiredPanel sets this radio before its handler is attached, so the
            // disabling that the handler would do is repeated here by hand.
            if (radAlwaysAcceptExpired.ToggleState == ToggleState.On)
            {
                spinExpiredTime.Enabled = false;
                listTimeUnits.Enabled = false;
            }
        }



        // auto-enable dependent fields when TOGGLE is turned ON
        private void TglAcceptExpireId_ValueChanged(object sender, EventArgs e)
        {
            // The whole accept group follows the toggle, so the radios and spinner can only be
            // used while it is on.
            grpAcceptExpired.Enabled = tglAcceptExpireId.Value;
            if (tglAcceptExpireId.Value)
            {
                SettingsManager.SETTINGS.AcceptExpiredId = true;
                // When "within" is not selected, the "always" radio is forced on. If it was off,
                // its handler then clears the range and saves.
                bool choosen = radAcceptExpiredWithin.ToggleState == ToggleState.On;
                spinExpiredTime.Enabled = choosen;
                if (choosen)
                {
                    spinExpiredTime.Enabled = true;
                }
                else
                {
                    this.radAlwaysAcceptExpired.ToggleState = ToggleState.On;
                }
            }
            else
            {
                SettingsManager.SETTINGS.AcceptExpiredId = false;
            }  
            // Saves in both branches, after the flag has been written.
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void PopulateExpiredPanel()
        {
            // With no settings loaded, the controls keep their designer values.
            if (SettingsManager.SETTINGS == null)
            {
                return;
            }

            listTimeUnits.DisplayMember = "Value";
            listTimeUnits.ValueMember = "Id";

            listReportTime.DisplayMember = "Value";
            listReportTime.ValueMember = "Id";

            // Each list row has Id = the enum's int value and Value = its name, matching the
            // DisplayMember and ValueMember set above.
            listTimeUnits.DataSource = Enum.GetValues(typeof(EnumRangeType)).Cast<EnumRangeType>().ToList().Select(v => new { Id = (int)v, Value = v.ToString() }).ToList();
            listReportTime.DataSource = Enum.GetValues(typeof(EnumRangeType)).Cast<EnumRangeType>().ToList().Select(v => new { Id = (int)v, Value = v.ToString() }).ToList();
            // The stored enum value is used directly as a list position. This only picks the right
            // row when the enum values run 0, 1, 2… in order, because GetValues lists them sorted
            // by value.
            listTimeUnits.SelectedIndex = (int)SettingsManager.SETTINGS.ExpiredIdAcceptRangeType;
            listReportTime.SelectedIndex = (int)SettingsManager.SETTINGS.ExpiringIdReportRangeType;

            tglAcceptExpireId.Value = SettingsManager.SETTINGS.AcceptExpiredId;
            tglReportExpiringId.Value = SettingsManager.SETTINGS.ReportExpiringId;
            grpAcceptExpired.Enabled = tglAcceptExpireId.Value;
            grpReportExpired.Enabled = tglReportExpiringId.Value;

            // A non-null range means "accept within N units". Null means "always accept", which
            // the other handlers keep by clearing it.
            if (SettingsManager.SETTINGS.ExpiredIdAcceptRange != null)
            {
                this.radAcceptExpiredWithin.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                this.radAlwaysAcceptExpired.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                this.spinExpiredTime.Value = SettingsManager.SETTINGS.ExpiredIdAcceptRange.Value;
            }
            else
            {
                this.radAlwaysAcceptExpired.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                this.radAcceptExpiredWithin.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }

            // A missing report range shows as 0.
            this.spinTimeExpiring.Value = SettingsManager.SETTINGS.ExpiringIdReportRange ?? 0;
            // Both radios come from the same comparison, so exactly one ends up on: Attention when
            // the stored status is AttentionResult, Failed for any other value.
            this.radReportAsAttention.ToggleState = SettingsManager.SETTINGS.ExpiringIdReportStatusValue == EnumSettingsFilters.AttentionResult ? ToggleState.On : ToggleState.Off;
            this.radReportAsFailed.ToggleState = SettingsManager.SETTINGS.ExpiringIdReportStatusValue == EnumSettingsFilters.AttentionResult ? ToggleState.Off : ToggleState.On;
        }

        /// <summary>
        /// Choosing "within" stores the unit and the spinner's shown value as the range. Later
        /// spinner changes store the range again.
        /// </summary>
        private void RadAcceptExpiredWithin_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            var choosen = this.radAcceptExpiredWithin.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            // The amount and unit inputs are only editable while "within" is selected.
            this.spinExpiredTime.Enabled = choosen;
            this.listTimeUnits.Enabled = choosen;
            if (choosen)
            {
                SettingsManager.SETTINGS.ExpiredIdAcceptRange = (int)this.spinExpiredTime.Value;
                // If the list has no selection, the previously stored unit is kept.
                if (listTimeUnits.SelectedValue != null)
                { 
                    SettingsManager.SETTINGS.ExpiredIdAcceptRangeType = (EnumRangeType)listTimeUnits.SelectedValue;
                }  
            }
            else
            { 
                // Clearing the range is what marks "always accept" in SETTINGS.
                SettingsManager.SETTINGS.ExpiredIdAcceptRange = null;
            }   
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void RadAlwaysAcceptExpired_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            var choosen = this.radAlwaysAcceptExpired.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            // When "always" is on, the amount and unit inputs are disabled. They are enabled again
            // when it turns off.
            this.spinExpiredTime.Enabled = choosen ? false : true;
            this.listTimeUnits.Enabled = choosen ? false : true;

            if (choosen)
            {
                // reset to no value for 'always accept'
                SettingsManager.SETTINGS.ExpiredIdAcceptRange = null; 
                // Only the stored unit is reset; the list's selection is left unchanged.
                SettingsManager.SETTINGS.ExpiredIdAcceptRangeType = EnumRangeType.Days;
            }
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void SpinExpiredTime_ValueChanged(object sender, EventArgs e)
        {
            // The decimal spinner value is truncated by the cast, e.g. 7.9 is stored as 7.
            SettingsManager.SETTINGS.ExpiredIdAcceptRange = (int)this.spinExpiredTime.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void TglReportExpiringId_ValueChanged(object sender, EventArgs e)
        {
            var choosen = tglReportExpiringId.Value;
            // The group, spinner and unit list all follow the toggle.
            grpReportExpired.Enabled = choosen;
            spinTimeExpiring.Enabled = choosen;
            this.listReportTime.Enabled = choosen;
            SettingsManager.SETTINGS.ReportExpiringId = choosen;
            // The status is rewritten from the radios on every toggle change, whether the toggle
            // is on or off.
            if (radReportAsAttention.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) //ATTENTION
            {
                SettingsManager.SETTINGS.ExpiringIdReportStatusValue = EnumSettingsFilters.AttentionResult;
            }
            else
            {
                SettingsManager.SETTINGS.ExpiringIdReportStatusValue = EnumSettingsFilters.FailedResult;
            }

            UVSettingMgr.Save(SettingsManager.SETTINGS);

            // always set to attention
            if ((choosen) && (radReportAsFailed.ToggleState != Telerik.WinControls.Enumerations.ToggleState.On))
            {
                radReportAsAttention.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        private void SpinTimeExpiring_ValueChanged(object sender, EventArgs e)
        {
            // Truncated to an int, as for the accept amount.
            SettingsManager.SETTINGS.ExpiringIdReportRange = (int)this.spinTimeExpiring.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void ListReportTime_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // SelectedValue holds the row's Id, which is the ValueMember set in
            // PopulateExpiredPanel.
            SettingsManager.SETTINGS.ExpiringIdReportRangeType = (EnumRangeType)listReportTime.SelectedValue;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void ListTimeUnits_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            SettingsManager.SETTINGS.ExpiredIdAcceptRangeType = (EnumRangeType)listTimeUnits.SelectedValue;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void RadReportAsAttention_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // On stores AttentionResult; off stores FailedResult.
            if (radReportAsAttention.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) 
            {
                SettingsManager.SETTINGS.ExpiringIdReportStatusValue = EnumSettingsFilters.AttentionResult;
            }
            else
            { 
                SettingsManager.SETTINGS.ExpiringIdReportStatusValue = EnumSettingsFilters.FailedResult;
            }

            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void RadReportAsFailed_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The status is read from the Attention radio, not this one. So for any pair of radio
            // states, both handlers store the same result.
            if (radReportAsAttention.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.ExpiringIdReportStatusValue = EnumSettingsFilters.AttentionResult;
            }
            else
            {
                SettingsManager.SETTINGS.ExpiringIdReportStatusValue = EnumSettingsFilters.FailedResult;
            }

            UVSettingMgr.Save(SettingsManager.SETTINGS);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
