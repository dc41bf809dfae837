using System;
using System.IO;
using System.Linq;

namespace DaldaLor.Code
{
    public static class FileName
    {
        /// <summary>
        /// Returns a free name of the form "name(n).ext"; a matching file created within the last 5
        /// seconds is deleted instead and its path is reused.
        /// </summary>
        public static FileInfo NextFileName(string filename)
        {
            int number = 1;
            string directory = Path.GetDirectoryName(filename);
            string onlyFilename = Path.GetFileNameWithoutExtension(filename) + "({0})";
            string extension = Path.GetExtension(filename);
            // The prefix pattern also matches unrelated files starting with the same name; only the
            // exact name or a numbered "name(n).ext" is considered below.
            string searchPattern = Path.GetFileNameWithoutExtension(filename) + "*";
            var existingFiles = Directory.EnumerateFiles(directory, searchPattern);

            if (existingFiles.Any())
            {
                // Reuse a file with the same name that was created in the last few seconds
                string recentFile = filename;
                bool found = false;
                foreach (string existingFile in existingFiles)
                {
                    if (IsSameOrNumbered(Path.GetFileName(existingFile), Path.GetFileNameWithoutExtension(filename), extension)
                        && Math.Abs((File.GetCreationTimeUtc(existingFile) - DateTime.UtcNow).TotalSeconds) < 5d)
                    {
                        recentFile = existingFile;
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    File.Delete(recentFile);
                    return new FileInfo(recentFile);
                }
            }

            // Numbering starts at 1 and goes up one at a time until a name is free, e.g. "a.txt"
            // becomes "a(1).txt", then "a(2).txt".
            while (File.Exists(filename))
            {
                filename = Path.Combine(directory, string.Format(onlyFilename, number++) + extension);
            }
            return new FileInfo(filename);
        }

        private static bool IsSameOrNumbered(string name, string baseName, string extension)
        {
            if (string.Equals(name, baseName + extension, StringComparison.OrdinalIgnoreCase))
                return true;
            string prefix = baseName + "(";
            string suffix = ")" + extension;
            if (name.Length <= prefix.Length + suffix.Length
                || !name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                || !name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                return false;
            return name.Substring(prefix.Length, name.Length - prefix.Length - suffix.Length).All(char.IsDigit);
        }

        static string numberPattern = " ({0})";

        /// <summary>
        /// Returns path unchanged if it is free; otherwise returns the first free "name (n).ext".
        /// </summary>
        public static string NextAvailableFilename(string path)
        {
            // Short-cut if already available
            if (!File.Exists(path))
                return path;

            // If path has extension then insert the number pattern just before the extension and return next filename
            if (Path.HasExtension(path))
                return GetNextFilename(path.Insert(path.LastIndexOf(Path.GetExtension(path)), numberPattern));

            // Otherwise just append the pattern to the path and return next filename
            return GetNextFilename(path + numberPattern);
        }

        /// <summary>
        /// Finds a free index with a doubling search followed by a binary search. This assumes the
        /// existing numbered files form an unbroken run from 1; a gap can return a number lower
        /// than the highest one in use.
        /// </summary>
        static string GetNextFilename(string pattern)
        {
            string first = string.Format(pattern, 1);
            if (first == pattern)
                throw new ArgumentException("The pattern must include an index place-holder", "pattern");

            if (!File.Exists(first))
                return first; // short-circuit if no matches

            int min = 1, max = 2; // min is inclusive, max is exclusive/untested

            // Doubles max until it is free, e.g. with 1 to 5 taken: 2 and 4 exist, 8 does not, so
            // min = 4 and max = 8.
            while (File.Exists(string.Format(pattern, max)))
            {
                min = max;
                max *= 2;
            }

            // Narrows the range until max is the first free index; in the example, pivots 6 and
            // then 5 end with max = 6.
            while (max != min + 1)
            {
                int pivot = (max + min) / 2;
                if (File.Exists(string.Format(pattern, pivot)))
                    min = pivot;
                else
                    max = pivot;
            }

            return string.Format(pattern, max);
        }

        /// <summary>
        /// Ensures filePath exists and returns the target file; returns null when fileName is null
        /// or empty. With fallbackToPersonalFolderOnInvalid, a folder that cannot be created
        /// (empty, invalid or unreachable) is replaced by the Documents folder.
        /// </summary>
        public static FileInfo PrepareDirectoryAndFilename(string filePath, string fileName, bool doNotSuffix = false, bool fallbackToPersonalFolderOnInvalid = false)
        {
            if (fallbackToPersonalFolderOnInvalid)
            {
                try { Directory.CreateDirectory(filePath); }
                catch (Exception) { filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
            }
            if ((string.IsNullOrEmpty(fileName)))
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                return null;
            }

            string fullPathFileName = System.IO.Path.Combine(filePath, fileName);
            if (System.IO.Directory.Exists(filePath))
            {
                if (doNotSuffix)
                {
                    return new FileInfo(fullPathFileName);
                }

                return new FileInfo(FileName.NextAvailableFilename(fullPathFileName));
            }
            else
            {
                System.IO.Directory.CreateDirectory(filePath);
            }

            // When the directory had to be created it holds no files, so the plain name is
            // returned without a suffix.
            return new FileInfo(fullPathFileName);

        }

    }
}
