using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UpdateSystem;
using Xunit;
using Crc32 = ICSharpCode.SharpZipLib.Checksums.Crc32;

namespace Tests
{
    /// <summary>The game's loaders on the engine's web requests, asset bundles and scenes.</summary>
    public class AssetsTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "assets-tests-" + Guid.NewGuid().ToString("N"));
        HttpListener m_Server;

        public AssetsTests()
        {
            EngineLoop.Reset();
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            if (m_Server != null)
                m_Server.Close();
            Directory.Delete(m_Dir, true);
        }

        /// <summary>Starts a server on 127.0.0.1 that answers each path with its bytes, others with 404; returns its URL.</summary>
        string Serve(Dictionary<string, byte[]> files)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_Server = new HttpListener();
            m_Server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_Server.Start();
            new Thread(() =>
            {
                while (m_Server.IsListening)
                {
                    HttpListenerContext context;
                    try { context = m_Server.GetContext(); }
                    catch (Exception) { return; }
                    byte[] body;
                    if (!files.TryGetValue(context.Request.Url.AbsolutePath, out body))
                    {
                        context.Response.StatusCode = 404;
                        body = new byte[0];
                    }
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + port;
        }

        /// <summary>Steps frames (the transfers run on other threads) until done, 10 s at most.</summary>
        static void StepUntil(Func<bool> done)
        {
            for (int i = 0; i < 2000 && !done(); i++)
            {
                EngineLoop.Step();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        static long Crc(byte[] data)
        {
            var crc = new Crc32();
            crc.Update(data);
            return crc.Value;
        }

        [Fact]
        public void ToFileDownloadHandlerStreamsADownloadToItsFileAndChecksItsCrc()
        {
            var data = new byte[300000];
            new System.Random(1).NextBytes(data);
            string url = Serve(new Dictionary<string, byte[]> { { "/base.ab", data } }) + "/base.ab";

            string good = Path.Combine(m_Dir, "good.tmp");
            var handler = new ToFileDownloadHandler(ToFileDownloadHandler.ByteArrayPool.Alloc(data.Length), good, data.Length, Crc(data));
            Assert.True(handler.OpenFileStream());
            var www = UnityWebRequest.Get(url);
            www.downloadHandler = handler;
            var op = www.SendWebRequest();
            Assert.False(op.isDone);
            StepUntil(() => op.isDone);
            handler.Close(url);
            Assert.Equal(UnityWebRequest.Result.Success, www.result);
            Assert.Equal(200, www.responseCode);
            Assert.Null(handler.error);
            Assert.Equal(data, File.ReadAllBytes(good));

            // The same bytes against another CRC: the file is written, the handler reports the fault.
            var wrong = new ToFileDownloadHandler(new byte[4096], Path.Combine(m_Dir, "wrong.tmp"), data.Length, Crc(data) ^ 1);
            wrong.OpenFileStream();
            www = UnityWebRequest.Get(url);
            www.downloadHandler = wrong;
            op = www.SendWebRequest();
            StepUntil(() => op.isDone);
            wrong.Close(url);
            Assert.StartsWith("[TFDL]: crc error", wrong.error);

            // A missing page: an HTTP error with its code, and no file of the expected size.
            var missing = new ToFileDownloadHandler(new byte[4096], Path.Combine(m_Dir, "missing.tmp"), data.Length, 0);
            missing.OpenFileStream();
            www = UnityWebRequest.Get(url + ".missing");
            www.downloadHandler = missing;
            op = www.SendWebRequest();
            StepUntil(() => op.isDone);
            missing.Close(url);
            Assert.Equal(UnityWebRequest.Result.ProtocolError, www.result);
            Assert.Equal(404, www.responseCode);
            Assert.StartsWith("[TFDL]: wrong filesize", missing.error);
        }

    }
}
