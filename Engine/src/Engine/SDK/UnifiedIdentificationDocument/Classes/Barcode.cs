/*
 * Describes a barcode read from a document: a Detail that also records the BarcodeType.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    [Serializable, DataContract(IsReference = true)]
    public class Barcode :Detail
    {
        [DataMember]
        public BarcodeType Type { get; set; }

        public Barcode() {}
		
        /// <summary>
        /// The data argument becomes the base Detail's RegionData. Language is not passed, so it
        /// takes Detail's default of "".
        /// </summary>
        public Barcode(BarcodeType type, DataSource dataSource, string name, string value,byte[] data, Rectangle imageRectangle, DocumentImage sourceImage)
            :base(dataSource, name, value, data, imageRectangle, sourceImage)
        {
            Type = type;
        }
    }
}
