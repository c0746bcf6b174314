// Stand-in for the program's update web server. It serves the files of one folder over HTTP on
// 127.0.0.1, and as it also answers proxy requests ("GET http://host/path"), the program reaches it
// by its own update address when http_proxy points here. Only the last part of the path is used:
// "http://updates.example/update/Nortenix.txt" serves <folder>/Nortenix.txt.
//   dotnet UpdateServer.dll --port N --folder DIR
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = 0;
string folder = ".";
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    if (args[i] == "--folder") folder = args[i + 1];
}
TcpListener listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("listening on " + port);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    ThreadPool.QueueUserWorkItem(_ => Serve(client));
}

void Serve(TcpClient client)
{
    using (client)
    using (NetworkStream stream = client.GetStream())
    {
        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
        string[] request = (reader.ReadLine() ?? "").Split(' ');
        while (!string.IsNullOrEmpty(reader.ReadLine())) { }
        string name = request.Length > 1 ? Uri.UnescapeDataString(request[1].Split('?')[0]) : "";
        string path = Path.Combine(folder, Path.GetFileName(name));
        bool found = request[0] == "GET" && Path.GetFileName(name) != "" && File.Exists(path);
        byte[] body = found ? File.ReadAllBytes(path) : Encoding.ASCII.GetBytes("not found");
        string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length +
            "\r\nContent-Type: application/octet-stream\r\nConnection: close\r\n\r\n";
        Console.WriteLine(request[0] + " " + name + (found ? " 200" : " 404"));
        stream.Write(Encoding.ASCII.GetBytes(head));
        stream.Write(body);
    }
}
