/*
 * Static helpers for one installation: reading and writing settings under a LocalMachine registry
 * subkey, deciding whether the current user is an administrator or portal administrator, granting
 * folder permissions, launching license activation through cmd.exe, computing a check-digit
 * locator and asking a remote API which tenant owns a license key. The only shared state is the
 * current user's ID and role list, which SetCurrentUser must fill before IsCurrentUserPortalAdmin
 * can return true. RegisterUnit chains GetTenantID, an edition check and a tenant-file write.
 * ActivateLicense chains GetDocEngine, GetDocEngineKey, IsSafeCommandArgument and ExecuteCommand.
 */
using DormeVo;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using NLog;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.AccessControl;
using System.Security.Authentication;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Enterprise;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;
using File = System.IO.File;

namespace DaldaLor.Code
{
    public static class QUATAVOUtility
    {

        /// <summary>
        /// Starts empty, so IsCurrentUserPortalAdmin is false until SetCurrentUser replaces the
        /// list; the list passed there is stored by reference, not copied.
        /// </summary>
        private static List<string> CurrentUserRoles = new List<string>();

        /// <summary>
        /// Public static fields that are not readonly, so any caller can reassign a colour for
        /// every later reader.
        /// </summary>
        public static Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor Color_FAILED = new(204, 0, 0);

        public static Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor
            Color_ATTENTION = new(129, 186, 90);

        public static Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor
            Color_SUCCESS = new(30, 190, 30);

        public static Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor
            Color_UNKNOWN = new(240, 150, 0);

        public static Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor Color_BlueATTENTION = new(7, 160, 225);

        /// <summary>
        /// Lets a result label show its panel through a transparent background, with the rounded
        /// corners of the given shape.
        /// </summary>
        public static void Deco_TransRounded(Telerik.WinControls.UI.RadLabel label, Telerik.WinControls.RoundRectShape shape)
        {
            label.BackColor = System.Drawing.Color.Transparent;
            label.RootElement.Shape = shape;
        }

        /// <summary>
        /// Puts addr1 first, addr2 and city each on a new line, then state, zip and country after
        /// single spaces; an empty or null part is dropped together with its separator. Example:
        /// addr1 "A1", addr2 "", city "C", state "S", zip "Z", country null gives "A1", a line
        /// break, then "C S Z".
        /// </summary>
        public static string FormatAddressWithNewLines(string addr1, string addr2, string city, string state,
            string zip, string country)
        {
            var msgAddress = new StringBuilder();
            // addr1 is appended with no check, so an empty addr1 leaves the result starting with
            // the line break before addr2 or city.
            msgAddress.Append(addr1);
            AddField(msgAddress, addr2, true);
            AddField(msgAddress, city, true);
            AddField(msgAddress, state, false);
            AddField(msgAddress, zip, false);
            AddField(msgAddress, country, false);
            return msgAddress.ToString();
        }

        /// <summary>
        /// The separator goes in only with a non-empty value, so skipped fields never leave blank
        /// lines or double spaces; AppendLine writes Environment.NewLine.
        /// </summary>
        private static void AddField(StringBuilder sb, string val, bool newLine)
        {
            if (!string.IsNullOrEmpty(val))
            {
                if (newLine)
                {
                    sb.AppendLine();
                }
                else
                {
                    sb.Append(" ");
                }

                sb.Append(val);
            }
        }

