// Stand-in for the game's server and the power-usage feed, on a localhost port: registers players and serves the files under www/.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;

public static class GameServer
{
	static int lastUserId;

	// Starts on a free localhost port and returns its base URL.
	public static string Start()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		string prefix = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
		return prefix;
	}

	static void Answer(HttpListenerContext context)
	{
		HttpListenerRequest request = context.Request;
		byte[] body = null;
		try
		{
			if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith("/users"))
			{
				string name = JsonDocument.Parse(request.InputStream).RootElement.GetProperty("name").GetString();
				body = JsonSerializer.SerializeToUtf8Bytes(new { auth_token = Guid.NewGuid().ToString("N"), user_id = Interlocked.Increment(ref lastUserId), name });
			}
			else if (request.HttpMethod == "GET")
			{
				string file = Path.Combine(AppContext.BaseDirectory, "www", request.Url.AbsolutePath.TrimStart('/'));
				if (File.Exists(file))
					body = File.ReadAllBytes(file);
			}
			context.Response.StatusCode = body == null ? 404 : 200;
		}
		catch (Exception)
		{
			context.Response.StatusCode = 400;
		}
		if (body != null)
			context.Response.OutputStream.Write(body);
		context.Response.Close();
	}
}
