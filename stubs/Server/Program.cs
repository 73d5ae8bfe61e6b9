// Stand-in for the vendor's web servers (start-page news, demo gallery, clip art search, update
// check, buy-now). The studio sends every web request to the address of its "Server" setting,
// keeping path and query, so this one local server answers them all from the files in data/.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;

namespace StubServer
{
	/// <summary>Serves the files in data/ to the studio on 127.0.0.1.</summary>
	static class Program
	{
		static string MyData;

		/// <summary>
		/// Arguments: [address] [data folder]. The address defaults to the studio's "Server" setting,
		/// else http://127.0.0.1:8086/; only its port is used.
		/// </summary>
		static int Main(string[] Args)
		{
			string Address = Args.Length > 0 ? Args[0] : ReadServerSetting() ?? "http://127.0.0.1:8086/";
			MyData = Args.Length > 1 ? Args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			string Prefix = "http://127.0.0.1:" + new Uri(Address).Port + "/";
			HttpListener Listener = new HttpListener();
			Listener.Prefixes.Add(Prefix);
			Listener.Start();
			Console.WriteLine("Stand-in server on " + Prefix + " serving " + MyData);
			while (Listener.IsListening)
			{
				HttpListenerContext Context = Listener.GetContext();
				try
				{
					Answer(Context);
				}
				catch (Exception E)
				{
					Console.WriteLine("Error " + Context.Request.Url + ": " + E.Message);
					Send(Context, 500, "text/plain", Encoding.UTF8.GetBytes(E.Message));
				}
			}
			return 0;
		}

		/// <summary>The "Server" value of the studio's settings file, or null.</summary>
		static string ReadServerSetting()
		{
			string File = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Cyratro", "JalveVel.settings");
			if (!System.IO.File.Exists(File)) return null;
			foreach (string Line in System.IO.File.ReadAllLines(File))
				if (Line.StartsWith("Server="))
					return Line.Substring(7).Replace("\\e", "=").Replace("\\\\", "\\");
			return null;
		}

