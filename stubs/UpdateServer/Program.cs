// Stand-in for the terminal's HTTP update server: starts FileServer on 127.0.0.1 at the port and folder
// named in App.config (Port, Folder) and serves until the process is stopped.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace UpdateServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"]);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Folder"]);
            var server = new FileServer(folder, port);
            server.Start();
            Console.WriteLine("Update server on http://127.0.0.1:{0}/ serving {1}", port, folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
