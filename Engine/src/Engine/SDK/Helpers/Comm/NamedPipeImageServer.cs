using Common.Logger;
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Timers;

namespace Engine.SDK.Helpers.Comm
{
/// <summary>
/// Owns a set of one-shot image servers and raises TimeoutReached either when the timer elapses or
/// when every server has used up its requests.
/// </summary>
internal class NamedPipeImageServerManager : IDisposable
{
    internal delegate void TimeoutReachedEventHandler(NamedPipeImageServerManager manager);

    private System.Collections.Generic.List<NamedPipeImageServer> servers;
    private System.Timers.Timer _timeoutTimer;
    private int maxRequests;

    public event TimeoutReachedEventHandler TimeoutReached;

    public NamedPipeImageServerManager(int maxRequests)
    {
        servers = new System.Collections.Generic.List<NamedPipeImageServer>();
        this.maxRequests = maxRequests;
    }

    public NamedPipeImageServerManager(int serverCount, int maxRequests)
    {
        servers = new System.Collections.Generic.List<NamedPipeImageServer>(serverCount);
        this.maxRequests = maxRequests;
    }

    public void AddNamedPipeImageServer(string pipeName, byte[] imageData)
    {
        var server = new NamedPipeImageServer(pipeName, imageData, maxRequests);
        server.MaxRequestsReached += Server_MaxRequestsReached;
        servers.Add(server);
    }

    /// <summary>
    /// Runs on the server's callback thread after its sender thread has finished writing.
    /// </summary>
    private void Server_MaxRequestsReached(NamedPipeImageServer server)
    {
        lock (servers)
        {
            servers.Remove(server);
            server.Dispose();
        }

        // Once the list is empty, all images count as delivered, so this reports the same event
        // the timer would.
        if (servers.Count == 0)
        {
            TimeoutReached?.Invoke(this);
        }
    }

    public void Dispose()
    {
        lock (servers)
        {
            foreach (var server in servers)
            {
                server.Dispose();
            }

            servers.Clear();
        }
        GC.SuppressFinalize(this);
    }

    //if the timer has started once it will not start again.
    //Run this method as soon as possible since the timing begins when it it starts.
    public void StartTimer(TimeSpan duration)
    {
        if (_timeoutTimer == null)
        {
            _timeoutTimer = new System.Timers.Timer(duration.TotalMilliseconds);
            _timeoutTimer.Elapsed += _timeoutTimer_Elapsed;
            _timeoutTimer.Start();
        }
    }

    /// <summary>
    /// The timer is torn down before the event, so StartTimer on this manager could arm a new timer
    /// afterwards.
    /// </summary>
    private void _timeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        _timeoutTimer.Stop();
        _timeoutTimer.Elapsed -= _timeoutTimer_Elapsed;
        _timeoutTimer.Dispose();
        _timeoutTimer = null;
        TimeoutReached?.Invoke(this);
    }
}

/// <summary>
/// This class will open a named pipe server that will accept a connection attempt
/// from a client and send a byte[] object immediately so that the client does not
/// have to continue to send messages. At some point the server will assume that 
/// whatever object it needs the client to have received has been received and will 
/// dispose of itself. 
/// </summary>
internal class NamedPipeImageServer : IDisposable
{
    public delegate void MaxRequestsReachedEvent(NamedPipeImageServer server);
    public event MaxRequestsReachedEvent MaxRequestsReached;

    private string pipeName;
    private byte[] imageData;
    private NamedPipeServerStream pipe;
    private IAsyncResult ar;
    private int maxRequests;

    /// <summary>
    /// InitPipe starts listening before maxRequests is assigned, so a connection arriving that fast
    /// would see zero and decrement it to -1.
    /// </summary>
    public NamedPipeImageServer(string PipeName, byte[] ImageData, int maxRequests)
    {
        pipeName = PipeName;
        imageData = ImageData;
        InitPipe();
        this.maxRequests = maxRequests;
    }

