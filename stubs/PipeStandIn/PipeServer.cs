// STAND-IN, not product code: a named-pipe server in the shape 001's NamedPipeClientStreamHelper
// expects from the learning engine and the detector: one connection per request, the request is
// one Shift_JIS JSON text with no length prefix, the reply is one Shift_JIS JSON text.
// Under Mono a client reaches it only with the server name ".".
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PipeStandIn
{
    public class PipeServer : IDisposable
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");
        private readonly Func<string, string> _handler;
        private Thread _thread;
        private volatile bool _stopping;

        /// <param name="pipeName">for example "ictoot1" or "activeguardcod1"</param>
        /// <param name="handler">turns one request text into its reply text</param>
        public PipeServer(string pipeName, Func<string, string> handler)
        {
            PipeName = pipeName;
            _handler = handler;
        }

        public string PipeName { get; }

        /// <summary>Every request text received, in order.</summary>
        public ConcurrentQueue<string> Requests { get; } = new ConcurrentQueue<string>();

        public void Start()
        {
            _stopping = false;
            var listening = new ManualResetEventSlim();
            _thread = new Thread(() => Loop(listening)) { IsBackground = true, Name = "PipeStandIn " + PipeName };
            _thread.Start();
            listening.Wait(5000);
        }

        public void Stop()
        {
            if (_thread == null)
            {
                return;
            }
            _stopping = true;
            try
            {
                // Wakes the loop from WaitForConnection.
                using (var wake = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut))
                {
                    wake.Connect(1000);
                }
            }
            catch (Exception)
            {
            }
            _thread.Join(3000);
            _thread = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Loop(ManualResetEventSlim listening)
        {
            while (!_stopping)
            {
                // A new instance is made before the last one is served, so the pipe stays open
                // between requests (under Mono all instances share one socket).
                var server = new NamedPipeServerStream(PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances,
                    PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                listening.Set();
                try
                {
                    server.WaitForConnection();
                }
                catch (Exception)
                {
                    server.Dispose();
                    if (_stopping)
                    {
                        return;
                    }
                    continue;
                }
                if (_stopping)
                {
                    server.Dispose();
                    return;
                }
                Task.Run(() => Serve(server));
            }
        }

        private void Serve(NamedPipeServerStream server)
        {
            using (server)
            {
                try
                {
                    var request = ReadRequest(server);
                    Requests.Enqueue(request);
                    string reply;
                    try
                    {
                        reply = _handler(request);
                    }
                    catch (Exception ex)
                    {
                        reply = "{\"version\":\"1.0.0\",\"result\":\"failed\",\"description\":\"" + ex.Message.Replace("\\", "/").Replace("\"", "'") + "\"}";
                    }
                    var bytes = ShiftJis.GetBytes(reply);
                    server.Write(bytes, 0, bytes.Length);
                    server.Flush();
                    // Keeps the connection until the client has read and closed its end.
                    var rest = new byte[256];
                    server.ReadAsync(rest, 0, rest.Length).Wait(5000);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>Reads until the braces of the JSON text balance or the client stops writing.</summary>
        private static string ReadRequest(NamedPipeServerStream server)
        {
            var buffer = new byte[32 * 1024];
            int length = 0;
            while (length < buffer.Length)
            {
                int n = server.Read(buffer, length, buffer.Length - length);
                if (n <= 0)
                {
                    break;
                }
                length += n;
                var text = ShiftJis.GetString(buffer, 0, length);
                if (IsComplete(text))
                {
                    return text;
                }
            }
            return ShiftJis.GetString(buffer, 0, length);
        }

        private static bool IsComplete(string text)
        {
            int depth = 0;
            bool inString = false, seen = false;
            for (int i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (inString)
                {
                    if (c == '\\')
                    {
                        i++;
                    }
                    else if (c == '"')
                    {
                        inString = false;
                    }
                }
                else if (c == '"')
                {
                    inString = true;
                }
                else if (c == '{')
                {
                    depth++;
                    seen = true;
                }
                else if (c == '}')
                {
                    depth--;
                }
            }
            return seen && depth <= 0;
        }
    }
}
