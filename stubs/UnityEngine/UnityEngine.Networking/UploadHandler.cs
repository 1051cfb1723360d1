// Stand-in for UnityEngine.Networking.UploadHandler and UploadHandlerRaw: the body a request sends,
// with its default Content-Type (a request's own Content-Type header wins).
using System;

namespace UnityEngine.Networking
{
    public partial class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }

        public string contentType { get; set; }

        public virtual void Dispose()
        {
        }
    }

    public sealed partial class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }
}
