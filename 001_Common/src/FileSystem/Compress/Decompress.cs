/*
 * Extracts a zip archive, read from a file path or from a supplied stream, into a target folder
 * with SharpZipLib. Each entry is checked against the target folder, directories are created, and
 * files are copied in 4096-byte chunks. When progress is on, UNZIP_PROGRESS messages carry the
 * archive name, the bytes reached and the total length. Errors are logged and returned as false,
 * and the input stream is closed in the finally block once the try is reached.
 */
using UnityEngine;
using System.IO;
using System;
using ICSharpCode.SharpZipLib.Zip;

namespace FileSystem.Compress
{
    public class Decompress
    {
        private const int BUFFER_SIZE = 4096;	//unzip buffer size
        private bool m_bProgress;
        private static char[] s_token = new char[] { '@' };
        public Decompress(bool progress)
        {
            m_bProgress = progress;
        }
        /// <summary>
        /// UnZip the zipfile
        /// </summary>
        /// <param name="FileToUpZip">file path</param>
        public bool UnZip(string FileToUpZip, string ZipedFolder, Stream memStream = null)
        {
            bool ret = true;
            // With a stream given, FileToUpZip is not opened and serves only as a name in logs and
            // messages.
            if (memStream == null && !File.Exists(FileToUpZip))
            {
                Debug.LogError(FileToUpZip + " is not exist");
                return false;
            }
            if (!Directory.Exists(ZipedFolder))
                Directory.CreateDirectory(ZipedFolder);

            ZipEntry theEntry = null;
            ZipInputStream s = null;
            string theFile;
            FileStream streamWriter = null;
            long length = 0;
            long progress = 0;
            try
            {
                string rootPath = Path.GetFullPath(ZipedFolder);
                // A trailing separator is added so the prefix test below matches only inside the
                // folder: with root "out/", an entry that resolves to "out2/x" fails the test.
                if (!rootPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !rootPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                    rootPath += Path.DirectorySeparatorChar;
                if (memStream == null)
                    memStream = File.OpenRead(FileToUpZip);
                s = new ZipInputStream(memStream);
                length = memStream.Length;
                // Progress steps are 1% of the archive length, so a 10000-byte archive gives a
                // tick of 100. Below 100 bytes the tick is 0, so a message follows every read.
                long tick = length / 100;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (theEntry.Name != string.Empty)
                    {
                        theFile = Path.Combine(ZipedFolder, theEntry.Name);
                        // An entry whose full path falls outside the target, such as a name
                        // climbing with "..", is logged and skipped rather than failing the whole
                        // archive.
                        if (!Path.GetFullPath(theFile).StartsWith(rootPath, StringComparison.Ordinal))
                        {
                            Debug.LogError("zip entry outside target folder: " + theEntry.Name);
                            continue;
                        }
                        // A trailing slash or backslash marks a directory entry.
                        if (theFile.EndsWith("/") || theFile.EndsWith("\\")) // if a directory
                        {
                            Directory.CreateDirectory(theFile);
                        }
                        else
                        {
                            FileHelper.CreateDirectoryFromFile(theFile);
                            streamWriter = File.Create(theFile);
                            int size = BUFFER_SIZE;
                            byte[] data = new byte[BUFFER_SIZE];
                            while (true)
                            {
                                // Read returns only the current entry's bytes and 0 at its end,
                                // which ends the copy loop.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                    if(m_bProgress)
                                    {
                                        // When the position reaches the next threshold, the
                                        // threshold moves on by tick, and the message reports the
                                        // new threshold rather than the exact position.
                                        if(s.Position >= progress)
                                        {
                                            progress += tick;
                                            MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.UNZIP_PROGRESS, new object[] { FileToUpZip, Convert.ToUInt32(progress), Convert.ToUInt32(length) });
                                        }
                                    }
                                    
                                }
                                else
                                {                             
                                    break;
                                }
                            }
                            streamWriter.Close();
                            streamWriter = null;
                        }
                    }
                }
                if (m_bProgress)
                {
                    // The final message reports length of length, so listeners see completion even
                    // when the last threshold was never reached.
                    MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.UNZIP_PROGRESS, new object[] { FileToUpZip, Convert.ToUInt32(length), Convert.ToUInt32(length) });
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("zip error:" + ex.Message);
                ret = false;
            }
            finally
            {
                // A stream passed in by the caller is closed here too, so it cannot be reused
                // after UnZip.
                if (memStream != null)
                {
                    memStream.Close();
                    memStream = null;
                }
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
                if (theEntry != null)
                {
                    theEntry = null;
                }
                if (s != null)
                {
                    s.Close();
                    s = null;
                }
                GC.Collect();
                GC.Collect(1);
            }

            return ret;
        }
    }
}
