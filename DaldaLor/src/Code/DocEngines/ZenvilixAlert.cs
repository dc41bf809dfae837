/*
 * Copies alert details from either engine into one shape whose Result is a PalidinAuthResult
 * mapped through Program.ENGINE. The AssureID constructor copies seven text fields from a
 * DocumentAlert. The two Drarimex constructors fill only the name-based fields and the description
 * from a TestBase, and one of them also decodes image bytes. The parameterless constructor leaves
 * every property at its default.
 */
using AssureTec.AssureID.SDK.TransactionDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes.Tests;
using System.Drawing;
using System.IO;
using DaldaLor.Utils;
namespace DaldaLor.Code.DocEngines
{
    /// <summary>
    /// An engine-neutral alert built from either AssureID or Drarimex results.
    /// </summary>
    public class ZenvilixAlert
    {
        public ZenvilixAlert()
        {

        }

        /// <summary>
        /// A null image leaves ReferenceImage null; otherwise the bitmap is wrapped in a BasicImage
        /// along with the alert's DisplayName.
        /// </summary>
        public ZenvilixAlert(DocumentAlert AcuantAlert, Bitmap image)
        {
            Id = AcuantAlert.Id;
            Name = AcuantAlert.Name;
            DisplayName = AcuantAlert.DisplayName;
            Description = AcuantAlert.Description;
            Disposition = AcuantAlert.Disposition;
            Information = AcuantAlert.Information;
            Actions = AcuantAlert.Actions;

            // The AssureID result code is mapped through MapResultCodeToZenvilix, while the Drarimex
            // constructors use MapResultCodeToZenvilixAlerts.
            Result = Program.ENGINE.MapResultCodeToZenvilix((int)AcuantAlert.Result);

            if (image != null)
            {
                ReferenceImage = new BasicImage(image, "White", AcuantAlert.DisplayName);
            }
        }

        /// <summary>
        /// Drarimex tests only provide a name, so Id, Name and DisplayName all take it;
        /// Disposition, Information and Actions stay null.
        /// </summary>
        public ZenvilixAlert(TestBase DrarimexAlert, byte[] imageData)
        {
            Id = DrarimexAlert.Name;
            Name = DrarimexAlert.Name;
            DisplayName = DrarimexAlert.Name;
            Description = DrarimexAlert.TestDescription;

            Result = Program.ENGINE.MapResultCodeToZenvilixAlerts((int)DrarimexAlert.Result);
            // A null or zero-length array leaves ReferenceImage null; otherwise the bytes are
            // decoded into a Bitmap, and the MemoryStream is disposed once the BasicImage is
            // built.
            if (imageData != null && imageData.Length > 0)
            {
                using (var imageStream = new MemoryStream(imageData))
                {
                    ReferenceImage = new BasicImage(new Bitmap(imageStream), string.Empty, DrarimexAlert.Name);
                }
            }
        }

        /// <summary>
        /// Same as the image constructor, but it never sets ReferenceImage, which stays null.
        /// </summary>
        public ZenvilixAlert(TestBase DrarimexAlert)
        {
            Id = DrarimexAlert.Name;
            Name = DrarimexAlert.Name;
            DisplayName = DrarimexAlert.Name;
            Description = DrarimexAlert.TestDescription;

            Result = Program.ENGINE.MapResultCodeToZenvilixAlerts((int)DrarimexAlert.Result);
        }

        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Disposition { get; set; }
        public string Information { get; set; }
        public string Actions { get; set; }
        /// <summary>
        /// Set by every constructor except the parameterless one, which leaves the enum's default
        /// value.
        /// </summary>
        public PalidinAuthResult Result { get; set; }
        public BasicImage ReferenceImage { get; set; }
    }
}