    private void InitPipe()
    {
        System.IO.Pipes.PipeSecurity pS = new PipeSecurity();
        var sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
        pS.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.ReadWrite | PipeAccessRights.Synchronize, AccessControlType.Allow));

        using (var currentIdentity = WindowsIdentity.GetCurrent())
        {
            pS.AddAccessRule(new PipeAccessRule(currentIdentity.User, PipeAccessRights.FullControl, AccessControlType.Allow));
        }

        sid = new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null);
        pS.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.FullControl, AccessControlType.Allow));

        sid = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
        pS.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.FullControl, AccessControlType.Allow));

        // Up to 250 instances may share this name, so the replacement listener made in
        // clientConnected can be created while the previous instance is still sending.
        pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 250, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0, pS);
        // The wait is asynchronous; clientConnected runs on a pool thread when a client attaches
        // or when the pipe is closed.
        ar = pipe.BeginWaitForConnection(clientConnected, null);
    }

    /// <summary>
    /// The counter drops on every callback that still finds a waiting pipe; a callback caused by
    /// Dispose closing that pipe returns early.
    /// </summary>
    private void clientConnected(IAsyncResult ar)
    {
        //Start a connection to the new client so that the next call can start processing while this one is being handled.
        NamedPipeServerStream clientPipe = null;
        byte[] img = null;
        lock (this)
        {
            if (pipe == null)
            {
                return;
            }

            // Example: with maxRequests 3, the third connection leaves 0, no new listener is made,
            // and MaxRequestsReached fires after the send.
            maxRequests--;

            if (pipe != null)
            {
                //Capture the image data in its current state.
                img = imageData;
                clientPipe = pipe;
                try
                {
                    //Complete the async operation which puts the thread back in our control.
                    pipe.EndWaitForConnection(ar);

                    //Don't allow this pipe to be disposed by anyone else.
                    pipe = null;
                }
                catch (Exception ex)
                {
                    //Normal error we just quit and let the GC handle it.
                    Logger.Log(LogLevel.Error, ex: ex);
                    return;
                }

                //Set up another listener as soon as possible.
                //If maxRequests goes to 0 this will. actually the Max requests event will get fired below and the named pipe manager will dispose this and create a new one.
                if (maxRequests > 0)
                {
                    InitPipe();
                }
            }
        }
        //Let this thread worry about sending the data and dieing.
        Thread senderThread = new Thread(new ThreadStart(()=>
        {
            Thread.CurrentThread.IsBackground = true;
            try
            {
                if (clientPipe != null)
                {
                    //Send the client the data. The client should close its own pipe when it is finished.
                    if (img != null)
                    {
                        clientPipe.Write(img, 0, img.Length);
                        clientPipe.Flush();
                        clientPipe.WaitForPipeDrain();
                        //Clear my copy of the Img.
                        img = null;
                    }

                    //All done.
                    clientPipe.Close();
                    clientPipe.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{DateTime.Now.ToString()} Exception in named pipe image server. Exception: {ex.Message}");
                //Normal error we just quit and let the GC handle it.
                Logger.Log(Common.Logger.LogLevel.Error, ex: ex);
            }

        }));
        senderThread.Start();
        // Join keeps the event from firing before the image is written, since the handler disposes
        // this server.
        if (maxRequests <= 0)
        {
            //I have to wait since the if statement is in the same method that destroys this object.
            senderThread.Join();
            MaxRequestsReached?.Invoke(this);
        }
    }

    /// <summary>
    /// Only the pipe still waiting for a client is closed here; pipes handed to sender threads
    /// close themselves.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (pipe != null)
            {
                //Close the connection if it is still waiting for a client.
                pipe.Close();
                pipe.Dispose();
                pipe = null;
                ar = null;
            }
            imageData = null;
        }
        System.GC.SuppressFinalize(this);
    }
}
}