        private static bool UsersCanWrite(string destinationDirectory)
        {
            // Reads explicit and inherited rules with identities translated to account names, and
            // accepts a rule only if its rights are exactly FullControl and its account name
            // contains "Users" as a substring; a rule granting only Modify does not count.
            if (Directory.GetAccessControl(destinationDirectory).GetAccessRules(true, true, typeof(NTAccount))
                .OfType<FileSystemAccessRule>().Any(r =>
                    r.FileSystemRights == FileSystemRights.FullControl &&
                    r.IdentityReference.Value.Contains("Users")))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the directory already grants a Users account full control, or after
        /// granting it. Returns false if either ACL edit reports no change, and in that case
        /// nothing is written back. Exceptions from reading or writing the ACL reach the caller.
        /// </summary>
        public static bool SetAcl(string destinationDirectory)
        {
            var logger = LogManager.GetLogger("file");
            // Mono has no Windows ACLs (GetAccessControl throws PlatformNotSupportedException): the
            // folder's own permissions decide there, as after the rule below is granted.
            if (Type.GetType("Mono.Runtime") != null)
            {
                return true;
            }
            if (UsersCanWrite(destinationDirectory))
            {
                return true;
            }

            logger.Info("Users cannot write.");
            logger.Info("FIXING - Users cannot write.");

            var writeModify = (FileSystemRights)0;
            writeModify = FileSystemRights.FullControl;
            // The well-known SID of the built-in Users group, given by value so the rule does not
            // depend on the localized group name.
            var sid = new SecurityIdentifier("S-1-5-32-545");
            // The first rule covers the directory itself only; Set removes existing Allow rules
            // for this SID before adding it, rather than adding beside them.
            var accessRule = new FileSystemAccessRule(sid, writeModify,
                InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);
            var dInfo = new DirectoryInfo(destinationDirectory);
            var dSecurity = dInfo.GetAccessControl(AccessControlSections.Access);
            var bModified = false;
            dSecurity.ModifyAccessRule(AccessControlModification.Set, accessRule, out bModified);
            if (!bModified)
            {
                return false;
            }

            var inherits = InheritanceFlags.ObjectInherit;
            inherits = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;

            // The second rule is inherit-only, so it reaches child folders and files without
            // changing the directory's own entry set above.
            accessRule = new FileSystemAccessRule(sid, writeModify,
                inherits, PropagationFlags.InheritOnly, AccessControlType.Allow);
            bModified = false;
            dSecurity.ModifyAccessRule(AccessControlModification.Add, accessRule, out bModified);

            if (!bModified)
            {
                return false;
            }

            // Both edits exist only in dSecurity until this call persists them together.
            dInfo.SetAccessControl(dSecurity);
            logger.Info("FIXED - Users cannot write.");

            return true;
        }

        /// <summary>
        /// Checks the process token's role, so under UAC a non-elevated administrator gets false
        /// here.
        /// </summary>
        public static bool IsCurrentUserElevatedAdmin
        {
            get => CurrentIsUserAdmin(true);
        }

        /// <summary>
        /// Looks the user up in the domain or on the local machine and checks group membership, so
        /// an administrator is found even in a non-elevated process; on Mono it falls back to the
        /// token check.
        /// </summary>
        public static bool IsCurrentUserAdmin
        {
            get => CurrentIsUserAdmin(false);
        }

        /// <summary>
        /// Set only by SetCurrentUser and null until then.
        /// </summary>
        public static string CurrentUserID { get; private set; }

        /// <summary>
        /// Case-sensitive exact match against the roles cached by SetCurrentUser; a null list
        /// passed there makes this getter throw NullReferenceException.
        /// </summary>
        public static bool IsCurrentUserPortalAdmin
        {
            // No lambda here: the class's cached lambdas share one nested type, which also holds
            // one over System.DirectoryServices.AccountManagement types that Mono cannot load.
            get { return CurrentUserRoles.Contains("Administrator") || CurrentUserRoles.Contains("UV-Admin") || CurrentUserRoles.Contains("UV-SuperAdmin"); }
        }

        /// <summary>
        /// Both catch blocks log and rethrow, so a failure reaches the caller as the original
        /// exception rather than as false. Both properties pass the argument explicitly, so the
        /// default value is not used by them.
        /// </summary>
        private static bool CurrentIsUserAdmin(bool checkCurrentRole = true)
        {
            var logger = LogManager.GetLogger("file");
            var userIsAdmin = false;
            try
            {
                using (var identity = WindowsIdentity.GetCurrent())
                {
                    // Mono lacks System.DirectoryServices.AccountManagement, so there the token's
                    // role is checked (root is in the Administrator role).
                    if (checkCurrentRole || Type.GetType("Mono.Runtime") != null)
                    {
                        logger.Trace("_IsCurrentUserAdmin - checkCurrentRole - " + identity.Name);
                        var principal = new WindowsPrincipal(identity);
                        userIsAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
                    }
                    else
                    {
                        logger.Trace("_IsCurrentUserAdmin - IsAdministratorNoCache - " + identity.Name);
                        userIsAdmin = QUATAVOUtility.IsAdministratorNoCache(identity.Name);
                    }
                }
            }
            catch (System.Security.SecurityException e)
            {
                logger.Error(e, "_IsCurrentUserAdmin - Security Exception - Bad Permissions or other windows error");
                throw;
            }
            catch (Exception e)
            {
                logger.Error(e, "_IsCurrentUserAdmin - Other error identifying principal");
                throw;
            }

            logger.Trace($"IsCurrentUserAdmin - {userIsAdmin}");
            return userIsAdmin;
        }

        /// <summary>
        /// Lookup failures do not throw: any exception while finding the user or its groups is
        /// logged and the result is false, as it is when the user is not found.
        /// </summary>
        private static bool IsAdministratorNoCache(string username)
        {
            var logger = LogManager.GetLogger("file");

            // The machine context is the fallback. It is replaced only when the computer is
            // domain-joined and a domain controller answers.
            var pc = new PrincipalContext(ContextType.Machine);
            try
            {
                // Throws ActiveDirectoryObjectNotFoundException on a computer outside a domain,
                // which leaves the machine context in place.
                var inDomain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
                try
                {
                    pc = new PrincipalContext(ContextType.Domain);
                }
                catch (PrincipalServerDownException e)
                {
                    logger.Trace(e, "IsAdministratorNoCache - can't access domain, check local machine instead");
                    pc = new PrincipalContext(ContextType.Machine);
                }
            }
            catch (System.DirectoryServices.ActiveDirectory.ActiveDirectoryObjectNotFoundException e)
            {
                logger.Trace(e, "IsAdministratorNoCache - not in a domain, check local machine instead");
            }
            catch (AuthenticationException e)
            {
                logger.Trace(e, "IsAdministratorNoCache - unknown error with credentials");
            }

            try
            {
                UserPrincipal user = UserPrincipal.FindByIdentity(pc, username);
                if (user != null)
                {
                    // GetAuthorizationGroups includes groups reached through nesting, so
                    // membership through another group counts; any one of the four well-known
                    // administrator SIDs is enough.
                    return user.GetAuthorizationGroups().Any(principal =>
                        principal.Sid.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid) ||
                        principal.Sid.IsWellKnown(WellKnownSidType.AccountDomainAdminsSid) ||
                        principal.Sid.IsWellKnown(WellKnownSidType.AccountAdministratorSid) ||
                        principal.Sid.IsWellKnown(WellKnownSidType.AccountEnterpriseAdminsSid));
                }
                else
                {
                    pc.Dispose();
                }
            }
            catch (Exception e)
            {
                logger.Trace(e, "IsAdministratorNoCache - exception finding principle or groups");
            }

            logger.Warn("IsAdministratorNoCache - failed all checks, assuming false");

            return false;
        }

