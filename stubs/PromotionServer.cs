// Stand-in for the cross-promotion server, an ad service that is not rebuilt: on 127.0.0.1 at a free port it serves
// the promotion XML of the file given (its {server} put in), and answers anything else (the image, the uuid ack) with nothing.
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class PromotionServer
{
	public static string Start(string xmlFile)
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(address);
		listener.Start();
		Task.Run(() =>
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				byte[] body = context.Request.Url.AbsolutePath == "/promotion.xml" ? Encoding.UTF8.GetBytes(File.ReadAllText(xmlFile).Replace("{server}", address)) : new byte[0];
				context.Response.OutputStream.Write(body);
				context.Response.Close();
			}
		});
		return address;
	}
}
