/*
 * Writes downloaded bytes to disk, or reads a file back, and checks its CRC32, either on a
 * thread-pool thread or as a coroutine run on WWWLoader. BeginWriteFile fills a pooled
 * FileWriteRequest and starts the work. The request is an IEnumerator that keeps running until
 * Done is called, so a caller can yield it and then read its error. Null bytes mean
 * read-and-verify, otherwise verify-then-write, and errors carry "[r]" or "[w]" for the side that
 * failed. EndWriteFile removes the request from the in-progress map and returns it to the pool,
 * after which it must not be used.
 */
using ICSharpCode.SharpZipLib.Checksums;
using Pools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;

namespace UpdateSystem
{
    // thread_task_files_writting
    public class FileWriteThread
    {
        /// <summary>
        /// Yielding this object in a coroutine waits until Done: MoveNext returns true until then,
        /// and Current is always null.
        /// </summary>
        public sealed class FileWriteRequest : IEnumerator, IRecyclable
        {
            public string filename;
            public byte[] bytes;
            /// <summary>
            /// Expected CRC32; 0 skips the check.
            /// </summary>
            public long crc;
            /// <summary>
            /// Per-request checker for the thread path, so concurrent pool threads never share one
            /// Crc32. It survives recycling and is reused.
            /// </summary>
            public Crc32 crcChecker;
            public bool useStream;
            bool m_IsDone;
            public string error { get; private set; }

            public object Current
            {
                get { return null; }
            }

            public bool MoveNext()
            {
                return !m_IsDone;
            }

            public void Reset()
            {
            }

            /// <summary>
            /// Drops the byte buffer, stores the error (null on success) and ends the wait.
            /// </summary>
            public void Done(string err)
            {
                bytes = null;
                error = err;
                m_IsDone = true;
            }

            public long GenCrc32(byte[] buffer)
            {
                crcChecker.Reset();
                crcChecker.Update(buffer);
                return crcChecker.Value;
            }

            /// <summary>
            /// Resets state for reuse. Bytes were already cleared by Done, and crc is always
            /// overwritten by the next BeginWriteFile while crcChecker is kept.
            /// </summary>
            public void OnRecycle()
            {
                filename = null;
                error = null;
                m_IsDone = false;
                useStream = false;
            }
        }

        /// <summary>
        /// Requests in progress, keyed by file name. RefreshFileWriteRequest looks requests up here
        /// and EndWriteFile removes them.
        /// </summary>
        public Dictionary<string, FileWriteRequest> s_DoingFileWriteRequestPool =
            new Dictionary<string, FileWriteRequest>();

        public static bool s_UseThread = true;
        /// <summary>
        /// Single checker for the coroutine path, which runs on Unity's main thread.
        /// </summary>
        static Crc32 s_crc32 = new Crc32();

        public static long GenCrc32_Coroutine(byte[] buffer)
        {
            s_crc32.Reset();
            s_crc32.Update(buffer);
            return s_crc32.Value;
        }
        
