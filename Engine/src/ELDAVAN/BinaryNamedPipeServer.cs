/*
 * Accepts many connections on one pipe name by keeping one waiting NamedPipeServerStream at a
 * time. When a client connects, that instance is handed to a new BinaryClient and a fresh instance
 * is created and put back to listening. Connected clients live in a list guarded by lock(this),
 * which is shared by the connect callback, the disconnect handler, ConnectedClients and both
 * SendMessage overloads. Incoming messages and connect or disconnect notices are re-raised as this
 * class's own events through InvokeOnNewThread. Start begins listening and does nothing on later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ELDAVAN
{
internal class BinaryNamedPipeServer : ThreadAware
{
    public string Name { get; private set; }

    public event EventHandler<Guid> ClientConnected;
    public event EventHandler<Guid> ClientDisconnected;
    public event EventHandler<byte[]> MessageReceived;

    /// <summary>
    /// Set by Start so the first wait is begun only once; it is never reset, so a second Start has
    /// no effect.
    /// </summary>
    private bool started = false;
    private List<BinaryClient> clients = new List<BinaryClient>();
    private NamedPipeServerStream pipe;

    public int ConnectedClients
    {
        get
        {
            lock (this)
            {
                return clients.Count;
            }
        }
    }
    public BinaryNamedPipeServer(string name)
    {
        Name = name;
        CreatePipe();
    }

    public void Start()
    {
        if (!started)
        {
            started = true;
            InitPipe();
        }
    }


    /// <summary>
    /// Besides the explicit rules, the instance created at the end allows up to 250 instances of
    /// the name, uses message transmission mode and asks for 4,000,000-byte input and output
    /// buffers.
    /// </summary>
    private void CreatePipe()
    {
        //NamedPipeServerStream acl ,automatic SDDL generation seems to strip some accesses, hence explicitly adding accesses and creating conventional
        // NamedPipeServerStream object .
        //ensure the required access for built-in users
        PipeSecurity pipeAcl = new System.IO.Pipes.PipeSecurity();
        SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
        pipeAcl.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.ReadWrite | PipeAccessRights.Synchronize, AccessControlType.Allow));

        // Allow the account running this server full control
        using (var currentIdentity = WindowsIdentity.GetCurrent())
        {
            pipeAcl.AddAccessRule(new PipeAccessRule(currentIdentity.User, PipeAccessRights.FullControl, AccessControlType.Allow));
        }

        // Allow the Creator full control
        sid = new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null);
        pipeAcl.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.FullControl, AccessControlType.Allow));

        // Allow Local System(processes that are running as service) full control
        sid = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
        pipeAcl.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.FullControl, AccessControlType.Allow));

        // Create Named pipe

        pipe = new NamedPipeServerStream(Name, PipeDirection.InOut, 250, PipeTransmissionMode.Message, PipeOptions.Asynchronous, 4 * 1000 * 1000, 4 * 1000 * 1000, pipeAcl);
    }

    private void InitPipe()
    {
        // The wait is asynchronous; clientConnectedCallback runs on a pool thread when a client
        // arrives or the wait fails.
        pipe.BeginWaitForConnection(clientConnectedCallback, this);
    }

    private void clientConnectedCallback(IAsyncResult ar)
    {
        Guid id;
        lock (this)
        {
            try
            {
                pipe.EndWaitForConnection(ar);
            }
            catch (IOException)
            {
                // The client went away before the connection completed, so this instance is
                // replaced and the name keeps listening.
                pipe.Dispose();
                CreatePipe();
                InitPipe();
                return;
            }

            // The connected instance now belongs to the BinaryClient, so the field is pointed at a
            // new instance before the next wait. Holding the lock keeps SendMessage and the count
            // from seeing the list mid-change.
            var client = new BinaryClient(pipe, clientMessageReceived, clientDisconnected);
            id = client.Id;
            clients.Add(client);

            CreatePipe();
            InitPipe();
        }

        // The event is raised after the lock is released, and InvokeOnNewThread blocks until the
        // handler finishes. A handler that calls SendMessage or ConnectedClients from its pool
        // thread therefore does not wait forever on the lock.
        InvokeOnNewThread(() =>
        {
            ClientConnected?.Invoke(this, id);
        });
    }

    public void SendMessage(byte[] bytes)
    {
        lock (this)
        {
            // Failed clients are collected first and removed afterwards, because the list cannot
            // be changed while foreach walks it.
            var deadClients = new List<BinaryClient>(clients.Count);
            foreach (var client in clients)
            {
                try
                {
                    client.Send(bytes);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("An exception occurred while sending a message to this client : " + ex.Message);
                    Common.Logger.Logger.Log(Common.Logger.LogLevel.Error, ex: ex);
                    deadClients.Add(client);
                }
            }
            if (deadClients.Count > 0)
            {

                foreach (var client in deadClients)
                {
                    clients.Remove(client);
                    InvokeOnNewThread(() =>
                    {
                        ClientDisconnected?.Invoke(this, client.Id);
                    });
                }
            }
        }
    }

    public void SendMessage(Guid clientId, byte[] bytes)
    {
        lock (this)
        {
            // An unknown id is ignored: nothing is sent and no error is raised.
            BinaryClient client = clients.SingleOrDefault(c => c.Id == clientId);
            if (client != null)
            {
                try
                {
                    client.Send(bytes);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("An exception occurred while sending a message to this client : " + ex.Message);
                    Common.Logger.Logger.Log(Common.Logger.LogLevel.Error, ex: ex);
                    clients.Remove(client);
                    InvokeOnNewThread(() =>
                    {
                        ClientDisconnected?.Invoke(this, client.Id);
                    });
                }
            }
        }
    }

    private void clientMessageReceived(object sender, byte[] bytes)
    {
        InvokeOnNewThread(() =>
        {
            MessageReceived?.Invoke(this, bytes);
        });
    }

    /// <summary>
    /// Called on a BinaryClient's listening thread when its read returns null. The client is
    /// dropped from the list before subscribers learn its id.
    /// </summary>
    private void clientDisconnected(object sender, EventArgs args)
    {
        var client = sender as BinaryClient;

        if (client != null)
        {
            lock (this)
            {
                clients.Remove(client);
            }

            InvokeOnNewThread(() =>
            {
                ClientDisconnected?.Invoke(this, client.Id);
            });
        }
    }
}
}
