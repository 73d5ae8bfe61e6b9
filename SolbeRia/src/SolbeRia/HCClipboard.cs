using System.Windows.Forms;

namespace SolbeRia
{
	/// <summary>
	/// Clipboard access over the Windows Forms clipboard; a busy or missing clipboard reads as
	/// empty and a failed write is dropped.
	/// </summary>
	public static class HCClipboard
	{
		public static bool ContainsData(string Format)
		{
			try { return Clipboard.ContainsData(Format); } catch { return false; }
		}

		public static object GetData(string Format)
		{
			try { return Clipboard.GetData(Format); } catch { return null; }
		}

		public static void SetData(string Format, object Data)
		{
			try { Clipboard.SetData(Format, Data); } catch (System.Exception E) { Tools.WriteLine(E); }
		}

		public static bool ContainsText()
		{
			try { return Clipboard.ContainsText(); } catch { return false; }
		}

		public static string GetText()
		{
			try { return Clipboard.GetText(); } catch { return ""; }
		}

		/// <summary>
		/// An empty text clears the clipboard, as Windows Forms refuses to set it.
		/// </summary>
		public static void SetText(string Text)
		{
			try
			{
				if (string.IsNullOrEmpty(Text)) Clipboard.Clear();
				else Clipboard.SetText(Text);
			}
			catch (System.Exception E) { Tools.WriteLine(E); }
		}

		public static bool ContainsImage()
		{
			try { return Clipboard.ContainsImage(); } catch { return false; }
		}

		/// <summary>
		/// Returns a copy of the clipboard picture, or null when there is none.
		/// </summary>
		public static HCImage GetImage()
		{
			try
			{
				System.Drawing.Image Picture = Clipboard.GetImage();
				if (Picture == null) return null;
				return new HCImage(new System.Drawing.Bitmap(Picture));
			}
			catch { return null; }
		}
	}
}