        /// <summary>
        /// Switches chunked writing on or off for a request still in the map; the streaming loop in
        /// FileWritterCoroutine reads this flag on every chunk. Unknown names are ignored.
        /// </summary>
        public void RefreshFileWriteRequest(String filename,bool useStream){
            FileWriteRequest v_request = null;
            if (!s_DoingFileWriteRequestPool.TryGetValue(filename, out v_request)){
                return;
            }
            v_request.useStream = useStream;
        }
        public FileWriteRequest BeginWriteFile(string filename, byte[] bytes, long crc, bool useStream = false)
        {
            FileWriteRequest v_request = null;
            if (s_DoingFileWriteRequestPool.TryGetValue(filename, out v_request))
            {
                // A duplicate name is only logged; a new request is still started for it.
                Debug.LogFormat("重复写文件：{0}", filename);
            }

            // Taken from the pool; OnRecycle has left it not done and without an error.
            v_request = ObjectRecyclablePool<FileWriteRequest>.Get();
            v_request.filename = filename;
            v_request.bytes = bytes;
            v_request.crc = crc;
            v_request.useStream = useStream;

            if (s_UseThread)
            {
                // The checker is made only when a CRC will be checked, and a recycled request
                // keeps and reuses it.
                if (crc != 0 && v_request.crcChecker == null)
                    v_request.crcChecker = new Crc32();

                ThreadPool.QueueUserWorkItem(FileWritterThread, v_request);
            }
            else
            {
                String err = null;
                FileStream fileStream = null;
                MemoryStream downloadStream = null;
                try
                {
                    // GuardCoroutine turns an exception inside the write routine into Done with an
                    // error, so a caller waiting on the request still sees it finish.
                    WWWLoader.Instance.StartCoroutine(GuardCoroutine(v_request, FileWritterCoroutine(v_request,fileStream,downloadStream)));
                }
                catch (Exception e)
                {
                    err = "[w]" + e.Message;
                    v_request.Done(err);
                }finally{
                    if(fileStream != null ){
                        fileStream.Close();
                    }  
                    if(downloadStream != null ){
                        downloadStream.Close();
                    } 
                }
            }

            return v_request;
        }

        /// <summary>
        /// Call only once the request is done; the object goes back to the pool and is reset.
        /// </summary>
        public void EndWriteFile(FileWriteRequest request)
        {
            s_DoingFileWriteRequestPool.Remove(request.filename);
            ObjectRecyclablePool<FileWriteRequest>.Recycle(request);
        }

        /// <summary>
        /// C# does not allow yield return inside a try that has a catch. So each MoveNext of the
        /// inner routine is wrapped here, and its Current is yielded outside the try. An exception
        /// ends the request with "[r]" when bytes is null (read mode) and "[w]" otherwise.
        /// </summary>
        static IEnumerator GuardCoroutine(FileWriteRequest request, IEnumerator routine)
        {
            while (true)
            {
                object current;
                try
                {
                    if (!routine.MoveNext())
                        yield break;
                    current = routine.Current;
                }
                catch (Exception e)
                {
                    request.Done((request.bytes == null ? "[r]" : "[w]") + e.Message);
                    yield break;
                }
                yield return current;
            }
        }

