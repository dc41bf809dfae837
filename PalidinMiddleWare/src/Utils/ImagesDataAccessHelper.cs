// Ignore Spelling: Decompressing

using System;
using System.Collections.Generic;
using System.IO;
using PalidinResources.Utils;
using PalidinResources.Database;
using PalidinResources.Models;
using System.Collections.Concurrent;
using RestSharp;
using System.Net.Http;
using PalidinMiddleWare.DB;
using Ionic.Zip;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Drawing;

namespace PalidinMiddleWare.Utils
{
    /// <summary>
    /// Unpacks password-protected zipped images from per-folder queues and uploads each one. Files
    /// are deleted only once the upload and its validation both succeed.
    /// </summary>
    public class ImagesDataAccessHelper
    {
        private static DataDogLogger loggerDog = new DataDogLogger("PALIDIN-Middleware");

        /// <summary>
        /// Walks each subfolder of the zip folder, extracts each .zip, reads the base64 text it
        /// holds, posts the bytes, then cleans up. A failure on one file or folder is logged and
        /// the loop moves on. A failure before the loop, such as a missing zip folder making
        /// GetDirectories throw, is only logged by the outer catch.
        /// </summary>
        public static void ExtractImage(string endpoint, string password, LogWriterMW writer)
        {
            try
            {

                // Specify the path to the zip file
                var documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The second argument starts with a backslash, so Path.Combine returns it
                // unchanged and the concatenation yields Documents\Palidin\ImagesZip.
                string zipPath = documentsPath + Path.Combine(documentsPath, "\\Palidin\\ImagesZip");

                // Specify the path to extract the contents of the zip file
                string extractPath = documentsPath + Path.Combine(documentsPath, "\\Palidin\\ImagesExtract");

                // Check if the extraction directory exists, create it if it doesn't
                if (!Directory.Exists(extractPath))
                {
                    Directory.CreateDirectory(extractPath);
                }

                writer.LogWrite($"[Uploading Images] Started decompressing of images");
                loggerDog.LogInfo($"[INFO] [Uploading Images] Started decompressing of images");
                foreach(var dir in Directory.GetDirectories(zipPath))
                {
                    try
                    {
                        foreach (var file in Directory.EnumerateFiles(dir, "*.zip"))
                        {
                            // The file name without its .zip extension, for example
                            // "D1_Front_Color01".
                            string fileName = Path.GetFileNameWithoutExtension(Path.GetFileName(file));

                            try
                            {
                                writer.LogWrite("[Uploading Images] Image: " + fileName);
                                loggerDog.LogInfo("[INFO] [Uploading Images] Image: " + fileName);

                                // The untrimmed name is kept because the extracted text file is
                                // named after it.
                                string tmpFileName = fileName;

                                // Drops the last two characters: "D1_Front_Color01" becomes
                                // "D1_Front_Color".
                                if (fileName.Length > 2)
                                {
                                    fileName = fileName.Remove(fileName.Length - 2);
                                }
                                string[] image = fileName.Split('_');

                                string documentId = image[0];
                                // A name with no underscore has no second part, so this throws and
                                // the inner catch skips the file.
                                string numPage = image[1];
                                string imageType = "";


                                if (image.Length > 2)
                                {
                                    imageType = image[2];
                                }

                                string imgClass = numPage + "_" + imageType;

                                // A name such as "D1_Photo01" gives "Photo_" since it has no third
                                // part; the trailing underscore is stripped to "Photo".
                                if (imgClass == "Photo_")
                                {
                                    imgClass = "Photo";
                                }
                                // UnzipFile only logs its own errors. If extraction fails, the
                                // ReadAllText below throws because the .txt file is missing, and
                                // the zip is left in place.
                                UnzipFile(file, password, extractPath);

                                
                                string newImage = Path.Combine(extractPath, tmpFileName + ".txt");
                                string zip = file;
                                // The extracted file must hold base64 text; otherwise
                                // FromBase64String throws and the file is skipped.
                                byte[] bytes = Convert.FromBase64String(File.ReadAllText(newImage));

                                // On a failed upload both files stay on disk, so a later run
                                // retries them.
                                if (PostImage(endpoint, documentId, imgClass, bytes, writer, fileName))
                                {
                                    DeleteZipAndTxtFile(zip, newImage);
                                }

                                Console.WriteLine("");
                            }
                            catch (Exception)
                            {
                                writer.LogWrite("[Uploading Images] Error on Image: " + fileName + ", there was a problem uploading the image, proceeding to the nex on thel ist");
                                loggerDog.LogInfo("[ERROR] [Uploading Images] Error on Image: " + fileName + ", there was a problem uploading the image, proceeding to the nex on thel ist");
                                continue;
                            }
                        }
                        // Only top-level files are counted; an emptied folder is removed together
                        // with any subfolders.
                        if(Directory.GetFiles(dir).Length == 0)
                        {
                            Directory.Delete(dir, true);
                        }
                    }
                    catch (Exception)
                    {
                        writer.LogWrite("[Uploading Images] Error on subdirectory: " + dir + ", there was a problem uploading the image, proceeding to the nex on thel ist");
                        loggerDog.LogInfo("[ERROR] [Uploading Images] Error on subdirectory: " + dir + ", there was a problem uploading the image, proceeding to the nex on thel ist");
                        continue;
                    }
                }            
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                loggerDog.LogError("[ERROR] [Uploading Images] " + ex.Message);
            }
        }