        /// <summary>
        /// Adds length units to the current local time, and a negative length moves into the past.
        /// Example: Weeks with 2 adds 14 days. An unlisted range returns the current time
        /// unchanged. Months and Years clamp to the last valid day, so the 31st plus one month
        /// lands on the last day of a shorter month.
        /// </summary>
        public static DateTime CalcCutoffDate(EnumRangeType range, int length)
        {
            var currentDate = DateTime.Now;
            var cutoffDate = currentDate;
            switch (range)
            {
                case EnumRangeType.Days:
                    cutoffDate = currentDate.AddDays(length);
                    break;
                case EnumRangeType.Weeks:
                    cutoffDate = currentDate.AddDays(length * 7);
                    break;
                case EnumRangeType.Months:
                    cutoffDate = currentDate.AddMonths(length);
                    break;
                case EnumRangeType.Years:
                    cutoffDate = currentDate.AddYears(length);
                    break;
            }

            return cutoffDate;
        }

        /// <summary>
        /// Reads the unit ID from the enterprise subkey. A missing value gives Guid.Empty, while a
        /// value that is not a GUID string or a missing subkey throws. Every failure, including
        /// this method's own validation errors, reaches the caller as a new
        /// EnterpriseValidationException with the generic registry message and the real cause as
        /// inner exception.
        /// </summary>
        public static Guid GetPALIDINUnitKey()
        {
            var logger = LogManager.GetLogger("file");
            Guid retKey = Guid.Empty;
            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY))
                    {
                        if (key != null)
                        {
                            var keyupdated = key.GetValue(KeyStrings.ENTERPRISE_REGISTRY_KEY_NAME);
                            if (keyupdated != null)
                            {
                                // A non-string value becomes null through the as cast and fails
                                // TryParse, so it is rejected like bad text.
                                if (!Guid.TryParse(keyupdated as string, out retKey))
                                {
                                    throw new EnterpriseValidationException("Unit ID not valid " +
                                                                            keyupdated.ToString());
                                }
                            }
                        }
                        else
                        {
                            logger.Error("Registry key is NULL in GetPALIDINUnitKey");
                            throw new EnterpriseValidationException("Registration key not found " +
                                                                    KeyStrings.ENTERPRISE_REGISTRY_KEY);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error in GetPALIDINUnitKey : " + ex.Message);
                throw new EnterpriseValidationException("Unable to open registry key", ex);
            }

            return retKey;
        }

