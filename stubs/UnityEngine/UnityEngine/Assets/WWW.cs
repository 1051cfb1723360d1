// Stand-in for UnityEngine.WWW (the old web request): a GET through UnityWebRequest;
// `yield return www` waits until it is done.
using System;
using UnityEngine.Networking;

namespace UnityEngine
{
    public partial class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_Request;

        public WWW(string url)
        {
            m_Request = UnityWebRequest.Get(url);
            m_Request.SendWebRequest();
        }

        public override bool keepWaiting { get { return !m_Request.isDone; } }

        public string error { get { return m_Request.isDone ? m_Request.error : null; } }

        // The bytes as an image; a 2x2 texture when they are none.
        public Texture2D texture
        {
            get
            {
                var texture = new Texture2D(2, 2);
                texture.LoadImage(m_Request.downloadHandler.data);
                return texture;
            }
        }

        public void Dispose()
        {
            m_Request.Dispose();
        }
    }
}
