/*
 * Drives PALIDIN's main window through the shared SentinelApp fixture and checks what each Results
 * tab, the custom-field prompt, the popup timers, the usage warning and the health check produce
 * after a scan. xUnit builds a new instance for each test, so the constructor sets duplex capture
 * on and expired IDs off before every test. Dispose puts back the display fields and history level
 * read at construction and turns off the other switches a test may set. Every touch of a control
 * goes through app.OnUi, and Find, Open and Texts wrap that with a lookup by control name. Modal
 * boxes are started with BeginInvoke, and the test polls Application.OpenForms until they appear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Forms;
using DaldaLor.Panels;
using DaldaLor.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PALIDIN.Tests.Sentinel;
using PALIDIN.Tests.Updater;
using Telerik.WinControls.UI;
using Vintasoft.Imaging.UI;
using Xunit;
using static PALIDIN.Tests.Jobs.Ui;
using Timer = System.Windows.Forms.Timer;

namespace PALIDIN.Tests.Jobs
{
    /// <summary>
    /// The jobs after a scan on PALIDIN's main window (the Sentinel collection's one window): the
    /// Results tabs as the user opens them, the custom-field prompt, the popup and its timers, the
    /// usage warning and the health check. A document is dropped into the scanner stand-in's folder.
    /// </summary>
    [Collection("Sentinel")]
    public class ResultsJobsTests : IClassFixture<ApiStandIn>, IDisposable
    {
        private readonly SentinelApp app;
        private readonly ApiStandIn api;
        private readonly UVSettings settings = SentinelApp.Settings;
        /// <summary>
        /// Read when the instance is built, before the test changes them, so that Dispose can put
        /// them back.
        /// </summary>
        private readonly EnumUVFields displayed = SentinelApp.Settings.SelectedDisplayFields;
        private readonly HistoryLevel level = SentinelApp.Settings.TransactionHistorySaveLevel;

        public ResultsJobsTests(SentinelApp app, ApiStandIn api)
        {
            this.app = app;
            this.api = api;
            // The general tab test relies on expired IDs being refused to get an Attention result
            // from a document that expired a year ago.
            settings.EnableDuplexCapture = true;
            settings.AcceptExpiredId = false;
        }

        public void Dispose()
        {
            settings.SelectedDisplayFields = displayed;
            settings.TransactionHistorySaveLevel = level;
            settings.EnableSampleCollection = false;
            settings.ShowPassAuthInDetails = false;
            settings.CustomFields = new List<CustomField>();
            settings.EnablePopup = false;
            settings.EnableAutoClearTransactionResult = false;
            // The popup test minimises the window; this brings it back for the next test.
            app.OnUi(() => app.Form.WindowState = FormWindowState.Normal);
        }

        /// <summary>
        /// Searches the whole control tree; a name that is not found throws at the [0] index
        /// instead of giving null.
        /// </summary>
        private T Find<T>(string name) where T : Control => app.OnUi(() => (T)app.Form.Controls.Find(name, true)[0]);

        /// <summary>Opens a Results tab as a click on it does, and answers the panel it holds.</summary>
        private T Open<T>(string page) where T : Control => app.OnUi(() =>
        {
            var results = (RadPageView)app.Form.Controls.Find("rpvResults", true)[0];
            results.SelectedPage = results.Pages[page];
            // The panel is the page's first control, read after the selection so it is the one the
            // page shows.
            return (T)results.Pages[page].Controls[0];
        });

        private List<string> Texts(Control c) => app.OnUi(() => AllTexts(c).ToList());

        [Fact]
        public void GeneralTabShowsTheDisplayedFieldsPortraitAttentionsAndTheMenusTheSettingsAllow()
        {
            settings.SelectedDisplayFields = EnumUVFields.DocumentNumber | EnumUVFields.Fullname | EnumUVFields.PortraitImage;
            settings.EnableSampleCollection = true;
            settings.EnableReportCollection = false;
            app.Scan(DateTime.Today.AddYears(-1));

            var general = app.OnUi(() => (ResultsGeneral)Find<Control>("pvpResultsMain").Controls[0]);
            // A document that expired a year ago, with expired IDs refused, gives an Attention
            // status, and its one override attention is listed with the prefix "Attention - ".
            Assert.Equal("Result: Attention", app.Label("lblStatus"));
            Assert.StartsWith("Document Locator# ", app.Label("lblDocLocator"));
            Assert.Equal(new object[] { "Attention - " + Program.ENGINE.GetOverriddenResult().OVERRIDE_ATTENTIONS.Single().Description },
                app.OnUi(() => ((DataGridView)general.gridAttentionMessages).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray()));
            app.OnUi(() =>
            {
                Assert.Equal("G128023D76", Part<RadLabel>(general, "lblDocNumber").Text);
                // Gender is not among the selected fields, so the panel holding its label is
                // hidden.
                Assert.False(Part<RadLabel>(general, "lblGender").Parent.Visible);
                // With PortraitImage selected, the portrait shows in picPicture2 at 120 pixels
                // wide while picPicture1 stays hidden.
                Assert.Equal(120, Part<PictureBox>(general, "picPicture2").Image.Width);
                Assert.False(Part<PictureBox>(general, "picPicture1").Visible);
                // The sample item follows EnableSampleCollection (true), and both report items
                // follow EnableReportCollection (false).
                Assert.True(Part<RadMenuItem>(general, "mnuSaveSample").Enabled);
                Assert.False(Part<RadMenuItem>(general, "mnuSaveReport").Enabled);
                Assert.False(Part<RadMenuItem>(general, "mnuPrintReport").Enabled);
                // The 0 only gives the block a value to return through OnUi.
                return 0;
            });
        }

        [Fact]
        public void ImagesTabShowsEveryImageWithThumbnailsAndZoomsIn()
        {
            app.Scan(DateTime.Today.AddYears(2), twoSided: true);

            var images = Open<ResultsImages2>("pvpResultsImages");
            var viewer = Part<ImageViewer>(images, "imageViewer1");
            app.OnUi(() =>
            {
                Assert.Equal(3, viewer.Images.Count);
                // A two-sided scan gives three images, and the thumbnail strip is 108 pixels per
                // image: 3 × 108 = 324.
                Assert.Equal(3 * 108, Part<ThumbnailViewer>(images, "thumbnailViewer1").Width);
                int before = viewer.Zoom;
                Part<RadButton>(images, "btnZoomIn").PerformClick();
                Assert.True(viewer.Zoom > before);
                // The trackbar must follow the zoom button, so after one click both hold the same
                // raised value.
                Assert.Equal(viewer.Zoom, Part<RadTrackBar>(images, "radTrackBar1").Value);
                return 0;
            });
        }

        [Fact]
        public void BiographicTabHasOnePanelPerFieldWithItsValueAndSource()
        {
            app.Scan(DateTime.Today.AddYears(2));

            var bio = Open<ResultsBiographicDynamic>("pvpResultsBiographic");
            var content = Part<RadScrollablePanel>(bio, "pnlContentContainer");
            // Six field panels sit in the scroll container; the texts below are one field's name,
            // its value and its source.
            Assert.Equal(6, app.OnUi(() => content.Controls.Count));
            List<string> texts = Texts(bio);
            Assert.Contains("Document Number", texts);
            Assert.Contains("JEFFERSON", texts);
            Assert.Contains("VisualInspectionZone", texts);
        }

        [Fact]
        public void AuthenticationTabShowsPassingAlertsOnlyWhenTheSettingAsks()
        {
            // ShowPassAuthInDetails is off here, because Dispose resets it, so only failing alerts
            // such as the expired document are listed.
            app.Scan(DateTime.Today.AddYears(2));
            List<string> texts = Texts(Open<ResultsAuthentication>("pvpResultsAuthentication"));
            Assert.Contains("Document Expired", texts);
            Assert.DoesNotContain("Visible Pattern", texts);

            settings.ShowPassAuthInDetails = true;
            app.Scan(DateTime.Today.AddYears(2));
            texts = Texts(Open<ResultsAuthentication>("pvpResultsAuthentication"));
            Assert.Contains("Document Expired", texts);
            Assert.Contains("Visible Pattern", texts);

            // A skipped alert gives the all-passed note, but not beside a failed one.
            app.Scan(DateTime.Today.AddYears(2), alerts: new object[] { new { name = "Barcode Read", result = "Skipped" }, new { name = "Visible Pattern", result = "Failed" } });
            // ShowPassAuthInDetails is still on from the step above, so Visible Pattern shows here
            // as well.
            texts = Texts(Open<ResultsAuthentication>("pvpResultsAuthentication"));
            Assert.Contains("Visible Pattern", texts);
            Assert.DoesNotContain("No Failed Alerts Found", texts);
        }

        [Fact]
        public void DmvTabStaysAwayWhileNoLicenceEnablesTheCheck()
        {
            TenantDetails tenant = TenantDetailsManager.TenantDetails;
            // An enterprise tenant with no other details, so nothing turns the DMV check on; the
            // old tenant comes back in finally even if the scan throws.
            TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.ENTERPRISE_EDITION, EnterpriseEndpoint = tenant.EnterpriseEndpoint };
            try
            {
                app.Scan(DateTime.Today.AddYears(2));
            }
            finally
            {
                TenantDetailsManager.TenantDetails = tenant;
            }

            Assert.False(EnterpriseInfo.DMVCheckEnabled);
            var results = Find<RadPageView>("rpvResults");
            // The DMV page is not in the page view, so the lookup by name gives null.
            Assert.False(app.OnUi(() => results.Pages["pvpResultsDMV"] != null));
            var general = app.OnUi(() => (ResultsGeneral)Find<Control>("pvpResultsMain").Controls[0]);
            Assert.False(app.OnUi(() => Part<RadButton>(general, "dMVCheckBtn").Visible));
        }

        private FrmCustomField WaitForPrompt()
        {
            FrmCustomField form = null;
            // Polls until a visible prompt exists; the assignment inside the condition hands the
            // found form out.
            SentinelApp.WaitFor(() => (form = app.OnUi(() => Application.OpenForms.OfType<FrmCustomField>().FirstOrDefault(f => f.Visible))) != null);
            return form;
        }

        /// <summary>
        /// Types into the code box and clicks the named button; the test answers both fields on the
        /// same prompt form.
        /// </summary>
        private void Answer(FrmCustomField form, string text, string button) => app.OnUi(() =>
        {
            Part<RadTextBox>(form, "txtCode").Text = text;
            Part<RadButton>(form, button).PerformClick();
            return 0;
        });

        private Form WaitForMessage(string caption)
        {
            Form box = null;
            // Matched by caption only, so any open form with that title is taken.
            SentinelApp.WaitFor(() => (box = app.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption))) != null);
            return box;
        }

        [Fact]
        public void CustomFieldAnswersGoIntoTheHistoryAndASkippedRequiredFieldHidesTheResults()
        {
            // History is saved at Basic level and both fields are stored historically, so the
            // record read back below carries the answers.
            settings.TransactionHistorySaveLevel = HistoryLevel.Basic;
            settings.CustomFields = new List<CustomField>
            {
                new CustomField { Id = 1, Enabled = true, FieldName = "Badge", Required = true, CustomFieldType = EnumCustomFieldType.Numeric,
                    MinFieldLength = 2, MaxFieldLength = 4, StoreCustomFieldHistorically = true },
                new CustomField { Id = 2, Enabled = true, FieldName = "Room", CustomFieldType = EnumCustomFieldType.AlphaNumeric,
                    MaxFieldLength = 10, StoreCustomFieldHistorically = true }
            };
            // One second back, so that a record stamped in the same second as the start still
            // falls inside the query.
            DateTime start = DateTime.Now.AddSeconds(-1);
            app.OnUi(() => { app.Form.ShowMainTab(); return 0; });
            app.Drop(DateTime.Today.AddYears(2), false);
            FrmCustomField prompt = WaitForPrompt();
            // 4567 has four digits, inside Badge's length range of 2 to 4, so it is accepted and
            // Room is asked next; skipping Room stores SKIPPED.
            Answer(prompt, "4567", "btnOK");
            Answer(prompt, "", "btnSkip");
            app.WaitForResults();

            // Single makes the test fail unless exactly one record in the window has this number
            // and answers.
            HistoryDocument record = ((IDataAccess)new LocalDataAccess()).GetHistoryDocuments(new ExportTemplate(), start, DateTime.Now.AddMinutes(1))
                .Single(h => h.DocumentNumber == "G128023D76" && h.CustomFieldAnswersJSON != null);
            Assert.Equal(new[] { "Badge=4567", "Room=SKIPPED" },
                JsonConvert.DeserializeObject<List<CustomFieldAnswer>>(record.CustomFieldAnswersJSON).Select(a => a.FieldName + "=" + a.FieldAnswer));

            // The required field closed unanswered: no results, a warning instead.
            app.OnUi(() => { app.Form.ShowMainTab(); return 0; });
            app.Drop(DateTime.Today.AddYears(2), false);
            prompt = WaitForPrompt();
            // BeginInvoke: the warning's message box runs inside the close.
            app.Form.BeginInvoke((MethodInvoker)prompt.Close);
            Form warning = WaitForMessage("Warning");
            app.OnUi(() => { warning.Close(); return 0; });
            SentinelApp.WaitFor(() => app.OnUi(() => Part<RadLabelElement>(app.Form, "lblExceptionMessage").Text).StartsWith("Warning : Required custom field was skipped"));
            Assert.False(app.OnUi(() => Find<Control>("pvpResultsParent").Enabled));
            // The prompt closed on the required Badge field, so only its answer exists, and it is
            // marked INVALID.
            Assert.Equal("INVALID", Program.CustomFieldAnswers.Single().FieldAnswer);
            // Removes the records this test wrote, so later history queries don't see them.
            DeleteHistory(h => h.TransactionDate >= start && h.DocumentNumber == "G128023D76");
        }

        [Fact]
        public void PopupBringsTheWindowBackOnInsertThenAutoHideAndAutoClearFollowTheResult()
        {
            settings.EnablePopup = true;
            settings.PopupEventTrigger = EnumEventSetting.Inserted;
            settings.PopupAutoHideDuration = 1;
            settings.EnableAutoClearTransactionResult = true;
            settings.AutoClearTransactionResult = 3;
            app.OnUi(() => { app.Form.ShowMainTab(); app.Form.WindowState = FormWindowState.Minimized; return 0; });

            app.Drop(DateTime.Today.AddYears(2), false);
            // The popup restoring the window on insert is seen as the window leaving the minimised
            // state.
            SentinelApp.WaitFor(() => app.OnUi(() => app.Form.WindowState) != FormWindowState.Minimized);
            app.WaitForResults();

            // Without a window manager (Xvfb) a minimised window reads back as normal: the auto-hide
            // is seen as its one-shot timer, armed for the set seconds and stopped by its tick.
            var autoHide = Part<Timer>(app.Form, "autoHideTimer");
            // PopupAutoHideDuration is in seconds: 1 × 1000 gives a 1000 ms interval.
            Assert.Equal(1000, autoHide.Interval);
            SentinelApp.WaitFor(() => app.OnUi(() => !autoHide.Enabled));
            // The auto-clear of 3 seconds sends the top page view back to the home page and
            // disables the results page.
            SentinelApp.WaitFor(() => app.OnUi(() => ((RadPageView)app.Form.Controls.Find("rpvTop", true)[0]).SelectedPage.Name) == "pvpHomeParent");
            Assert.False(app.OnUi(() => Find<Control>("pvpResultsParent").Enabled));
        }

        [Fact]
        public void UsageWarningAboveTheThresholdResetsTheCounterWhenAccepted()
        {
            UVSettingsGroup top = SettingsManager.TOPSETTINGS;
            top.ScannerUsageThreshold = 5;
            // Six transactions against a threshold of five puts the counter above the threshold.
            top.TransactionCount = 6;
            top.TransactionResetDate = null;
            try
            {
                // WarnTransactionCounter is private and shows a modal box, so it is called by
                // reflection and queued with BeginInvoke; a direct call would block until the box
                // closed.
                app.Form.BeginInvoke((MethodInvoker)(() => typeof(MainForm2).GetMethod("WarnTransactionCounter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Form, null)));
                Form box = WaitForMessage("Scanner Transaction Counter");
                app.OnUi(() => { box.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick(); return 0; });

                // Answering Yes resets the counter to zero and stamps the reset date with the
                // current time.
                SentinelApp.WaitFor(() => top.TransactionCount == 0);
                Assert.True(top.TransactionResetDate > DateTime.Now.AddMinutes(-1));
            }
            finally
            {
                top.ScannerUsageThreshold = 0;
            }
        }

        [Fact]
        public void HealthCheckPostsTheUnitsVersionsCounterAndEngine()
        {
            Guid unit = QUATAVOUtility.GetPALIDINUnitKey();
            api.Put("units", unit, new { UnitId = unit });
            TenantDetails tenant = TenantDetailsManager.TenantDetails;
            TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.BASE_EDITION, EnterpriseEndpoint = api.Url, SubscriptionKey = "test-key" };
            SettingsManager.TOPSETTINGS.TransactionCount = 42;
            try
            {
                UVHealthChecker.DoUnitHealthCheck("1.2", "3.4.5", "", Program.ENGINE.EngineType.ToString(), new DateTime(2030, 1, 2));
            }
            finally
            {
                TenantDetailsManager.TenantDetails = tenant;
            }

            JObject health = (JObject)JObject.Parse(File.ReadAllText(Directory.GetFiles(Path.Combine(api.Data, "health", unit.ToString())).Single()))["Health"];
            Assert.Equal(unit.ToString(), (string)health["unitId"]);
            // lifeSpanCounter is the 42 set as TransactionCount; pdVersion is checked against
            // RELEASE_VERSION and acuantVersion against the second argument.
            Assert.Equal(42, (int)health["lifeSpanCounter"]);
            Assert.Equal(Program.RELEASE_VERSION, (string)health["pdVersion"]);
            Assert.Equal("3.4.5", (string)health["acuantVersion"]);
            Assert.Equal("Acuant", (string)health["docEngine"]);
            // LastHealthCheckDate is compared in UTC, against UtcNow less one minute.
            Assert.True(SettingsManager.TOPSETTINGS.LastHealthCheckDate > DateTime.UtcNow.AddMinutes(-1));
        }
    }
}
