/*
 * Reads whole files on thread-pool threads and exposes each read as an IEnumerator, so a Unity
 * coroutine can yield on it until IsDone. While a read of a filename is running, further Create
 * calls for that name get the same request. Done removes the entry, so a later call starts a fresh
 * read. An optional callback transforms the bytes on the worker thread before completion.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace UpdateSystem
{
    public class FileReadRequest : IEnumerator
    {
        public bool IsDone { get; private set; }
        public string error { get; private set; }

        public string filename { get; protected set; }
        public byte[] bytes { get; protected set; }
        
        public object Current
        {
            get { return null; }
        }

        public delegate byte[] DataProcessDelegate(byte[] inputData);

        public DataProcessDelegate dataProcessCallback { get; set; }

        /// <summary>
        /// Keeps a coroutine waiting while the read is pending. Current is always null, so each
        /// step just waits one iteration.
        /// </summary>
        public bool MoveNext()
        {
            return !IsDone;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// error is null on success. IsDone is set before the entry is removed, so a request still
        /// found in the table may already be done.
        /// </summary>
        public void Done(string err)
        {
            error = err;
            IsDone = true;

            lock (runningFileReadRequestLock)
            {
                runningFileReadRequest.Remove(filename);
            }
        }

        private static Dictionary<string, FileReadRequest> runningFileReadRequest = new Dictionary<string, FileReadRequest>();
        private static readonly object runningFileReadRequestLock = new object();

        /// <summary>
        /// A shared request keeps the first caller's callback. The dataProcess of any later caller
        /// joining a running read is not used.
        /// </summary>
        public static FileReadRequest Create(string filename, DataProcessDelegate dataProcess)
        {
            
            lock (runningFileReadRequestLock)
            {
                FileReadRequest findReq = null;
                if (runningFileReadRequest.TryGetValue(filename, out findReq))
                {
                    return findReq;
                }
            }
            

            var req = new FileReadRequest
            {
                filename = filename,
                dataProcessCallback = dataProcess
            };

            // The lookup and the add take the lock separately, so two threads can both miss the
            // lookup; the add checks again and shares a request started meanwhile.
            lock (runningFileReadRequestLock)
            {
                FileReadRequest findReq = null;
                if (runningFileReadRequest.TryGetValue(filename, out findReq))
                {
                    return findReq;
                }
                runningFileReadRequest.Add(filename, req);
            }

            ThreadPool.QueueUserWorkItem(FileReaderThread, req);
            return req;
        }

        private static void FileReaderThread(object param)
        {
            var req = (FileReadRequest)param;
            string error = null;
            // Exceptions from the read and from the callback are both caught. bytes is assigned
            // only after both succeed, so on error it stays null.
            try
            {
                var bytes = System.IO.File.ReadAllBytes(req.filename);

                if (req.dataProcessCallback != null)
                {
                    req.bytes = req.dataProcessCallback(bytes);
                }
                else
                {
                    req.bytes = bytes;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                // Runs in finally, so the request always completes and leaves the running table,
                // even after an exception.
                req.Done(error);
            }
        }


    }
}
