/*
 * Connects as a client to a named pipe on the local machine and hands the connected stream to a
 * shared read helper, returning the bytes read as the image payload. A connect timeout or any read
 * error is logged to both the engine logger and the trace listeners and becomes a null return, so
 * callers must check for null rather than catch.
 */
using System;
using System.IO.Pipes;

namespace Engine.SDK.Helpers.Comm
{

    /// <summary>
    /// Use this to get an image off the named pipe
    /// </summary>
    internal static class NamedPipeImageClient
    {

        /// <summary>
        /// connectTimeout is in milliseconds (the default 15000 is 15 s). A bufferSize of zero or
        /// less, including the default -1, selects the helper overload that takes no buffer size.
        /// </summary>
        public static byte[] GetImage(string PipeName, int connectTimeout = 15000, int bufferSize = -1)
        {
            // The using block disposes the pipe on every path, including both early null returns.
            using (NamedPipeClientStream clientStream = new NamedPipeClientStream(PipeName))
            {
                //connect to server for 15s
                try
                {
                    // Connect blocks until the server accepts or the timeout elapses. Only
                    // TimeoutException is caught here, so other connect errors reach the caller.
                    clientStream.Connect(connectTimeout);
                }
                catch (TimeoutException ex)
                {
                    // Handle the timeout exception
                    Common.Logger.Logger.Log(Common.Logger.LogLevel.Error, "NamedPipeImageClient timed out. ", ex);
                    System.Diagnostics.Trace.TraceError("NamedPipedImageClient timed out." + Environment.NewLine + ex.ToString());

                    // A null result means no server answered in time.
                    return null;
                }

                try
                {
                    if (bufferSize > 0)
                        return ELDAVAN.StreamHelpers.ReadAllBytes(clientStream, bufferSize);
                    else
                        return ELDAVAN.StreamHelpers.ReadAllBytes(clientStream);
                }
                catch (Exception ex)
                {
                    Common.Logger.Logger.Log(Common.Logger.LogLevel.Error, "NamedPipeImageClient: Could not read bytes from pipe. ", ex);
                    System.Diagnostics.Trace.TraceError("NamedPipedImageClient: Could not read bytes from pipe." + Environment.NewLine + ex.ToString());
                    // A read failure also yields null, so the return value alone cannot tell a
                    // timeout from a failed read.
                    return null;
                }
            }
        }
    }
}
