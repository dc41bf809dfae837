using System;
using System.IO.Pipes;
using System.Threading;

namespace ELDAVAN
{
/// <summary>
/// Client for BinaryNamedPipeServer that exchanges raw byte messages.
/// </summary>
internal class BinaryNamedPipeClient : ThreadAware
{
    private NamedPipeClientStream pipe;
    private Thread listenThread;

    public string Name { get; private set; }

    public event EventHandler<byte[]> MessageReceived;
    public event EventHandler Disconnected;
    /// <summary>
    /// Create a client for the specified PipeServer.
    /// </summary>
    /// <param name="name">Name of the NamedPipeServer.</param>
    public BinaryNamedPipeClient(string name)
    {
        Name = name;
        pipe = getPipe();
    }

    /// <summary>
    /// Connect to the Server. The Server must already exist. Timeout will use the default.
    /// </summary>
    public void Connect()
    {
        pipe.Connect();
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

    public void SendMessage(byte[] bytes)
    {
        try
        {
            lock (this)
            {
                StreamHelpers.SendMessage(pipe, bytes);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("An error occurred while trying to send a message: " + ex.Message);
            System.Diagnostics.Trace.WriteLine(ex.ToString());
        }
    }

    /// <summary>
    /// Message read mode is set only after connecting, because it cannot be set on an unconnected
    /// pipe.
    /// </summary>
    private void InitListenThread()
    {
        pipe.ReadMode = PipeTransmissionMode.Message;
        listenThread = new Thread(listeningThreadFunc);
        listenThread.IsBackground = true;
        listenThread.Start();
    }

    /// <summary>
    /// Each event is raised on a pool task, but the loop waits for the handler, so messages arrive
    /// in order and a slow handler stalls reading.
    /// </summary>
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
                InvokeOnNewThread(() =>
                {
                    MessageReceived?.Invoke(this, msg);
                });
            }
            else
            {
                // Zero-length messages are skipped after a brief pause.
                Thread.Sleep(2);
            }
        }
    }

    private NamedPipeClientStream getPipe()
    {
        return new NamedPipeClientStream(".", Name, PipeDirection.InOut, PipeOptions.Asynchronous);
    }
}
}
