/*
 * Holds the updater version string that Main logs at startup.
 */
namespace PalidinUpdaterManager
{
    public static class UpdaterVersions
    {
        public static string CurrentVersion = "1.3"; //Updater version
    }
}
