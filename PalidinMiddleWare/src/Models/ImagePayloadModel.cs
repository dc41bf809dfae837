/*
 * Carries an image result: a success flag and the image's Guid.
 */
using System;

namespace PalidinMiddleWare.Models
{
    public class ImagePayloadModel
    {
        public bool Success {get;set;}
        
        public Guid ImageId { get;set;}
    }
}
