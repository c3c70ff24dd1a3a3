// Stand-in for the game's level server, which cannot be had: serves the files of a folder on this
// machine over HTTP on loopback (GET /<relative path>: the file, or 404).
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public class LevelServer : System.IDisposable
{
	public string Url;
	string folder;
	HttpListener listener = new HttpListener();

	public LevelServer(string folder)
	{
		this.folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(folder)) + Path.DirectorySeparatorChar;
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Url = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add(Url);
		listener.Start();
		Task.Run(Serve);
	}

	void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try
			{
				context = listener.GetContext();
			}
			catch
			{
				return;
			}
			try
			{
				string relative = System.Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
				string path = Path.GetFullPath(Path.Combine(folder, relative));
				bool found = context.Request.HttpMethod == "GET" && path.StartsWith(folder) && File.Exists(path);
				byte[] body = found ? File.ReadAllBytes(path) : new byte[0];
				context.Response.StatusCode = found ? 200 : 404;
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
			catch
			{
				context.Response.Abort();
			}
		}
	}

	public void Dispose()
	{
		listener.Close();
	}
}
