using Common.Logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.IO.Pipes;
using System.Security.Principal;
using System.IO;

namespace ELDAVAN
{
    /// <summary>
    /// Accepts clients on one pipe name and keeps one instance always listening. Each connected
    /// instance is handed to a Client. The client list is guarded by lock(this), because connects,
    /// sends and disconnects arrive on different threads.
    /// </summary>
    class NamedPipeServer: ThreadAware, IDisposable
    {
        public Encoding Encoding { get; }
        private List<Client> clients = new List<Client>();

        public string Name { get; private set; }
        /// <summary>
        /// Set before the first wait begins, so later Start calls do nothing.
        /// </summary>
        private bool started = false;
        private NamedPipeServerStream pipe;
        /// <summary>
        /// Handle of the pending connection wait; cleared once that wait completes.
        /// </summary>
        private IAsyncResult iar;

        /// <summary>
        /// A message was received by one of the established client connections
        /// </summary>
        public event EventHandler<string> MessageReceived;

        /// <summary>
        /// A new client has connected
        /// </summary>
        public event EventHandler<ClientConnectedEventArgs> ClientConnected;

        /// <summary>
        /// A new client has disconnected
        /// </summary>
        public event EventHandler<Guid> ClientDisconnected;

        /// <summary>
        /// The number of clients currently connected.
        /// </summary>
        public int ConnectedClients
        {
            get
            {
                // Locked because connect and disconnect callbacks change the list on other
                // threads.
                lock (this)
                {
                    return clients.Count;
                }
            }
        }

        /// <summary>
        /// The first pipe instance is created here, but no connection is awaited until Start.
        /// </summary>
        public NamedPipeServer(string name)
        {
            Name = name;
            Encoding = ELDAVAN_Defaults.DefaultEncoding;
            CreatePipe();
        }

        public NamedPipeServer(string name, Encoding encoding)
        {
            Name = name;
            Encoding = encoding;
            CreatePipe();
        }

        public void Start()
        {
            if (!started)
            {
                started = true;
                try
                {
                    InitPipe();
                }
                catch(IOException ex)
                {
                    Logger.Log(LogLevel.Error, null, ex);
                    // Only this one HResult leads to rebuilding the instance and waiting again;
                    // any other IOException is rethrown. The second attempt is outside the try, so
                    // its exceptions reach the caller.
                    if (ex.HResult == -2147024664)
                    {
                        Logger.Log(LogLevel.Error, "Pipe is in non-functioning state, recreating", ex);
                        //We know we have to deconstruct and recreate this pipe...

                        pipe.Dispose();
                        pipe = null;
                        CreatePipe();
                        InitPipe();
                    }
                    else
                    {
                        throw;
                    }

                }

            } 
        }

        /// <summary>
        /// Disposes every client and the listening instance under the lock. The connect callback
        /// checks pipe for null, so a wait that completes after this adds no client.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                foreach(Client c in clients)
                {
                    c.Dispose();
                }

                clients.Clear();

