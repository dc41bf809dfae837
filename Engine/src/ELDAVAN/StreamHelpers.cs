/*
 * Static helpers for blocking pipe and stream I/O. ReadMessage gathers one message-mode message
 * chunk by chunk until the pipe reports it complete, and ReadAllBytes reads until end of stream.
 * GetImageBytes reads a fixed number of bytes, and SendMessage writes and flushes. The read
 * helpers log any exception and return null instead of throwing, so callers must check the result
 * for null.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Diagnostics;

namespace ELDAVAN
{
    static class StreamHelpers
    {
        /// <summary>
        /// This is the chunk size. A 150,000-byte message takes at least three reads, for example
        /// 65536, 65536 and 18928 bytes.
        /// </summary>
        static readonly int BUFSIZE = 65536;
        
        public static byte[] ReadMessage(PipeStream pipe)
        {
            int readBytes = 0;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    do
                    {
                        var bytes = new byte[BUFSIZE];
                        readBytes = pipe.Read(bytes, 0, bytes.Length);
                        // A zero-byte read means the other end closed. The exception thrown here
                        // is caught below, so the caller gets null rather than a partial message.
                        if (readBytes == 0)
                        {
                            throw new Exception("Read 0 bytes from pipe");
                        }
                        ms.Write(bytes, 0, readBytes);
                    }
                    while (readBytes > 0 && pipe.IsMessageComplete == false);
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred while trying to read from the pipe: " + ex.Message);
                Trace.WriteLine("An error occurred while trying to read from the pipe: " + Environment.NewLine + " " + ex.ToString());
                return null;
            }
        }

        public static byte[] ReadAllBytes(PipeStream pipe)
        {

            byte[] buffer = new byte[StreamHelpers.BUFSIZE];
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Read returns 0 only at end of stream, so this blocks until the writer closes
                    // its end.
                    for(int readBytes = pipe.Read(buffer, 0, buffer.Length); readBytes > 0; readBytes = pipe.Read(buffer, 0, buffer.Length))
                    {
                        ms.Write(buffer, 0, readBytes);
                    }

                    return ms.ToArray();
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine("An error occurred while trying to read from the pipe: " + ex.Message);
                Trace.WriteLine(ex.ToString());
                return null;
            }
        }

        public static byte[] ReadAllBytes(Stream pipe, Int32 bufferSize)
        {

            byte[] buffer = new byte[bufferSize];
            try
            {
                // This delegates to GetImageBytes, and any exception it throws becomes a null
                // return.
                return GetImageBytes(pipe, bufferSize);
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred while trying to read bytes with length from the pipe: " + ex.Message);
                Trace.WriteLine(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The array is always length bytes. Reads repeat until length bytes arrive or the stream
        /// ends, so positions left unfilled stay zero.
        /// </summary>
        public static byte[] GetImageBytes(Stream ms, int length)
        {
            byte[] bytes = new byte[length];
            int offset = 0;
            while (offset < length)
            {
                // Only the remaining count is requested, so the buffer is never overrun. With
                // length 10 and a first read of 4, offset becomes 4 and the next read asks for 6.
                int read = ms.Read(bytes, offset, length - offset);
                if (read <= 0)
                {
                    break;
                }
                offset += read;
            }
            return bytes;
        }

    public static void SendMessage(PipeStream pipe, byte[] message)
        {
            pipe.Write(message, 0, message.Length);
            // Flush pushes the written bytes out before returning. On a message-mode pipe the
            // single Write forms one message.
            pipe.Flush();
        }
    }
}
