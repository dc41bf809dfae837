/*
 * Connects to a named pipe server on the local machine and exchanges text messages. Text is
 * encoded with a chosen Encoding, defaulting to ELDAVAN_Defaults.DefaultEncoding. Connect must
 * succeed before the listen thread starts. That thread decodes each non-empty message and raises
 * MessageReceived, raises Disconnected on a null read and stops, and sleeps 2 ms on an empty one.
 * SendMessage encodes the text and writes it under a lock.
 */
using Common.Logger;
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace ELDAVAN
{
internal class NamedPipeClient : ThreadAware
{
    private NamedPipeClientStream pipe;
    private Thread listenThread;

    public Encoding Encoding { get; }
    public string Name { get; private set; }

    public event EventHandler<string> MessageReceived;
    public event EventHandler Disconnected;
    /// <summary>
    /// Create a client for the specified PipeServer.
    /// </summary>
    /// <param name="name">Name of the NamedPipeServer.</param>
    public NamedPipeClient(string name)
    {
        Name = name;
        Encoding = ELDAVAN_Defaults.DefaultEncoding;
        pipe = getPipe();
    }

    public NamedPipeClient(string name, Encoding encoding)
    {
        Name = name;
        Encoding = encoding;
        pipe = getPipe();
    }

    /// <summary>
    /// Connect to the Server. The Server must already exist. Timeout will use the default.
    /// </summary>
    public void Connect()
    {
        Trace.WriteLine("ELDAVAN Client - Connecting");
        pipe.Connect();
        Trace.WriteLine("ELDAVAN Client - Connected");
        InitListenThread();
    }
    /// <summary>
    /// Connect to the Server. The Server must already exist. Timeout is specified in milliseconds.
    /// </summary>
    /// <param name="timeout">Timeout in MilliSeconds</param>
    public void Connect(int timeout)
    {
        pipe.Connect(timeout);
        InitListenThread();
    }



    public void SendMessage(string message)
    {
        var bytes = this.Encoding.GetBytes(message);
        try
        {
            lock (this)
            {
                StreamHelpers.SendMessage(pipe, bytes);
            }
        }
        catch (Exception ex)
        {
            // Send failures are traced, not thrown, so the caller cannot tell that a message was
            // lost.
            Trace.WriteLine("ELDAVAN Client - An error occurred while trying to send a message" + Environment.NewLine + ex.ToString());
        }
    }

    private void InitListenThread()
    {
        // Message read mode is set only once the pipe is connected, so reads follow message
        // boundaries.
        pipe.ReadMode = PipeTransmissionMode.Message;
        listenThread = new Thread(listeningThreadFunc);
        listenThread.IsBackground = true;
        listenThread.Start();
    }

    private void listeningThreadFunc()
    {
        while (true)
        {
            var msg = StreamHelpers.ReadMessage(pipe);

            if (msg == null)
            {
                //We have been disconnected
                InvokeOnNewThread(() =>
                {
                    Disconnected?.Invoke(this, null);
                });
                break;
            }
            else if (msg.Length > 0)
            {
                var json = Encoding.GetString(msg);
                // Drops the reference to the raw bytes before the handler runs, since only the
                // decoded string is still needed.
                msg = null;
                // InvokeOnNewThread blocks until the handler returns. Messages are therefore
                // handed out one at a time in arrival order, and the next read waits for the
                // handler.
                InvokeOnNewThread(() =>
                {
                    MessageReceived?.Invoke(this, json);
                });
            }
            else
            {
                Thread.Sleep(2);
            }
        }
    }

    private NamedPipeClientStream getPipe()
    {
        Logger.Log(Common.Logger.LogLevel.Verbose,message:$"ELDAVAN Client - Creating a Client Pipe Name: {Name}");
        return new NamedPipeClientStream(".", Name, PipeDirection.InOut, PipeOptions.Asynchronous);
    }
}
}
