// Stand-in for the ad-configuration server that dataFetchScript and DB ask: GET /getdata/{Account}.php?ID={game}
// answers the five comma-separated placement values stored for that pair in data.csv, 404 for an unknown pair.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

public static class Program
{
	public static int Main(string[] args)
	{
		int port;
		if (args.Length < 1 || !int.TryParse(args[0], out port)) {
			Console.Error.WriteLine("usage: AdConfigServer PORT [DATA_FILE]");
			return 2;
		}
		string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data.csv");
		Dictionary<string, string> placements = Load(dataFile);

		// Proxied requests carry the fixed host name, so the wildcard host takes them all.
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://+:" + port + "/");
		listener.Start();
		Console.WriteLine("AdConfigServer listening on port " + port + " with " + placements.Count + " entries from " + dataFile);

		while (true) {
			HttpListenerContext context = listener.GetContext();
			try {
				Answer(context, placements);
			} catch (Exception e) {
				Console.Error.WriteLine("AdConfigServer: " + e.Message);
			}
		}
	}

	// Lines "account,game,v1,v2,v3,v4,v5"; blank lines and lines starting with # are skipped.
	private static Dictionary<string, string> Load(string path)
	{
		Dictionary<string, string> placements = new Dictionary<string, string>();
		foreach (string raw in File.ReadAllLines(path)) {
			string line = raw.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			string[] fields = line.Split(',');
			if (fields.Length != 7)
				throw new InvalidDataException(path + ": expected account,game and five values: " + line);
			for (int i = 0; i < fields.Length; i++)
				fields[i] = fields[i].Trim();
			placements[Key(fields[0], fields[1])] = string.Join(",", fields, 2, 5);
		}
		return placements;
	}

	private static string Key(string account, string game)
	{
		return account + "\n" + game;
	}

	private static void Answer(HttpListenerContext context, Dictionary<string, string> placements)
	{
		HttpListenerRequest request = context.Request;
		string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
		string game = request.QueryString["ID"];
		if (game == null && request.HttpMethod == "POST")
			game = FormField(request, "ID");

		int status = 404;
		string body = "Not found";
		string values;
		if (request.HttpMethod != "GET" && request.HttpMethod != "POST") {
			status = 405;
			body = "Method not allowed";
		} else if (path.StartsWith("/getdata/") && path.EndsWith(".php") && game != null
			&& placements.TryGetValue(Key(path.Substring(9, path.Length - 13), game), out values)) {
			status = 200;
			body = values;
		}

		byte[] bytes = Encoding.UTF8.GetBytes(body);
		context.Response.StatusCode = status;
		context.Response.ContentType = "text/plain; charset=utf-8";
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}

	// A field of a url-encoded form body (what WWWForm posts).
	private static string FormField(HttpListenerRequest request, string name)
	{
		string form;
		using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
			form = reader.ReadToEnd();
		foreach (string pair in form.Split('&')) {
			int eq = pair.IndexOf('=');
			if (eq > 0 && WebUtility.UrlDecode(pair.Substring(0, eq)) == name)
				return WebUtility.UrlDecode(pair.Substring(eq + 1));
		}
		return null;
	}
}