                pipe.Dispose();
                pipe = null;
            }
        }

        /// <summary>
        /// Every instance gets the same access list: built-in Users may read and write, while the
        /// current user, the creator owner and LocalSystem get full control. This also runs after
        /// each connection, since every client needs its own server instance.
        /// </summary>
        private void CreatePipe()
        {
            Logger.Log(LogLevel.Verbose, "ELDAVAN - Building Pipe Security Rules for Server Pipe", null);
            // Build a PipeSecurity object with read/write access for the authenticated users
            // and full control for the owning process identity
            PipeSecurity pipeSecurity = new PipeSecurity();

            SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            pipeSecurity.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.ReadWrite | PipeAccessRights.Synchronize, System.Security.AccessControl.AccessControlType.Allow));
            using (WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent())
            {
                if (currentIdentity.User != null)
                {
                    pipeSecurity.AddAccessRule(new PipeAccessRule(currentIdentity.User, PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                }
            }
            sid = new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null);
            pipeSecurity.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow)); 
            sid = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
            pipeSecurity.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
            Logger.Log(LogLevel.Verbose, "ELDAVAN - Creating Server Pipe, Name: " + Name, null);
            // At most 250 instances of this name exist at once; with one always listening, that
            // allows 249 connected clients. Message mode keeps each Write as one message, which
            // ReadMessage relies on. Each buffer is 4,000,000 bytes.
            this.pipe = new NamedPipeServerStream( pipeName: Name,
                                             direction: PipeDirection.InOut,
                                             maxNumberOfServerInstances: 250,
                                             transmissionMode: PipeTransmissionMode.Message,
                                             options: PipeOptions.Asynchronous, // lets us use async IO
                                             inBufferSize: 4000000,
                                             outBufferSize: 4000000, 
                                             pipeSecurity: pipeSecurity
                                            );
        }

        private void InitPipe()
        {
            Logger.Log(LogLevel.Verbose, "ELDAVAN - Beginning the wait for connections", null);
     
            iar = pipe.BeginWaitForConnection(clientConnectedCallback, this);
        }

        private void clientConnectedCallback(IAsyncResult ar)
        {
            ClientConnectedEventArgs args = null;
            lock (this)
            {
                // pipe is null once Dispose has run, and a wait completing after that must not
                // touch the disposed instance.
                if (pipe != null)
                {
                    Logger.Log(LogLevel.Verbose, "ELDAVAN - Client Connected", null);
                    // Completes the wait. The connected instance then belongs to the new Client,
                    // and the field is reused for the next instance.
                    try
                    {
                        pipe.EndWaitForConnection(ar);
                    }
                    catch (IOException ex)
                    {
                        // The client went away before the connection completed, so this instance is
                        // replaced and the name keeps listening.
                        Logger.Log(LogLevel.Error, "ELDAVAN - Client connection ended before it was established", ex);
                        pipe.Dispose();
                        CreatePipe();
                        InitPipe();
                        return;
                    }
                    if (ar == iar)
                    {
                        iar = null;
                    }
                    Client c = new Client(pipe, Encoding, clientMessageReceived, clientDisconnected); ;
                    args = new ClientConnectedEventArgs(c);
                    clients.Add(c);

                    // A new instance plus a new wait keep the name listening for the next client.
                    // Both happen under the lock, so Dispose sees either the old instance or the
                    // new one.
                    CreatePipe();

                    InitPipe();
                }
            }

            // args is set only when a client was added, and the event is raised after the lock is
            // released.
            if(args != null)
            {
                // Passed to another thread as an event should not execute on the up code...
                InvokeOnNewThread(() =>
                {
                    ClientConnected?.Invoke(this, args);
                });
            }
        }

        /// <summary>
        /// Sends to every client. The message is encoded once; clients whose Send throws are
        /// removed and reported as disconnected.
        /// </summary>
        public void SendMessage(string message)
        {
            lock(this)
            {
                List<Client> badClients = new List<Client>(clients.Count);
                // Probably going to be a little more efficent sending a message to everyone as 
                // we don't have to convert the string to byte[] each an every time
                byte[] messageBytes = Encoding.GetBytes(message);
                foreach(Client c in clients)
                {                    
                    try
                    {
                        c.Send(messageBytes);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogLevel.Error, "ELDAVAN - An exception occurred while sending a message to this client", ex);
                        // The Send operation threw an exception this client probably isn't usable
                        // Mark it for removal since its in a non-functioning state. 
                        badClients.Add(c);
                    }
                }

                // Clean up any client connections that aren't usable
                if(badClients.Count > 0)
                {
                    // Removal waits until the loop has ended, since changing clients inside its
                    // foreach would throw. Each closure captures its own badClient, so every
                    // removed client is reported with its own Id.
                    foreach (var badClient in badClients)
                    {
                        clients.Remove(badClient);

                        // Passed to another thread as an event should not execute on the up code...
                        InvokeOnNewThread(() =>
                        {
                            ClientDisconnected?.Invoke(this, badClient.Id);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// An unknown id sends nothing and raises nothing. SingleOrDefault throws if two clients
        /// share an Id.
        /// </summary>
        public void SendMessage(Guid clientId, string message)
        {
            lock(this)
            {
                byte[] messageBytes = Encoding.GetBytes(message);
                Client client = clients.SingleOrDefault(c=> c.Id == clientId);
                if(client != null)
                {
                    try
                    {
                        client.Send(messageBytes);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogLevel.Error, "ELDAVAN - An exception occurred while sending a message to this client", ex);

                        // The Send operation threw an exception this client probably isn't usable
                        // Mark it for removal since its in a non-functioning state. 
                        clients.Remove(client);

                        // Passed to another thread as an event should not execute on the up code...
                        InvokeOnNewThread(() =>
                        {
                            ClientDisconnected?.Invoke(this, client.Id);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Messages from all clients share this one event; which client sent a message is not
        /// passed on.
        /// </summary>
        private void clientMessageReceived(object sender, string message)
        {
            // Passed to another thread as an event should not execute on the up code...
            InvokeOnNewThread(() =>
            {
                MessageReceived?.Invoke(this, message);
            });
        }

        /// <summary>
        /// Raised by a Client whose connection ended. A sender that is not a Client is ignored.
        /// </summary>
        private void clientDisconnected(object sender, EventArgs args)
        {
            Logger.Log(LogLevel.Info, "ELDAVAN - Client Disconnected", null);
            Client client = sender as Client;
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

        /// <summary>
        /// These three lookups return null when no connected client has that id.
        /// </summary>
        internal string GetClientSDKVersion(Guid clientId)
        {
            lock(this)
            {
                return this.clients.FirstOrDefault(c => c.Id == clientId)?.GetSDKVersion();
            }
        }

        internal string GetClientAssemblyVersion(Guid clientId)
        {
            lock (this)
            {
                return this.clients.FirstOrDefault(c => c.Id == clientId)?.GetClientVersion();
            }
        }

        internal string GetClientExecutableName(Guid clientId)
        {
            lock (this)
            {
                return this.clients.FirstOrDefault(c => c.Id == clientId)?.GetExecutableName();
            }
        }
    }
}
