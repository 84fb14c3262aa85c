// Stand-in for the Unity engine (UnityEngine.dll): WWW and WWWForm, the old HTTP request API. Not Unity's code.
// Requests run synchronously: a WWW is done when its constructor returns. file:/// GETs read the local file;
// http(s) URLs go to EngineHost.serverBaseUrl + "/" + host + path (no setting: the request fails, no network).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace UnityEngine
{
    /// <summary>Form fields for a POST: url-encoded, or multipart/form-data once binary data is added.</summary>
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        readonly List<(string field, byte[] contents, string fileName)> m_Files = new List<(string, byte[], string)>();

        public void AddField(string fieldName, string value) => m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            m_Files.Add((fieldName, contents ?? Array.Empty<byte>(), string.IsNullOrEmpty(fileName) ? fieldName + ".dat" : fileName));
        }

        internal HttpContent CreateContent()
        {
            if (m_Files.Count == 0) return new FormUrlEncodedContent(m_Fields);
            var multipart = new MultipartFormDataContent();
            foreach (var field in m_Fields) multipart.Add(new StringContent(field.Value, Encoding.UTF8), field.Key);
            foreach (var file in m_Files)
            {
                var part = new ByteArrayContent(file.contents);
                part.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                multipart.Add(part, file.field, file.fileName);
            }
            return multipart;
        }
    }

    /// <summary>A GET (url only) or POST (url and form) request, complete when constructed.</summary>
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        readonly string m_Url;
        byte[] m_Bytes = Array.Empty<byte>();
        string m_Error;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            m_Url = url;
            try
            {
                if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) ReadFile(url);
                else Send(url, form);
            }
            catch (Exception e)
            {
                m_Error = e is HttpRequestException || e is OperationCanceledException ? "Cannot connect to destination host" : e.Message;
            }
        }

        void ReadFile(string url)
        {
            string path = url.Substring("file://".Length);
            if (path.Length >= 3 && path[0] == '/' && path[2] == ':') path = path.Substring(1);   // file:///C:/...
            else path = "/" + path.TrimStart('/');
            if (!File.Exists(path))
            {
                m_Error = "Couldn't open file " + path;
                return;
            }
            m_Bytes = File.ReadAllBytes(path);
        }

        void Send(string url, WWWForm form)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                m_Error = "Unsupported URL";
                return;
            }
            string baseUrl = EngineHost.serverBaseUrl;
            if (string.IsNullOrEmpty(baseUrl))
            {
                m_Error = "Cannot resolve destination host";
                return;
            }
            baseUrl = baseUrl.TrimEnd('/');
            string target = url.StartsWith(baseUrl + "/", StringComparison.OrdinalIgnoreCase)
                ? url
                : baseUrl + "/" + uri.Authority + uri.PathAndQuery;
            using (var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, target))
            {
                if (form != null) request.Content = form.CreateContent();
                using (var response = s_Client.Send(request))
                using (var body = new MemoryStream())
                {
                    response.Content.ReadAsStream().CopyTo(body);
                    m_Bytes = body.ToArray();
                    if (!response.IsSuccessStatusCode)
                        m_Error = (int)response.StatusCode + " " + (response.ReasonPhrase ?? response.StatusCode.ToString());
                }
            }
        }

        public string url => m_Url;
        /// <summary>
        /// Always true, and keepWaiting below is always false; Unity's WWW stays not done until its
        /// download ends.
        /// </summary>
        public bool isDone => true;
        public float progress => 1f;
        /// <summary>null on success; else what went wrong ("404 Not Found", "Cannot resolve destination host", ...).</summary>
        public string error => m_Error;
        public byte[] bytes => m_Bytes;
        public string text
        {
            get
            {
                int start = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, start, m_Bytes.Length - start);
            }
        }

        public override bool keepWaiting => false;

        public void Dispose() { }
    }
}
