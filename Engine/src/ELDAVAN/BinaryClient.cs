/*
 * Wraps one connected server-side pipe instance. The constructor starts a background thread that
 * reads messages in a loop and passes each non-empty one to the supplied callback, while Send
 * writes outgoing messages. A null read is taken to mean the client has gone: the disconnect
 * callback fires once and the thread ends. An empty read makes the thread sleep 2 ms before trying
 * again.
 */
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Threading;

namespace ELDAVAN
{
internal class BinaryClient
{
    public readonly Guid Id;
    private NamedPipeServerStream pipe { get; set; }
    private Thread listeningThread { get; set; }
    private event EventHandler<byte[]> MessageReceived;
    private event EventHandler ClientDisconnected;

    public BinaryClient(NamedPipeServerStream pipe, EventHandler<byte[]> messageReceivedDelegate, EventHandler disconnectedDelegate)
    {
        Id = Guid.NewGuid();
        this.pipe = pipe;
        this.MessageReceived += messageReceivedDelegate;
        this.ClientDisconnected += disconnectedDelegate;
        listeningThread = new Thread(listeningThreadFunc);
        listeningThread.IsBackground = true;
        listeningThread.Start();
    }

    public void Send(byte[] bytes)
    {
        try
        {
            // Locking the instance keeps concurrent senders from interleaving writes. Failures are
            // only written to the console and trace, so callers never see an exception.
            lock (this)
            {
                StreamHelpers.SendMessage(pipe, bytes);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("An Error occurred while sending a message to a client: " + ex.Message);
            Trace.WriteLine("An Error occurred while sending a message to a client: " + Environment.NewLine + " " + ex.ToString());
        }
    }

    private void listeningThreadFunc()
    {
        while (true)
        {
            var msg = StreamHelpers.ReadMessage(pipe);

            if (msg == null)
            {
                ClientDisconnected?.Invoke(this, null);
                break;
            }
            else if (msg.Length > 0)
            {
                this.MessageReceived?.Invoke(this, msg);
            }
            else
            {
                Thread.Sleep(2);
            }
        }
    }
}
}
