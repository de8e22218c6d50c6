// Stand-in for the bug report server that ZenveVik.Log.Report posts to (not that server): it listens on this machine
// (127.0.0.1, a free port), reads each multipart form post, keeps its fields, and answers "OK" as the game expects.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ReportServerStandIn
{
    public sealed class ReportServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>Each report received: its form fields by name (file fields as their bytes).</summary>
        public readonly List<Dictionary<string, byte[]>> Reports = new List<Dictionary<string, byte[]>>();

        /// <summary>The server's address on this machine, for the web request stand-in's UNITY_WEBREQUEST_BASEURL.</summary>
        public string BaseUrl { get; }

        public ReportServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                var body = new System.IO.MemoryStream();
                context.Request.InputStream.CopyTo(body);
                var boundary = context.Request.ContentType.Split("boundary=")[1].Trim('"');
                lock (Reports) Reports.Add(ReadForm(body.ToArray(), boundary));
                var reply = Encoding.UTF8.GetBytes("OK");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        /// <summary>multipart/form-data: parts between "--boundary" lines, each headers, a blank line, then its bytes.</summary>
        private static Dictionary<string, byte[]> ReadForm(byte[] body, string boundary)
        {
            var fields = new Dictionary<string, byte[]>();
            var latin = Encoding.Latin1.GetString(body);
            foreach (var part in latin.Split("--" + boundary))
            {
                int headersEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                int nameAt = part.IndexOf("name=", StringComparison.Ordinal);
                if (headersEnd < 0 || nameAt < 0 || nameAt > headersEnd) continue;
                var name = part.Substring(nameAt + 5).Split(new[] { ';', '\r' })[0].Trim('"');
                var content = part.Substring(headersEnd + 4, part.Length - headersEnd - 4 - 2);
                fields[name] = Encoding.Latin1.GetBytes(content);
            }
            return fields;
        }

        public void Dispose() => listener.Close();
    }
}
