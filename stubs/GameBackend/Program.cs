// Stand-in for the game's web server: a small HTTP program on 127.0.0.1 that the game reaches as its
// http_proxy. It keeps the purchase records per email (coins, diamonds, restore times) in a file and
// serves the promotion badge's link text and a blank PNG.
//   dotnet run --project stubs/GameBackend -- PORT RECORDS_FILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class GameBackend
{
	public const string BADGE_LINK = "market://details?id=com.example.promoted";
	private static readonly byte[] BlankPng = Convert.FromBase64String (
		"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

	private static readonly object gate = new object ();
	private static string recordsFile;

	public static void Main (string[] args)
	{
		Start (int.Parse (args [0]), args.Length > 1 ? args [1] : "backend-records.txt");
		Thread.Sleep (Timeout.Infinite);
	}

	/// <summary>Listens on 127.0.0.1 (port 0 takes a free one) and answers in the background; returns the port.</summary>
	public static int Start (int port, string file)
	{
		recordsFile = file;
		TcpListener listener = new TcpListener (IPAddress.Loopback, port);
		listener.Start ();
		port = ((IPEndPoint)listener.LocalEndpoint).Port;
		Console.WriteLine ("GameBackend listening on 127.0.0.1:" + port + ", records in " + recordsFile);
		Task.Run (() => {
			while (true) {
				TcpClient client = listener.AcceptTcpClient ();
				Task.Run (() => Serve (client));
			}
		});
		return port;
	}

	private static void Serve (TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream ()) {
			StreamReader reader = new StreamReader (stream, Encoding.ASCII);
			string requestLine = reader.ReadLine ();
			string header;
			while (!string.IsNullOrEmpty (header = reader.ReadLine ())) {
			}
			if (requestLine == null) {
				return;
			}
			// A proxy request names the whole URL; a direct one names the path alone.
			string target = requestLine.Split (' ') [1];
			Uri uri = new Uri (new Uri ("http://localhost/"), target);
			byte[] body;
			string type = "text/plain";
			int status = 200;
			if (uri.AbsolutePath.EndsWith (".png")) {
				body = BlankPng;
				type = "image/png";
			} else {
				string text = Answer (uri.AbsolutePath, Query (uri.Query));
				status = text == null ? 404 : 200;
				body = Encoding.UTF8.GetBytes (text ?? "not found");
			}
			byte[] head = Encoding.ASCII.GetBytes ("HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: " + type
				+ "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write (head, 0, head.Length);
			stream.Write (body, 0, body.Length);
		}
	}

	private static Dictionary<string, string> Query (string query)
	{
		Dictionary<string, string> values = new Dictionary<string, string> ();
		foreach (string pair in query.TrimStart ('?').Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
			string[] kv = pair.Split ('=', 2);
			values [WebUtility.UrlDecode (kv [0])] = kv.Length > 1 ? WebUtility.UrlDecode (kv [1]) : string.Empty;
		}
		return values;
	}

	/// <summary>The page's answer, or null for an unknown page.</summary>
	public static string Answer (string path, Dictionary<string, string> query)
	{
		if (path.EndsWith ("/ad_badge/badge_icon_hacker.txt")) {
			return BADGE_LINK;
		}
		string page = Path.GetFileName (path);
		query.TryGetValue ("email", out string email);
		lock (gate) {
			Dictionary<string, int[]> records = Load ();
			records.TryGetValue (email ?? string.Empty, out int[] record);
			switch (page) {
			case "hacker_ins_cns.php":
			case "hacker_ins_dmnds.php":
				int index = page == "hacker_ins_cns.php" ? 0 : 1;
				int.TryParse (query.GetValueOrDefault (index == 0 ? "coins" : "diamonds"), out int amount);
				record = record ?? new int[3];
				record [index] += amount;
				records [email] = record;
				Save (records);
				return "1 record added";
			case "hacker_ins_times.php":
				// A restore is counted against a known email only.
				if (record != null) {
					record [2]++;
					Save (records);
				}
				return "1 record added";
			case "hacker_s.php":
				return record == null ? string.Empty : record [0] + "," + record [1] + "," + record [2];
			}
		}
		return null;
	}

	private static Dictionary<string, int[]> Load ()
	{
		Dictionary<string, int[]> records = new Dictionary<string, int[]> ();
		if (File.Exists (recordsFile)) {
			foreach (string line in File.ReadAllLines (recordsFile)) {
				string[] f = line.Split ('\t');
				records [f [0]] = new int[] { int.Parse (f [1]), int.Parse (f [2]), int.Parse (f [3]) };
			}
		}
		return records;
	}

	private static void Save (Dictionary<string, int[]> records)
	{
		List<string> lines = new List<string> ();
		foreach (KeyValuePair<string, int[]> r in records) {
			lines.Add (r.Key + "\t" + r.Value [0] + "\t" + r.Value [1] + "\t" + r.Value [2]);
		}
		File.WriteAllLines (recordsFile, lines);
	}
}
