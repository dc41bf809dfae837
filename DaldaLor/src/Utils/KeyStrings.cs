/*
 * Read-only string constants for edition names, registry paths and value names, the updater task
 * name and a document library path, shared by startup and settings code.
 */
namespace DaldaLor.Utils
{
    public static class KeyStrings
    {
        /// <summary>
        /// Program.Main maps the command-line words "base" and "enterprise" to these constants,
        /// which hold the same lowercase text.
        /// </summary>
        public static readonly string BASE_EDITION = "base";
        public static readonly string ENTERPRISE_EDITION = "enterprise";
        public static readonly string ENT_ONPREMISE_EDITION = "enterprise onpremise";

        public static readonly string ENTERPRISE_REGISTRY_KEY = @"Software\SolteTo\PALIDIN";
        public static readonly string ENTERPRISE_REGISTRY_KEY_NAME = "PALIDINUnitKey";

        public static readonly string DOC_ENGINE = "DOCENGINE";

        public static readonly string TENANT_ID = "TENANTID";
        public static readonly string DOC_ENGINE_KEY = "DOCENGINEKEY";

        public static readonly string UPDATER_TASK_NAME = "PALIDINupdater";
        public static readonly string LIBRARY_PATH = @"C:\Program Files\Acuant\AssureID\library\DocumentLibrary.ats";

        public static readonly string ENTERPRISE_REGISTRY_ENGINE_KEY_NAME = "PALIDINDocEngine";

        //AssureID Library user login password
        public static readonly string DRARIMEX_SAMPLE_PASSWORD = "<LIBRARY_PASSWORD>";
    }
}
