// Stand-in for the program's update server, for trying the update check (ClassTimer.GXs) on this machine.
// It serves one program file, named on its command line, on 127.0.0.1 only, until it is stopped:
//   TCP 8885: to "[CT]BBHCX[ED]" it answers the file's assembly version as text, then closes the connection.
//   HTTP 80: /API/GetUpdateLoca/Timer.php answers the URL at which it serves the file; that URL answers the file.
// Usage: mono UpdateServer.exe <path of the new Timer.exe>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

static class UpdateServer
{
    static void Main(string[] args)
    {
        string file = Path.GetFullPath(args[0]);
        string version = AssemblyName.GetAssemblyName(file).Version.ToString();
        string path = "/" + Path.GetFileName(file);

        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:80/");
        http.Start();

        TcpListener tcp = new TcpListener(IPAddress.Loopback, 8885);
        tcp.Start();
        new Thread(() =>
        {
            byte[] buffer = new byte[1024];
            while (true)
            {
                using (TcpClient client = tcp.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    if (Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)) == "[CT]BBHCX[ED]")
                    {
                        byte[] answer = Encoding.ASCII.GetBytes(version);
                        stream.Write(answer, 0, answer.Length);
                    }
                }
            }
        }).Start();
        Console.WriteLine("serving " + file + " (" + version + ") on 127.0.0.1");
        while (true)
        {
            HttpListenerContext context = http.GetContext();
            byte[] body = null;
            if (context.Request.Url.AbsolutePath == "/API/GetUpdateLoca/Timer.php")
                body = Encoding.UTF8.GetBytes("http://" + context.Request.Url.Authority + path);
            else if (context.Request.Url.AbsolutePath == path)
                body = File.ReadAllBytes(file);
            else
                context.Response.StatusCode = 404;
            if (body != null)
                context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
