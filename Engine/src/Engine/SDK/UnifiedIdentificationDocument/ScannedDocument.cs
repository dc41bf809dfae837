/*
 * Holds the raw input of one scan before processing: captured images, scanner type, reader name
 * and serial number, a per-scan Guid and extra data items. IsValid checks that the input is
 * consistent and collects a readable reason for every rule that fails. Copy makes an independent
 * duplicate by serializing to memory and reading it back.
 */
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using System.Runtime.Serialization;

namespace Engine.SDK.UnifiedIdentificationDocument
{
    [Serializable]
    public class ScannedDocument
    {
        [DataMember]
        public List<ScannedImage> Images { get; set; } = new List<ScannedImage>();
        [DataMember]
        public ScannerType ScannerType { get; set; } = ScannerType.Generic;
        [DataMember]
        public string ReaderName { get; set; } = string.Empty;
        [DataMember]
        public string ReaderSerialNumber { get; set; } = string.Empty;     
        /// <summary>
        /// Each new instance gets a fresh Guid. Copy reproduces the stored value instead of
        /// generating a new one.
        /// </summary>
        [DataMember]
        public Guid ScanId { get; set; } = Guid.NewGuid();
        [DataMember]
        public List<ScanData> DataItems { get; set; } = new List<ScanData>();

        /// <summary>
        /// doc, doc.Images and each image must be non-null, because the counting lambdas
        /// dereference them directly.
        /// </summary>
        public static bool IsValid(ScannedDocument doc, out string reason)
        {
            // Only Generic scanners must supply a non-blank ReaderName. Any other ScannerType
            // passes even when the name is empty.
            var validReaderName = doc.ScannerType != ScannerType.Generic || !string.IsNullOrWhiteSpace(doc.ReaderName);
            // Requires at least one White-light image whose PageNumber is exactly 1.
            var requiredImageExists = doc.Images.Count(c => c.LightSource == LightSource.White && c.PageNumber == 1) > 0;

            var whiteLightPageCount = doc.Images.Count(c => c.LightSource == LightSource.White);
            var infraredLightPageCount = doc.Images.Count(c => c.LightSource == LightSource.Infrared);
            var ultraVioletLightPageCount = doc.Images.Count(c => c.LightSource == LightSource.Ultraviolet);
            var coaxialLightPageCount = doc.Images.Count(c => c.LightSource == LightSource.Coaxial);

            // For each of the four light sources, the number of images must equal the number of
            // distinct page numbers. For example, two White images both on page 1 give a count of
            // 2 against 1 distinct page, so the check fails. Light sources other than these four
            // are not checked.
            var imageCountsSameForAllLightSources = (whiteLightPageCount == doc.Images.Where(c => c.LightSource == LightSource.White).Select(c => c.PageNumber).Distinct().Count() &&
                infraredLightPageCount == doc.Images.Where(c => c.LightSource == LightSource.Infrared).Select(c => c.PageNumber).Distinct().Count() &&
                ultraVioletLightPageCount == doc.Images.Where(c => c.LightSource == LightSource.Ultraviolet).Select(c => c.PageNumber).Distinct().Count() &&
                coaxialLightPageCount == doc.Images.Where(c => c.LightSource == LightSource.Coaxial).Select(c => c.PageNumber).Distinct().Count());

            var anyNullImages = doc.Images.Any(i => i.Image == null);

            // reason is reset first, so a valid document returns an empty string. Each failed rule
            // then appends its message, so several problems are reported together.
            reason = string.Empty;
            if (!validReaderName)
                reason += "Reader Name is invalid or empty. ";
            if (!requiredImageExists)
                reason += "A White, Page 1 image is required. ";
            if (!imageCountsSameForAllLightSources)
                reason += "Cannot have multiple images with the same light source and page number. All light source and page number combinations must be unique. ";
            if (anyNullImages)
                reason += "Cannot contain null image byte arrays.";

            // The result is recomputed from the same four flags, so it always agrees with whether
            // reason is empty.
            return validReaderName && requiredImageExists && imageCountsSameForAllLightSources && !anyNullImages;
        }

        /// <summary>
        /// Produces a deep copy. Images, data items and nested objects come back as new instances,
        /// so changing the copy never affects this object. Every member type must be serializable
        /// by DataContractSerializer, or WriteObject throws.
        /// </summary>
        internal ScannedDocument Copy()
        {
            using (var ms = new System.IO.MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(ScannedDocument));
                serializer.WriteObject(ms, this);
                // The stream must be rewound after writing, or ReadObject would start at the end
                // and find no data.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return (ScannedDocument)serializer.ReadObject(ms);
            }
        }
    }
}
