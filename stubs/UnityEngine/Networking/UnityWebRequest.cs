// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest / WWWForm / DownloadHandler / UploadHandler (not the engine): real HTTP through HttpClient.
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
        public Dictionary<string, string> headers { get; } = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) => m_Fields.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null));
        public void AddField(string fieldName, string value, Encoding e) => m_Fields.Add((fieldName, e.GetBytes(value ?? ""), null, null));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public void AddBinaryData(string fieldName, byte[] contents) => AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream");
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) => AddBinaryData(fieldName, contents, fileName, "application/octet-stream");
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
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public bool isDone { get; internal set; }
        public byte[] data => m_Data;
        public string text => m_Data == null ? null : Encoding.UTF8.GetString(m_Data);
        public void Dispose() { }
    }
    public sealed class DownloadHandlerBuffer : DownloadHandler { }
    public class UploadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data => m_Data;
        public string contentType { get; set; }
        public void Dispose() { }
    }
    public sealed class UploadHandlerRaw : UploadHandler { public UploadHandlerRaw(byte[] data) { m_Data = data; } }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
        internal volatile bool m_Finished;
        public new bool isDone => m_Finished;
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST", kHttpVerbPUT = "PUT", kHttpVerbDELETE = "DELETE", kHttpVerbHEAD = "HEAD";
        internal static string redirectBaseUrl;
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        HttpContent m_Content;
        readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
        volatile bool m_Done;
        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone => m_Done;
        public bool isNetworkError { get; private set; }
        public bool isHttpError => responseCode >= 400;
        public Result result => !m_Done ? Result.InProgress : isNetworkError ? Result.ConnectionError : isHttpError ? Result.ProtocolError : Result.Success;
        public float downloadProgress => m_Done ? 1f : 0f;
        public float uploadProgress => m_Done ? 1f : 0f;
        public int timeout { get; set; }
        public bool chunkedTransfer { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) { this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Post(string uri, WWWForm formData) => new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null) { m_Content = formData.ToContent() };
        public static UnityWebRequest Post(string uri, string postData) => new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null) { m_Content = new StringContent(postData ?? "", Encoding.UTF8, "application/x-www-form-urlencoded") };
        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields) => new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null) { m_Content = new FormUrlEncodedContent(formFields) };
        public static UnityWebRequest Put(string uri, byte[] bodyData) => new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData));
        public static UnityWebRequest Put(string uri, string bodyData) => Put(uri, Encoding.UTF8.GetBytes(bodyData));
        public static UnityWebRequest Delete(string uri) => new UnityWebRequest(uri, kHttpVerbDELETE);
        public static UnityWebRequest Head(string uri) => new UnityWebRequest(uri, kHttpVerbHEAD);
        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s);

        public void SetRequestHeader(string name, string value) => m_Headers[name] = value;
        public string GetResponseHeader(string name) => m_Response != null && m_Response.TryGetValue(name, out var v) ? v : null;
        public Dictionary<string, string> GetResponseHeaders() => m_Response;
        Dictionary<string, string> m_Response;

        public UnityWebRequestAsyncOperation Send() => SendWebRequest();
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            Task.Run(async () =>
            {
                try { await Run(); }
                catch (Exception e) { isNetworkError = true; error = e.Message; }
                finally
                {
                    if (downloadHandler != null) downloadHandler.isDone = true;
                    m_Done = true; op.m_Progress = 1f; op.m_Done = true; op.m_Finished = true;
                }
            });
            return op;
        }

        static string Target(string url)
        {
            var b = redirectBaseUrl ?? Environment.GetEnvironmentVariable("UNITY_WEBREQUEST_BASEURL");
            if (string.IsNullOrEmpty(b)) return null;
            var u = new Uri(url);
            return b.TrimEnd('/') + u.PathAndQuery;
        }

        async Task Run()
        {
            var target = Target(url);
            if (target == null) { isNetworkError = true; error = "Cannot connect to destination host (network disabled in the stand-in)"; return; }
            var req = new HttpRequestMessage(new HttpMethod(method), target);
            if (m_Content != null) req.Content = m_Content;
            else if (uploadHandler?.data != null) req.Content = new ByteArrayContent(uploadHandler.data);
            foreach (var h in m_Headers) if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value)) req.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
            using var resp = await s_Client.SendAsync(req).ConfigureAwait(false);
            responseCode = (long)resp.StatusCode;
            m_Response = new Dictionary<string, string>();
            foreach (var h in resp.Headers) m_Response[h.Key] = string.Join(",", h.Value);
            var bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            if (downloadHandler != null) downloadHandler.m_Data = bytes;
            if (isHttpError) error = "HTTP/1.1 " + responseCode;
        }

        public void Abort() { }
        public void Dispose() { }
    }
}
