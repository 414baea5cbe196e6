// Stand-in for the launcher's server, which can't be had here: a small HTTP server on 127.0.0.1
// that answers the status request and serves a folder as the update server.
//   GET /api/launcher/test  the server status (isOnline true, players and status from the command line)
//   GET /manifest           [{ "path", "size", "md5", "sha256" }] of the folder's files, computed now
//   GET /files/{path}       that file's bytes
// Usage: LauncherServer.exe <folder> [port=1337] [onlinePlayers=0] [serverStatus=Online]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace LauncherServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : 1337;
            int onlinePlayers = args.Length > 2 ? int.Parse(args[2]) : 0;
            string serverStatus = args.Length > 3 ? args[3] : "Online";
            Start(args[0], port, onlinePlayers, serverStatus);
            Console.WriteLine($"Serving {Path.GetFullPath(args[0])} on http://127.0.0.1:{port}/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string folder, int port, int onlinePlayers, string serverStatus)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    try { Handle(context, Path.GetFullPath(folder), onlinePlayers, serverStatus); }
                    catch (Exception ex) { Console.WriteLine("Error: " + ex.Message); }
                    finally { context.Response.Close(); }
                }
            });
            return listener;
        }

        private static void Handle(HttpListenerContext context, string folder, int onlinePlayers, string serverStatus)
        {
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            Console.WriteLine("GET " + path);
            if (path == "/api/launcher/test")
            {
                Write(context, JsonSerializer.Serialize(new
                {
                    status = "ok",
                    serverStatus,
                    onlinePlayers,
                    maintenance = new { isUnderMaintenance = false, maintenanceEndTime = DateTime.Now },
                    serverTime = DateTime.Now,
                    isOnline = true
                }));
            }
            else if (path == "/manifest")
            {
                var manifest = Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(file => new
                {
                    path = file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'),
                    size = new FileInfo(file).Length,
                    md5 = Hash(MD5.Create(), file),
                    sha256 = Hash(SHA256.Create(), file)
                });
                Write(context, JsonSerializer.Serialize(manifest));
            }
            else if (path.StartsWith("/files/") && File.Exists(Path.Combine(folder, path.Substring(7))))
            {
                byte[] bytes = File.ReadAllBytes(Path.Combine(folder, path.Substring(7)));
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        private static void Write(HttpListenerContext context, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static string Hash(HashAlgorithm algorithm, string file)
        {
            using (algorithm)
            using (FileStream stream = File.OpenRead(file))
            {
                return BitConverter.ToString(algorithm.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