        /// <summary>
        /// Extracts every entry with the given password. Existing files are kept, so a .txt left
        /// from an earlier run is reused, not replaced.
        /// </summary>
        private static void UnzipFile(string filePath, string password, string extractPath)
        {
            try
            {
                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(filePath))
                {
                    zip.Password = password;
                    zip.ExtractAll(extractPath,ExtractExistingFileAction.DoNotOverwrite);
                }


            }
            catch (Exception e)
            {
                Console.WriteLine($"Error unzipping file {filePath}: {e.Message}");
                loggerDog.LogError("[ERROR] [Uploading Images] Error unzipping file " + filePath + ": " + e.Message);
            }

        }

        /// <summary>
        /// Makes up to three rounds of posting the bytes and then validating the returned image id.
        /// An empty id, an empty validation result or "Fail" each use up one round. The calls block
        /// on .Result, and any exception they throw goes straight to the caller.
        /// </summary>
        public static bool PostImage(string endpoint, string documentId, string imgClass, byte[] imageBytes, LogWriterMW writer, string fileName)
        {
            string imageId = "";

            ApiDataAccess api = new ApiDataAccess(endpoint);
            int maxAttempts = 3;
            int attempts = 0;
            while (attempts < maxAttempts)
            {

                        imageId = api.PostImageByte(documentId, imgClass, imageBytes).Result.ToString();

                        if (string.IsNullOrEmpty(imageId))
                        {
                            writer.LogWrite($"[Uploading Images] [PostImage] Failed Attempt {attempts + 1} to post image {fileName}.");
                            attempts += 1;
                        }
                        else
                        {
                            string validationResult = api.ValidateImageApi(imageId).Result.ToString();
                            // A validation call counts toward the same three rounds as the post
                            // itself, so each round posts the image again.
                            if (string.IsNullOrEmpty(validationResult) || validationResult == "Fail")
                            {
                                writer.LogWrite($"[Uploading Images] [PostImage] Failed Attempt {attempts + 1} to validate image {fileName}.");
                                attempts += 1;
                            }
                            else
                            {
                                writer.LogWrite($"[Uploading Images] [PostImage] Successful Attempt {attempts + 1} to upload image {fileName}.");
                                return true;
                            }
                        }

            }

            if (attempts >= maxAttempts)
            {
                writer.LogWrite("[Uploading Images] [PostImage] Max attempts reached without successful image upload " + fileName + ".");
                loggerDog.LogError("[ERROR] Max attempts reached without successful image upload " + fileName + ".");
                return false;

            }
            return false;

        }

        /// <summary>
        /// Each path is checked first, so either file may already be gone.
        /// </summary>
        public static void DeleteZipAndTxtFile(string zipPath, string txtPath)
        {
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }

            if (File.Exists(txtPath))
            {
                File.Delete(txtPath);
            }
        }

    }
}
