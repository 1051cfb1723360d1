// Stand-in for SharpZipLib 0.86's ICSharpCode.SharpZipLib.Checksums.Crc32: the old namespace the
// game names, over the served SharpZipLib 1.4.2's ICSharpCode.SharpZipLib.Checksum.Crc32.
using System;

namespace ICSharpCode.SharpZipLib.Checksums
{
    public sealed partial class Crc32
    {
        readonly ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

        public long Value
        {
            get { return crc.Value; }
        }

        public void Reset()
        {
            crc.Reset();
        }

        public void Update(byte[] buffer)
        {
            crc.Update(buffer);
        }

        public void Update(byte[] buffer, int offset, int count)
        {
            crc.Update(new ArraySegment<byte>(buffer, offset, count));
        }
    }
}
