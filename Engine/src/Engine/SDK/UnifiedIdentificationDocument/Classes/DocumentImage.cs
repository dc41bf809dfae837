/*
 * Describes one captured page image: which page, which light source, which image type, the page
 * number and free-text metadata, with the bytes held in the base DocumentBinary.Data.
 */
using System;
using System.Runtime.Serialization;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    [Serializable, DataContract(IsReference = true)]
    public class DocumentImage : DocumentBinary
    {
        [DataMember]
        public PageName PageName { get; set; }
        [DataMember]
        public LightSource LightSource { get; set; }
        [DataMember]
        public ImageType ImageType { get; set; }
        [DataMember]
        public int PageNumber { get; set; }
        [DataMember]
        public string Metadata { get; set; }

        public DocumentImage() { }

        /// <summary>
        /// The data argument is passed to DocumentBinary, so the image bytes end up in the
        /// inherited Data property and not in a field of this class.
        /// </summary>
        public DocumentImage(PageName pageName, LightSource lightSource, ImageType imageType, int pageNumber, byte[] data, string metadata)
            : base(data)
        {
            PageName = pageName;
            LightSource = lightSource;
            ImageType = imageType;
            PageNumber = pageNumber;
            Metadata = metadata;
        }
    }
}
