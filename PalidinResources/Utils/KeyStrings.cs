namespace PalidinResources.Utils
{
    /// <summary>
    /// Registry names and routes shared by the middleware and the updater.
    /// </summary>
    public static class KeyStrings
    {
        public static readonly string ENTERPRISE_REGISTRY_KEY = @"Software\SolteTo\PALIDIN";
        public static readonly string ENTERPRISE_REGISTRY_KEY_NAME = "PALIDINUnitKey";
        public static readonly string DOC_ENGINE = "DOCENGINE";
        public static readonly string TENANT_ID = "TENANTID";
        public static readonly string MIDDLEWAREROUTE = "doc/router";
    }
}
