/*
 * These tests drive the program's settings panels, forms, export code and main window the way a
 * user would, and then check what was stored. They reach private designer fields and handlers
 * through reflection with the Ui helpers. They change controls while the host form is shown, then
 * read the stored state back through UVSettingMgr, UVDBMgr, the history database or files. Static
 * state is shared: SettingsManager's folder, profile and group, Program.ENGINE and
 * TenantDetailsManager.TenantDetails. Each test class sets that state in its constructor and
 * resets it in Dispose, and the xUnit collections keep tests that share it from running in
 * parallel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Documents;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Forms;
using DaldaLor.Panels;
using DaldaLor.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PALIDIN.Tests.Sentinel;
using PALIDIN.Tests.Updater;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace PALIDIN.Tests.Jobs
{
    /// <summary>Helpers the tests share: panels and forms shown and changed as the program hosts them, a settings folder, scan data.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Reads an instance field by name, public or not, and casts it to T. GetField does not
        /// return private fields declared on a base class. A name it cannot find gives null, so the
        /// call fails with NullReferenceException, and a field of another type fails the cast.
        /// </summary>
        public static T Part<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);

        /// <summary>
        /// Invokes a non-public instance method by name with the given arguments, so handlers such
        /// as Leave or Click can be run without input events. A public method is not found, and an
        /// exception thrown inside the method surfaces wrapped in TargetInvocationException.
        /// </summary>
        public static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>Clicks a check box as a user does (Mono raises CheckStateChanged only for a click).</summary>
        public static void Click(CheckBox box) =>
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });

        /// <summary>Shows the control on a form, so its Load handler wires it as on its settings page.</summary>
        public static Form Shown(Control control)
        {
            // The returned form is disposed by each caller's using block, and disposing a form
            // also disposes the control added to it.
            var form = new Form { Size = new Size(1100, 800) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            // Showing the form creates the control's handle and raises its Load, so the panel's
            // handlers are wired before a test touches its controls.
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the action on this thread, answering each message box it shows with the button of
        /// that text (a timer of this thread runs inside the box's modal loop); answers the captions.
        /// </summary>
        public static List<string> Answering(string button, Action act)
        {
            // Collects the captions in the order the boxes were answered.
            var captions = new List<string>();
            // Forms already open are known up front, so only boxes that appear while the action
            // runs are answered.
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var timer = new Timer { Interval = 100 })
            {
                // The timer is a Windows Forms timer on this thread, so its Tick only runs while a
                // message loop pumps, for example inside a message box's modal loop while act is
                // blocked.
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matches first, because clicking a button closes the box
                    // and changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !known.Contains(f) && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button);
                        // A box without the wanted button stays open for another Answering call.
                        // For example, with nested "Yes" and "OK" calls, each timer clicks only
                        // the boxes carrying its own button text.
                        if (answer == null)
                            continue;
                        // Marking the box known keeps a later tick from answering or counting it
                        // twice while it closes.
                        known.Add(box);
                        captions.Add(box.Text);
                        answer.PerformClick();
                    }
                };
                // The timer starts before the action and is disposed when act returns, so a box
                // shown after that is never answered.
                timer.Start();
                act();
            }
            return captions;
        }

        /// <summary>
        /// Flattens the text of a control and all of its descendants, depth first, with the
        /// control's own text coming first.
        /// </summary>
        public static IEnumerable<string> AllTexts(Control c) => new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(AllTexts));

        /// <summary>A field of what the app sent, by name in any case (RestSharp sends camelCase).</summary>
        public static string Field(JToken sent, string name) =>
            (string)((JObject)sent).GetValue(name, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Builds an 8-pixel-high PNG of one solid colour; the width defaults to 8.
        /// </summary>
        public static byte[] Png(Color color, int width = 8)
        {
            using (var bmp = new Bitmap(width, 8))
            using (var ms = new MemoryStream())
            {
                // The Graphics is disposed before saving, so the fill is finished when the bitmap
                // is encoded.
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                }
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>Removes a test's rows from the app's history database, which the machine's runs share.</summary>
        public static void DeleteHistory(System.Linq.Expressions.Expression<Func<HistoryDocument, bool>> rows)
        {
            // The database path is read from LocalDataAccess's non-public DbName property on a
            // fresh instance. Opening the same file with LiteDB lets the test delete rows the
            // app's own access layer does not expose.
            string db = (string)typeof(LocalDataAccess).GetProperty("DbName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new LocalDataAccess());
            using (var history = new LiteDB.LiteDatabase(db))
            {
                // Only rows matching the given predicate are removed from the "history_documents"
                // collection.
                history.GetCollection<HistoryDocument>("history_documents").DeleteMany(rows);
            }
        }

        /// <summary>A settings folder of its own with the base profile current, as the tests of the app's settings start.</summary>
        public static string NewSettings(string name, UVSettings baseProfile = null)
        {
            // The GUID in "N" form (32 hex digits) makes each folder unique, so parallel classes
            // and repeated runs never share one.
            string folder = Path.Combine(Path.GetTempPath(), "palidin-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // These are static: every later settings read or write in the process goes to this
            // folder and profile until another test sets them again.
            SettingsManager.AppSettingsFolder = folder;
            SettingsManager.CURRENT_PROFILE = SettingsManager.DefaultProfileName;
            // The group starts with the default profile as its only profile, holding the given
            // base profile or a new UVSettings.
            SettingsManager.TOPSETTINGS = new UVSettingsGroup { Profiles = new Dictionary<string, UVSettings> { [SettingsManager.DefaultProfileName] = baseProfile ?? new UVSettings() } };
            return folder;
        }

        /// <summary>The engine as its processing-complete event leaves it: holding the scanned document.</summary>
        public sealed class ScannedDrarimex : global::DaldaLor.Code.DocEngines.Drarimex.Drarimex
        {
            /// <summary>
            /// An engine built with null arguments whose DOCUMENT is preset to the scanned
            /// document, as the engine holds it once processing is complete.
            /// </summary>
            public ScannedDrarimex(global::Engine.SDK.UnifiedIdentificationDocument.Document scanned) : base(null, null)
            {
                DOCUMENT = scanned;
            }
        }
    }

    /// <summary>
    /// Each settings panel changed through its controls: the change lands in the current profile of
    /// palidin_group_settings.json.
    /// </summary>
    [Collection("DaldaLor")]
    public class SettingsPanelsTests : IDisposable
    {
        /// <summary>
        /// The profile NewSettings makes current, and the one every assertion in this class reads
        /// back.
        /// </summary>
        private const string Base = SettingsManager.DefaultProfileName;
        /// <summary>
        /// Field initializers run for each test, because xUnit makes a new instance per test, so
        /// each test gets a fresh settings folder and group.
        /// </summary>
        private readonly string folder = Ui.NewSettings("jobs");

        public SettingsPanelsTests()
        {
            // Each test starts with a tenant of the base edition.
            TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.BASE_EDITION };
        }

        public void Dispose()
        {
            // Some tests set the static engine; it is cleared here so no later test inherits it.
            Program.ENGINE = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Reads the stored group through UVSettingMgr.LoadGroup and picks the Base profile, so the
        /// asserts check what the panel stored rather than the panel's own state.
        /// </summary>
        private static UVSettings Saved() => UVSettingMgr.LoadGroup().Get(Base);

        [Fact]
        public void GeneralPanelSavesTogglesThresholdAndTheCounterReset()
        {
            // A non-zero count gives the reset button something to clear; after the click the
            // label must read "Scans : 0.".
            SettingsManager.TOPSETTINGS.TransactionCount = 9;
            var panel = new SettingsGeneral();
            using (Ui.Shown(panel))
            {
                Ui.Part<RadToggleSwitch>(panel, "tglAllowAnyUserToModify").Value = true;
                Ui.Part<RadToggleSwitch>(panel, "tglEnableDuplexCapture").Value = true;
                Ui.Part<RadSpinEditor>(panel, "spinThreshold").Value = 500;
                Ui.Part<RadButton>(panel, "btnReset").PerformClick();
                Assert.StartsWith("Scans : 0.", Ui.Part<RadLabel>(panel, "lblXactCountStatus").Text);
            }

            // The threshold, count and reset date are checked on the group, while the two toggles
            // are checked on the Base profile.
            UVSettingsGroup saved = UVSettingMgr.LoadGroup();
            Assert.True(saved.Get(Base).AllowAnyUserToModify);
            Assert.True(saved.Get(Base).EnableDuplexCapture);
            Assert.Equal(500, saved.ScannerUsageThreshold);
            Assert.Equal(0, saved.TransactionCount);
            // Only the date part is compared. With ?. an unset reset date becomes null and the
            // assertion fails.
            Assert.Equal(DateTime.Today, saved.TransactionResetDate?.Date);
        }

        [Fact]
        public void AuthenticationPanelSavesTheAttentionRuleAndPassedDetails()
        {
            var panel = new SettingsAuth();
            using (Ui.Shown(panel))
            {
                Ui.Part<RadToggleSwitch>(panel, "tglShouldReportAttentionResults").Value = true;
                // Turning the toggle on already stores Fail as the attention rule, before any
                // radio button is picked.
                Assert.Equal(EnumStatusSetting.Fail, Saved().ReportAttentionResultsAsPassOrFail);
                Ui.Part<RadRadioButton>(panel, "radReportAsPass").ToggleState = ToggleState.On;
                Ui.Part<RadToggleSwitch>(panel, "tglShowPassedInDetails").Value = true;
            }

            // Read after the form and panel are disposed, so the Pass choice must already have
            // been written when the radio button changed.
            Assert.Equal(EnumStatusSetting.Pass, Saved().ReportAttentionResultsAsPassOrFail);
            Assert.True(Saved().ShowPassAuthInDetails);
        }

        [Fact]
        public void ExpiredPanelSavesTheAcceptedRangeAndTheExpiringRule()
        {
            var panel = new SettingsExpired();
            using (Ui.Shown(panel))
            {
                Ui.Part<RadToggleSwitch>(panel, "tglAcceptExpireId").Value = true;
                // Selecting "within" stores the spinner's current range, 0, before the spinner is
                // changed.
                Ui.Part<RadRadioButton>(panel, "radAcceptExpiredWithin").ToggleState = ToggleState.On;
                // The range the spinner shows is stored at once, so "within" no longer reads as "always".
                Assert.Equal(0, Saved().ExpiredIdAcceptRange);
                Ui.Part<RadSpinEditor>(panel, "spinExpiredTime").Value = 30;
                Ui.Part<RadToggleSwitch>(panel, "tglReportExpiringId").Value = true;
                Ui.Part<RadSpinEditor>(panel, "spinTimeExpiring").Value = 60;
                // The enum value doubles as the list index, so this relies on the list's items
                // being in EnumRangeType order.
                Ui.Part<RadDropDownList>(panel, "listReportTime").SelectedIndex = (int)EnumRangeType.Months;
                Ui.Part<RadRadioButton>(panel, "radReportAsAttention").ToggleState = ToggleState.On;
            }

            UVSettings saved = Saved();
            Assert.True(saved.AcceptExpiredId);
            Assert.Equal(30, saved.ExpiredIdAcceptRange);
            Assert.True(saved.ReportExpiringId);
            Assert.Equal(60, saved.ExpiringIdReportRange);
            Assert.Equal(EnumRangeType.Months, saved.ExpiringIdReportRangeType);
            Assert.Equal(EnumSettingsFilters.AttentionResult, saved.ExpiringIdReportStatusValue);
        }

        [Fact]
        public void DisplayPanelSavesTheResultFields()
        {
            var panel = new SettingsDisplay();
            using (Ui.Shown(panel))
            {
                RadCheckBox sex = Ui.Part<RadCheckBox>(panel, "chkSexResult");
                // Flips whatever state the panel loaded. The assertion masks SelectedDisplayFields
                // with Sex, so only that flag is checked and the other fields are ignored.
                sex.Checked = !sex.Checked;
            }

            Assert.Equal(EnumUVFields.Sex, Saved().SelectedDisplayFields & EnumUVFields.Sex);
        }

        [Fact]
        public void SampleAndReportPanelsSaveCollectionEncryptionAndPurgeAge()
        {
            var samples = new SettingsSampleCollection();
            using (Ui.Shown(samples))
            {
                Ui.Part<RadToggleSwitch>(samples, "tglSampleAutoCollect").Value = true;
                Ui.Part<RadToggleSwitch>(samples, "tglPurgeSample").Value = true;
                Ui.Part<RadSpinEditor>(samples, "spinSampleNumberUntil").Value = 7;
                // The lapse is picked by its visible text rather than its index, and is stored as
                // that same text.
                Ui.Part<RadDropDownList>(samples, "listSamplePurge").Text = "Weeks";
            }
            var reports = new SettingsTransactionReport();
            using (Ui.Shown(reports))
            {
                Ui.Part<RadToggleSwitch>(reports, "tglEncrypt").Value = true;
                RadMaskedEditBox password = Ui.Part<RadMaskedEditBox>(reports, "txtPassword");
                password.Text = "secret1";
                // Setting Text alone does not store the password. The Leave handler is run
                // directly with the box as sender, as when focus leaves it.
                Ui.Call(reports, "TxtPassword_Leave", password, EventArgs.Empty);
                Ui.Part<RadToggleSwitch>(reports, "tglPurgeTransactions").Value = true;
                // No lapse is chosen for reports, so the later "Days" assertion checks the value
                // the panel already held.
                Ui.Part<RadSpinEditor>(reports, "spinTransactionNumberUntil").Value = 3;
            }

            UVSettings saved = Saved();
            Assert.True(saved.SampleAutoCollect);
            Assert.True(saved.SamplePurgeToggle);
            Assert.Equal(7, saved.PurgeDocsSampleTimeNum);
            Assert.Equal("Weeks", saved.PurgeDocsSampleTimeLapse);
            Assert.True(saved.UseEncryptedPDF);
            Assert.Equal("secret1", saved.PdfPassword);
            Assert.True(saved.TransactionPurgeToggle);
            Assert.Equal(3, saved.PurgeDocsTransactionTimeNum);
            Assert.Equal("Days", saved.PurgeDocsTransactionTimeLapse);
        }

        [Fact]
        public void SampleAndReportPanelsOpenOnTheStoredPurgeAgeFiltersAndFolderPicker()
        {
            UVSettings s = SettingsManager.SETTINGS;
            (s.PurgeDocsSampleTimeLapse, s.PurgeDocsSampleTimeNum) = ("Months", 2);
            (s.PurgeDocsTransactionTimeLapse, s.PurgeDocsTransactionTimeNum) = ("Weeks", 3);
            // The ages are stored before either panel exists, so the panels must load them and
            // must not overwrite them while they are shown.
            UVSettingMgr.Save(s);
            var samples = new SettingsSampleCollection();
            using (Ui.Shown(samples))
            {
                // Auto-collect is off, so its filters are too.
                Assert.False(Ui.Part<RadRadioButton>(samples, "radAll").Enabled);
            }
            var reports = new SettingsTransactionReport();
            using (Ui.Shown(reports))
            {
                // The report filters are expected to start disabled in this state.
                Assert.False(Ui.Part<RadCheckBox>(reports, "chkPassed").Enabled);
                RadBrowseEditor location = Ui.Part<RadBrowseEditor>(reports, "radSaveToLocation");
                // A folder is set through the browse editor. The assertion checks the editor is
                // not an open-file picker and that setting the value keeps the stored ages intact.
                location.Value = folder;
                Assert.NotEqual(BrowseEditorDialogType.OpenFileDialog, location.DialogType);
            }
            UVSettings saved = Saved();
            // Tuple equality checks the lapse and the number together for each kind.
            Assert.Equal(("Months", 2), (saved.PurgeDocsSampleTimeLapse, saved.PurgeDocsSampleTimeNum));
            Assert.Equal(("Weeks", 3), (saved.PurgeDocsTransactionTimeLapse, saved.PurgeDocsTransactionTimeNum));
        }

        [Fact]
        public void NamePatternFormSavesALiteralAndRefusesOneWithSpaces()
        {
            // The naming form lists field names from the engine's UVFields, so an engine must
            // exist before the form is made.
            Program.ENGINE = new global::DaldaLor.Code.DocEngines.Drarimex.Drarimex(null, null);
            var fields = Program.ENGINE.UVFields;
            SettingsManager.SETTINGS.ReportNamingElements = new List<string> { fields.Result, fields.Surname, fields.IssuingStateName };
            using (var form = new FrmNamePattern())
            {
                form.Show();
                RadDropDownList third = Ui.Part<RadDropDownList>(form, "ddlName3");
                // FindStringExact gives the index of the text-literal item, which lets the third
                // slot take free text.
                third.SelectedIndex = third.FindStringExact(Program.ENGINE.UVFields.TextLiteral);
                RadMaskedEditBox literal = Ui.Part<RadMaskedEditBox>(form, "txtLiteral3");
                literal.Text = "Lobby";
                Ui.Part<RadButton>(form, "btnSaveNaming").PerformClick();
                // For a literal slot the typed text is stored, not the literal item's name, giving
                // Result, Surname and "Lobby".
                Assert.Equal(new[] { fields.Result, fields.Surname, "Lobby" }, Saved().ReportNamingElements);

                // The click handler is called directly with a null sender. "Front desk" contains a
                // space, so the form refuses it with a box answered by OK.
                List<string> refused = Ui.Answering("OK", () =>
                {
                    literal.Text = "Front desk";
                    Ui.Call(form, "BtnSaveNaming_Click", null, EventArgs.Empty);
                });
                Assert.Contains("Invalid File Name Literal", refused);
                // At least one box appeared, and every answered box carries the same caption.
                Assert.All(refused, c => Assert.Equal("Invalid File Name Literal", c));
            }
            // Read after the form is disposed, so the refused save must have left the stored
            // literal unchanged.
            Assert.Equal("Lobby", Saved().ReportNamingElements.Last());
        }

        [Fact]
        public void CustomFieldIsActivatedOnlyOnceItsPromptsAndStorageAreSet()
        {
            var panel = new SettingsCustomFields();
            using (Ui.Shown(panel))
            {
                RadToggleSwitch active = Ui.Part<RadToggleSwitch>(panel, "tglEnableCustomField");
                // With no field name, switching the field on raises exactly one "Field Name
                // Required" box, and the toggle falls back to off.
                Assert.Equal(new[] { "Field Name Required" }, Ui.Answering("OK", () => active.Value = true));
                Assert.False(active.Value);

                // Each text is set and then its box's Leave handler is run, because the panel
                // stores these texts on leave, not on every change.
                foreach (var (box, leave, text) in new[] { ("txtFieldName", "TxtFieldName1_Leave", "Room"), ("txtUserPrompt", "TxtUserPrompt1_Leave", "Room number?"), ("txtInvalidPrompt", "TxtInvalidPrompt1_Leave", "Digits only") })
                {
                    Ui.Part<Control>(panel, box).Text = text;
                    Ui.Call(panel, leave, null, EventArgs.Empty);
                }
                // Clicked rather than setting Checked, for the reason given on Ui.Click.
                Ui.Click(Ui.Part<RadCheckBox>(panel, "chkStoreHistorical"));
                RadDropDownList type = Ui.Part<RadDropDownList>(panel, "ddlFieldType");
                // The type list starts on its "Select" prompt, so no type has been chosen yet.
                Assert.Equal("Select", type.Text);
                // The enum value is used as the list index, so Numeric must sit at the same
                // position in the list.
                type.SelectedIndex = (int)EnumCustomFieldType.Numeric;
                // With the name, prompts, storage and type now set, the same switch is accepted
                // and stays on.
                active.Value = true;
            }

            // The field edited in the panel is the one with Id 1; Single fails if there is none or
            // more than one.
            CustomField room = Saved().CustomFields.Single(f => f.Id == 1);
            Assert.True(room.Enabled);
            Assert.Equal(("Room", "Room number?", "Digits only", EnumCustomFieldType.Numeric, true),
                (room.FieldName, room.UserPrompt, room.InvalidCharacterUserPrompt, room.CustomFieldType, room.StoreCustomFieldHistorically));
        }

        [Fact]
        public void DataManagementPanelSavesTheHistoryLevelFieldsAndPurge()
        {
            var panel = new SettingsDataManagement();
            using (Ui.Shown(panel))
            {
                Ui.Part<RadRadioButton>(panel, "radAdvanced").ToggleState = ToggleState.On;
                Ui.Part<RadCheckBox>(panel, "chkSexResult").Checked = true;
                Ui.Part<RadToggleSwitch>(panel, "tglDoHistoryPurges").Value = true;
                Ui.Part<RadSpinEditor>(panel, "spinClearHistory").Value = 30;
            }

            UVSettings saved = Saved();
            // Choosing the advanced radio button is stored as the Detailed history level.
            Assert.Equal(HistoryLevel.Detailed, saved.TransactionHistorySaveLevel);
            Assert.True(saved.DoHistoryPurge);
            Assert.Equal(30, saved.TransactionHistoryRange);
            Assert.Equal(EnumUVFields.Sex, saved.HistoryFields & EnumUVFields.Sex);
        }
    }

    /// <summary>Export templates made, ordered and deleted on the Exports tab, and exports to XML and JSON.</summary>
    [Collection("DaldaLor")]
    public class ExportJobsTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own output folder, which Dispose deletes with everything the exports
        /// wrote into it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "palidin-exports-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The GUID suffix marks this test's template names and document numbers in the shared
        /// database, so cleanup and lookups touch only its own rows.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N");

        public ExportJobsTests()
        {
            Directory.CreateDirectory(folder);
            // The Exports panel and the export code read field names from the engine's UVFields.
            Program.ENGINE = new global::DaldaLor.Code.DocEngines.Drarimex.Drarimex(null, null);
        }

        public void Dispose()
        {
            // Templates persist in the shared database, so every template whose name ends with
            // this test's tag is deleted by id.
            foreach (ExportTemplate t in UVDBMgr.GetExportTemplates().Where(t => t.Name.EndsWith(tag)))
                UVDBMgr.DeleteExportTemplateById(t.Id.ToString());
            Program.ENGINE = null;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TemplateIsMadeWithItsFieldOrderEditedAndDeleted()
        {
            var panel = new SettingsExports();
            using (Ui.Shown(panel))
            {
                Ui.Part<RadButton>(panel, "btnNewTemplate").PerformClick();
                RadListControl possible = Ui.Part<RadListControl>(panel, "lstPossibleFields");
                var uv = Program.ENGINE.UVFields;
                // Fields are added one at a time by selecting each in the possible list, giving
                // the order DocumentNumber, Surname, Result.
                foreach (string field in new[] { uv.DocumentNumber, uv.Surname, uv.Result })
                {
                    possible.SelectedItem = possible.Items.First(i => i.Text == field);
                    Ui.Part<RadButton>(panel, "btnAddField").PerformClick();
                }
                // Index 2 is Result, and one move up gives DocumentNumber, Result, Surname, which
                // is the order the first save must store.
                Ui.Part<RadListControl>(panel, "lstSelectedFields").SelectedIndex = 2;
                Ui.Part<RadButton>(panel, "btnUp").PerformClick();
                Ui.Part<RadMaskedEditBox>(panel, "txtTName").Text = "daily-" + tag;
                RadDropDownList format = Ui.Part<RadDropDownList>(panel, "ddlExportFormat");
                format.SelectedItem = format.Items.First(i => i.Text == "JSON");
                Ui.Part<RadBrowseEditor>(panel, "radSaveToLocation").Value = folder;
                // A successful save shows exactly one box, captioned "Export Template Management".
                Assert.Equal(new[] { "Export Template Management" }, Ui.Answering("OK", () => Ui.Part<RadButton>(panel, "btnSave").PerformClick()));

                ExportTemplate saved = UVDBMgr.GetExportTemplates().Single(t => t.Name == "daily-" + tag);
                // Fields are stored as one string of field names joined by '|' in list order.
                Assert.Equal($"{uv.DocumentNumber}|{uv.Result}|{uv.Surname}", saved.Fields);
                Assert.Equal(("JSON", folder), (saved.ExportFormat, saved.SaveToLocation));

                // Edited: Surname moves to the top and the template is saved again under its id.
                Ui.Part<RadListControl>(panel, "lstSelectedFields").SelectedIndex = 2;
                // Index 2 is now Surname, and two moves up bring it to the top, giving Surname,
                // DocumentNumber, Result.
                Ui.Part<RadButton>(panel, "btnUp").PerformClick();
                Ui.Part<RadButton>(panel, "btnUp").PerformClick();
                Ui.Answering("OK", () => Ui.Part<RadButton>(panel, "btnSave").PerformClick());
                // Looking the template up by its first id shows the edit updated the same record
                // instead of adding a new one.
                Assert.Equal($"{uv.Surname}|{uv.DocumentNumber}|{uv.Result}", UVDBMgr.GetExportTemplateById(saved.Id.ToString()).Fields);

                // Deleted from the grid's command cell, once confirmed.
                RadGridView grid = Ui.Part<RadGridView>(panel, "gridTemplates");
                // The row is found by its Name cell, since other templates may already be listed
                // in the grid.
                int row = grid.Rows.ToList().FindIndex(r => (string)r.Cells["Name"].Value == "daily-" + tag);
                // The index of the first command column, whose cell deletes that row.
                int command = grid.Columns.Cast<DataGridViewColumn>().First(c => c is GridViewCommandColumn).Index;
                // OnCellContentClick is invoked as a click on the command cell would raise it. The
                // outer call answers the "Yes" confirmation and the inner call answers any OK box,
                // and only the boxes the outer call answered are returned.
                List<string> asked = Ui.Answering("Yes", () => Ui.Answering("OK", () =>
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(command, row) })));
                Assert.Equal(new[] { "Delete Template" }, asked);
            }
            Assert.DoesNotContain(UVDBMgr.GetExportTemplates(), t => t.Name == "daily-" + tag);
        }

        [Fact]
        public void ExportWritesTheRangesRecordsAsXmlJsonAndCsvInTheTemplatesOrder()
        {
            // A fixed day in a year that the finally block clears, so the export range meets no
            // real history rows.
            var day = new DateTime(2092, 5, 6, 10, 0, 0);
            UVDBMgr.InsertTransaction(new HistoryDocument { TransactionDate = day, Result = "Passed", DocumentNumber = "N-" + tag, Surname = "JEFFERSON, JR" });
            // This row lies five days after the range, which starts and ends on day.Date, so no
            // export may contain it.
            UVDBMgr.InsertTransaction(new HistoryDocument { TransactionDate = day.AddDays(5), Result = "Failed", DocumentNumber = "OUT-" + tag });
            try
            {
                foreach (string format in new[] { "XML", "JSON", "CSV" })
                {
                    // All three templates list Surname, Document Number and Result, in that order.
                    UVDBMgr.UpsertExportTemplate(new ExportTemplate { Name = format + "-" + tag, ExportFormat = format, Fields = "Surname|Document Number|Result", SaveToLocation = folder, CreatedOn = DateTime.Now });
                }
                // Exports the template of the given format over the one-day range and returns the
                // written file's full path.
                string Run(string format) =>
                    TransactionExport.ExportTransactionData(UVDBMgr.GetExportTemplates().Single(t => t.Name == format + "-" + tag).Id.ToString(), day.Date, day.Date).ExportedFile.FullName;

                var xml = System.Xml.Linq.XDocument.Load(Run("XML"));
                var record = xml.Root.Elements().Single();
                // XML element names drop the space, so "Document Number" becomes DocumentNumber.
                // The elements follow the template's order, and the out-of-range row yields no
                // second record.
                Assert.Equal(new[] { "Surname", "DocumentNumber", "Result" }, record.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("N-" + tag, record.Elements().Single(e => e.Name.LocalName == "DocumentNumber").Value);

                JArray json = JArray.Parse(File.ReadAllText(Run("JSON")));
                // JSON property names follow the same naming and order, with exactly one record.
                Assert.Equal(new[] { "Surname", "DocumentNumber", "Result" }, ((JObject)json.Single()).Properties().Select(p => p.Name));
                Assert.Equal("JEFFERSON, JR", (string)json[0]["Surname"]);

                // A value holding a comma is quoted, so the CSV keeps its three columns.
                Assert.Equal($"\"JEFFERSON, JR\",N-{tag},Passed", File.ReadAllLines(Run("CSV"))[1]);
            }
            finally
            {
                // Deletes every history row dated in that year, including both rows inserted
                // above, even when an assertion fails.
                Ui.DeleteHistory(h => h.TransactionDate >= new DateTime(2092, 1, 1) && h.TransactionDate < new DateTime(2093, 1, 1));
            }
        }
    }

    /// <summary>
    /// Jobs that need the main window (Sentinel collection): a setting read back by the next scan,
    /// the purges the window's constructor runs, and the Support tab.
    /// </summary>
    [Collection("Sentinel")]
    public class MainWindowJobsTests : IClassFixture<ApiStandIn>, IDisposable
    {
        private readonly SentinelApp app;
        private readonly ApiStandIn api;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "palidin-jobs-" + Guid.NewGuid().ToString("N"));

        public MainWindowJobsTests(SentinelApp app, ApiStandIn api)
        {
            this.app = app;
            this.api = api;
            Directory.CreateDirectory(folder);
            // Settings for these tests go to a fresh folder; the purge test also writes its files
            // there.
            SettingsManager.AppSettingsFolder = folder;
        }

        /// <summary>
        /// Deletes the folder together with the purge test's files.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void AgeLimitSetOnItsPanelTurnsTheNextScanToAttention()
        {
            // The settings object is kept so the finally block can switch age reporting off again
            // for the tests that follow.
            UVSettings settings = SentinelApp.Settings;
            try
            {
                // OnUi runs the function on the app's UI thread and returns its result; these
                // bodies return 0 because only their side effects matter.
                app.OnUi(() =>
                {
                    var panel = new SettingsAgeVerification();
                    using (Ui.Shown(panel))
                    {
                        Ui.Part<RadToggleSwitch>(panel, "tglReportLessThan").Value = true;
                        Ui.Part<RadRadioButton>(panel, "radReportAsAttention").ToggleState = ToggleState.On;
                        Ui.Part<RadSpinEditor>(panel, "spinYearsReport").Value = 40;
                        Ui.Part<RadButton>(panel, "saveAgeBtn").PerformClick();
                    }
                    return 0;
                });
                // The limit is read back from the stored group under whatever profile is current
                // in the running app.
                Assert.Equal(40, UVSettingMgr.LoadGroup().Get(SettingsManager.CURRENT_PROFILE).ReportAgeLimitValue);

                // A passing, unexpired document of a bearer born in 1990.
                app.OnUi(() => { app.Form.ShowMainTab(); return 0; });
                string name = Guid.NewGuid().ToString("N");
                // Writes a blank front image and a JSON result naming it into the app's scan
                // folder.
                using (var front = new Bitmap(300, 200))
                    front.Save(Path.Combine(app.ScanFolder, name + ".png"));
                string json = Path.Combine(app.ScanFolder, name + ".json");
                File.WriteAllText(json, JsonConvert.SerializeObject(new
                {
                    result = "Passed",
                    fields = new[] { new { name = "Birth Date", value = "1990-04-03" }, new { name = "Expiration Date", value = DateTime.Today.AddYears(3).ToString("yyyy-MM-dd") } },
                    images = new[] { new { file = name + ".png" } }
                }));
                // The JSON's last-write time is set five seconds in the past.
                File.SetLastWriteTimeUtc(json, DateTime.UtcNow.AddSeconds(-5));
                // The scan's results must arrive before the status label is read.
                app.WaitForResults();

                Assert.Equal("Result: Attention", app.Label("lblStatus"));
                // The Attention status must come from the "Bearer Under-Age" override, not from
                // some other attention.
                Assert.Contains(Program.ENGINE.GetOverriddenResult().OVERRIDE_ATTENTIONS, a => a.Name == "Bearer Under-Age");
            }
            finally
            {
                settings.ReportOnAgeLimit = false;
            }
        }

        [Fact]
        public void PurgesAtStartDeleteReportsAndSamplesOlderThanTheirAge()
        {
            UVSettings settings = SentinelApp.Settings;
            var da = new PurgeDataAcces();
            // Ages are in days. Reports older than 5 days and samples older than 2 weeks (14 days)
            // must go, so old.pdf (10) and old.sample (20) are deleted while new.pdf (2) and
            // new.sample (6) stay.
            var files = new Dictionary<string, (string Type, int Days)>
            {
                [Path.Combine(folder, "old.pdf")] = ("TransactionReport", 10),
                [Path.Combine(folder, "new.pdf")] = ("TransactionReport", 2),
                [Path.Combine(folder, "old.sample")] = ("Sample", 20),
                [Path.Combine(folder, "new.sample")] = ("Sample", 6),
            };
            foreach (var f in files)
            {
                File.WriteAllText(f.Key, "x");
                // On Mono a file's creation time is its last write time.
                File.SetLastWriteTime(f.Key, DateTime.Now.AddDays(-f.Value.Days));
                // Both timestamps are set back, and CreationDate in the row is now, so the purge
                // has to judge age by the file's own time for the old files to go.
                File.SetCreationTime(f.Key, DateTime.Now.AddDays(-f.Value.Days));
                da.InsertDocument(new SavedDocuments { Path = f.Key, DocType = f.Value.Type, CreationDate = DateTime.Now });
            }
            (settings.PurgeDocsTransactionTimeLapse, settings.PurgeDocsTransactionTimeNum) = ("Days", 5);
            (settings.PurgeDocsSampleTimeLapse, settings.PurgeDocsSampleTimeNum) = ("Weeks", 2);

            // What the window's constructor runs when the purge toggles are on.
            Ui.Call(app.Form, "EraseDocTransaction");
            // Run directly through reflection on the running window, which does not re-create it.
            Ui.Call(app.Form, "EraseDocSample");

            // Only the two young files remain in the folder.
            Assert.Equal(new[] { "new.pdf", "new.sample" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            // Rows are filtered to this test's paths, since the saved-documents table is shared
            // with other runs.
            var rows = da.GetSavedDocuments("TransactionReport").Concat(da.GetSavedDocuments("Sample")).Where(d => files.ContainsKey(d.Path)).ToList();
            // A purged row keeps its record but gets a DeletedDate later than DateTime.MinValue,
            // and only the two old files should have one.
            Assert.Equal(new[] { "old.pdf", "old.sample" }, rows.Where(d => d.DeletedDate > DateTime.MinValue).Select(d => Path.GetFileName(d.Path)).OrderBy(n => n));
            // Removes this test's rows so no later run meets them.
            rows.ForEach(d => da.DeleteSavedDocumentById(d.Id));
        }

        [Fact]
        public void SupportTicketSendsTheZippedLogsAndTheTeamViewerButtonFollowsThePortal()
        {
            Guid unit = QUATAVOUtility.GetPALIDINUnitKey(), tenant = Guid.NewGuid();
            api.Put("units", unit, new { UnitId = unit, TenantId = tenant, TeamViewerAllowed = false });
            TenantDetails before = TenantDetailsManager.TenantDetails;
            TenantDetailsManager.TenantDetails = new TenantDetails { TenantId = tenant, Edition = KeyStrings.BASE_EDITION, EnterpriseEndpoint = api.Url, SubscriptionKey = "test-key" };
            // The program's C:\ log folders are relative names in the run folder on Mono (a
            // backslash is no separator there, so the files inside are put with Path.Combine).
            // The engine's log folder is the installer's; PALIDIN's is made by its logging on Windows.
            Directory.CreateDirectory(@"C:\ProgramData\PALIDIN\Logs");
            // A known text, so the zipped PALIDIN logs can be recognised in the ticket.
            File.WriteAllText(Path.Combine(@"C:\ProgramData\PALIDIN\Logs", "Info.txt"), "palidin log");
            string engineLogs = @"C:\Users\Public\Documents\My AssureID Data\logs";
            // The engine log's text lets the second zip be checked the same way.
            File.WriteAllText(Path.Combine(engineLogs, "engine.log"), "engine log");
            try
            {
                // Everything touching controls runs on the UI thread; the results come back as a
                // tuple and are asserted outside it.
                var (buttonsInWindow, teamViewerShown, captions, withoutEngineLogs) = app.OnUi(() =>
                {
                    // The main window's own Support page, as a user opens it.
                    var tabs = (RadPageView)app.Form.Controls.Find("rpvTop", true)[0];
                    // Selecting the page as a user would, so the window's own Support panel is the
                    // one tested.
                    tabs.SelectedPage = tabs.Pages["pvpSupportParent"];
                    var panel = (SupportPanel)tabs.SelectedPage.Controls[0];
                    Button submit = Ui.Part<Button>(panel, "btn_Submit"), teamViewer = Ui.Part<Button>(panel, "TVBtn");
                    // Maps a control's client area to the form's client coordinates by going
                    // through screen coordinates.
                    Rectangle InWindow(Control c) => app.Form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));
                    Rectangle tv = InWindow(teamViewer);
                    // Submit must lie wholly inside the window, while TVBtn only needs to be
                    // visible with its centre inside.
                    bool inWindow = app.Form.ClientRectangle.Contains(InWindow(submit)) && teamViewer.Visible && app.Form.ClientRectangle.Contains(tv.X + tv.Width / 2, tv.Y + tv.Height / 2);
                    Ui.Part<TextBox>(panel, "tb_firstName").Text = "Ann";
                    Ui.Part<TextBox>(panel, "tb_lastName").Text = "Desk";
                    Ui.Part<TextBox>(panel, "tb_Email").Text = "desk@unit.example";
                    Ui.Part<MaskedTextBox>(panel, "tb_phone").Text = "5551234567";
                    Ui.Part<TextBox>(panel, "tb_Description").Text = "scanner jams";
                    // SubmitTicket is called directly with the form filled in, and a successful
                    // submit shows one "Ticket Registered" box.
                    List<string> answered = Ui.Answering("OK", () => Ui.Call(panel, "SubmitTicket"));
                    // Without the engine's log folder the submit ends in a message, not an exception.
                    Directory.Move(engineLogs, engineLogs + "-away");
                    List<string> missing;
                    try
                    {
                        // With the engine's log folder moved away, the submit must end in a
                        // "System Error" box.
                        missing = Ui.Answering("OK", () => Ui.Call(panel, "SubmitTicket"));
                    }
                    finally
                    {
                        // Moved back in finally, so the folder returns even when the submit
                        // throws.
                        Directory.Move(engineLogs + "-away", engineLogs);
                    }
                    // Returns the app to its main tab before building a fresh panel.
                    app.Form.ShowMainTab();
                    // The portal's answer is read when the panel is made.
                    using (var fresh = new SupportPanel())
                        return (inWindow, Ui.Part<Button>(fresh, "TVBtn").Visible, answered, missing);
                });

                Assert.True(buttonsInWindow);
                Assert.False(teamViewerShown);
                Assert.Equal(new[] { "Ticket Registered" }, captions);
                Assert.Equal(new[] { "System Error" }, withoutEngineLogs);
                string tickets = Path.Combine(api.Data, "tickets");
                // The ticket is picked by its description, so tickets from other runs in the
                // folder are ignored.
                JObject ticket = Directory.GetFiles(tickets, "*.json").Select(f => JObject.Parse(File.ReadAllText(f))).Single(t => Ui.Field(t["Ticket"], "Description") == "scanner jams");
                // Uploaded files are named by the ticket id, an underscore, and the name the
                // ticket gives in its log field.
                string prefix = Path.Combine(tickets, (string)ticket["TicketId"]) + "_";
                Assert.Equal("palidin log", Entry(prefix + Ui.Field(ticket["Ticket"], "PalidinLogs"), "Info.txt"));
                Assert.Equal("engine log", Entry(prefix + Ui.Field(ticket["Ticket"], "DocAuthEngLogs"), "engine.log"));
            }
            finally
            {
                TenantDetailsManager.TenantDetails = before;
            }
        }

        /// <summary>
        /// Opens the zip and returns the text of its single entry whose name ends with the given
        /// name; Single throws if there are none or several.
        /// </summary>
        private static string Entry(string zip, string name)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            using (var reader = new StreamReader(archive.Entries.Single(e => e.Name.EndsWith(name)).Open()))
                return reader.ReadToEnd();
        }
    }
}
