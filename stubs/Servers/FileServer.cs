// Stand-in file and page server (HttpListener on 127.0.0.1): serves files that the stand-ins
// hold in memory and pages that a module maps to a handler.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public class FileServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly ConcurrentDictionary<string, Tuple<byte[], string>> files = new ConcurrentDictionary<string, Tuple<byte[], string>>();
        readonly ConcurrentDictionary<string, Action<HttpListenerContext>> pages = new ConcurrentDictionary<string, Action<HttpListenerContext>>();
        public readonly int Port;

        public FileServer(int port)
        {
            Port = port;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url(string path) => $"http://127.0.0.1:{Port}/{path.TrimStart('/')}";

        /// <summary>Holds a file for GET at the path; returns its URL.</summary>
        public string Put(string path, byte[] content, string contentType = "application/octet-stream")
        {
            files["/" + path.TrimStart('/')] = Tuple.Create(content, contentType);
            return Url(path);
        }

        /// <summary>Hands every request whose path starts with prefix to the handler.</summary>
        public void Map(string prefix, Action<HttpListenerContext> handler) => pages["/" + prefix.TrimStart('/')] = handler;

        public static void Reply(HttpListenerContext context, int status, string text, string contentType = "text/html; charset=utf-8")
        {
            var body = Encoding.UTF8.GetBytes(text ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            try
            {
                var path = context.Request.Url.AbsolutePath;
                var page = pages.Where(p => path.StartsWith(p.Key, StringComparison.OrdinalIgnoreCase)).OrderByDescending(p => p.Key.Length).FirstOrDefault();
                if (page.Value != null)
                    page.Value(context);
                else if (files.TryGetValue(Uri.UnescapeDataString(path), out var file))
                {
                    context.Response.ContentType = file.Item2;
                    context.Response.OutputStream.Write(file.Item1, 0, file.Item1.Length);
                    context.Response.Close();
                }
                else
                    Reply(context, 404, "not found: " + path, "text/plain");
            }
            catch (Exception ex)
            {
                try { Reply(context, 500, ex.Message, "text/plain"); } catch { }
            }
        }
    }
}
