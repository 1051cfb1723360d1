// Stand-in for UnityEngine.Networking.UnityWebRequest and UnityWebRequestAsyncOperation. A request
// really transfers bytes: `file://` URLs and plain paths are read from disk, and http(s) URLs to this
// machine (127.0.0.1, localhost, ::1) go through .NET's HttpClient; any other host is refused with a
// connection error, so no run reaches beyond this machine. The transfer runs off the main thread;
// the bytes reach the download handler on the main thread, frame by frame, and the request is done
// on a later frame than SendWebRequest.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public partial class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
            DataProcessingError
        }

        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        const int ChunkSize = 64 * 1024;

        // No proxy and no redirects followed by .NET, so that no request leaves this machine.
        static readonly HttpClient s_Http = new HttpClient(new HttpClientHandler { UseCookies = false, UseProxy = false, AllowAutoRedirect = false }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly ConcurrentQueue<byte[]> m_Received = new ConcurrentQueue<byte[]>();
        UnityWebRequestAsyncOperation m_Operation;
        CancellationTokenSource m_Cancel;
        ulong m_DownloadedBytes;
        bool m_Aborted;
        bool m_Disposed;

        // Written by the transfer thread; each is set before the flag that announces it.
        long m_ContentLength = -1;
        long m_ResponseCode;
        volatile bool m_HeadersReady;
        bool m_HeadersDelivered;
        Result m_TransferResult;
        string m_TransferError;
        volatile bool m_TransferEnded;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
            : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        /// <summary>
        /// These setters accept a value after SendWebRequest, where Unity throws
        /// InvalidOperationException for url, method and both handlers; the transfer keeps the url
        /// and method read at send time, while a downloadHandler set later gets the bytes from the
        /// next Pump on.
        /// </summary>
        public string url { get; set; }

        public string method { get; set; }

        public DownloadHandler downloadHandler { get; set; }

        public UploadHandler uploadHandler { get; set; }

        public bool disposeDownloadHandlerOnDispose { get; set; } = true;

        public bool disposeUploadHandlerOnDispose { get; set; } = true;

        // Seconds; 0 waits without limit.
        public int timeout { get; set; }

        public bool isDone { get; private set; }

        public Result result { get; private set; }

        public string error { get; private set; }

        public long responseCode { get; private set; }

        public float downloadProgress
        {
            get
            {
                if (isDone)
                    return 1f;
                if (m_ContentLength > 0)
                    return Math.Min(1f, (float)m_DownloadedBytes / m_ContentLength);
                return 0f;
            }
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        }

        // The string is sent form-encoded, as application/x-www-form-urlencoded.
        public static UnityWebRequest Post(string uri, string postData)
        {
            var upload = new UploadHandlerRaw(Encoding.UTF8.GetBytes(WebUtility.UrlEncode(postData) ?? ""));
            upload.contentType = "application/x-www-form-urlencoded";
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), upload);
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var upload = new UploadHandlerRaw(formData.data);
            upload.contentType = formData.headers["Content-Type"];
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), upload);
        }

        // 40 random ASCII letters and digits, for a multipart boundary.
        public static byte[] GenerateBoundary()
        {
            const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            var boundary = new byte[40];
            for (int i = 0; i < boundary.Length; i++)
                boundary[i] = (byte)chars[System.Random.Shared.Next(chars.Length)];
            return boundary;
        }

        public void SetRequestHeader(string name, string value)
        {
            if (m_Operation != null)
                throw new InvalidOperationException("UnityWebRequest has already been sent and its request headers cannot be altered");
            // This stub stores an empty name or a null value, and a null name throws
            // ArgumentNullException from the dictionary; Unity rejects each of these with an
            // ArgumentException.
            m_RequestHeaders[name] = value;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Disposed)
                throw new ObjectDisposedException("UnityWebRequest");
            if (m_Operation != null)
                throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin request");
            m_Operation = new UnityWebRequestAsyncOperation(this);
            result = Result.InProgress;
            m_Cancel = new CancellationTokenSource();
            if (timeout > 0)
                m_Cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            byte[] body = uploadHandler != null ? uploadHandler.data : null;
            string contentType = uploadHandler != null ? uploadHandler.contentType : null;
            var headers = new Dictionary<string, string>(m_RequestHeaders, StringComparer.OrdinalIgnoreCase);
            string requestUrl = url, requestMethod = method;
            var token = m_Cancel.Token;
            Task.Run(() => Transfer(requestUrl, requestMethod, body, contentType, headers, token));
            return m_Operation;
        }

        public void Abort()
        {
            if (m_Operation == null || isDone)
                return;
            m_Aborted = true;
            m_Cancel.Cancel();
            Finish(Result.ConnectionError, "Request aborted");
        }

        public void Dispose()
        {
            if (m_Disposed)
                return;
            Abort();
            m_Disposed = true;
            if (disposeDownloadHandlerOnDispose && downloadHandler != null)
                downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null)
                uploadHandler.Dispose();
        }

        // Main thread, once a frame: hands the received bytes to the download handler; true when
        // the request is done.
        internal bool Pump()
        {
            if (isDone)
                return true;
            bool ended = m_TransferEnded;
            if (m_HeadersReady && !m_HeadersDelivered)
            {
                m_HeadersDelivered = true;
                responseCode = m_ResponseCode;
                if (downloadHandler != null && m_ContentLength >= 0)
                    downloadHandler.OnContentLength(m_ContentLength);
            }
            byte[] chunk;
            while (m_Received.TryDequeue(out chunk))
            {
                m_DownloadedBytes += (ulong)chunk.Length;
                if (downloadHandler != null && !downloadHandler.OnData(chunk))
                {
                    m_Aborted = true;
                    m_Cancel.Cancel();
                    Finish(Result.DataProcessingError, "Data Processing Error, see Download Handler error");
                    return true;
                }
            }
            if (!ended)
                return false;
            if (m_TransferResult != Result.ConnectionError && downloadHandler != null)
                downloadHandler.OnComplete();
            Finish(m_TransferResult, m_TransferError);
            return true;
        }

        void Finish(Result outcome, string message)
        {
            result = outcome;
            error = message;
            isDone = true;
        }

        async Task Transfer(string requestUrl, string requestMethod, byte[] body, string contentType, Dictionary<string, string> headers, CancellationToken token)
        {
            try
            {
                string path = LocalPath(requestUrl);
                if (path != null)
                    ReadFile(path, headers, token);
                else
                    await Download(requestUrl, requestMethod, body, contentType, headers, token);
            }
            catch (OperationCanceledException)
            {
                if (!m_Aborted)
                    EndTransfer(Result.ConnectionError, "Request timeout");
            }
            catch (Exception e) when (e is HttpRequestException || e is IOException || e is UnauthorizedAccessException)
            {
                EndTransfer(Result.ConnectionError, "Cannot connect to destination host");
            }
            catch (Exception e)
            {
                EndTransfer(Result.ConnectionError, e.Message);
            }
        }

        // The file path of a file:// URL or of a plain path; null for other URLs.
        static string LocalPath(string requestUrl)
        {
            if (requestUrl.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                return new Uri(requestUrl).LocalPath;
            return requestUrl.Contains("://") ? null : requestUrl;
        }

        void ReadFile(string path, Dictionary<string, string> headers, CancellationToken token)
        {
            if (!File.Exists(path))
            {
                EndTransfer(Result.ConnectionError, "Cannot connect to destination host");
                return;
            }
            using (var file = File.OpenRead(path))
            {
                // "Range: bytes=<from>-" reads from an offset, as a server would.
                string range;
                long from = 0;
                if (headers.TryGetValue("Range", out range) && range.StartsWith("bytes=") && range.EndsWith("-"))
                    from = Math.Min(long.Parse(range.Substring(6, range.Length - 7)), file.Length);
                file.Position = from;
                m_ContentLength = file.Length - from;
                m_ResponseCode = from > 0 ? 206 : 200;
                m_HeadersReady = true;
                Pour(file, token);
            }
            EndTransfer(Result.Success, null);
        }

        async Task Download(string requestUrl, string requestMethod, byte[] body, string contentType, Dictionary<string, string> headers, CancellationToken token)
        {
            Uri uri;
            if (!Uri.TryCreate(requestUrl, UriKind.Absolute, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                EndTransfer(Result.ConnectionError, "Unsupported Protocol");
                return;
            }
            if (!uri.IsLoopback)
            {
                EndTransfer(Result.ConnectionError, "Cannot resolve destination host");
                return;
            }
            using (var request = new HttpRequestMessage(new HttpMethod(requestMethod), uri))
            {
                if (body != null)
                {
                    request.Content = new ByteArrayContent(body);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType ?? "application/octet-stream");
                }
                foreach (var header in headers)
                {
                    if (request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                        continue;
                    if (request.Content == null)
                        request.Content = new ByteArrayContent(new byte[0]);
                    request.Content.Headers.Remove(header.Key);
                    request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                using (var response = await s_Http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    m_ContentLength = response.Content.Headers.ContentLength ?? -1;
                    m_ResponseCode = (long)response.StatusCode;
                    m_HeadersReady = true;
                    using (var stream = await response.Content.ReadAsStreamAsync(token))
                        Pour(stream, token);
                    // With redirects turned off, a 3xx answer ends as Success with that code;
                    // Unity follows redirects up to redirectLimit, which is 32 by default.
                    if (m_ResponseCode >= 400)
                        EndTransfer(Result.ProtocolError, string.Format("HTTP/{0} {1} {2}", response.Version, m_ResponseCode, response.ReasonPhrase));
                    else
                        EndTransfer(Result.Success, null);
                }
            }
        }

        void Pour(Stream stream, CancellationToken token)
        {
            var buffer = new byte[ChunkSize];
            int n;
            while ((n = stream.ReadAsync(buffer, 0, buffer.Length, token).GetAwaiter().GetResult()) > 0)
            {
                var chunk = new byte[n];
                Buffer.BlockCopy(buffer, 0, chunk, 0, n);
                m_Received.Enqueue(chunk);
            }
        }

        void EndTransfer(Result outcome, string message)
        {
            m_TransferResult = outcome;
            m_TransferError = message;
            m_TransferEnded = true;
        }
    }

    public partial class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
            Begin();
        }

        public UnityWebRequest webRequest { get; private set; }

        internal override bool Step()
        {
            return webRequest.Pump();
        }

        public override float progress { get { return webRequest.downloadProgress; } }
    }
}
