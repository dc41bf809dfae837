/*
 * Shows one or two configured custom-field prompts in a single dialog, checks each typed answer
 * and records the outcome in the shared Program.CustomFieldAnswers list along with the
 * Program.ValidCustomFields and Program.SkippedReqdCustomFields flags. Load clears the answer
 * list, and OK or Skip adds one answer and then calls NavigateFormAction, which either swaps in
 * the next enabled field or shows the main form and disposes the dialog. Closing the window any
 * other way records an INVALID answer for a required field or a SKIPPED one for an optional field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NLog;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.Entities;
using DaldaLor.Utils;

namespace DaldaLor.Forms
{
    /// <summary>
    /// Dialog that asks the user a question and requires them enter an answer with output validation.
    /// Also allows for the dialog to be skipped if the instance type declares it as optional.
    /// </summary>
    public class FrmCustomField : RadForm
    {
        protected static Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly MainForm2 mainForm;
        /// <summary>
        /// Not readonly because NavigateFormAction replaces it with the second field, and every
        /// later answer and check uses the field held here.
        /// </summary>
        private CustomField customField;
        /// <summary>
        /// Set once the dialog has moved on to a second field, so at most two fields are ever asked
        /// in one showing.
        /// </summary>
        private bool firstFieldValidated;
        private IContainer components;
        private RadTextBox txtCode;
        private RadButton btnOK;
        private RadLabel lblUserPrompt;
        private RadPanel radPanel1;
        private RadButton btnSkip;

        public FrmCustomField(MainForm2 mainForm, CustomField customField)
        {
            InitializeComponent();

            this.mainForm = mainForm;
            this.customField = customField;
        }

        private void FrmCustomField_Load(object sender, EventArgs e)
        {
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);

            // The list is only reset here, so answers for both fields shown by this instance build
            // up in the same list.
            Program.CustomFieldAnswers = new List<CustomFieldAnswer>();
            InitializeForm();
        }

        private void FrmCustomField_Closed(object sender, FormClosedEventArgs e)
        {
            // The dispose path in NavigateFormAction closes with CloseReason.None, so returning
            // here keeps a finished dialog from adding an extra INVALID or SKIPPED answer.
            if (e.CloseReason == CloseReason.None)
                return;

            if (customField.Required)
            {
                var customFieldAnswer = new CustomFieldAnswer
                {
                    FieldName = customField.FieldName,
                    FieldAnswer = "INVALID",
                    DisplayOnReport = customField.StoreCustomFieldOnTransactionReport,
                    SaveToDatabase = customField.StoreCustomFieldHistorically,
                    Invalid = true
                };
                Program.CustomFieldAnswers.Add(customFieldAnswer);
                Program.ValidCustomFields = false;
                Program.SkippedReqdCustomFields = true;
            }
            else
                DoSkip();
        }

        private void InitializeForm()
        {
            Text = customField.FieldName + " Custom Field";
            lblUserPrompt.Text = customField.UserPrompt;
            // A required field has no Skip button, so the only ways out are a valid answer or
            // closing the window, which marks it INVALID.
            btnSkip.Visible = !customField.Required;
            txtCode.Text = "";
        }

        private bool Valid()
        {
            var input = txtCode.Text;
            if (customField.UseRegex)
            {
                // IsMatch succeeds if the pattern matches anywhere in the input, so the configured
                // pattern decides whether the whole answer must match.
                var regex = new Regex(customField.Regex);

                if (!regex.IsMatch(input))
                    return false;
            }
            else
            {
                // Both bounds are inclusive: with Min 2 and Max 4, lengths 2 to 4 pass.
                if (customField.MaxFieldLength < input.Length || customField.MinFieldLength > input.Length)
                    return false;

                // Builds one anchored character class, so every character must be allowed; an
                // empty answer matches because of the * quantifier.
                var regexPattern = "^[";
                switch (customField.CustomFieldType)
                {
                    case Code.Enums.EnumCustomFieldType.Numeric:
                        regexPattern += "0-9";
                        break;
                    case Code.Enums.EnumCustomFieldType.Alphabetic:
                        regexPattern += "A-Za-z ";
                        break;
                    case Code.Enums.EnumCustomFieldType.AlphaNumeric:
                        regexPattern += "a-zA-Z 0-9";
                        break;
                }

                // Characters that are special inside a class are escaped; with allowed characters
                // "-." and a Numeric type the pattern becomes ^[0-9\-.]*$.
                if (customField.SupportSpecialCharacters)
                    regexPattern += string.Concat(string.Join("", SettingsManager.SETTINGS.SupportedSpecialCharacters)
                        .Select(ch => "\\]^-[".IndexOf(ch) >= 0 ? "\\" + ch : ch.ToString()));

                regexPattern += "]*$";

                var regex = new Regex(regexPattern);
                if (!regex.IsMatch(input))
                    return false;
            }

            // Runs after either branch, so a character banned here is rejected even if the type or
            // custom pattern allows it.
            if (customField.DoNotSupportCertainCharacters)
            {
                foreach (var c in customField.UnsupportedCharacters)
                {
                    if (input.Contains(c.ToString()))
                        return false;
                }
            }

            return true;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (!Valid())
            {
                Program.ValidCustomFields = false;

                // The dialog stays open on the same field so the user can correct the answer.
                MessageBox.Show(customField.InvalidCharacterUserPrompt, customField.FieldName + " Custom Field Failed.", MessageBoxButtons.OK);
                return;
            }

            var customFieldAnswer = new CustomFieldAnswer
            {
                FieldName = customField.FieldName,
                FieldAnswer = txtCode.Text,
                DisplayOnReport = customField.StoreCustomFieldOnTransactionReport,
                SaveToDatabase = customField.StoreCustomFieldHistorically
            };

            Program.CustomFieldAnswers.Add(customFieldAnswer);
            NavigateFormAction();
        }

        private void NavigateFormAction()
        {
            // Takes the first enabled field in settings order that is not the current one: with
            // enabled fields A, B and C and A shown first, B comes next.
            var nextCustomField = SettingsManager.SETTINGS.CustomFields
                .Where(a => a.Enabled && !(a.Id == customField.Id))
                ?.FirstOrDefault();

            if (ShouldShowNextField(nextCustomField))
            {
                customField = nextCustomField;
                InitializeForm();
            }
            else
            {
                mainForm.Show();
                // Windows then raises FormClosed with CloseReason.None and enables the owner again;
                // Mono does neither for a modal dialog that disposes itself.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    mainForm.Enabled = true;
                    OnFormClosed(new FormClosedEventArgs(CloseReason.None));
                }
                Dispose();
            }
        }

        /// <summary>
        /// Moves on only once: after B in the example above the lookup would return A again, but
        /// the flag is already set, so the dialog finishes and reports the fields as valid.
        /// </summary>
        private bool ShouldShowNextField(CustomField nextCustomField)
        {
            if (nextCustomField != null && !firstFieldValidated)
            {
                firstFieldValidated = true;
                return true;
            }

            Program.ValidCustomFields = true;
            return false;
        }

        /// <summary>
        /// Unlike the required-field close path, a skipped answer is not marked Invalid.
        /// </summary>
        private void DoSkip()
        {
            var customFieldAnswer = new CustomFieldAnswer
            {
                FieldName = customField.FieldName,
                FieldAnswer = "SKIPPED",
                DisplayOnReport = customField.StoreCustomFieldOnTransactionReport,
                SaveToDatabase = customField.StoreCustomFieldHistorically
            };
            Program.CustomFieldAnswers.Add(customFieldAnswer);
        }

        private void BtnSkip_Click(object sender, EventArgs e)
        {
            DoSkip();
            NavigateFormAction();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, FormClosed and button handlers; AcceptButton makes
        /// Enter run the same path as the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            lblUserPrompt = new RadLabel();
            txtCode = new RadTextBox();
            btnOK = new RadButton();
            radPanel1 = new RadPanel();
            btnSkip = new RadButton();
            ((ISupportInitialize)lblUserPrompt).BeginInit();
            ((ISupportInitialize)txtCode).BeginInit();
            ((ISupportInitialize)btnOK).BeginInit();
            ((ISupportInitialize)radPanel1).BeginInit();
            radPanel1.SuspendLayout();
            ((ISupportInitialize)btnSkip).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // lblUserPrompt
            // 
            lblUserPrompt.AutoSize = false;
            lblUserPrompt.Dock = DockStyle.Top;
            lblUserPrompt.Location = new System.Drawing.Point(5, 5);
            lblUserPrompt.Name = "lblUserPrompt";
            lblUserPrompt.Padding = new Padding(1);
            lblUserPrompt.Size = new System.Drawing.Size(370, 88);
            lblUserPrompt.TabIndex = 1;
            // 
            // txtCode
            // 
            txtCode.Location = new System.Drawing.Point(22, 101);
            txtCode.Name = "txtCode";
            txtCode.Size = new System.Drawing.Size(347, 20);
            txtCode.TabIndex = 3;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(304, 133);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(65, 36);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.Click += BtnOK_Click;
            // 
            // radPanel1
            // 
            radPanel1.Controls.Add(btnSkip);
            radPanel1.Controls.Add(btnOK);
            radPanel1.Controls.Add(txtCode);
            radPanel1.Controls.Add(lblUserPrompt);
            radPanel1.Location = new System.Drawing.Point(12, 13);
            radPanel1.Name = "radPanel1";
            radPanel1.Padding = new Padding(5);
            radPanel1.Size = new System.Drawing.Size(380, 178);
            radPanel1.TabIndex = 52;
            // 
            // btnSkip
            // 
            btnSkip.Location = new System.Drawing.Point(221, 133);
            btnSkip.Name = "btnSkip";
            btnSkip.Size = new System.Drawing.Size(65, 36);
            btnSkip.TabIndex = 2;
            btnSkip.Text = "Skip";
            btnSkip.Click += BtnSkip_Click;
            // 
            // FrmCustomField
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(407, 221);
            Controls.Add(radPanel1);
            Name = "frmCustomField";
            RootElement.ApplyShapeToControl = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Custom Field";
            FormClosed += FrmCustomField_Closed;
            Load += FrmCustomField_Load;
            ((ISupportInitialize)lblUserPrompt).EndInit();
            ((ISupportInitialize)txtCode).EndInit();
            ((ISupportInitialize)btnOK).EndInit();
            ((ISupportInitialize)radPanel1).EndInit();
            radPanel1.ResumeLayout(false);
            radPanel1.PerformLayout();
            ((ISupportInitialize)btnSkip).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
