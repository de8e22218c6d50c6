// Stand-in for a remote web endpoint (not part of Unity): a small local HTTP server that Host.WebBaseUrl can point UnityWebRequest at; it keeps what it receives and answers a fixed reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UnityEngine.StandIn
{
    public sealed class LocalWebServer : IDisposable
    {
        public sealed class Received
        {
            public string Method, Path, ContentType;
            public byte[] Body;
        }

        readonly HttpListener m_Listener = new HttpListener();
        readonly List<Received> m_Requests = new List<Received>();

        /// <summary>scheme://host:port to give Host.WebBaseUrl.</summary>
        public string BaseUrl { get; }
        /// <summary>Body of every answer (status 200).</summary>
        public string Reply { get; set; } = "OK";
        public List<Received> Requests { get { lock (m_Requests) return new List<Received>(m_Requests); } }

        public LocalWebServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            m_Listener.Prefixes.Add(BaseUrl + "/");
            m_Listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await m_Listener.GetContextAsync().ConfigureAwait(false); }
                catch (Exception) { return; }
                var body = new MemoryStream();
                await ctx.Request.InputStream.CopyToAsync(body).ConfigureAwait(false);
                lock (m_Requests) m_Requests.Add(new Received { Method = ctx.Request.HttpMethod, Path = ctx.Request.Url.PathAndQuery, ContentType = ctx.Request.ContentType, Body = body.ToArray() });
                var reply = System.Text.Encoding.UTF8.GetBytes(Reply ?? "");
                ctx.Response.StatusCode = 200;
                await ctx.Response.OutputStream.WriteAsync(reply, 0, reply.Length).ConfigureAwait(false);
                ctx.Response.Close();
            }
        }

        public void Dispose() { try { m_Listener.Stop(); m_Listener.Close(); } catch (Exception) { } }
    }
}
