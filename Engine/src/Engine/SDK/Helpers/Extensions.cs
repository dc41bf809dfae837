/*
 * Decodes encoded image bytes into a GDI+ Bitmap. It returns null for null input, and also for
 * bytes the decoder rejects, after logging the exception.
 */
using System;

namespace Engine.SDK.Helpers
{
    public static class Extensions
    {
        public static System.Drawing.Bitmap GetBitmap(this byte[] imgData)
        {
            if (imgData != null)
            {
                try
                {
                    // The stream stays open because a Bitmap built from a stream reads from it for
                    // its lifetime.
                    return new System.Drawing.Bitmap(new System.IO.MemoryStream(imgData));
                }
                catch (Exception ex)
                {
                    Common.Logger.Logger.Log(Common.Logger.LogLevel.Error, null, ex);
                    return null;
                }

            }
            return null;
        }

    }
}
