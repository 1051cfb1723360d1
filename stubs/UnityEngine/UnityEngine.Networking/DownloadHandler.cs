// Stand-in for UnityEngine.Networking.DownloadHandler and its kinds: Buffer (keeps the bytes),
// Script (hands them to the overridable callbacks, through the preallocated buffer if one is
// given), AssetBundle (opens the bytes as a bundle) and Texture (decodes them as an image). The
// request calls them on the main thread: the content length, then the bytes as they arrive, then the end.
using System;
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    public partial class DownloadHandler : IDisposable
    {
        public byte[] data { get { return GetData(); } }

        public string text { get { return GetText(); } }

        public string error { get; protected set; }

        protected virtual byte[] GetData()
        {
            return null;
        }

        protected virtual string GetText()
        {
            var bytes = GetData();
            // This stub always decodes as UTF-8; Unity takes the encoding from the charset in the
            // response's Content-Type and falls back to UTF-8 only when there is none.
            return bytes != null && bytes.Length > 0 ? Encoding.UTF8.GetString(bytes) : "";
        }

        // false stops the transfer.
        protected virtual bool ReceiveData(byte[] data, int dataLength)
        {
            return true;
        }

        protected virtual void ReceiveContentLength(int contentLength)
        {
        }

        protected virtual void CompleteContent()
        {
        }

        protected virtual float GetProgress()
        {
            return 0f;
        }

        public virtual void Dispose()
        {
        }

        internal void OnContentLength(long contentLength)
        {
            ReceiveContentLength((int)Math.Min(contentLength, int.MaxValue));
        }

        internal virtual bool OnData(byte[] chunk)
        {
            return ReceiveData(chunk, chunk.Length);
        }

        internal void OnComplete()
        {
            CompleteContent();
        }
    }

    public sealed partial class DownloadHandlerBuffer : DownloadHandler
    {
        readonly MemoryStream m_Data = new MemoryStream();

        protected override byte[] GetData()
        {
            return m_Data.ToArray();
        }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            m_Data.Write(data, 0, dataLength);
            return true;
        }
    }

    public partial class DownloadHandlerScript : DownloadHandler
    {
        readonly byte[] m_Buffer;

        public DownloadHandlerScript()
        {
        }

        // Each ReceiveData call then gets this buffer, filled with at most its length of bytes.
        public DownloadHandlerScript(byte[] preallocatedBuffer)
        {
            m_Buffer = preallocatedBuffer;
        }

        internal override bool OnData(byte[] chunk)
        {
            if (m_Buffer == null || m_Buffer.Length == 0)
                return ReceiveData(chunk, chunk.Length);
            for (int at = 0; at < chunk.Length; at += m_Buffer.Length)
            {
                int n = Math.Min(m_Buffer.Length, chunk.Length - at);
                Buffer.BlockCopy(chunk, at, m_Buffer, 0, n);
                if (!ReceiveData(m_Buffer, n))
                    return false;
            }
            return true;
        }
    }

    public sealed partial class DownloadHandlerAssetBundle : DownloadHandler
    {
        /// <summary>
        /// GetData is left to the base here, so data is null and text is empty; Unity's asset
        /// bundle handler throws NotSupportedException for both.
        /// </summary>
        readonly MemoryStream m_Data = new MemoryStream();

        public AssetBundle assetBundle { get; private set; }

        public static AssetBundle GetContent(UnityWebRequest www)
        {
            return ((DownloadHandlerAssetBundle)www.downloadHandler).assetBundle;
        }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            m_Data.Write(data, 0, dataLength);
            return true;
        }

        protected override void CompleteContent()
        {
            assetBundle = AssetBundle.LoadFromMemory(m_Data.ToArray());
        }
    }

    public static partial class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerAssetBundle(), null);
        }
    }

    public sealed partial class DownloadHandlerTexture : DownloadHandler
    {
        readonly MemoryStream m_Data = new MemoryStream();
        Texture2D m_Texture;

        // null, as in Unity, when the bytes are no image.
        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    var texture = new Texture2D(2, 2);
                    if (texture.LoadImage(m_Data.ToArray()))
                        m_Texture = texture;
                }
                return m_Texture;
            }
        }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            return ((DownloadHandlerTexture)www.downloadHandler).texture;
        }

        protected override byte[] GetData()
        {
            return m_Data.ToArray();
        }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            m_Data.Write(data, 0, dataLength);
            return true;
        }
    }

    public static partial class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(), null);
        }
    }
}