        IEnumerator FileWritterCoroutine(FileWriteRequest writeFile,FileStream fileStream,MemoryStream downloadStream)
        {
            string error = null;
            var bytes = writeFile.bytes;
            if (bytes == null)
            {
                //向SD卡中读取数据的代码
                bytes = File.ReadAllBytes(writeFile.filename);
                // Read, CRC check and Done are each separated by a frame.
                yield return Yielders.EndOfFrame;
                if (writeFile.crc != 0)
                {
                    var getcrc = GenCrc32_Coroutine(bytes);
                    if (getcrc != writeFile.crc)
                    {
                        error = $"[r] crc error {writeFile.crc} != {getcrc}";
                    }
                }
                yield return Yielders.EndOfFrame;
                writeFile.Done(error);
            }
            else
            {
                if (writeFile.crc != 0)
                {
                    var getcrc = GenCrc32_Coroutine(bytes);
                    if (getcrc != writeFile.crc)
                    {
                        error = $"[w] crc error {writeFile.crc} != {getcrc}";
                    }
                }

                // A CRC mismatch skips writing entirely, and the error is reported through Done.
                if (string.IsNullOrEmpty(error))
                {
                    int downLoadWriteBytes = UpdateDefines.DownLoadWriteBytes;
                    UpdateDefines.LogStreamMsg("download use can is stream:{0} downLoadWriteBytes:{1}",writeFile.useStream,downLoadWriteBytes);
                    // Chunked mode needs both a positive DownLoadWriteBytes and useStream. It
                    // writes 1 KB chunks to "name.tmp" and yields a frame once at least
                    // DownLoadWriteBytes bytes have been written since the last yield. With 4096
                    // that is one frame per four chunks; with the default 1024, one per chunk.
                    if (downLoadWriteBytes > 0 && writeFile.useStream){
                        var filename = writeFile.filename;
                        var tempName = filename + ".tmp";
                        UpdateDefines.LogStreamMsg("download use stream:{0}",tempName);
                        byte[] buffer = new byte[1024];
                        int writeBytes = 0;
                        downloadStream = new MemoryStream(bytes);
                        // Create truncates any .tmp file left over from an earlier run.
                        fileStream = new FileStream(tempName, FileMode.Create, FileAccess.ReadWrite);
                        int len = 0;
                        while ((len = downloadStream.Read(buffer, 0, buffer.Length)) > 0){
                            // Streaming was turned off partway through. The current chunk and the
                            // rest of the data are written in one go into the .tmp file, which is
                            // then moved into place as usual.
                            if(!writeFile.useStream){
                                fileStream.Write(buffer, 0, len);
                                buffer = new byte[downloadStream.Length - downloadStream.Position];
                                len = downloadStream.Read(buffer, 0, buffer.Length);
                                fileStream.Write(buffer, 0, len);
                                UpdateDefines.LogStreamMsg("download use immedliately write file 1:{0}",filename);
                                break;
                            }
                            else{
                                writeBytes += len;
                                fileStream.Write(buffer, 0, len);

                                if(writeBytes >= downLoadWriteBytes){
                                    writeBytes = 0;
                                    yield return Yielders.EndOfFrame;
                                }
                            }
                        }
                        fileStream.Close();
                        downloadStream.Close();
                        if(File.Exists(filename)){
                            File.Delete(filename);
                        }
                        UpdateDefines.LogStreamMsg("download use stream compelete:{0}",filename);
                        FileSystem.FileHelper.MoveFile(tempName, filename);
                    }else{
                        UpdateDefines.LogStreamMsg("download use immedliately write file 2:{0}",writeFile.filename);
                        // Without chunking, the whole buffer is written in one call and no .tmp
                        // file is used.
                        File.WriteAllBytes(writeFile.filename,bytes);
                    }
                }
                
                yield return Yielders.EndOfFrame;
                writeFile.Done(error);
            }
        }
        /// <summary>
        /// Thread-pool body that does the same read or write as the coroutine in one go, with no
        /// frame yields; useStream has no effect here. Done is called in finally, so the request
        /// finishes even after an exception.
        /// </summary>
        static void FileWritterThread(object param)
        {
            var writeFile = (FileWriteRequest) param;
            string error = null;
            // Set to false once the write branch is taken, so the catch can tag the error "[r]" or
            // "[w]".
            bool isReadFile = true;
            try
            {
                var bytes = writeFile.bytes;
                if (bytes == null)
                {
                    //向SD卡中读取数据的代码
                    bytes = File.ReadAllBytes(writeFile.filename);
                    if (writeFile.crc != 0)
                    {
                        var getcrc = writeFile.GenCrc32(bytes);
                        if (getcrc != writeFile.crc)
                        {
                            error = $"[r] crc error {writeFile.crc} != {getcrc}";
                        }
                    }
                }
                else
                {
                    isReadFile = false;
                    if (writeFile.crc != 0)
                    {
                        var getcrc = writeFile.GenCrc32(bytes);
                        if (getcrc != writeFile.crc)
                        {
                            error = $"[w] crc error {writeFile.crc} != {getcrc}";
                        }
                    }

                    if (string.IsNullOrEmpty(error))
                    {
                        //向SD卡进行数据的存储
                        File.WriteAllBytes(writeFile.filename,bytes);
                    }
                }
            }
            catch (Exception e)
            {
                error = (isReadFile ? "[r]" : "[w]") + e.Message;
            }
            finally
            {
                writeFile.Done(error);
            }
        }
    }
}
