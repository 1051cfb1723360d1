/*
 * Describes one decompression job: zip file name, destination folder, CRC string, a zip flag, a
 * memory stream and a completion callback taking a status code.
 */
using System.IO;

namespace FileSystem
{
	namespace Compress
	{
        public interface IDecompressTask
        {
            string getZipFileName();

            string getDestFoldName();

            string getFileCRC();

            bool IsZip();

            void OnFinishDecompress(CommonStateCode eCode);

            MemoryStream getMemoryStream();
        };
    }
}
