// Stand-in for the CDN and the update server behind it: serves one folder over plain HTTP/1.1 on
// 127.0.0.1 only. GET and POST of /a/b answer the file ROOT/a/b (a POST's form body is read and
// ignored), anything else 404. This is where a resource update finds its server list, its file
// list (assetbundleServerInfo.bytes) and the files, under {version}/{path}.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Servers
{
    public sealed class Cdn : IDisposable
    {
        readonly string root;
        readonly LoopbackListener listener;

        /// <summary>The port the server listens on (the one asked for, or the one given for 0).</summary>
        public int Port
        {
            get { return listener.Port; }
        }

        Cdn(string root, int port)
        {
            this.root = Path.GetFullPath(root);
            listener = new LoopbackListener(port, Serve);
        }

        public static Cdn Start(string root, int port)
        {
            return new Cdn(root, port);
        }

        public void Dispose()
        {
            listener.Dispose();
        }

        async Task Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    string head = await ReadHead(stream);
                    if (head == null)
                    {
                        return;
                    }
                    string[] lines = head.Split("\r\n");
                    string[] request = lines[0].Split(' ');
                    int length = 0;
                    foreach (string line in lines)
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            int.TryParse(line.Substring(15).Trim(), out length);
                        }
                    }
                    byte[] body = new byte[length];
                    for (int got = 0; got < length;)
                    {
                        int read = await stream.ReadAsync(body, got, length - got, listener.Token);
                        if (read == 0)
                        {
                            return;
                        }
                        got += read;
                    }
                    string file = request.Length == 3 && (request[0] == "GET" || request[0] == "POST") ? Find(request[1]) : null;
                    Console.WriteLine("Cdn: {0} {1} -> {2}", request[0], request.Length > 1 ? request[1] : "", file == null ? "404" : "200");
                    byte[] content = file == null ? new byte[0] : await File.ReadAllBytesAsync(file, listener.Token);
                    string status = file == null ? "404 Not Found" : "200 OK";
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                    await stream.WriteAsync(answer, 0, answer.Length, listener.Token);
                    await stream.WriteAsync(content, 0, content.Length, listener.Token);
                }
            }
            catch (Exception e)
            {
                if (!listener.Token.IsCancellationRequested)
                {
                    Console.WriteLine("Cdn: " + e.Message);
                }
            }
        }

        /// <summary>The request line and headers, up to the blank line.</summary>
        static async Task<string> ReadHead(NetworkStream stream)
        {
            StringBuilder head = new StringBuilder();
            byte[] one = new byte[1];
            while (!head.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
            {
                if (await stream.ReadAsync(one, 0, 1) == 0 || head.Length > 16384)
                {
                    return null;
                }
                head.Append((char)one[0]);
            }
            return head.ToString(0, head.Length - 4);
        }

        /// <summary>The file under the root that the URL path names, or null.</summary>
        string Find(string target)
        {
            int query = target.IndexOf('?');
            string path = Uri.UnescapeDataString(query < 0 ? target : target.Substring(0, query)).TrimStart('/');
            string full = Path.GetFullPath(Path.Combine(root, path));
            if (!full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(full))
            {
                return null;
            }
            return full;
        }

        /// <summary>usage: Cdn ROOT PORT (0 picks a free port); runs until Ctrl+C.</summary>
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !Directory.Exists(args[0]) || !int.TryParse(args[1], out port))
            {
                Console.Error.WriteLine("usage: Cdn ROOT PORT");
                return 2;
            }
            using (Cdn server = Start(args[0], port))
            {
                Console.WriteLine("Cdn: serving {0} on http://127.0.0.1:{1}/", Path.GetFullPath(args[0]), server.Port);
                ManualResetEventSlim done = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    done.Set();
                };
                done.Wait();
            }
            return 0;
        }
    }
}
