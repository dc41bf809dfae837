/*
 * Turns a named pipe client into a JSON method-call channel. Each Invoke serializes a JsonInvoke
 * holding a method name and an optional parameter with the shared settings, then sends it as one
 * message. Incoming messages are deserialized and raised on a private event, and every On call
 * adds one more filtering handler to that event. The class never removes handlers, so registering
 * the same method twice runs both actions for each matching message.
 */
using System;
using System.IO.Pipes;
using Newtonsoft.Json;
using System.Diagnostics;
using Newtonsoft.Json.Linq;

namespace ELDAVAN
{
    class ELDAVAN_Client
    {
        public String EndpointName
        {
            get {return pipe.Name;}
        }
        NamedPipeClient pipe;
        
        public event EventHandler Disconnected;
        /// <summary>
        /// Every well-formed message goes to each lambda added by On, and each lambda decides for
        /// itself whether the method name matches.
        /// </summary>
        private event EventHandler<JsonInvoke> invokeReceived;
        public ELDAVAN_Client(String EndpointName)
        {
            // The handlers are wired up here in the constructor, so events from the pipe reach
            // this class as soon as it connects.
            this.pipe = new NamedPipeClient(EndpointName);
            this.pipe.Disconnected += Pipe_Disconnected;
            this.pipe.MessageReceived += Pipe_MessageReceived;
        }

        public ELDAVAN_Client(String EndpointName, System.Text.Encoding encoding)
        {
            // This matches the other constructor except that the encoding is passed on to the
            // pipe.
            this.pipe = new NamedPipeClient(EndpointName, encoding);
            this.pipe.Disconnected += Pipe_Disconnected;
            this.pipe.MessageReceived += Pipe_MessageReceived;
        }

        private void Pipe_Disconnected(object sender, EventArgs e)
        {
            // The event is raised again with this client as sender, so subscribers never see the
            // inner pipe object.
            Disconnected?.Invoke(this, e);
        }

        /// <summary>
        /// Only FormatException and JsonException are caught here. Messages whose Method is null, empty or whitespace
        /// are dropped; the rest go to every registered handler, and each handler filters by name.
        /// </summary>
        private void Pipe_MessageReceived(object sender, string message)
        {
            JsonInvoke invoke;
            try
            {
                invoke = JsonConvert.DeserializeObject<JsonInvoke>(message);
            }catch(Exception ex) when (ex is FormatException || ex is JsonException)
            {
                Console.WriteLine("Format Exception occurred when deserializing a message: " + ex.Message);
                Trace.WriteLine("Format Exception occurred when deserializing a message: " + Environment.NewLine + " " + ex.ToString());
                return;
            }
            // The text "null" deserializes to a null invoke, and the ?. check drops it instead of
            // throwing.
            if(!String.IsNullOrWhiteSpace(invoke?.Method))
            {
                this.invokeReceived?.Invoke(this, invoke);
            }          
        }

        public void Connect()
        {
            pipe.Connect();
        }

        public void Connect(Int32 timeout)
        {
            pipe.Connect(timeout);
        }

        public void On(String method, Action action)
        {
            invokeReceived += (object sender, JsonInvoke invoke) =>
            {
                // String == is an ordinal, case-sensitive comparison, so a message for "Open" does
                // not match a handler for "open".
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
                        // Conversion is tried in order: a JObject goes through ToObject, a value
                        // that is already a T is cast, and anything else is parsed again from its
                        // ToString text. For example, if Parameter holds a boxed long 5 and T is
                        // int, the cast test fails and the text "5" parses to 5. A null Parameter
                        // throws FormatException, which is logged, and the action is skipped.
                        if (invoke.Parameter is JObject)
                            parameter = (invoke.Parameter as JObject).ToObject<T>();
                        else if (invoke.Parameter is T)
                            parameter = (T)invoke.Parameter;
                        else
                            parameter = JsonConvert.DeserializeObject<T>(invoke.Parameter?.ToString() ?? throw new FormatException("No parameter was sent for " + method));
                        // The action runs inside the try, so a FormatException or JsonException
                        // thrown by the action itself is also logged and swallowed.
                        action?.Invoke(parameter);
                    }catch(Exception ex) when (ex is FormatException || ex is JsonException)
                    {
                        Console.WriteLine("Parameter was not in the expected format: " + ex.Message);
                        Trace.WriteLine("Parameter was not in the expected format: " + Environment.NewLine + " " + ex.ToString());
                    }
                }
            };
        }

        public void Invoke(String method)
        {
            JsonInvoke invokeObject = new JsonInvoke()
            {
                Method = method,
            };

            // Formatting.None and the shared settings keep the wire format the same as the
            // server's.
            string json = JsonConvert.SerializeObject(invokeObject, Formatting.None, ELDAVAN_Defaults.JsonSerializerSettings);
            pipe.SendMessage(json);
        }

        public void Invoke<T>(string method, T parameter)
        {

            JsonInvoke invokeObject = new JsonInvoke()
            {
                Method = method,
                Parameter = parameter
            };
            string json = JsonConvert.SerializeObject(invokeObject, Formatting.None, ELDAVAN_Defaults.JsonSerializerSettings);
            pipe.SendMessage(json);

        }

    }

    /// <summary>
    /// NamedPipeServer falls back to DefaultEncoding when it is given no encoding.
    /// </summary>
    static class ELDAVAN_Defaults
    {
        public static readonly System.Text.Encoding DefaultEncoding = System.Text.Encoding.UTF8;
        /// <summary>
        /// IsoDateFormat writes DateTime values as ISO 8601 text.
        /// </summary>
        public static readonly JsonSerializerSettings JsonSerializerSettings = new JsonSerializerSettings
        {
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Unspecified
        };
    }
}
