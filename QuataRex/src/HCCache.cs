using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using SolbeRia;

namespace QuataRex
{
	/// <summary>
	/// Keeps files fetched from a url (linked sounds) in a temp folder, so each url is fetched
	/// once per session.
	/// </summary>
	public static class HCCache
	{
		private static Dictionary<string, string> MyFiles = new Dictionary<string, string>();

		private static string Folder
		{
			get { return SystemInformation.TempFolder + Path.DirectorySeparatorChar + "HCCache" + Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// The local file holding the url's content, fetched now if not yet cached. Null when it
		/// could not be fetched; Error then tells why.
		/// </summary>
		public static string Get(string Url, string Extension, ref string Error)
		{
			lock (MyFiles)
			{
				string FileName;
				if (MyFiles.TryGetValue(Url, out FileName) && File.Exists(FileName))
				{
					return FileName;
				}
				if (File.Exists(Url))
				{
					return Url;
				}
				try
				{
					Directory.CreateDirectory(Folder);
					FileName = Folder + ((uint)Url.GetHashCode()).ToString("X8") + MyFiles.Count + "." + Extension;
					WebRequest Request = Tools.CreateWebRequest(Url);
					Request.Timeout = 30000;
					using (WebResponse Response = Request.GetResponse())
					using (Stream Input = Response.GetResponseStream())
					using (FileStream Output = File.Create(FileName))
					{
						Input.CopyTo(Output);
					}
					MyFiles[Url] = FileName;
					return FileName;
				}
				catch (Exception E)
				{
					Error = E.Message;
					return null;
				}
			}
		}

		/// <summary>
		/// Deletes the cached files.
		/// </summary>
		public static void Clear()
		{
			lock (MyFiles)
			{
				foreach (string FileName in MyFiles.Values)
				{
					try
					{
						File.Delete(FileName);
					}
					catch
					{
					}
				}
				MyFiles.Clear();
			}
		}
	}
}
