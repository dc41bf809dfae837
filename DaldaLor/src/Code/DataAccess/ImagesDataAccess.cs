using System;
using System.Net;
using NLog;
using RestSharp;
using DaldaLor.Code.Enterprise;

namespace DaldaLor.Code.DataAccess
{
    /// <summary>
    /// Uploads the images of a transaction the portal has stored, one call per image, to the
    /// document image endpoint the middleware uses as well.
    /// </summary>
    public static class ImagesDataAccess
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Sends one PNG (Base64) as the image of that class of the server document. A failed upload
        /// throws, which stops the remaining uploads and the finalize call.
        /// </summary>
        public static void PostImage(Guid docId, string imageName, string base64Png)
        {
            // The image could not be encoded (already logged); there is nothing to send.
            if (string.IsNullOrEmpty(base64Png))
            {
                Logger.Warn($"Image {imageName} of document {docId} not sent: no image data.");
                return;
            }

            RestRequest request = new RestRequest($"doc/router/api/v2/documents/{docId}/image/{Uri.EscapeDataString(imageName)}", Method.Post)
            {
                AlwaysMultipartFormData = true
            };
            request.AddFile("image", Convert.FromBase64String(base64Png), imageName + ".png", "image/png");
            request.AddParameter("documentId", docId.ToString());
            request.AddParameter("imageClass", imageName);

            RestResponse response = FFDataAPIService.SendFFAPIRequest(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                Logger.Error($"Error uploading image {imageName} of document {docId}: {response.StatusCode}::{response.Content}");
                throw new ApplicationException($"Error uploading image {imageName}: {response.StatusCode}::{response.Content}");
            }
        }
    }
}
