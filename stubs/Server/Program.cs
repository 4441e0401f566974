// STAND-IN: the store's service (REST, installer downloads and SignalR notifications) cannot be
// had here. This small HTTP server on 127.0.0.1 does that work on its own data file (data.json):
// regions, users, applications per group, the store's own entry. Its licence answer always
// refuses ("8"). It prints one line for each request it serves. Usage: Server.exe PORT [data.json]
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace PelvoNor.Stubs.Server
{
    /// <summary>
    /// Each request is served on a thread-pool thread: fixed replies for installers, help and
    /// recorded state, JSON methods under api that read and change the parsed data file, and
    /// publish, which raises an application's version and pushes a notification to each
    /// event-stream client whose groups contain that application's group. The data object, the
    /// device and download lists and the notification counter are guarded by locking data. The
    /// client table and each client's cursor are guarded by locking clients. A client leaves the
    /// table when a write to it fails or when it sends abort.
    /// </summary>
    class Program
    {
        static JObject data;
        static readonly List<JObject> devices = new List<JObject>();
        static readonly List<JObject> downloads = new List<JObject>();
        static readonly Dictionary<string, SseClient> clients = new Dictionary<string, SseClient>();
        static int notificationId = 0;

        class SseClient
        {
            public string[] Groups;
            public Stream Stream;
            public int Cursor;
        }

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "5080";
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            data = JObject.Parse(File.ReadAllText(file));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Store service stand-in listening on http://127.0.0.1:" + port + "/");
            new Thread(KeepAlive) { IsBackground = true }.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        static void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            string body = new StreamReader(request.InputStream).ReadToEnd();
            try
            {
                lock (data)
                {
                    Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + (body.Length > 0 ? " " + body : ""));
                }
                if (path[0] == "signalr")
                {
                    SignalR(context, path.Length > 1 ? path[1] : "");
                    return;
                }
                if (path[0] == "downloads" && path.Length == 2)
                {
                    JObject app = Applications().FirstOrDefault(a => (string)a["AppID"] + ".msi" == path[1]);
                    if (app == null)
                    {
                        Reply(context, 404, "text/plain", "not found");
                        return;
                    }
                    Reply(context, 200, "application/octet-stream", "ProductCode={" + ((string)app["AppID"]).PadLeft(8, '0') + "-0000-0000-0000-000000000000}\nName=" + app["ApplicationName"] + "\nVersion=" + app["ApplicationVersion"] + "\nExeName=" + app["ExeName"] + "\n");
                    return;
                }
                if (path[0] == "help")
                {
                    Reply(context, 200, "text/html", "<html><body><h1>App Store help</h1><p>Sign in, open an application's details and choose Install, Open or Uninstall.</p></body></html>");
                    return;
                }
                if (path[0] == "publish")
                {
                    Reply(context, 200, "application/json", Publish(JObject.Parse(body)));
                    return;
                }
                if (path[0] == "state")
                {
                    lock (data)
                        Reply(context, 200, "application/json", JsonConvert.SerializeObject(new { Devices = devices, Downloads = downloads }));
                    return;
                }
                if (path[0] != "api")
                {
                    Reply(context, 404, "text/plain", "not found");
                    return;
                }
                string method = path.Length > 1 ? path[1] : "";
                Reply(context, 200, "application/json", Api(method, path, body));
            }
            catch (Exception ex)
            {
                Console.WriteLine("  error " + ex.Message);
                try { Reply(context, 500, "text/plain", ex.Message); } catch (Exception) { }
            }
        }

        static string Api(string method, string[] path, string body)
        {
            lock (data)
            {
                switch (method)
                {
                    case "":
                        return "{}";
                    case "GetRegion_Info":
                        return new JObject(new JProperty("GetRegion_InfoResult", data["Regions"])).ToString(Formatting.None);
                    case "Authenticate":
                        {
                            JObject login = JObject.Parse(body);
                            JObject user = User((string)login["UserID"]);
                            string userStatus = user == null ? "5" : (string)user["Password"] != (string)login["Password"] || (string)user["Region"] != (string)login["Region"] ? "6" : (string)user["Status"];
                            return JsonConvert.SerializeObject(new { UserStatus = userStatus, UserID = userStatus == "0" ? (string)user["UserID"] : null, FirstName = userStatus == "0" ? (string)user["FirstName"] : null, LastName = userStatus == "0" ? (string)user["LastName"] : null });
                        }
                    case "SaveDeviceInfo":
                        JObject device = JObject.Parse(body);
                        Removed(devices, device);
                        devices.Add(device);
                        // The licence server always refuses: the licence has expired.
                        return "{\"license_VerificationResult\":\"8\"}";
                    case "DeleteDeviceInfo":
                        return Removed(devices, JObject.Parse(body));
                    case "Save_DownloadInfo":
                        downloads.Add(JObject.Parse(body));
                        return "{\"Result\":\"0\"}";
                    case "Delete_DownloadInfo":
                        return Removed(downloads, JObject.Parse(body));
                    case "GetApplications_Info":
                        {
                            JObject user = User(path.Length > 2 ? path[2] : "");
                            List<JToken> groups = user == null ? new List<JToken>() : user["Groups"].ToList();
                            List<JObject> apps = Applications().Where(a => a != data["AppStore"] && groups.Any(g => JToken.DeepEquals(g, a["GroupID"]))).ToList();
                            if (apps.Count == 0)
                                return "{\"GetApplications_InfoResult\":[{\"AppID\":null}]}";
                            apps.Add((JObject)data["AppStore"]);
                            return new JObject(new JProperty("GetApplications_InfoResult", new JArray(apps))).ToString(Formatting.None);
                        }
                    case "GetSelfUpdate_WindowsVersion":
                        return new JObject(new JProperty("GetSelfUpdate_WindowsVersionResult", new JArray(data["AppStore"]))).ToString(Formatting.None);
                }
                throw new InvalidOperationException("unknown method " + method);
            }
        }

        static JObject User(string userId)
        {
            return data["Users"].Cast<JObject>().FirstOrDefault(u => string.Equals((string)u["UserID"], userId, StringComparison.OrdinalIgnoreCase));
        }

        static IEnumerable<JObject> Applications()
        {
            return data["Applications"].Cast<JObject>().Concat(new[] { (JObject)data["AppStore"] });
        }

        /// <summary>
        /// Removes the records of the user (and device, when given); answers how many were removed
        /// </summary>
        static string Removed(List<JObject> records, JObject filter)
        {
            int count = records.RemoveAll(r => JToken.DeepEquals(r["UserID"], filter["UserID"]) && (filter["DeviceID"] == null || JToken.DeepEquals(r["DeviceID"], filter["DeviceID"])));
            return "{\"Result\":\"" + count + "\"}";
        }

        /// <summary>
        /// Gives an application (or the store's own entry) a new version and notifies its group
        /// </summary>
        static string Publish(JObject update)
        {
            JObject notification;
            string group;
            lock (data)
            {
                JObject app = Applications().First(a => (string)a["AppID"] == (string)update["AppID"]);
                app["ApplicationVersion"] = update["ApplicationVersion"];
                if (update["Priority"] != null)
                    app["Priority"] = update["Priority"];
                group = (string)app["GroupID"];
                notification = new JObject(new JProperty("NotificationId", 1), new JProperty("ID", (++notificationId).ToString()),
                    new JProperty("Message", (string)update["Message"] ?? app["ApplicationName"] + " " + app["ApplicationVersion"] + " is available."));
            }
            int sent = 0;
            lock (clients)
            {
                foreach (KeyValuePair<string, SseClient> client in clients.ToList())
                {
                    if (client.Value.Groups.Contains(group) && Send(client.Key, client.Value, "{\"C\":\"" + (++client.Value.Cursor) + "\",\"M\":[" + notification.ToString(Formatting.None) + "]}"))
                        sent++;
                }
            }
            return "{\"Sent\":" + sent + ",\"Notification\":" + notification.ToString(Formatting.None) + "}";
        }

        /// <summary>
        /// The persistent-connection protocol of SignalR 2 over server-sent events
        /// </summary>
        static void SignalR(HttpListenerContext context, string action)
        {
            string token = context.Request.QueryString["connectionToken"];
            switch (action)
            {
                case "negotiate":
                    string id = Guid.NewGuid().ToString();
                    // The connection token and the connection id are the same string here, and no
                    // later request checks the token against one that was issued, whereas SignalR
                    // 2 hands out a token that protects the id.
                    Reply(context, 200, "application/json", JsonConvert.SerializeObject(new { Url = "/signalr", ConnectionToken = id, ConnectionId = id, KeepAliveTimeout = 20.0, DisconnectTimeout = 30.0, ConnectionTimeout = 110.0, TryWebSockets = false, ProtocolVersion = "1.4", TransportConnectTimeout = 5.0, LongPollDelay = 0.0 }));
                    return;
                case "connect":
                case "reconnect":
                    // Every connect or reconnect is answered as server-sent events, whatever
                    // transport the query string names, unlike SignalR 2, which picks the
                    // transport from that parameter.
                    HttpListenerResponse response = context.Response;
                    response.ContentType = "text/event-stream";
                    response.SendChunked = true;
                    SseClient client = new SseClient { Groups = (context.Request.QueryString["group"] ?? "").Split(','), Stream = response.OutputStream };
                    lock (clients)
                    {
                        clients[token] = client;
                        // The client takes the transport as started at the init message ("S":1).
                        Send(token, client, "initialized");
                        Send(token, client, "{\"C\":\"0\",\"S\":1,\"M\":[]}");
                    }
                    return;
                case "start":
                    Reply(context, 200, "application/json", "{\"Response\":\"started\"}");
                    return;
                case "abort":
                    lock (clients)
                    {
                        SseClient aborted;
                        if (token != null && clients.TryGetValue(token, out aborted))
                        {
                            clients.Remove(token);
                            try { aborted.Stream.Close(); } catch (Exception) { }
                        }
                    }
                    Reply(context, 200, "text/plain", "");
                    return;
                default:
                    Reply(context, 200, "application/json", "{}");
                    return;
            }
        }

        /// <summary>
        /// Writes one server-sent event; a client that can't be written to is dropped. Callers hold the clients lock.
        /// </summary>
        static bool Send(string token, SseClient client, string payload)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes("data: " + payload + "\n\n");
                client.Stream.Write(bytes, 0, bytes.Length);
                client.Stream.Flush();
                return true;
            }
            catch (Exception)
            {
                clients.Remove(token);
                return false;
            }
        }

        static void KeepAlive()
        {
            while (true)
            {
                Thread.Sleep(5000);
                lock (clients)
                {
                    foreach (KeyValuePair<string, SseClient> client in clients.ToList())
                        Send(client.Key, client.Value, "{}");
                }
            }
        }

        static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
