/*
 * Exposes a NamedPipeServer, which holds many client connections keyed by Guid, as a JSON
 * method-call endpoint. Connect and disconnect events are raised again with this server as sender.
 * Incoming invokes are dispatched to handlers added by On, and Invoke sends to every client or to
 * a single client id. Each incoming message is handled on its own thread-pool task, so handlers
 * can run at the same time and out of arrival order. Connections are accepted only after Start,
 * and Dispose closes every client and the listening stream.
 */
using Common.Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Threading.Tasks;

namespace ELDAVAN
{
    class ELDAVAN_Server : IDisposable
    {
        public string EndpointName
        {
            get { return pipe.Name; }
        }
        /// <summary>
        /// The count is read under the NamedPipeServer lock, so it reflects a consistent client
        /// list at the moment of the call.
        /// </summary>
        public int ConnectedClients
        {
            get
            {
                return pipe.ConnectedClients;
            }
        }

        private NamedPipeServer pipe;
        public event EventHandler<ClientConnectedEventArgs> ClientConnected;
        public event EventHandler<Guid> ClientDisconnected;
        /// <summary>
        /// This works like the client's event: each On call appends a lambda that filters by method
        /// name.
        /// </summary>
        private event EventHandler<JsonInvoke> invokeReceived;

        public ELDAVAN_Server(String endpointName)
        {
            // The constructor only creates the listening stream. Waiting for a connection begins
            // in Start.
            pipe = new NamedPipeServer(endpointName);

            pipe.ClientConnected += Pipe_ClientConnected;
            pipe.ClientDisconnected += Pipe_ClientDisconnected;
            pipe.MessageReceived += Pipe_MessageReceived;
        }

        public ELDAVAN_Server(String endpointName, System.Text.Encoding encoding)
        {
            pipe = new NamedPipeServer(endpointName, encoding);

            pipe.ClientConnected += Pipe_ClientConnected;
            pipe.ClientDisconnected += Pipe_ClientDisconnected;
            pipe.MessageReceived += Pipe_MessageReceived;
        }

        public void Start()
        {
            // NamedPipeServer keeps a started flag, so a second call to Start does nothing.
            pipe.Start();
        }

        public void Dispose()
        {
            pipe.Dispose();
        }

        private void Pipe_ClientDisconnected(object sender, Guid clientID)
        {
       
            // NamedPipeServer already raises this event on a new thread, so subscribers are not on
            // the pipe's callback path.
            this.ClientDisconnected?.Invoke(this, clientID);
        }

        private void Pipe_ClientConnected(object sender, ClientConnectedEventArgs args)
        {

            this.ClientConnected?.Invoke(this, args);
        }

        private void Pipe_MessageReceived(object sender, string message)
        {
            // run on a task thread to avoid deadlocking the pipe. 
           Task.Run(()=>
            {
                 JsonInvoke invoke;
                 try
                 {
                     // A message that fails with FormatException is logged and dropped, and no
                     // handler sees it.
                     invoke = JsonConvert.DeserializeObject<JsonInvoke>(message);
                 }catch(FormatException ex)
                 {
                     Console.WriteLine("A Format Exception occurred when trying to deserialize the message: " + ex.Message);
                     Logger.Log(LogLevel.Error, null, ex);
                     return;
                 }
            

                 // A Method that is empty or whitespace cannot match any handler, so the message
                 // is skipped.
                 if (!String.IsNullOrWhiteSpace(invoke.Method))
                { 
                    // This runs on the task thread, so every handler executes off the pipe's own
                    // threads.
                    this.invokeReceived?.Invoke(this, invoke);
                }
            });

        }

        public void On(String method, Action action)
        {
            invokeReceived += (object sender, JsonInvoke invoke) =>
            {
                if (invoke.Method == method)
                {
                    action?.Invoke();
                }
            };
        }

        public void On<T>(String method, Action<T> action)
        {
            invokeReceived += (object sender, JsonInvoke invoke) =>
            {
                if (invoke.Method == method)
                {
                    try
                    {
                        T parameter;
                        // Conversion is tried in the same order as on the client: JObject, then a
                        // direct cast, then a parse of the ToString text.
                        if (invoke.Parameter is JObject)
                            parameter = (invoke.Parameter as JObject).ToObject<T>();
                        else if (invoke.Parameter is T)
                            parameter = (T)invoke.Parameter;
                        else
                            parameter = JsonConvert.DeserializeObject<T>(invoke.Parameter.ToString());
                        // The action is inside the try, so a FormatException thrown by the action
                        // is logged here as well.
                        action?.Invoke(parameter);
                    }catch(FormatException ex)
                    {
                        Console.WriteLine("Unexpected Format: " + ex.Message);
                        Logger.Log(LogLevel.Error, null, ex);
                    }
                }                
            };
        }

        public void Invoke(String method)
        {
            string messageJson = JsonConvert.SerializeObject(new JsonInvoke() { Method = method }, Formatting.None, ELDAVAN_Defaults.JsonSerializerSettings);
            // This broadcast encodes the text once. Any client whose Send throws is removed, and
            // ClientDisconnected is raised for it.
            this.pipe.SendMessage(messageJson);
        }

        public void Invoke(Guid clientId, String method)
        {
            string messageJson = JsonConvert.SerializeObject(new JsonInvoke() { Method = method }, Formatting.None, ELDAVAN_Defaults.JsonSerializerSettings);
            // An unknown clientId matches no client, and the message is silently not sent.
            this.pipe.SendMessage(clientId, messageJson);
        }

        public void Invoke<T>(String method, T parameter)
        {
            string messageJson = JsonConvert.SerializeObject(new JsonInvoke() { Method = method, Parameter = parameter }, Formatting.None, ELDAVAN_Defaults.JsonSerializerSettings);
            this.pipe.SendMessage(messageJson);
        }

        public void Invoke<T>(Guid clientId, String method, T parameter)
        {
            string messageJson = JsonConvert.SerializeObject(new JsonInvoke() { Method = method, Parameter = parameter }, Formatting.None, ELDAVAN_Defaults.JsonSerializerSettings);
            this.pipe.SendMessage(clientId, messageJson);
        }

        public string GetClientSDKVersion(Guid clientId)
        {
            // The result is null when no connected client has this id. The same holds for the two
            // getters below.
            return this.pipe.GetClientSDKVersion(clientId);
        }

        public string GetClientAssemblyVersion(Guid clientId)
        {
            return this.pipe.GetClientAssemblyVersion(clientId);
        }

        public string GetClientExecutableName(Guid clientId)
        {
            return this.pipe.GetClientExecutableName(clientId);
        }
    }
}
