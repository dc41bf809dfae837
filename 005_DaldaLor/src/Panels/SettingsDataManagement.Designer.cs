namespace DaldaLor.Panels
{
    partial class SettingsDataManagement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadGroupBox grpReportExpired;
        private Telerik.WinControls.UI.RadRadioButton radAdvanced;
        private Telerik.WinControls.UI.RadRadioButton radBasic;
        private Telerik.WinControls.UI.RadRadioButton radCountOnly;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadDropDownList ddlHistoryRangeType;
        private Telerik.WinControls.UI.RadSpinEditor spinClearHistory;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadToggleSwitch tglDoHistoryPurges;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadGroupBox pnlAutoDelete;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadCheckBox chkNationalityResult;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadCheckBox chkHairEyeResult;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadCheckBox chkHeightWeightResult;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadCheckBox chkDocNumberResult;
        private Telerik.WinControls.UI.RadCheckBox chkAddressResult;
        private Telerik.WinControls.UI.RadLabel lblSelectAll;
        private Telerik.WinControls.UI.RadCheckBox chkSexResult;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCheckBox chkExDateResult;
        private Telerik.WinControls.UI.RadCheckBox chkFullNameResult;
        private Telerik.WinControls.UI.RadCheckBox chkAgeResult;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel lblPortrait;
        private Telerik.WinControls.UI.RadLabel lblFront;
        private Telerik.WinControls.UI.RadLabel lblOtherImg;
        private Telerik.WinControls.UI.RadCheckBox chkOtherImagesResult;
        private Telerik.WinControls.UI.RadCheckBox chkFrontImageResult;
        private Telerik.WinControls.UI.RadCheckBox chkPortraitImageResult;
    }
}
