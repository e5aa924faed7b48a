// Stand-in for the ad-configuration server that dataFetchScript and DB ask: GET /getdata/{Account}.php?ID={game}
// answers the five comma-separated placement values stored for that pair in data.csv, 404 for an unknown pair.
// A POST with the ID as a form field (what DB.POST sends) is answered the same way.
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
		if (args.Length != 1 || !int.TryParse(args[0], out port)) {
			Console.Error.WriteLine("usage: AdConfigServer PORT");
			return 2;
		}

		// Lines "account,game,v1,v2,v3,v4,v5"; blank lines and lines starting with # are skipped.
		Dictionary<string, string> placements = new Dictionary<string, string>();
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "data.csv"))) {
			string[] fields = line.Split(',');
			if (fields.Length == 7 && !line.StartsWith("#"))
				placements["/getdata/" + fields[0] + ".php?" + fields[1]] = string.Join(",", fields, 2, 5);
		}

		// Proxied requests carry the fixed host name, so the wildcard host takes them all.
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://+:" + port + "/");
		listener.Start();
		Console.WriteLine("AdConfigServer listening on port " + port);

		while (true) {
			HttpListenerContext context = listener.GetContext();
			try {
				HttpListenerRequest request = context.Request;
				string game = request.HttpMethod == "POST" ? FormField(request, "ID") : request.QueryString["ID"];
				string values;
				bool known = placements.TryGetValue(request.Url.AbsolutePath + "?" + game, out values);
				byte[] body = Encoding.UTF8.GetBytes(known ? values : "Not found");
				context.Response.StatusCode = known ? 200 : 404;
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			} catch (Exception e) {
				Console.Error.WriteLine("AdConfigServer: " + e.Message);
			}
		}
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
