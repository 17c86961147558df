// STAND-IN, not product code: a small stand-in for the network camera (a device) that 001
// (HttpProcessImpl.GetStillPicture) and 003 (Common/HttpHelper) talk to over HTTP. It checks Basic
// authentication against the user and password it was started with and answers each CGI from its
// own state (see CameraCgi.cs). One handler per path; more paths (for example ONVIF) can be added
// with Handle(path, handler).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace CameraStandIn
{
    /// <summary>Handles one request; writes the reply to the response.</summary>
    public delegate void CgiHandler(CgiRequest request, HttpListenerResponse response);

    /// <summary>One request as the handlers see it: query and form arguments merged (form wins).</summary>
    public class CgiRequest
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public string ContentType { get; set; }
        public byte[] Body { get; set; }
        public Dictionary<string, string> Args { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Arg(string name)
        {
            return Args.TryGetValue(name, out var v) ? v : null;
        }
    }

    public partial class CameraServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, CgiHandler> _handlers = new Dictionary<string, CgiHandler>(StringComparer.OrdinalIgnoreCase);
        private Thread _thread;

        public CameraServer(int port, string user, string password) : this("127.0.0.1", port, user, password)
        {
        }

        public CameraServer(string host, int port, string user, string password)
        {
            Host = host;
            Port = port;
            User = user;
            Password = password;
            RegisterCgi();
            RegisterOnvif();
        }

        public string Host { get; }
        public int Port { get; }
        public string User { get; set; }
        public string Password { get; set; }

        /// <summary>Every request received, as "METHOD path", in order (also the unauthorised ones).</summary>
        public ConcurrentQueue<string> RequestLog { get; } = new ConcurrentQueue<string>();

        /// <summary>A TCP port on 127.0.0.1 that is free at the moment, for a test to start on.</summary>
        public static int FreePort()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Adds or replaces the handler of a path such as "/cgi-bin/getdata".</summary>
        public void Handle(string path, CgiHandler handler)
        {
            lock (_handlers)
            {
                _handlers[path] = handler;
            }
        }

        public void Start()
        {
            _listener.Prefixes.Add("http://" + Host + ":" + Port + "/");
            _listener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
            _listener.Start();
            _thread = new Thread(Loop) { IsBackground = true, Name = "CameraStandIn" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
                _listener.Close();
            }
            _thread?.Join(2000);
        }

        public void Dispose()
        {
            Stop();
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var request = ReadRequest(context.Request);
                RequestLog.Enqueue(request.Method + " " + request.Path);
                // The client fetches /image/ files without credentials (HttpHelper.GetServerOverlayImage).
                if (!IsOnvifPath(request.Path) && !request.Path.StartsWith("/image/", StringComparison.OrdinalIgnoreCase) && !IsAuthorised(context.Request.Headers["Authorization"]))
                {
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"CameraStandIn\"");
                    Reply(response, 401, "text/plain", "401 Unauthorized");
                    return;
                }
                CgiHandler handler;
                lock (_handlers)
                {
                    _handlers.TryGetValue(request.Path, out handler);
                }
                if (handler == null)
                {
                    Reply(response, 404, "text/plain", "404 Not Found");
                    return;
                }
                handler(request, response);
            }
            catch (Exception ex)
            {
                try
                {
                    Reply(response, 500, "text/plain", ex.Message);
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private bool IsAuthorised(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            try
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                var colon = pair.IndexOf(':');
                return colon >= 0 && pair.Substring(0, colon) == User && pair.Substring(colon + 1) == Password;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static CgiRequest ReadRequest(HttpListenerRequest raw)
        {
            var request = new CgiRequest
            {
                Method = raw.HttpMethod,
                Path = raw.Url.AbsolutePath,
                ContentType = raw.ContentType ?? string.Empty,
            };
            using (var memory = new MemoryStream())
            {
                if (raw.HasEntityBody)
                {
                    raw.InputStream.CopyTo(memory);
                }
                request.Body = memory.ToArray();
            }
            ParseForm(raw.Url.Query.TrimStart('?'), request.Args);
            if (request.ContentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                ParseForm(Encoding.UTF8.GetString(request.Body), request.Args);
            }
            return request;
        }

        /// <summary>Parses k=v&amp;k=v, unescaping %XX only (the callers escape with Uri.EscapeDataString).</summary>
        private static void ParseForm(string text, Dictionary<string, string> into)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            foreach (var pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                var eq = pair.IndexOf('=');
                var key = eq < 0 ? pair : pair.Substring(0, eq);
                var value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                into[Unescape(key)] = Unescape(value);
            }
        }

        private static string Unescape(string s)
        {
            try
            {
                // Uri.UnescapeDataString leaves a '+' as a plus, whereas
                // application/x-www-form-urlencoded decoding reads it as a space. So a form value
                // a client encodes with '+' arrives here with its plus signs kept.
                return Uri.UnescapeDataString(s);
            }
            catch (Exception)
            {
                return s;
            }
        }

        public static void Reply(HttpListenerResponse response, int status, string contentType, string text)
        {
            Reply(response, status, contentType + "; charset=utf-8", Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        public static void Reply(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
