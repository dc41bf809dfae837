/*
 * Starts the desktop application. Main connects NLog to Sentry, starts the Sentry SDK, turns off
 * DPI scaling and reads the command-line registration options into
 * TenantDetailsManager.AppArg_TenantDetail. It then prepares shared state in a fixed order:
 * imaging registration, folder access, settings migration, profile load and defaults, tenant
 * details and a registry policy. After that it hands control to SingleInstanceController.Run,
 * which shows the main form. Program's static members hold process-wide values such as the theme
 * name, the document engine and the controller. Any failure in that sequence ends in one of two
 * handlers: access denied triggers an elevated restart, and anything else is logged, uploads logs
 * and shows a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using System.Runtime.InteropServices;
using Vintasoft.Imaging;
using DaldaLor.Utils;
using Sentry.NLog;
using NLog;
using Sentry;
using NLog.Config;
using CommandLine;
using CommandLine.Text;
using System.Diagnostics;
using NLog.LayoutRenderers;
using NLog.Layouts;
using System.IO;
using AssureTec.AssureID.SDK;
using AssureTec.AssureID.SDK.Components.Acquire;
using System.Security.Cryptography.X509Certificates;
using AssureTec.AssureID.SDK.Events;
using AssureTec.AssureID.SDK.UI;
using System.Net.Http;
using AssureTec.AssureID.SDK.Components;
using System.Net.Http.Headers;
using AssureTec.AssureID.SDK.Utilities;
using Microsoft.Win32;
using System.Configuration;

namespace DaldaLor
{
    static class Program
    {
        /// <summary>
        /// Created when Program is first used. The platform status handler below closes and
        /// disposes it once the platform reports Operational.
        /// </summary>
        private static readonly AssureIDSession AssureSession = new AssureIDSession();

        /// <summary>
        /// Passed to Sentry as the release and environment of every event.
        /// </summary>
        public static string RELEASE_VERSION = "3.3.1";
        public static string ENVIRONMENT = "Production";
        public static bool SkippedReqdCustomFields { get; set; } = false;
        public static List<Code.Entities.CustomFieldAnswer> CustomFieldAnswers { get; set; } = new List<Code.Entities.CustomFieldAnswer>();

        /// <summary>
        /// ThemeName is the name handed to Telerik's ThemeResolutionService, as
        /// QuatavoPrintViewDialog does. ThemePathName is the relative path of the matching theme
        /// package file.
        /// </summary>
        public static string ThemePathName = "Theme\\FFMetroPurple.tssp";
        public static string ThemeName = "FFMetroPurple";

        /// <summary>
        /// The values mirror the Windows PROCESS_DPI_AWARENESS enumeration and are passed to
        /// SetProcessDpiAwareness as integers, so the numbers must not change.
        /// </summary>
        private enum Process_DPI_Awareness
        {
            Process_DPI_Unaware = 0,
            Process_System_DPI_Aware = 1,
            Process_Per_Monitor_DPI_Aware = 2
        }

        public static SingleInstanceController CONTROLLER;
        public static IDocEngine ENGINE = null;

        /// <summary>
        /// The shcore.dll entry point exists only on Windows 8.1 and later, which is why Main wraps
        /// the call in a catch.
        /// </summary>
        [DllImport("shcore.dll")]
        private static extern int SetProcessDpiAwareness(Process_DPI_Awareness value);

        public static bool ValidCustomFields { get; set; } = false;
        
        public static bool AppArg_ForceRegistration { get; set; }

        // 3.3.0+, registry migration error
        public static Exception MigrationException { get; set; } = null;

        /// <summary>
        /// True when the current process is devenv, the Visual Studio host, as happens when forms
        /// are opened in the designer. Any failure reading the process name yields false.
        /// </summary>
        public static bool InDesignMode
        {
            get
            {
                try
                {
                    return Process.GetCurrentProcess().ProcessName == "devenv";
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Must run before any form is created. With ThrowException, exceptions on the UI
            // thread propagate out of CONTROLLER.Run into the catch blocks at the end of Main
            // instead of showing the default Windows Forms error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

            // Adds a Sentry target to the NLog configuration. Every entry from Trace up becomes a
            // breadcrumb, and Warn and above become Sentry events. InitializeSdk is false because
            // SentrySdk.Init below starts the SDK itself with the DSN, release and environment.
            NLog.LogManager.Configuration.AddSentry(sentryNLogOptions =>
            {
                sentryNLogOptions.Layout = "${message}";
                sentryNLogOptions.BreadcrumbLayout = "${logger}: ${message}";
                sentryNLogOptions.MinimumBreadcrumbLevel = LogLevel.Trace;
                sentryNLogOptions.MinimumEventLevel = LogLevel.Warn;
                sentryNLogOptions.InitializeSdk = false;
                sentryNLogOptions.AttachStacktrace = true;
                sentryNLogOptions.IncludeEventDataOnBreadcrumbs = true;
                sentryNLogOptions.ShutdownTimeoutSeconds = 5;
                sentryNLogOptions.AddTag("logger", "${logger}");
            });

            // Applies the changed configuration to loggers created before this point, so they also
            // write to the Sentry target.
            NLog.LogManager.ReconfigExistingLoggers();

            NLog.Logger logger = NLog.LogManager.GetLogger("file");

            // Disposing the handle at the end of the using block flushes and closes the SDK, so
            // errors logged by the catch handlers below are sent before the process ends.
            using (SentrySdk.Init(o =>
            {
                o.Dsn = Properties.Settings.Default.SentryDsn;
                o.MaxBreadcrumbs = 50;
                o.Debug = true;
                o.StackTraceMode = StackTraceMode.Enhanced;
                o.DiagnosticLevel = SentryLevel.Debug;
                o.Release = RELEASE_VERSION;

                o.Environment = ENVIRONMENT;
            }))
            {
                // Attaches the machine name to every event; the same value goes with the logs
                // uploaded after a critical error.
                SentrySdk.ConfigureScope(scope => {
                    scope.Contexts.Device.Name = System.Environment.MachineName;
                });

                // Marks the process DPI-unaware, so Windows bitmap-scales the forms on high-DPI
                // screens. The empty catch lets startup continue where the entry point is missing.
                try
                {
                    SetProcessDpiAwareness(Process_DPI_Awareness.Process_DPI_Unaware);
                }
                catch (Exception)
                {
                }
                Application.EnableVisualStyles();
                // Selects GDI+ text rendering as the default for controls that support both
                // renderers; like the call above, it must come before the first window.
                Application.SetCompatibleTextRenderingDefault(true);


                try
                {
                    // Starts with an empty edition and Guid.Empty, which the parse callback fills
                    // in. The whole object is replaced by null below if any argument is rejected.
                    TenantDetailsManager.AppArg_TenantDetail = new Code.TenantDetails() { Edition = "", TenantId = Guid.Empty };

                    bool appArgError = false;

                    var parser = new Parser(settings =>
                    {
                        settings.CaseSensitive = false;
                    });

                    (Parser.Default.ParseArguments<ProgramArg>(args))
                    .WithParsed<ProgramArg>(o =>
                        {
                            // Only a true switch is recorded, and it is reset to false below if
                            // any other argument is rejected.
                            if (o.Override == true)
                            {
                                AppArg_ForceRegistration = o.Override;
                                logger.Trace($"CLI - Force Registration is enabled");
                            }

                            // The switch compares exact lowercase text and maps it to the
                            // KeyStrings constants. A missing edition leaves o.Edition null, which
                            // falls to default. For example, -o with a valid tenant but no edition
                            // still counts as an error and discards both the tenant and the
                            // override.
                            switch (o.Edition)
                            {
                                case "enterprise":
                                    TenantDetailsManager.AppArg_TenantDetail.Edition = DaldaLor.Utils.KeyStrings.ENTERPRISE_EDITION;
                                    break;
                                case "base":
                                    TenantDetailsManager.AppArg_TenantDetail.Edition = DaldaLor.Utils.KeyStrings.BASE_EDITION;
                                    break;
                                default:
                                    appArgError = true;
                                    logger.Trace($"CLI - Invalid Edition version: {o.Edition}");
                                    break;
                            }

                            // Tenant is optional here, but when present it must parse as a Guid;
                            // otherwise the whole argument set is rejected.
                            if (!String.IsNullOrWhiteSpace(o.Tenant))
                            {
                                Guid xguid = Guid.Empty;

                                if (Guid.TryParse(o.Tenant, out xguid) == true)
                                    TenantDetailsManager.AppArg_TenantDetail.TenantId = xguid;
                                else
                                {
                                    appArgError = true;
                                    logger.Trace($"CLI - Invalid Tenant Key: {o.Tenant}");
                                }
                            }
                        })
                        .WithNotParsed<ProgramArg>(errs =>
                        {
                            // Parse failures are logged one per error in the library's own wording
                            // and mark the arguments invalid.
                            appArgError = true;
                            SentenceBuilder sentenceBuilder = SentenceBuilder.Create();
                            foreach (var error in errs)
                            {
                                logger.Trace($"CLI - Parsing issue: {sentenceBuilder.FormatError(error)}");
                            }
                        });

                    // Any error throws away all command-line registration input:
                    // AppArg_TenantDetail becomes null rather than the empty default set above.
                    // Any launch that does not name a valid edition therefore ends here.
                    if (appArgError)
                    {
                        TenantDetailsManager.AppArg_TenantDetail = null;
                        AppArg_ForceRegistration = false;
                    }


                    // Created before the steps that follow, because the
                    // UnauthorizedAccessException handler restarts the application through it.
                    CONTROLLER = new SingleInstanceController()
                    {
                        Logger = logger
                    };

                    //4.30.21 - Needed for acquisition screen
                    ImagingGlobalSettings.RegisterImaging(
                    "Sample Registrant",
                    "registrant@licensee.example",
                    "<VINTASOFT_REGISTRATION_CODE>");

                    // Adjusts access on the shared PALIDIN folder under the common application
                    // data path before settings are migrated or loaded.
                    Code.QUATAVOUtility.SetAcl(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PALIDIN");

                    // Must run before LoadGroup. It builds the group-format file from the
                    // single-profile file when the group file is missing, and returns at once when
                    // the group file exists.
                    EnsureSettingsMigrated();

                    // 3.3.0 onwards, instead of one TOPSETTINGS we have multiple profiles
                    SettingsManager.TOPSETTINGS = UVSettingMgr.LoadGroup();
                    // Fills defaults into the loaded profiles and saves the group back.
                    EnsureDefaultAutoUpdateSetting();

                    if (args.Length == 0)
                        logger.Trace("Program.Main - Runninging with empty args");
                    else
                        logger.Trace($"Program.Main - Runninging with args: {string.Join(", ", args)}");

                    // Read after the settings steps and before Run, so
                    // TenantDetailsManager.TenantDetails is set before the main form is created.
                    TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();

                    // Failures inside are logged as warnings and do not stop startup.
                    EnsureNetworkPathRegistryFixApplied(logger);

                    // Blocks until the application exits. Because the controller is
                    // single-instance, a second launch is handed to the running instance and never
                    // builds its own main form.
                    CONTROLLER.Run(args);


                }
                catch (System.UnauthorizedAccessException ex)
                {
                    // Catches access-denied errors from any startup step, and from the running UI,
                    // since those exceptions are rethrown out of Run. After the user confirms the
                    // message, the controller launches an elevated copy and exits this one.
                    logger.Trace(ex, "UnauthorizedAccessException - user needs elevated permissions to access windows resources. Attempting elevated re-start.");
                    System.Windows.Forms.MessageBox.Show("In order to perform important system maintenance tasks, PALIDIN needs to run temporarily " +
                                                     "with elevated permissions. PALIDIN will now re-start, and ask you to approve the Administrator " +
                                                     "permissions. This is a temporary condition, and PALIDIN can be re-started an run as usual " +
                                                     "once maintenance is complete.", "PALIDIN Maintenance - Elevate Permissions", MessageBoxButtons.OK);

                    CONTROLLER.ReStartAsAdmin();
                }
                catch (Exception ex)
                {
                    // Logged at Error level, so it also reaches Sentry as an event before the log
                    // files are uploaded with the unit id and machine name.
                    logger.Error(ex, "Critical error handled, PALIDIN exiting.");
                    DaldaLor.Utils.LogsHelper.UploadLogs(LicenseSettings.GlobalUnitId, System.Environment.MachineName);
                    MessageBox.Show("There has been a critical error and you must re-start the application. [" + ex.Message + "]");
                }
            }
        }

        /// <summary>
        /// Target type for the command-line parser. Edition and Tenant share the registration
        /// group, and Override maps to -o or --override.
        /// </summary>
        class ProgramArg
        {
            /// <summary>
            /// The parser treats options in one group as a set where at least one must appear, so a
            /// command line with neither Edition nor Tenant is a parse error.
            /// </summary>
            [Option(Group = "registration", Required = false)]
            public string Edition
            {
                get;
                set;
            }

            [Option(Group = "registration", Required = false)]
            public string Tenant
            {
                get;
                set;
            }


            [Option('o', "override", Required = false)]
            public bool Override
            {
                get;
                set;
            }
        }

        #region General start up methods

        /// <summary>
        /// Writes the default engine key when none is stored. Any failure is logged and rethrown as
        /// ApplicationException, so Main's general handler reports it.
        /// </summary>
        private static void EnsureEngineKeyMigrated()
        {
            NLog.Logger logger = NLog.LogManager.GetLogger("file");

            try
            {
                if (Code.QUATAVOUtility.GetPALIDINEngineKey() == null)
                    Code.QUATAVOUtility.SetPALIDINEngineKey(enumEngines.Acuant);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error while attempting to configure default document engine registry key.");
                throw new ApplicationException("Error while attempting to configure default document engine registry key: " +
                                                 ex.Message, ex);
            }
        }

        public static void EnsureBaseUnitIntegratedToPortal()
        {
            TenantDetails tenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
            if (tenantDetails.TenantId != null)
            {
                return;
            }
        }

        /// <summary>
        /// Acts only when the platform status changes to Operational; other changes are ignored.
        /// The running session's license key is used to look up a tenant for the engine name passed
        /// as the second argument.
        /// </summary>
        private static void Session_PlatformStatusChanged_Migrate(PlatformStatusEventArgs e)
        {
            if (e.NewPlatformStatus == PlatformState.Operational)
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("file");

                var assureClientId = AssureSession.LicenseInfo.LicenseKey;

                // 4.0 no writing assureid Guid to the registry PALIDIN doesn't have access to
                try
                {
                    var tenantSettings = TenantDetailsManager.GetPALIDINTenantDetails();
                    var tenantId = QUATAVOUtility.GetRalvaZaCustomerByDocEngineKey(assureClientId, "Acuant");
                    // A Guid.Empty result means no tenant was found, and the stored details are
                    // left unchanged.
                    if (tenantId != Guid.Empty)
                    {
                        tenantSettings.TenantId = tenantId;

                        TenantDetailsManager.SavePALIDINTenantDetails(tenantSettings, logger);
                        // Reloads from storage after saving, so the cached TenantDetails matches
                        // what was written.
                        TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
                    }

                    // The session is closed and disposed in both the success and the failure path,
                    // so the platform is released either way.
                    AssureSession.Close();
                    // close platform and stop service
                    AssureSession.Dispose();
                }
                catch (Exception ex)
                {
                    logger.Warn($"AssureId session closed");
                    AssureSession.Close();
                    AssureSession.Dispose();
                }

                
            }
            
        }

        /// <summary>
        /// Converts the single-settings file into the group format. When only the old file exists,
        /// its contents become the profile stored under DefaultProfileName, labelled "Base profile
        /// settings". Seven group-wide values are copied up from it: health check date, local edit
        /// date, scanner threshold, file id, file assigned date, transaction count and reset date.
        /// Errors are wrapped in ApplicationException for Main's general catch.
        /// </summary>
        private static void EnsureSettingsMigrated()
        {
            NLog.Logger logger = NLog.LogManager.GetLogger("file");

            string groupSettingFilePath = System.IO.Path.Combine(DaldaLor.Utils.SettingsManager.AppSettingsFolder, DaldaLor.Utils.SettingsManager.AppSettingFileName_Group);
            string oldSettingFilePath = System.IO.Path.Combine(DaldaLor.Utils.SettingsManager.AppSettingsFolder, DaldaLor.Utils.SettingsManager.AppSettingFileName_Orig);

            try
            {
                // An existing group file means migration has already run, so nothing is
                // overwritten.
                if (System.IO.File.Exists(groupSettingFilePath) == true)
                {
                    logger.Trace($"Group Settings file found at {groupSettingFilePath}.");
                    return;
                }

                logger.Info($"Group Settings file not found at {groupSettingFilePath}.");

                UVSettingsGroup settingGroup = new UVSettingsGroup();
                UVSettings oldSetting = UVSettingMgr.Load();

                oldSetting.ProfileDescription = "Base profile settings";

                settingGroup.LastHealthCheckDate = oldSetting.LastHealthCheckDate;
                settingGroup.LastLocalEditDate = oldSetting.LastLocalEditDate;
                settingGroup.ScannerUsageThreshold = oldSetting.ScannerUsageThreshold;
                settingGroup.SettingsFileAssignedDate = oldSetting.SettingsFileAssignedDate;
                settingGroup.SettingsFileId = oldSetting.SettingsFileId;
                settingGroup.TransactionCount = oldSetting.TransactionCount;
                settingGroup.TransactionResetDate = oldSetting.TransactionResetDate;

                settingGroup.Add(SettingsManager.DefaultProfileName, oldSetting);

                UVSettingMgr.Save(settingGroup, true);
                logger.Info("Group Settings file successfully migrated.");
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error while attempting to migrate settings to group settings format.");
                throw new ApplicationException("Error while attempting to migrate settings to group settings format: " +
                                                 ex.Message, ex);
            }
        }


        //whether auto update is enabled implicitly before 3.2.0. from 3.2.0 onwards, this value is explicit
        static void EnsureDefaultAutoUpdateSetting()
        {
            // Each profile is checked separately. A null EnableAutoUpdate or EnableDuplexCapture
            // becomes true, and a display or report selection of None becomes the standard
            // twelve-field set, each independently. A profile whose report fields are only
            // DocumentNumber keeps that choice, because only None triggers the default.
            foreach (var profile in SettingsManager.TOPSETTINGS.Profiles)
            {
                if (profile.Value.EnableAutoUpdate == null)
                {
                    profile.Value.EnableAutoUpdate = true;
                }
                if (profile.Value.EnableDuplexCapture == null)
                {
                    profile.Value.EnableDuplexCapture = true;
                }
                if (profile.Value.SelectedDisplayFields == EnumUVFields.None)
                {
                    profile.Value.SelectedDisplayFields =
                        EnumUVFields.DocumentNumber |
                        EnumUVFields.ExpirationDate |
                        EnumUVFields.DateOfBirth |
                        EnumUVFields.Fullname |
                        EnumUVFields.Sex |
                        EnumUVFields.Address |
                        EnumUVFields.HeightAndWeight |
                        EnumUVFields.HairAndEye |
                        EnumUVFields.NationalityAndBirthPlace |
                        EnumUVFields.PortraitImage |
                        EnumUVFields.IDFrontImage |
                        EnumUVFields.OtherImages;
                }
                if (profile.Value.SelectedReportFields == EnumUVFields.None)
                {
                    profile.Value.SelectedReportFields =
                        EnumUVFields.DocumentNumber |
                        EnumUVFields.ExpirationDate |
                        EnumUVFields.DateOfBirth |
                        EnumUVFields.Fullname |
                        EnumUVFields.Sex |
                        EnumUVFields.Address |
                        EnumUVFields.HeightAndWeight |
                        EnumUVFields.HairAndEye |
                        EnumUVFields.NationalityAndBirthPlace |
                        EnumUVFields.PortraitImage |
                        EnumUVFields.IDFrontImage |
                        EnumUVFields.OtherImages;
                }
            }

            // Saves the whole group after the loop, even when no profile changed.
            UVSettingMgr.Save(SettingsManager.TOPSETTINGS, false);
        }

        /// <summary>
        /// Sets EnableLinkedConnections to DWORD 1 under each of three policy keys that exists;
        /// OpenSubKey returns null for a missing key, which is skipped. This Windows policy value
        /// shares mapped network drives between a user's elevated and standard sessions. Writing
        /// under HKLM needs admin rights, and the catch turns any failure into a warning so startup
        /// continues.
        /// </summary>
        private static void EnsureNetworkPathRegistryFixApplied(NLog.Logger logger)
        {
            try
            {
                RegistryKey wow64BitEnableLinkedConnectionSubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Policies\\System", true);

                if (wow64BitEnableLinkedConnectionSubKey != null)
                {
                    wow64BitEnableLinkedConnectionSubKey.SetValue("EnableLinkedConnections", 1, RegistryValueKind.DWord);
                }

                RegistryKey wow32BitEnableLinkedConnectionSubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Policies\\System", true);

                if (wow32BitEnableLinkedConnectionSubKey != null)
                {
                    wow32BitEnableLinkedConnectionSubKey.SetValue("EnableLinkedConnections", 1, RegistryValueKind.DWord);
                }

                RegistryKey duelLayerEnableLinkedConnectionSubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\WowAA32Node\\Microsoft\\Windows\\CurrentVersion\\Policies\\System", true);

                if (duelLayerEnableLinkedConnectionSubKey != null)
                {
                    duelLayerEnableLinkedConnectionSubKey.SetValue("EnableLinkedConnections", 1, RegistryValueKind.DWord);
                }
            }
            catch(Exception ex)
            {
                logger.Warn(ex, "Unable to set EnableLinkConnections registry value.");
            }
        }


        #endregion
    }
}
