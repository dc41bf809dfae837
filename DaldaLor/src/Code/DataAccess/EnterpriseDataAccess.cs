/*
 * Sends a scanned document to the remote document service in three steps: it posts the record and
 * gets back a server-assigned id, uploads the selected images against that id, and then calls a
 * finalize endpoint. Only insertion is supported here. Every other data-access member throws
 * NotSupportedException. Failures are reported by throwing, so a caller that reaches the end of
 * the insert always gets true. The caller's HistoryDocument is changed before it is sent, because
 * its class name is filled in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Drawing;
using DormeVo;
using RestSharp;
using DaldaLor.Code.Entities;
using NLog;

using System.IO;
using LiteDB;
using DaldaLor.Utils;
using Newtonsoft.Json;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Enterprise;

namespace DaldaLor.Code.DataAccess
{
    /// <summary>
    /// Remote implementation of IDataAccess, used by UVDBMgr in enterprise mode or as a secondary
    /// copy of a local insert.
    /// </summary>
    public class EnterpriseDataAccess : IDataAccess
    {
        // 1. Send the document information, get back an ID from the server
        //--> if the response was OK, queue up a call to upload Images
        //lastly, once that function gets done, we need to close the transaction

        bool IDataAccess.InsertTransaction(HistoryDocument historyDocument)
        {
            // The unit key goes into the unit_id query parameter, so the server can tell which
            // installation sent the record.
            Guid unitKey = QUATAVOUtility.GetPALIDINUnitKey();

            // GetValueOrDefault sends 0 as tenant_id when no tenant id is set.
            RestRequest request = new RestRequest($"api/documents/xact?tenant_id={TenantDetailsManager.TenantId.GetValueOrDefault()}&unit_id={unitKey}", Method.Post);
            // This writes to the caller's object, e.g. type "ID Card" with issue "B" becomes "ID
            // Card (B)".
            historyDocument.DocumentClassName = historyDocument.DocumentTypeName + " (" + historyDocument.DocumentTypeIssue + ")";
            request.AddJsonBody(historyDocument);

            var response = FFDataAPIService.SendFFAPIRequest(request);
            // A transport failure, where no HTTP answer arrived, is kept apart from an HTTP error
            // status and is rethrown with the underlying exception attached.
            if(response.ResponseStatus != ResponseStatus.Completed)
            {
                Logger.Log(LogLevel.Error, response.ErrorException, "Cannot access PALIDIN Document endpoint " + response.ErrorMessage);
                throw new EnterpriseValidationException("Cannot access PALIDIN Document endpoint: " + response.ErrorMessage, response.ErrorException);
            }

            // Any status other than 200 counts as failure, even another 2xx. A 400 means the unit
            // is not set up in the portal, a 409 means a licensing problem, and anything else
            // gives a generic message.
            if(response.StatusCode != HttpStatusCode.OK)
            {
                Logger.Log(LogLevel.Fatal, $"Error contacting PALIDIN Document endpoint: {response.StatusCode}::{response.Content}");
                if(response.StatusCode == HttpStatusCode.BadRequest)
                {
                    throw new ApplicationException("Before you can use a new installation of PALIDIN Enterprise Edition you must configure the unit in the FraudFighter Portal. Please contact your System Administrator.");
                }else if(response.StatusCode == HttpStatusCode.Conflict)
                {
                    throw new ApplicationException($"There appears to be an error with this unit's licensing. Please contact your System Administrator: {response.StatusCode}::{response.Content}");
                }
                else
                {
                    throw new ApplicationException($"Error contacting PALIDIN Document endpoint: {response.StatusCode}::{response.Content}");
                }
            }

            // The response body is read back as a HistoryDocument only to get the server's
            // PalidinDocumentId for the image and finalize calls.
            HistoryDocument serverDoc = JsonConvert.DeserializeObject<HistoryDocument>(response.Content);

            // Uploads are gathered as deferred actions and run afterwards in the order queued:
            // portrait, then front image, then the rest.
            Queue<Action> imgList = new Queue<Action>();
            // Each image group is sent only when the document has images and its HistoryFields
            // flag is set.
            if(historyDocument.Images.Any() && SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.PortraitImage))
            {
                // Only the first image named "Photo" counts as the portrait.
                var portrait = historyDocument.Images.FirstOrDefault(i => i.Name == "Photo");
                if(portrait != null && portrait.Bmp != null)
                {
                    string encImage = ConvertImageToBase64(portrait);
                    imgList.Enqueue(() => ImagesDataAccess.PostImage(serverDoc.PalidinDocumentId.GetValueOrDefault(), portrait.Name, encImage));
                }
            }

            if (historyDocument.Images.Any() && SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.IDFrontImage))
            {
                // The first front-white image is posted under the fixed name "FrontWhite",
                // whatever its own Name is.
                var main = historyDocument.Images.FirstOrDefault(i => i.IsFrontWhite);
                if (main != null && main.Bmp != null)
                {
                    string encImage = ConvertImageToBase64(main);
                    imgList.Enqueue(() => ImagesDataAccess.PostImage(serverDoc.PalidinDocumentId.GetValueOrDefault(), "FrontWhite", encImage));
                }
            }

            if (historyDocument.Images.Any() && SettingsManager.SETTINGS.HistoryFields.HasFlag(EnumUVFields.OtherImages))
            {
                // Any image that is front-white or named "Photo" is left out here, so enabling all
                // three flags does not upload the portrait or front image twice.
                foreach(var img in historyDocument.Images.Where(i => !i.IsFrontWhite && i.Name != "Photo" && i.Bmp != null))
                {
                    string encImage = ConvertImageToBase64(img);
                    imgList.Enqueue(() => ImagesDataAccess.PostImage(serverDoc.PalidinDocumentId.GetValueOrDefault(), img.Name, encImage));
                }
            }

            // Uploads run one at a time on this thread. An exception from PostImage stops the
            // remaining uploads and the finalize call.
            while(imgList.Count > 0)
            {
                Action nextImage = imgList.Dequeue();
                nextImage();
            }

            // Finalizing closes the server transaction once every queued image has been posted.
            request = new RestRequest($"api/documents/xact/finalize/{serverDoc.PalidinDocumentId.GetValueOrDefault()}", Method.Post)
            {
                RequestFormat = DataFormat.Json
            };
            response = FFDataAPIService.SendFFAPIRequest(request);

            if (TenantDetailsManager.IsEnterprise)
            {
                // The server id is kept as a string in EnterpriseInfo only when the tenant is in
                // enterprise mode.
                EnterpriseInfo.PalidinDocumentId = serverDoc.PalidinDocumentId.ToString();
            }

            return true;
        }

        /// <summary>
        /// Redraws the bitmap at its own size into a new Bitmap, PNG-encodes it in memory and
        /// returns the bytes as Base64. On any exception it logs the error and returns null.
        /// </summary>
        private string ConvertImageToBase64(BasicImage image)
        {
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    Bitmap bmp = new Bitmap(image.Bmp, new Size(image.Bmp.Width, image.Bmp.Height));
                    bmp.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error while trying to convert image to Base64: ", ex);
                return null;
            }
        }

        /// <summary>
        /// The enterprise store keeps no local templates or history, so the query, template and
        /// purge members all reject the call.
        /// </summary>
        List<HistoryDocument> IDataAccess.GetHistoryDocuments(ExportTemplate template, DateTime start, DateTime end)
        {
            throw new NotSupportedException();
        }

        bool IDataAccess.DeleteExportTemplateById(string id)
        {
            throw new NotSupportedException();
        }

        ExportTemplate IDataAccess.GetExportTemplateById(string id)
        {
            throw new NotSupportedException();
        }

        List<ExportTemplate> IDataAccess.GetExportTemplates()
        {
            throw new NotSupportedException();
        }

        int IDataAccess.PurgeTransactionData(int historyNumber, Enums.EnumRangeType rtype)
        {
            throw new NotSupportedException();
        }

        bool IDataAccess.UpsertExportTemplate(ExportTemplate t)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// One NLog logger named after this class, shared by the insert and conversion paths.
        /// </summary>
        protected NLog.Logger Logger { get; set; } = NLog.LogManager.GetCurrentClassLogger();
    }
}
