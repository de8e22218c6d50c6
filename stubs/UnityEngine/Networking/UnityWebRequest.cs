// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest / WWWForm / DownloadHandler (not the engine): real HTTP through HttpClient.
// Nothing is sent to the address written in the code unless the host allows it: Host.WebBaseUrl (or the environment
// setting UNITY_WEBREQUEST_BASEURL) replaces the scheme, host and port of every request; with neither set, requests fail as network errors.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<(string name, byte[] data, string fileName, string mime)> m_Fields = new List<(string, byte[], string, string)>();
        public void AddField(string fieldName, string value) => m_Fields.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null));
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) => m_Fields.Add((fieldName, contents, fileName, mimeType));
        internal HttpContent ToContent()
        {
            var mp = new MultipartFormDataContent();
            foreach (var f in m_Fields)
            {
                var c = new ByteArrayContent(f.data);
                if (f.fileName != null) { c.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.mime ?? "application/octet-stream"); mp.Add(c, f.name, f.fileName); }
                else mp.Add(c, f.name);
            }
            return mp;
        }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] m_Data;
        public string text => m_Data == null ? null : Encoding.UTF8.GetString(m_Data);
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest
    {
        internal static string redirectBaseUrl;
        /// <summary>
        /// The 30-second limit belongs to this stub; a Unity request's timeout defaults to 0, which
        /// means no limit.
        /// </summary>
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        string m_Url, m_Method;
        HttpContent m_Content;
        public DownloadHandler downloadHandler { get; set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }

        public static UnityWebRequest Post(string uri, WWWForm formData) => new UnityWebRequest { m_Url = uri, m_Method = "POST", downloadHandler = new DownloadHandler(), m_Content = formData.ToContent() };

        public UnityWebRequestAsyncOperation Send()
        {
            var op = new UnityWebRequestAsyncOperation();
            Task.Run(async () =>
            {
                try { await Run(); }
                catch (Exception e) { isNetworkError = true; error = e.Message; }
                finally { op.m_Done = true; }
            });
            return op;
        }

        static string Target(string url)
        {
            var b = redirectBaseUrl ?? Environment.GetEnvironmentVariable("UNITY_WEBREQUEST_BASEURL");
            if (string.IsNullOrEmpty(b)) return null;
            return b.TrimEnd('/') + new Uri(url).PathAndQuery;
        }

        async Task Run()
        {
            var target = Target(m_Url);
            if (target == null) { isNetworkError = true; error = "Cannot connect to destination host (network disabled in the stand-in)"; return; }
            var req = new HttpRequestMessage(new HttpMethod(m_Method), target) { Content = m_Content };
            using var resp = await s_Client.SendAsync(req).ConfigureAwait(false);
            var bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            if (downloadHandler != null) downloadHandler.m_Data = bytes;
            if ((int)resp.StatusCode >= 400) error = "HTTP/1.1 " + (int)resp.StatusCode;
        }
    }
}
