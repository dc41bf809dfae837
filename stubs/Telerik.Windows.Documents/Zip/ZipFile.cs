// Stands in for Telerik.WinControls.Zip.Extensions: zips a folder with System.IO.Compression.
namespace Telerik.WinControls.Zip.Extensions
{
    public static class ZipFile
    {
        public static void CreateFromDirectory(string sourceDirectoryName, string destinationArchiveFileName)
        {
            System.IO.Compression.ZipFile.CreateFromDirectory(sourceDirectoryName, destinationArchiveFileName);
        }
    }
}
