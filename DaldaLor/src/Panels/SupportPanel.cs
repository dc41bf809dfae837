/*
 * Collects contact details and a problem description, then sends them as a TicketModel through
 * CustomerService together with two zips of local logs. A submit click disables the inputs and
 * queues a task that hands SubmitTicket back to the UI thread. SubmitTicket calls CopyFile, which
 * first runs DeleteFiles and then mirrors the active engine's logs into a Logs2 folder. It then
 * validates e-mail and phone, zips the application logs and the Logs2 copy under
 * C:\ProgramData\PALIDIN, reads both zips into the model and registers the ticket.
 * Program.ENGINE.EngineType decides which engine folder CopyFile, ZipLogs and DeleteFiles touch,
 * so these three must agree on paths. The constructor also asks a data-access class whether the
 * remote-support button may be shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Entities;
using DaldaLor.Utils;
using static Azure.Core.HttpHeader;
using Telerik.WinControls.Zip.Extensions;
using System.Diagnostics;
using System.ComponentModel;
using DaldaLor.Panels;
using AssureTec.AssureID.SDK;
using AssureTec.AssureID.Platform.SDK.DataModel;
using AssureTec.AssureID.Platform.SDK.BusinessModel;
using AssureTec.AssureID.SDK.IDModel;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Support-ticket form. It collects name, e-mail, phone and description, then packs the local
    /// logs into zips and sends them with the ticket.
    /// </summary>
    public class SupportPanel: UserControl
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by every instance of the panel.
        /// </summary>
        private static readonly AssureIDSession AssureSession = new AssureIDSession();
        #region Fields

        /// <summary>
        /// ZipLogs reads the engine logs from the Logs2 copies that CopyFile fills, not from the
        /// engines' own log folders.
        /// </summary>
        private readonly string startPathPL = @"C:\ProgramData\PALIDIN\Logs";
        /// <summary>
        /// Must stay equal to the Acuant target path in CopyFile and DeleteFiles, or the engine zip
        /// would not contain the copied logs.
        /// </summary>
        private readonly string startPathAL = @"C:\Users\Public\Documents\My AssureID Data\Logs2";
        /// <summary>
        /// Must stay equal to the Drarimex target path in CopyFile and DeleteFiles for the same
        /// reason.
        /// </summary>
        private readonly string startPathVL = @"C:\ProgramData\Drarimex\Logs\Logs2";

        /// <summary>
        /// Static, but assigned in every constructor, so all instances share whichever "file"
        /// logger was fetched last.
        /// </summary>
        private static NLog.Logger logger;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tb_Email;
        private System.Windows.Forms.TextBox tb_Description;
        private System.Windows.Forms.Button btn_Submit;
        private System.Windows.Forms.Label lbl_Email;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button TVBtn;
        /// <summary>
        /// Its mask allows ten digits, and its Text is what IsPhoneValid checks on submit.
        /// </summary>
        private MaskedTextBox tb_phone;
        private TextBox tb_firstName;
        private TextBox tb_lastName;
        private Label lbl_fName;
        private Label lbl_lName;
        private Label lbl_phone;
        /// <summary>
        /// Stays true when the availability check throws, so the button is shown unless the check
        /// answers no.
        /// </summary>
        public readonly bool TVIsAllowed = true;
        #endregion

        #region Constructor
        public SupportPanel()
        {
            // Must run first, because the rest of the constructor reads TVBtn, tb_phone and
            // btn_Submit.
            InitializeComponent();

            // Fetched before the availability check so that the catch below can log through it.
            logger = NLog.LogManager.GetLogger("file");

            try
            {
                var TVData = new UninstallTeamViewerDataAccess("");
                TVIsAllowed = TVData.CheckIfTeamViewerIsAllowed(QUATAVOUtility.GetPALIDINUnitKey());
            }
            catch (Exception e)
            {
                logger.Warn("Waring | Failed to validate Team Viewer availability" + e.Message);
            }

            // The button is hidden only when the check itself answered false.
            if (!TVIsAllowed)
            {
                TVBtn.Visible = false;
            }

            // Without this, clicking into the masked box would leave the caret wherever the mouse
            // landed inside the mask.
            tb_phone.Click += new EventHandler(MaskedTextBox_Click);

            // Puts the caret after the box's current text when the panel is built; later clicks
            // are handled by MaskedTextBox_Click.
            tb_phone.SelectionStart = tb_phone.Text.Length;

            // Starts disabled. TextBox1_TextChanged enables it once first name, last name and
            // e-mail are filled; the phone is not part of that test.
            btn_Submit.Enabled = false;

            // All three boxes share one handler, which rereads all three fields on every change,
            // so the order in which they are filled does not matter.
            tb_firstName.TextChanged += new EventHandler(this.TextBox1_TextChanged);
            tb_lastName.TextChanged += new EventHandler(this.TextBox1_TextChanged);
            tb_Email.TextChanged += new EventHandler(this.TextBox1_TextChanged);
        }

        protected void TextBox1_TextChanged(object sender, EventArgs e)
        {
            if (tb_firstName.Text.Trim().Length > 0 && tb_lastName.Text.Trim().Length > 0 && tb_Email.Text.Trim().Length > 0)
            {
                btn_Submit.Enabled = true;
            }

            // A field holding only spaces passes neither test, so the button keeps its previous
            // state.
            if (tb_firstName.Text == "" || tb_lastName.Text == "" || tb_Email.Text == "")
            {
                btn_Submit.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike TextBox1_TextChanged, this test includes the phone, treats a hidden box as
        /// filled, and counts a field of only spaces as filled.
        /// </summary>
        private void BtnSubmitIsEnabled(object sender, EventArgs e)
        {
            btn_Submit.Enabled = (tb_firstName.Text != "" || !tb_firstName.Visible) && (tb_lastName.Text != "" || !tb_lastName.Visible) && (tb_phone.Text != "" || !tb_phone.Visible) && (tb_Email.Text != "" || !tb_Email.Visible);
        }

        private void MaskedTextBox_Click(object sender, EventArgs e)
        {

            // Spaces and colons are stripped before counting, so only typed characters decide
            // where the caret goes; with none, it goes to the start.
            if (tb_phone.Text.Replace(" ", "").Replace(":", "").Length == 0)
            {
                tb_phone.Select(0, 0);
            }
            else
            {
                // Puts the caret just after the digits typed so far. After three digits, for
                // example, it sits at position 3.
                tb_phone.Select((tb_phone.Text.Replace(" ", "").Replace(":", "")).Length, 0);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes both zips into C:\ProgramData\PALIDIN, and ignores any failure. A zip that was
        /// not built makes the later File.ReadAllBytes throw, which is shown as a System Error.
        /// </summary>
        private void ZipLogs(string palidinLogs, string engineLogs)
        {
            try
            {
                // The application logs are zipped for every engine type, under the name
                // SubmitTicket built from tenant id and timestamp.
                ZipFile.CreateFromDirectory(startPathPL, @"C:\ProgramData\PALIDIN\" + palidinLogs);
            }
            catch (Exception) { }


            // Only the two known engine types get an engine zip.
            if (Program.ENGINE.EngineType == enumEngines.Acuant)
            {
                // Both engine branches write to the same engineLogs name, so at most one engine
                // zip exists per submit.
                try
                {
                    ZipFile.CreateFromDirectory(startPathAL, @"C:\ProgramData\PALIDIN\" + engineLogs);
                }
                catch (Exception) { }
            }
            if (Program.ENGINE.EngineType == enumEngines.Drarimex)
            {
                try
                {
                    ZipFile.CreateFromDirectory(startPathVL, @"C:\ProgramData\PALIDIN\" + engineLogs);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Accepts only ASCII '0' to '9'. For example, "555a" stops at 'a' and returns false. An
        /// empty string has no character to reject and returns true.
        /// </summary>
        private bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true or throws ApplicationException. It never returns false.
        /// </summary>
        public bool IsEmailValid(string emailaddress)
        {
            try
            {
                // Only the parse matters; the created address object is not used.
                MailAddress m = new MailAddress(emailaddress);
                return true;
            }
            catch (FormatException)
            {
                // Only FormatException is turned into a validation message. Other exceptions from
                // the constructor pass up to SubmitTicket's System Error handler.
                throw new ApplicationException("Email is not valid.");
            }
        }

        /// <summary>
        /// Returns false, not an exception, for null, any length other than ten, or any non-digit.
        /// For example, "5551234567" is true and "555123456" is false. SubmitTicket turns false
        /// into its own ApplicationException.
        /// </summary>
        public bool IsPhoneValid(string phone)
        {
            try
            {
                // The phone mask holds ten digits. A partly filled mask yields a shorter string
                // and fails here.
                if (phone != null && phone.Length == 10 && phone != "")
                {
                    if (IsDigitsOnly(phone))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (FormatException)
            {
                throw new ApplicationException("Phone is not valid.");
            }
        }

        #endregion
        /// <summary>
        /// Releases the designer components before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaldaLor.Panels.SupportPanel));
            this.tb_Email = new System.Windows.Forms.TextBox();
            this.tb_Description = new System.Windows.Forms.TextBox();
            this.btn_Submit = new System.Windows.Forms.Button();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.TVBtn = new System.Windows.Forms.Button();
            this.tb_phone = new System.Windows.Forms.MaskedTextBox();
            this.tb_firstName = new System.Windows.Forms.TextBox();
            this.tb_lastName = new System.Windows.Forms.TextBox();
            this.lbl_fName = new System.Windows.Forms.Label();
            this.lbl_lName = new System.Windows.Forms.Label();
            this.lbl_phone = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tb_Email
            // 
            this.tb_Email.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tb_Email.Location = new System.Drawing.Point(77, 171);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.Size = new System.Drawing.Size(282, 29);
            this.tb_Email.TabIndex = 3;
            // 
            // tb_Description
            // 
            this.tb_Description.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tb_Description.Location = new System.Drawing.Point(77, 242);
            this.tb_Description.MaxLength = 250;
            this.tb_Description.Multiline = true;
            this.tb_Description.Name = "tb_Description";
            this.tb_Description.Size = new System.Drawing.Size(583, 276);
            this.tb_Description.TabIndex = 4;
            // 
            // btn_Submit
            // 
            this.btn_Submit.BackColor = System.Drawing.Color.Purple;
            this.btn_Submit.FlatAppearance.BorderColor = System.Drawing.Color.Purple;
            this.btn_Submit.Font = new System.Drawing.Font("Arial", 10F);
            this.btn_Submit.Location = new System.Drawing.Point(563, 541);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(97, 36);
            this.btn_Submit.TabIndex = 5;
            this.btn_Submit.Text = "Submit";
            this.btn_Submit.UseVisualStyleBackColor = true;
            this.btn_Submit.Click += new System.EventHandler(this.SubmitBtn);
            // 
            // lbl_Email
            // 
            this.lbl_Email.AutoSize = true;
            this.lbl_Email.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_Email.Location = new System.Drawing.Point(76, 143);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(41, 16);
            this.lbl_Email.TabIndex = 3;
            this.lbl_Email.Text = "Email";
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_Description.Location = new System.Drawing.Point(76, 212);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(78, 16);
            this.lbl_Description.TabIndex = 4;
            this.lbl_Description.Text = "Description";
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lbl_Title.Location = new System.Drawing.Point(75, 32);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(229, 22);
            this.lbl_Title.TabIndex = 5;
            this.lbl_Title.Text = "Create a Support Ticket";
            // 
            // TVBtn
            // 
            this.TVBtn.Image = ((System.Drawing.Image)(resources.GetObject("TVBtn.Image")));
            this.TVBtn.Location = new System.Drawing.Point(737, 560);
            this.TVBtn.Name = "TVBtn";
            this.TVBtn.Size = new System.Drawing.Size(270, 100);
            this.TVBtn.TabIndex = 6;
            this.TVBtn.UseVisualStyleBackColor = true;
            this.TVBtn.Click += new System.EventHandler(this.TVBtn_Click);
            // 
            // tb_phone
            // 
            this.tb_phone.Location = new System.Drawing.Point(376, 171);
            this.tb_phone.Multiline = true;
            this.tb_phone.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tb_phone.Name = "tb_phone";
            this.tb_phone.Size = new System.Drawing.Size(284, 29);
            this.tb_phone.TabIndex = 4;
            this.tb_phone.Mask = "##########";
            // 
            // tb_firstName
            // 
            this.tb_firstName.Location = new System.Drawing.Point(77, 101);
            this.tb_firstName.Multiline = true;
            this.tb_firstName.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tb_firstName.Name = "tb_firstName";
            this.tb_firstName.Size = new System.Drawing.Size(282, 29);
            this.tb_firstName.TabIndex = 1;
            // 
            // tb_lastName
            // 
            this.tb_lastName.Location = new System.Drawing.Point(376, 101);
            this.tb_lastName.Multiline = true;
            this.tb_lastName.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tb_lastName.Name = "tb_lastName";
            this.tb_lastName.Size = new System.Drawing.Size(284, 29);
            this.tb_lastName.TabIndex = 2;
            // 
            // lbl_fName
            // 
            this.lbl_fName.AutoSize = true;
            this.lbl_fName.Location = new System.Drawing.Point(76, 75);
            this.lbl_fName.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_fName.Name = "lbl_fName";
            this.lbl_fName.Size = new System.Drawing.Size(35, 13);
            this.lbl_fName.TabIndex = 10;
            this.lbl_fName.Text = "Name";
            // 
            // lbl_lName
            // 
            this.lbl_lName.AutoSize = true;
            this.lbl_lName.Location = new System.Drawing.Point(373, 75);
            this.lbl_lName.Name = "lbl_lName";
            this.lbl_lName.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_lName.Size = new System.Drawing.Size(35, 13);
            this.lbl_lName.TabIndex = 11;
            this.lbl_lName.Text = "Last Name";
            // 
            // lbl_phone
            // 
            this.lbl_phone.AutoSize = true;
            this.lbl_phone.Location = new System.Drawing.Point(376, 145);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_phone.Size = new System.Drawing.Size(35, 13);
            this.lbl_phone.TabIndex = 12;
            this.lbl_phone.Text = "Phone number";
            // 
            // SupportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_phone);
            this.Controls.Add(this.lbl_lName);
            this.Controls.Add(this.lbl_fName);
            this.Controls.Add(this.tb_lastName);
            this.Controls.Add(this.tb_firstName);
            this.Controls.Add(this.tb_phone);
            this.Controls.Add(this.TVBtn);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.lbl_Email);
            this.Controls.Add(this.btn_Submit);
            this.Controls.Add(this.tb_Description);
            this.Controls.Add(this.tb_Email);
            this.Name = "SupportPanel";
            this.Size = new System.Drawing.Size(1022, 690);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void SubmitBtn(object sender, EventArgs e)
        {
            btn_Submit.Text = "Loading";
            btn_Submit.ForeColor = Color.Black;
            // The button and every input are disabled before the work starts, so a second click
            // cannot queue another submission.
            btn_Submit.Enabled = false;
            tb_Email.Enabled = false;
            tb_Description.Enabled = false;
            tb_firstName.Enabled = false;
            tb_lastName.Enabled = false;
            tb_phone.Enabled = false;

            // The body runs through Invoke on the UI thread, because SubmitTicket reads and writes
            // the form's controls and shows message boxes.
            Task task = new Task(() =>
            {
                // Invoke blocks the worker thread until the delegate has finished on the UI
                // thread.
                this.Invoke((MethodInvoker)delegate
                {
                    SubmitTicket();

                    // SubmitTicket catches its own exceptions, so the inputs are re-enabled after
                    // success and failure alike.
                    btn_Submit.Text = "Submit";
                    btn_Submit.ForeColor = Color.Black;
                    btn_Submit.Enabled = true;
                    tb_Email.Enabled = true;
                    tb_Description.Enabled = true;
                    tb_firstName.Enabled = true;
                    tb_lastName.Enabled = true;
                    tb_phone.Enabled = true;
                });
            });

            // Starting a task, rather than calling SubmitTicket directly, lets the click handler
            // return first, so the Loading state can be drawn before SubmitTicket occupies the UI
            // thread.
            task.Start();
        }

        private void SubmitTicket()
        {
            TicketModel tm = new TicketModel();
            // The raw text is kept, with no trimming, so leading or trailing spaces reach
            // MailAddress.
            tm.CustomerEmail = tb_Email.Text;

            try
            {
                // Runs first, so the Logs2 copy already exists when ZipLogs runs; a missing or
                // locked log ends in the System Error handler.
                CopyFile();

                // An invalid address throws from IsEmailValid and reaches the Validation Error
                // handler, the same as an empty one.
                if (tm.CustomerEmail != "" && IsEmailValid(tm.CustomerEmail))
                {
                    // The masked box's Text is passed as it stands; a partly filled mask fails the
                    // ten-character test.
                    if (IsPhoneValid(tb_phone.Text))
                    {
                        tm.PalidinVersion = Program.RELEASE_VERSION;
                        tm.DocAuthVersion = Program.ENGINE.GetEngineServiceVersion();
                        tm.DocAuthLibrary = Program.ENGINE.GetEngineLibraryVersion();
                        tm.Type = TenantDetailsManager.TenantDetails.Edition;
                        tm.TenantId = TenantDetailsManager.TenantId.Value;
                        tm.PalidinUnitKey = QUATAVOUtility.GetPALIDINUnitKey();
                        tm.MachineName = Environment.MachineName;
                        tm.Description = tb_Description.Text;
                        tm.TicketCreationDate = DateTime.Now;
                        tm.FirstName = tb_firstName.Text;
                        tm.LastName = tb_lastName.Text;
                        tm.PhoneNumber = tb_phone.Text;
                        tm.LicenseExpDate = LicenseSettings.AcuantLicenseKeyExpirationDateGlobal.ToString();
                        tm.DocAuthLicense = LicenseSettings.AcuantLicenseKey;

                        // Fourteen digits of local time, year first, shared by both zip names.
                        string currentDate = DateTime.Now.ToString("yyyyMMddHHmmss");

                        // Hyphens are removed from the whole name. For example, a tenant id of
                        // 1a2b-3c4d gives PalidinLogs_1a2b3c4d_ followed by a 14-digit timestamp.
                        // Both names share one timestamp.
                        tm.PalidinLogs = string.Join("", string.Format("PalidinLogs_{0}_{1}.zip", tm.TenantId, currentDate).Split('-'));
                        tm.DocAuthEngLogs = string.Join("", string.Format("EngineLogs_{0}_{1}.zip", tm.TenantId, currentDate).Split('-'));
                        ZipLogs(tm.PalidinLogs, tm.DocAuthEngLogs);

                        // Both zips are read whole into memory and travel inside the ticket model.
                        tm.PalidinLogsZip = File.ReadAllBytes(@"C:\ProgramData\PALIDIN\" + tm.PalidinLogs);
                        tm.DocAuthEngZip = File.ReadAllBytes(@"C:\ProgramData\PALIDIN\" + tm.DocAuthEngLogs);

                        // The service is built against the enterprise endpoint held by
                        // TenantDetailsManager.
                        CustomerService cs = new CustomerService(TenantDetailsManager.EnterpriseEndpoint);
                        if (cs.RegisterTicket(tm))
                        {
                            MessageBox.Show(@"Ticket Registered Succesfully", "Ticket Registered", MessageBoxButtons.OK);
                            // The Logs2 copies are removed only after a successful registration.
                            // Otherwise CopyFile clears them at the next submit.
                            DeleteFiles();
                            btn_Submit.Enabled = true;

                        }
                        else
                        {
                            MessageBox.Show(@"Error Registering Ticket", "Error", MessageBoxButtons.OK);
                            btn_Submit.Enabled = true;
                        }

                        // The form is cleared whether or not the ticket was registered.
                        tb_Email.Text = "";
                        tb_Description.Text = "";
                        tb_firstName.Text = "";
                        tb_lastName.Text = "";
                        tb_phone.Text = "";

                        // The zips are deleted only when the flow reaches this point. An exception
                        // after ZipLogs and before here leaves them on disk.
                        if (File.Exists(@"C:\ProgramData\PALIDIN\" + tm.PalidinLogs))
                        {
                            File.Delete(@"C:\ProgramData\PALIDIN\" + tm.PalidinLogs);
                        }
                        if (File.Exists(@"C:\ProgramData\PALIDIN\" + tm.DocAuthEngLogs))
                        {
                            File.Delete(@"C:\ProgramData\PALIDIN\" + tm.DocAuthEngLogs);
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Phone is not valid.");
                    }
                }
                else
                {
                    throw new ApplicationException("Email is not valid.");
                }

            }
            catch (ApplicationException exa)
            {
                // Covers the e-mail and phone messages thrown above and from IsEmailValid.
                MessageBox.Show(exa.Message, "Validation Error", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing log folder, a failed copy or a missing zip,
                // shows its message here.
                MessageBox.Show(ex.Message, "System Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Mirrors the active engine's log folder into its Logs2 folder. Directories are created
        /// first so each File.Copy has a target, and existing files are overwritten.
        /// </summary>
        private void CopyFile()
        {
            #region AssureID Logs
            // Target of the Acuant mirror, the same folder ZipLogs reads through startPathAL.
            string startPath = @"C:\Users\Public\Documents\My AssureID Data\Logs2";
            // Clears an earlier copy so stale files do not end up in the new zip.
            DeleteFiles();

            if (Program.ENGINE.EngineType == enumEngines.Acuant)
            {
                // Has no effect when the folder already exists, so no existence test is needed.
                Directory.CreateDirectory(startPath);
                var logs = @"C:\Users\Public\Documents\My AssureID Data\logs";

                // Each source subfolder is recreated under Logs2 by swapping the source prefix in
                // its path, so logs\sub becomes Logs2\sub.
                foreach (string dirPath in Directory.GetDirectories(logs, "*",
                    SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(logs, startPath));

                // Files go to the matching path under Logs2, and true overwrites any copy already
                // there.
                foreach (string newPath in Directory.GetFiles(logs, "*.*",
                    SearchOption.AllDirectories))
                    File.Copy(newPath, newPath.Replace(logs, startPath), true);
            }

            #endregion

            #region Drarimex Logs
            string startPathV = @"C:\ProgramData\Drarimex\Logs\Logs2";

            // Same mirroring as the Acuant branch, with TrueAuthentication as the source and
            // startPathV as the target.
            if (Program.ENGINE.EngineType == enumEngines.Drarimex)
            {
                DirectoryInfo di = new DirectoryInfo(startPathV);
                if (!di.Exists)
                {
                    Directory.CreateDirectory(startPathV);
                }
                var logs = @"C:\ProgramData\Drarimex\Logs\TrueAuthentication";

                foreach (string dirPath in Directory.GetDirectories(logs, "*",
                    SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(logs, startPathV));

                foreach (string newPath in Directory.GetFiles(logs, "*.*",
                    SearchOption.AllDirectories))
                    File.Copy(newPath, newPath.Replace(logs, startPathV), true);
            }
            #endregion
        }

        /// <summary>
        /// Removes only the Logs2 copy for the current engine type, with all its contents. The
        /// original log folders are left as they are.
        /// </summary>
        public void DeleteFiles()
        {
            #region AssureID
            // Any other engine type matches neither branch, so nothing is deleted.
            if (Program.ENGINE.EngineType == enumEngines.Acuant)
            {
                string startPath = @"C:\Users\Public\Documents\My AssureID Data\Logs2";

                if (Directory.Exists(startPath))
                {
                    Directory.Delete(startPath, true);
                }
            }
            #endregion

            #region Acuant
            else if (Program.ENGINE.EngineType == enumEngines.Drarimex)
            {
                string startPathV = @"C:\ProgramData\Drarimex\Logs\Logs2";

                if (Directory.Exists(startPathV))
                {
                    Directory.Delete(startPathV, true);
                }
            }
            #endregion
        }

        /// <summary>
        /// Starts the bundled remote-support helper if its file is present. Any failure to start it
        /// is ignored.
        /// </summary>
        private void TVBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Path.Combine with a single argument returns it unchanged, so this tests the
                // fixed install path.
                if (File.Exists(Path.Combine(@"C:\Program Files (x86)\RalvaZa\PALIDIN\TeamViewerQS.exe")))
                {
                    // The helper starts as a separate process. The panel neither waits for it nor
                    // watches it.
                    Process.Start(@"C:\Program Files (x86)\RalvaZa\PALIDIN\TeamViewerQS.exe");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
