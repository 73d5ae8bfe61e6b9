// Stand-in for the native web-browser control (no web-browser engine on this machine): keeps the
// address, post data and HTML it is given and draws a plain box naming what it would show.
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	public class BaseWebBrowser : BaseControl
	{
		private string MyUrl;
		private string MyDocumentText;
		private Dictionary<string, string> MyPost;
		private bool MyScrollBarsEnabled = true;

		/// <summary>The address last navigated to.</summary>
		public string Url
		{
			get { return MyUrl; }
		}

		/// <summary>The form values posted with the last navigation.</summary>
		public Dictionary<string, string> PostData
		{
			get { return MyPost; }
		}

		/// <summary>The HTML of the page; setting it replaces the page.</summary>
		public string DocumentText
		{
			get { return MyDocumentText; }
			set
			{
				MyDocumentText = value;
				MyUrl = null;
				MyPost = null;
				Invalidate();
			}
		}

		public bool ScrollBarsEnabled
		{
			get { return MyScrollBarsEnabled; }
			set { MyScrollBarsEnabled = value; }
		}

		public void Navigate(string Url)
		{
			Navigate(Url, null);
		}

		public void Navigate(string Url, Dictionary<string, string> Post)
		{
			MyUrl = Url;
			MyPost = Post;
			MyDocumentText = null;
			Invalidate();
		}

		protected override void OnBasePaint(HCEvent RE)
		{
			HCRectangle Box = new HCRectangle(0, 0, Width, Height);
			RE.Graphics.FillFlatRectangle(ArtColors.WindowBrush, Box);
			RE.Graphics.DrawRectangle(ArtColors.BorderPen, new HCRectangle(0, 0, Width - 1, Height - 1));
			string Shown = string.IsNullOrEmpty(MyUrl) ? "(web page)" : MyUrl;
			ArtTools.DrawTextInCenter(RE.Graphics, Shown, ArtTools.TextHeight, ArtColors.TextBrush, Box);
		}
	}
}