        /// <summary>
        /// Returns only a non-empty string. A missing value makes ToString throw
        /// NullReferenceException, which the catch wraps in the same way as the explicit
        /// empty-value and missing-subkey cases.
        /// </summary>
        public static string GetDocEngine()
        {
            var logger = LogManager.GetLogger("file");
            var docEngine = "";
            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY))
                    {
                        if (key != null)
                        {
                            docEngine = key.GetValue(KeyStrings.DOC_ENGINE).ToString();
                            if (String.IsNullOrEmpty(docEngine))
                            {
                                throw new EnterpriseValidationException("DOC ENGINE not found " +
                                                                        docEngine);
                            }
                        }
                        else
                        {
                            logger.Error("DOCENGINE could not be found in registery");
                            throw new EnterpriseValidationException("Document Engine not found " +
                                                                    KeyStrings.DOC_ENGINE);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error in GetDocEngine : " + ex.Message);
                throw new EnterpriseValidationException("Unable to open registry key", ex);
            }

            return docEngine;
        }

        /// <summary>
        /// Same contract as GetDocEngine: a non-empty value, or an EnterpriseValidationException
        /// with the cause inside. This catch writes no log entry.
        /// </summary>
        public static string GetTenantID()
        {
            var logger = LogManager.GetLogger("file");
            var tenantId = "";
            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY))
                    {
                        if (key != null)
                        {
                            tenantId = key.GetValue(KeyStrings.TENANT_ID).ToString();
                            if (String.IsNullOrEmpty(tenantId))
                            {
                                throw new EnterpriseValidationException("Tenant ID not found " +
                                                                        tenantId);
                            }
                        }
                        else
                        {
                            logger.Error("Tenant ID could not be found in registery");
                            throw new EnterpriseValidationException("Tenant ID not found " +
                                                                    KeyStrings.DOC_ENGINE);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new EnterpriseValidationException("Unable to open tenant id", ex);
            }

            return tenantId;
        }

        /// <summary>
        /// Runs only when the tenant ID parses as a GUID and otherwise returns silently. Errors
        /// while reading the tenant ID propagate, because GetTenantID is called outside any try.
        /// </summary>
        public static void RegisterUnit()
        {
            var logger = LogManager.GetLogger("file");

            //ask server if license is enterprise or base.
            Guid acuantId = Guid.Empty;
            if (Guid.TryParse(GetTenantID(), out acuantId))
            {
                var engineService = new EngineService("");
                var isEnterprise = engineService.CheckUnitEdition(acuantId);
                // A null result means the edition could not be determined; the user is told and no
                // tenant file is written.
                if (isEnterprise == null)
                {
                    MessageBox.Show("There was an error validating the unit.", "Invalid unit",
                        MessageBoxButtons.OK);
                    return;
                }

                string editionStr;

                if (isEnterprise == true)
                {
                    editionStr = KeyStrings.ENTERPRISE_EDITION;
                }
                else
                {
                    editionStr = KeyStrings.BASE_EDITION;
                }

                // Only TenantId and Edition are changed, so every other field keeps whatever
                // GetPALIDINTenantDetails returned.
                var tenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
                tenantDetails.TenantId = acuantId;
                tenantDetails.Edition = editionStr;

                try
                {
                    // A write failure is logged and the logs are uploaded, but the exception does
                    // not leave this method, so the caller cannot tell that registration failed.
                    TenantDetailsManager.WriteTenantFile(tenantDetails);
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "Error Registering TenantID");
                    LogsHelper.UploadLogs(LicenseSettings.GlobalUnitId, Environment.MachineName);
                }
            }
        }

        /// <summary>
        /// Returns once the activator has been launched, not after it finishes, because
        /// ExecuteCommand does not wait; true means the command was started. Any exception is
        /// logged, the application is asked to exit and the method still returns false.
        /// </summary>
        public static bool ActivateLicense()
        {
            var logger = LogManager.GetLogger("file");

            try
            {
                // Only the last four characters of the key reach the log.
                logger.Info($"Activating engine with key [" + MaskSecret(GetDocEngineKey()) + "]");
                // Compares against the upper-cased enum name with case-sensitive Equals, so the
                // registry value must already be upper case. Each call reads the registry again.
                if (GetDocEngine().Equals(enumEngines.Acuant.ToString().ToUpper()))
                {
                    var engineKey = GetDocEngineKey();
                    // The key is pasted into a cmd.exe line, so it is screened for shell
                    // metacharacters first; a null key passes and concatenates as empty.
                    if (!IsSafeCommandArgument(engineKey))
                    {
                        logger.Error("Engine key contains characters that are not allowed in a command");
                        return false;
                    }

                    ExecuteCommand(@"""C:\Program Files\Acuant\AssureID\bin\AssureTec.AssureID.LicenseActivator.exe"" /a "
                                   + engineKey + " /silent ");

                    return true;
                }
                else if (GetDocEngine().Equals(enumEngines.SHARESOFT.ToString().ToUpper()))
                {
                    var engineKey = GetDocEngineKey();
                    if (!IsSafeCommandArgument(engineKey))
                    {
                        logger.Error("Engine key contains characters that are not allowed in a command");
                        return false;
                    }

                    ExecuteCommand(@"""C:\Program Files (x86)\Document Engine\LicenseManagement.exe"""
                                   + " /s /url https://listmanager.ap-id.net/Licensing/ /a " + engineKey);
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error in ActivateLicense : " + ex.Message);
                Application.Exit();
            }

            return false;
        }

        /// <summary>
        /// Accepts null and any text free of cmd.exe metacharacters, double quotes, parentheses and
        /// line breaks, while spaces are allowed. Example: "AB12-CD34" passes, and "AB12&amp;CD34"
        /// fails on the ampersand.
        /// </summary>
        private static bool IsSafeCommandArgument(string value)
        {
            return value == null ||
                   value.IndexOfAny(new[] { '&', '|', '<', '>', '^', '%', '"', '(', ')', '\r', '\n' }) < 0;
        }

        /// <summary>
        /// Null, empty and keys of four characters or fewer all become "****", so a short key is
        /// never shown whole. Otherwise the last four characters survive: "ABCDEFGH" becomes
        /// "****EFGH".
        /// </summary>
        private static string MaskSecret(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= 4)
            {
                return "****";
            }

            return "****" + value.Substring(value.Length - 4);
        }

        /// <summary>
        /// Runs the text through cmd.exe /c with a hidden window and returns at once; the process
        /// is not awaited and its exit code is never read.
        /// </summary>
        public static void ExecuteCommand(string command)
        {
            Process processDll = new Process();

            ProcessStartInfo proc = new ProcessStartInfo();
            proc.FileName = "cmd.exe";
            proc.Arguments = "/c " + command;
            processDll.StartInfo = proc;

            processDll.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processDll.Start();
        }

        /// <summary>
        /// Wraps the command in double quotes after -Command, so a command containing a double
        /// quote ends that argument early. Like ExecuteCommand, it starts the process and returns
        /// without waiting.
        /// </summary>
        public static void ExecuteCommandPs(string command)
        {
            ProcessStartInfo proc = new ProcessStartInfo();
            proc.FileName = "powershell.exe";
            proc.Arguments = "-Command " + "\"" + command + "\"";
            proc.UseShellExecute = false;
            proc.RedirectStandardOutput = true;

            Process p = new Process();
            p.StartInfo = proc;
            p.Start();
        }

        /// <summary>
        /// Has four outcomes: the stored string, an empty string when the value is missing, a fixed
        /// literal when the subkey is missing, and null after an exception once a message box has
        /// been shown. A non-string value yields null through the as cast.
        /// </summary>
        public static string GetDocEngineKey()
        {
            var logger = LogManager.GetLogger("file");
            var retKey = "";
            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY))
                    {
                        if (key != null)
                        {
                            var keyupdated = key.GetValue(KeyStrings.DOC_ENGINE_KEY);
                            if (keyupdated != null)
                            {
                                retKey = keyupdated as string;
                            }
                        }
                        else
                        {
                            logger.Error("Registry key is NULL in DocEngineKey");
                            return "ACUANT";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error in DocEngineKey : " + ex.Message);
                MessageBox.Show("There was a problem reasing the engine key, please contact support.", "Engine key",
                    MessageBoxButtons.OK);
                return null;
            }

            return retKey;
        }

        /// <summary>
        /// Stores both values by reference; it must run before any portal-admin check can return
        /// true.
        /// </summary>
        public static void SetCurrentUser(List<string> roles, string id)
        {
            CurrentUserID = id;
            CurrentUserRoles = roles;
        }

        /// <summary>
        /// Needs the subkey to exist already and to open for writing. Every failure, including the
        /// missing-subkey case, surfaces as EnterpriseValidationAccessException with the cause
        /// inside.
        /// </summary>
        public static void SetPALIDINUnitKey(Guid unitId)
        {
            var logger = LogManager.GetLogger("file");
            logger.Info($"Setting Unit ID {unitId}");

            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY, true))
                    {
                        if (key != null)
                        {
                            key.SetValue(KeyStrings.ENTERPRISE_REGISTRY_KEY_NAME, unitId.ToString());
                        }
                        else
                        {
                            throw new EnterpriseValidationException("Registration key not found" +
                                                                    KeyStrings.ENTERPRISE_REGISTRY_KEY);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "SetPALIDINUnitKey - Unable to write to registry.");
                throw new EnterpriseValidationAccessException("Unable to write registry key", ex);
            }
        }

        /// <summary>
        /// Stores the engine as its integer value, which GetPALIDINEngineKey unboxes back into the
        /// enum. EnterpriseValidationException passes through unchanged, and any other failure
        /// becomes EnterpriseValidationAccessException.
        /// </summary>
        public static void SetPALIDINEngineKey(enumEngines engine)
        {
            var logger = LogManager.GetLogger("file");
            logger.Info("Setting Unit Engine Type " + engine.ToString());
            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    var key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY, true);
                    if (key == null)
                    {
                        // Reached only when the enterprise subkey is absent: a subkey named by the
                        // engine value-name constant is created here, and the value is written
                        // into it.
                        key = baseKey.CreateSubKey(KeyStrings.ENTERPRISE_REGISTRY_ENGINE_KEY_NAME, true);
                    }

                    if (key != null)
                    {
                        key.SetValue(KeyStrings.ENTERPRISE_REGISTRY_ENGINE_KEY_NAME, (int)engine);
                    }
                    else
                    {
                        throw new EnterpriseValidationException(
                            "Unable to write Engine registry key - CreateKey returned null");
                    }
                }
            }
            catch (EnterpriseValidationException ex)
            {
                logger.Error(ex, "SetPALIDINEngineKey - " + ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "SetPALIDINEngineKey - Unable to write to registry.");
                throw new EnterpriseValidationAccessException("Unable to write registry key", ex);
            }
        }

        /// <summary>
        /// Returns null only when the subkey is missing. A missing value unboxes null into the enum
        /// and throws NullReferenceException, and a value that is not a boxed int fails the cast;
        /// both are logged and rethrown.
        /// </summary>
        public static enumEngines? GetPALIDINEngineKey()
        {
            var logger = LogManager.GetLogger("file");

            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    var key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY);
                    if (key == null)
                    {
                        return null;
                    }
                    else
                    {
                        return (enumEngines)key.GetValue(KeyStrings.ENTERPRISE_REGISTRY_ENGINE_KEY_NAME);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "GetPALIDINEngineKey - " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Takes nine characters from index 9 of the upper-cased string, which for a hyphenated
        /// GUID is the second group, a hyphen and the third group, and appends a Luhn-style check
        /// digit. Needs at least 18 characters, or Substring throws.
        /// </summary>
        public static string GenerateDocumentLocator(string baseGuid)
        {
            var code = baseGuid.ToUpper().Substring(9, 9);

            int checkDigitsValue = 0;
            var chars = code.ToCharArray();
            var alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ*@#";

            for (int i = 0; i < chars.Length; i++)
            {
                int num;
                // Digits keep their value. Letters map A=10 to Z=35, and '*', '@', '#' map to 36
                // to 38; any other character, such as the hyphen, gives IndexOf -1 and so 9.
                if (!int.TryParse(chars[i].ToString(), out num))
                {
                    num = alphabet.IndexOf(chars[i]) + 10;
                }

                // Doubles the value at odd positions, as in the Luhn scheme.
                if (i % 2 != 0)
                {
                    num *= 2;
                }

                // Adds the tens back onto the ones, so 22 becomes 2 + 2 = 4 and 13 becomes 4.
                num = (num % 10) + (num / 10);
                checkDigitsValue += num;
            }

            // Picks the digit that brings the sum to a multiple of 10. For code "1A2B-3C4D" the
            // terms are 1, 2, 2, 4, 9, 6, 3, 8, 4, summing to 39, so the digit is 1 and the result
            // is "1A2B-3C4D-1"; a sum of 40 gives 0 because of the outer modulo.
            var checkDigit = (10 - (checkDigitsValue % 10)) % 10;

            return string.Format("{0}-{1}", code, checkDigit);
        }

        /// <summary>
        /// Guid.Empty stands for every non-answer: a transport failure, no match (204), several
        /// matching tenants (409) or any other status. Only exceptions propagate, after being
        /// stored in Program.MigrationException.
        /// </summary>
        public static Guid GetRalvaZaCustomerByDocEngineKey(string licenseKey, string engine)
        {
            var logger = LogManager.GetLogger("file");

            try
            {
                var request = new RestRequest("api/units/customer/" + licenseKey + "/" + engine);

                var response = FFDataAPIService.SendFFAPIRequest<Customer>(request);

                // RestSharp marks a response Completed whenever an HTTP answer arrived, including
                // error codes, so those are sorted out by status code below.
                if (response.ResponseStatus != ResponseStatus.Completed)
                {
                    logger.Error("Cannot access RalvaZa API in GetRalvaZaCustomerByAcuantKey: " +
                                 response.ErrorMessage);
                    return Guid.Empty;
                }

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // match
                    return response.Data.TenantId;
                }
                else if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    // no match
                    logger.Error("GetRalvaZaCustomerByDocEngineKey - no tenant match for " + MaskSecret(licenseKey) +
                                 " - Document Engine: " + engine);
                    return Guid.Empty;
                }
                else if (response.StatusCode == HttpStatusCode.Conflict)
                {
                    // the key is associated with multiple tenants
                    logger.Error("GetRalvaZaCustomerByDocEngineKey - multiple tenant matches for " + MaskSecret(licenseKey) +
                                 "  - Document Engine: " + engine);
                    return Guid.Empty;
                }
                else
                {
                    logger.Error("GetRalvaZaCustomerByAcuantKey failed " +
                                 response.StatusDescription + " - " + response.Content);
                    return Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error during GetRalvaZaCustomerByAcuantKey " + ex.Message);
                Program.MigrationException = ex;
                throw;
            }
        }
    }
}