		static void Answer(HttpListenerContext Context)
		{
			string Path = Uri.UnescapeDataString(Context.Request.Url.AbsolutePath);
			System.Collections.Specialized.NameValueCollection Query = Context.Request.QueryString;
			Console.WriteLine(Context.Request.HttpMethod + " " + Context.Request.Url.PathAndQuery);
			string Lower = Path.ToLowerInvariant();

			if (Lower.StartsWith("/update/"))
				SendFile(Context, "update.txt");
			else if (Lower.StartsWith("/buy") || (Query["S"] ?? "").EndsWith("Price"))
				Send(Context, 200, "text/plain", Encoding.UTF8.GetBytes("unpaid"));
			else if (Lower == "/start/news.xml")
				SendFile(Context, "news.xml");
			else if (Lower == "/demos.xml")
				SendFile(Context, "demos.xml");
			else if (Lower.StartsWith("/start/"))
				SendFile(Context, "files/" + FileName(Path));
			else if (Lower.StartsWith("/content/files/"))
				SendFile(Context, "files/" + FileName(Path));
			else if (Lower == "/image.aspx")
				SendFile(Context, "files/" + FileName((Query["Url"] ?? "").Replace('\\', '/')));
			else if (Lower == "/search")
				Search(Context, Query["q"] ?? "", ToInt(Query["page"], 1), ToInt(Query["count"], 20), Query["format"] == "rss");
			else if (Lower == "/images" && (Query["q"] ?? "").StartsWith("tbn:"))
				SendFile(Context, "clipart/" + FileName(Query["q"].Substring(4)));
			else if (Lower.StartsWith("/clipart/"))
				SendFile(Context, "clipart/" + FileName(Path));
			else
				Send(Context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
		}

		/// <summary>Last part of a path; keeps requests inside the data folder.</summary>
		static string FileName(string Path)
		{
			return System.IO.Path.GetFileName(Path.TrimEnd('/'));
		}

		static int ToInt(string Text, int Default)
		{
			int Value;
			return int.TryParse(Text, out Value) && Value > 0 ? Value : Default;
		}

		/// <summary>
		/// Clip art search: the files whose names hold every word of the query, a page at a time;
		/// answered as one JSON result per line, or as an RSS feed of media items.
		/// </summary>
		static void Search(HttpListenerContext Context, string Query, int Page, int Count, bool RSS)
		{
			string[] Words = Query.ToLowerInvariant().Split(new char[] { ' ', '+', ',' }, StringSplitOptions.RemoveEmptyEntries);
			List<string> Found = new List<string>();
			string Folder = Path.Combine(MyData, "clipart");
			if (Directory.Exists(Folder))
			{
				string[] Files = Directory.GetFiles(Folder);
				Array.Sort(Files, StringComparer.OrdinalIgnoreCase);
				foreach (string File in Files)
				{
					string Name = Path.GetFileNameWithoutExtension(File).ToLowerInvariant();
					bool All = Words.Length > 0;
					foreach (string Word in Words)
						if (!Name.Contains(Word)) All = false;
					if (All) Found.Add(File);
				}
			}
			StringBuilder Text = new StringBuilder();
			if (RSS) Text.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<rss version=\"2.0\" xmlns:media=\"http://search.yahoo.com/mrss/\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><channel><title>Clip art</title>\n");
			for (int i = (Page - 1) * Count; i < Found.Count && i < Page * Count; i++)
			{
				string File = Path.GetFileName(Found[i]);
				string Title = Path.GetFileNameWithoutExtension(Found[i]).Replace('-', ' ').Replace('_', ' ');
				string Url = "http://clipart.vendor.example/clipart/" + Uri.EscapeDataString(File);
				string Thumb = "http://clipart.vendor.example/images?q=tbn:" + Uri.EscapeDataString(File);
				Size Size = ImageSize(Found[i]);
				if (RSS)
					Text.Append("<item><title>" + Xml(Title) + "</title><description>" + Xml(Size.Width + " x " + Size.Height) + "</description><dc:creator>Stand-in server</dc:creator>"
						+ "<media:thumbnail url=\"" + Xml(Thumb) + "\"/><enclosure url=\"" + Xml(Url) + "\"/></item>\n");
				else
					Text.Append("{\"url\":\"" + Json(Url) + "\",\"titleNoFormatting\":\"" + Json(Title) + "\",\"tbUrl\":\"" + Json(Thumb) + "\",\"width\":\"" + Size.Width
						+ "\",\"height\":\"" + Size.Height + "\",\"originalContextUrl\":\"" + Json(Url) + "\"}\n");
			}
			if (RSS) Text.Append("</channel></rss>\n");
			Send(Context, 200, RSS ? "application/rss+xml" : "application/json", Encoding.UTF8.GetBytes(Text.ToString()));
		}

		/// <summary>Pixel size of an image file; an SVG gives its width and height attributes; 0 x 0 when unknown.</summary>
		static Size ImageSize(string File)
		{
			try
			{
				if (File.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
				{
					System.Xml.XmlDocument Doc = new System.Xml.XmlDocument();
					Doc.Load(File);
					return new Size(ToInt(Doc.DocumentElement.GetAttribute("width"), 0), ToInt(Doc.DocumentElement.GetAttribute("height"), 0));
				}
				using (Image Picture = Image.FromFile(File))
					return Picture.Size;
			}
			catch (Exception)
			{
				return Size.Empty;
			}
		}

		static string Xml(string Text)
		{
			return Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
		}

		static string Json(string Text)
		{
			return Text.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}

		static void SendFile(HttpListenerContext Context, string Name)
		{
			string File = Path.Combine(MyData, Name);
			if (!System.IO.File.Exists(File))
			{
				Send(Context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
				return;
			}
			string Type;
			switch (Path.GetExtension(File).ToLowerInvariant())
			{
				case ".xml": Type = "text/xml"; break;
				case ".txt": Type = "text/plain"; break;
				case ".png": Type = "image/png"; break;
				case ".gif": Type = "image/gif"; break;
				case ".jpg": Type = "image/jpeg"; break;
				case ".svg": Type = "image/svg+xml"; break;
				default: Type = "application/octet-stream"; break;
			}
			Send(Context, 200, Type, System.IO.File.ReadAllBytes(File));
		}

		static void Send(HttpListenerContext Context, int Status, string Type, byte[] Body)
		{
			Context.Response.StatusCode = Status;
			Context.Response.ContentType = Type;
			Context.Response.ContentLength64 = Body.Length;
			Context.Response.OutputStream.Write(Body, 0, Body.Length);
			Context.Response.Close();
		}
	}
}
