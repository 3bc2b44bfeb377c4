// Stand-in for the terminal's HTTP update server: serves, from one folder, UpdateInfo.xml (the main
// program's version and file list), Config/UpdateInfo.xml (member resource files, by Directory) and the
// files named there, at http://127.0.0.1:<port>/. The updater (Zalrilia.ClientTerminal.Update) fetches
// them with XmlDocument.Load and WebClient.DownloadFileAsync.
using System;
using System.IO;
using System.Net;

namespace UpdateServer
{
    public class FileServer
    {
        private readonly string root;
        private readonly HttpListener listener = new HttpListener();

        public FileServer(string folder, int port)
        {
            root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }
            using (var response = context.Response)
            {
                // The updater names files with backslashes ("Config\M001\logo.png"); both separators map to folders.
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/', '\\')
                    .Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar);
                string path = Path.GetFullPath(Path.Combine(root, relative));
                if (!path.StartsWith(root, StringComparison.Ordinal) || !File.Exists(path))
                {
                    response.StatusCode = 404;
                    Console.WriteLine("404 {0}", context.Request.Url.AbsolutePath);
                    return;
                }
                byte[] data = File.ReadAllBytes(path);
                response.ContentType = path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "text/xml" : "application/octet-stream";
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
                Console.WriteLine("200 {0}", relative);
            }
        }
    }
}
