// STAND-IN for the enterprise web API (the portal server that PALIDIN, PalidinMiddleWare and
// PalidinUpdaterManager call), which can't be had here. A small HTTP server on 127.0.0.1 that keeps
// what it is sent as JSON files in a data folder and answers from them; its licence answers always
// refuse. Start: mono EnterpriseApi.exe --port 5080 --data ./.run/api
// This file holds the server itself (route table, request and reply, data folder); the routes are
// in Routes*.cs (see the comment at the top of Routes.cs for how to add one).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EnterpriseApi
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = 5080;
            string data = Path.Combine(".run", "api");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
                else { Console.Error.WriteLine("usage: EnterpriseApi.exe --port 5080 --data <folder>"); return 2; }
            }
            Store.Root = Path.GetFullPath(data);
            Directory.CreateDirectory(Store.Root);

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"EnterpriseApi listening on http://127.0.0.1:{port}/ data {Store.Root} ({Route.All.Count} routes)");
            while (true)
            {
                Handle(listener.GetContext());
            }
        }

        /// <summary>One request at a time, so handlers never race on the data files.</summary>
        private static void Handle(HttpListenerContext ctx)
        {
            var req = new Request(ctx.Request);
            Reply reply;
            try
            {
                var found = Route.Find(req);
                if (found == null)
                    reply = Reply.Status(404, "no route " + req.Method + " " + req.Path);
                else if (string.IsNullOrEmpty(ctx.Request.Headers["Ocp-Apim-Subscription-Key"]))
                    reply = Reply.Status(401, "missing Ocp-Apim-Subscription-Key");
                else
                    reply = found(req);
            }
            catch (Exception ex)
            {
                reply = Reply.Status(500, ex.GetType().Name + ": " + ex.Message);
            }
            Console.WriteLine($"{DateTime.UtcNow:HH:mm:ss} {req.Method} {ctx.Request.Url.PathAndQuery} -> {reply.Code}");
            try
            {
                ctx.Response.StatusCode = reply.Code;
                ctx.Response.ContentType = reply.ContentType;
                byte[] bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("reply failed: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Marks a static method <c>Reply Name(Request r)</c> as the handler of a route. The pattern is
    /// the path without the leading slash; <c>{name}</c> takes one segment, read as r.Params["name"].
    /// Every such method in the assembly is found at start.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    internal sealed class Route : Attribute
    {
        public readonly string Method;
        public readonly string[] Segments;

        public Route(string method, string pattern)
        {
            Method = method;
            Segments = pattern.Trim('/').Split('/');
        }

        public static readonly List<KeyValuePair<Route, Func<Request, Reply>>> All =
            typeof(Route).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .SelectMany(m => m.GetCustomAttributes<Route>().Select(r => new KeyValuePair<Route, Func<Request, Reply>>(
                    r, (Func<Request, Reply>)Delegate.CreateDelegate(typeof(Func<Request, Reply>), m))))
                .ToList();

        /// <summary>
        /// The route whose pattern matches the request, the one with the most literal segments when
        /// several do; its placeholders are filled into req.Params.
        /// </summary>
        public static Func<Request, Reply> Find(Request req)
        {
            string[] parts = req.Path.Split('/');
            var best = All.Where(r => string.Equals(r.Key.Method, req.Method, StringComparison.OrdinalIgnoreCase)
                                      && r.Key.Segments.Length == parts.Length
                                      && r.Key.Segments.Select((s, i) => IsParam(s) || string.Equals(s, parts[i], StringComparison.OrdinalIgnoreCase)).All(b => b))
                .OrderByDescending(r => r.Key.Segments.Count(s => !IsParam(s)))
                .FirstOrDefault();
            if (best.Key == null) return null;
            for (int i = 0; i < parts.Length; i++)
            {
                if (IsParam(best.Key.Segments[i])) req.Params[best.Key.Segments[i].Trim('{', '}')] = parts[i];
            }
            return best.Value;
        }

        private static bool IsParam(string s) => s.StartsWith("{") && s.EndsWith("}");
    }

    internal sealed class Request
    {
        public readonly string Method;
        /// <summary>The decoded path without its leading and trailing slashes.</summary>
        public readonly string Path;
        public readonly Dictionary<string, string> Params = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly System.Collections.Specialized.NameValueCollection Query;
        public readonly System.Collections.Specialized.NameValueCollection Headers;
        public readonly string ContentType;
        public readonly byte[] Body;
        /// <summary>This server's own base address, e.g. http://127.0.0.1:5080</summary>
        public readonly string BaseUrl;

        public Request(HttpListenerRequest r)
        {
            Method = r.HttpMethod;
            Path = string.Join("/", r.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString));
            Query = r.QueryString;
            Headers = r.Headers;
            ContentType = r.ContentType ?? "";
            BaseUrl = r.Url.GetLeftPart(UriPartial.Authority);
            using (var ms = new MemoryStream())
            {
                if (r.HasEntityBody) r.InputStream.CopyTo(ms);
                Body = ms.ToArray();
            }
        }

        public string Text => Encoding.UTF8.GetString(Body);

        /// <summary>The body as a JSON object, or null when it is none. Read fields with Str/Flag.</summary>
        public JObject Json
        {
            get
            {
                try { return JToken.Parse(Text) as JObject; }
                catch (JsonException) { return null; }
            }
        }

        /// <summary>
        /// The parts of a multipart/form-data body by name: the file name (null for plain fields)
        /// and the bytes.
        /// </summary>
        public Dictionary<string, (string FileName, byte[] Data)> Form()
        {
            var form = new Dictionary<string, (string, byte[])>(StringComparer.OrdinalIgnoreCase);
            string boundary = ContentType.Split(';').Select(p => p.Trim())
                .Where(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
                .Select(p => p.Substring(9).Trim('"')).FirstOrDefault();
            if (boundary == null) return form;
            // Latin-1 maps each byte to one char, so the body can be cut as text and the parts
            // turned back into the same bytes.
            Encoding latin1 = Encoding.GetEncoding(28591);
            string body = latin1.GetString(Body);
            foreach (string part in body.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1))
            {
                int headEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (part.StartsWith("--") || headEnd < 0) continue;
                string head = part.Substring(0, headEnd);
                string content = part.Substring(headEnd + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                string name = HeaderParam(head, "name");
                if (name != null) form[name] = (HeaderParam(head, "filename"), latin1.GetBytes(content));
            }
            return form;
        }

        private static string HeaderParam(string head, string key)
        {
            foreach (string p in head.Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string t = p.Trim();
                if (t.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase)) return t.Substring(key.Length + 1).Trim('"');
            }
            return null;
        }
    }

    internal sealed class Reply
    {
        public int Code = 200;
        public string Body = "";
        public string ContentType = "text/plain; charset=utf-8";

        public static Reply Json(object value, int code = 200) =>
            new Reply { Code = code, Body = JsonConvert.SerializeObject(value), ContentType = "application/json; charset=utf-8" };

        public static Reply Text(string text, int code = 200) => new Reply { Code = code, Body = text };

        public static Reply Status(int code, string message = "") => new Reply { Code = code, Body = message };
    }

    /// <summary>
    /// The data folder: one JSON object per record, in &lt;root&gt;/&lt;collection&gt;/&lt;id&gt;.json. A collection
    /// may be a nested path (e.g. "health/&lt;unitId&gt;"). Field names are read case-insensitively, since
    /// RestSharp clients send camelCase and Newtonsoft ones PascalCase.
    /// </summary>
    internal static class Store
    {
        public static string Root;

        public static string PathOf(string collection, string id, string ext = ".json") =>
            System.IO.Path.Combine(Root, collection, SafeName(id) + ext);

        public static JObject Get(string collection, string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            string path = PathOf(collection, id);
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : null;
        }

        public static void Put(string collection, string id, JObject record)
        {
            string path = PathOf(collection, id);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            File.WriteAllText(path, record.ToString(Formatting.Indented));
        }

        public static void PutBytes(string collection, string id, string ext, byte[] data)
        {
            string path = PathOf(collection, id, ext);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }

        public static IEnumerable<JObject> All(string collection)
        {
            string dir = System.IO.Path.Combine(Root, collection);
            if (!Directory.Exists(dir)) return Enumerable.Empty<JObject>();
            return Directory.GetFiles(dir, "*.json").OrderBy(f => f).Select(f => JObject.Parse(File.ReadAllText(f))).ToList();
        }

        /// <summary>A record id as a file name: anything but letters, digits, '-', '_' and '.' becomes '_'.</summary>
        public static string SafeName(string id) =>
            new string(id.Select(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' || c == '.' ? c : '_').ToArray()).Replace("..", "__");

        /// <summary>A field as text, read case-insensitively; null when absent or null.</summary>
        public static string Str(this JObject o, string name)
        {
            JToken t = o?.GetValue(name, StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null ? null : t.ToString();
        }

        /// <summary>A boolean field, or the default when absent.</summary>
        public static bool Flag(this JObject o, string name, bool dflt)
        {
            JToken t = o?.GetValue(name, StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null ? dflt : t.Value<bool>();
        }

        /// <summary>Two ids are the same when they parse to the same Guid (any case or format).</summary>
        public static bool SameId(string a, string b) =>
            Guid.TryParse(a, out Guid ga) && Guid.TryParse(b, out Guid gb) ? ga == gb : string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>The unit record by id, read under the canonical Guid form when it is one.</summary>
        public static JObject Unit(string unitId) => Get("units", Canon(unitId));

        public static string Canon(string id) => Guid.TryParse(id, out Guid g) ? g.ToString() : id;
    }
}
