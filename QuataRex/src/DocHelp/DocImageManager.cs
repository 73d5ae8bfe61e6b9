using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SolbeRia;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// Loads the pictures and sounds of the help pages from the program's embedded resources, named
	/// folder and file joined with a dot. Pictures are kept until Clear.
	/// </summary>
	public static class DocImageManager
	{
		static Dictionary<string, HCImage> MyImages = new Dictionary<string, HCImage>();

		/// <summary>
		/// Returns null when the program holds no such resource or it is no picture; a miss is
		/// remembered too, so it is not looked up again.
		/// </summary>
		public static HCImage Get(string Name)
		{
			HCImage Image;
			if (MyImages.TryGetValue(Name, out Image)) return Image;

			Image = null;
			Stream S = Open(Name);
			if (S != null)
			{
				try { Image = new HCImage(S); }
				catch { Image = null; }
			}
			MyImages[Name] = Image;
			return Image;
		}

		/// <summary>
		/// A new stream at position 0 each call, or null when the program holds no such resource.
		/// </summary>
		public static MemoryStream GetSound(string Name)
		{
			Stream S = Open(Name);
			if (S == null) return null;

			MemoryStream M = new MemoryStream();
			S.CopyTo(M);
			S.Close();
			M.Position = 0;
			return M;
		}

		public static void Clear()
		{
			foreach (HCImage Image in MyImages.Values)
			{
				if (Image != null) Image.Dispose();
			}
			MyImages.Clear();
		}

		static Stream Open(string Name)
		{
			Assembly Program = Assembly.GetEntryAssembly();
			if (Program == null) return null;
			return Program.GetManifestResourceStream(Name);
		}
	}
}
