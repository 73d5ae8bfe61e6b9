using System;
using System.IO;
using System.Net;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Fetches a file (clip art, demo movie) into the temporary folder while showing progress.
	/// The download starts when the form is shown; it closes with OK once the file is complete,
	/// and Cancel stops it and removes the part already written.
	/// </summary>
	internal class Download : HCForm
	{
		static Download MyForm;
		string MyUrl;
		string MyFilename;
		long MyReceived;
		long MyTotal;
		bool MyCancel;
		string MyError;

		/// <summary>A form serves one download, since it starts when first shown; the previous one is disposed.</summary>
		public static Download Create(string NewUrl)
		{
			if (MyForm != null)
				MyForm.Dispose();
			MyForm = new Download(NewUrl);
			return MyForm;
		}

		public Download(string NewUrl) : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Download");
			Icon = ImageManager.GetIconFromImage(Icons.Download);
			MyUrl = NewUrl;
			MyFilename = SystemInformation.TempFolder + Path.DirectorySeparatorChar + Path.GetFileName(new Uri(NewUrl).AbsolutePath);
			AddDefaultDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(new HCSize(400, ArtTools.PropertyMediumHeight * 2 + ArtTools.DialogGap * 3));
			CenterParent();
			Rendering = true;
		}

		/// <summary>Path of the downloaded file.</summary>
		public string Filename
		{
			get { return MyFilename; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			HCSafeThread.Start(new VEmpty(Fetch)).IsBackground = true;
		}

		/// <summary>Runs on its own thread; progress and the end are passed to the form's thread.</summary>
		void Fetch()
		{
			try
			{
				WebRequest Request = Tools.CreateWebRequest(MyUrl);
				using (WebResponse Response = Request.GetResponse())
				using (Stream Source = Response.GetResponseStream())
				using (FileStream Target = new FileStream(MyFilename, FileMode.Create))
				{
					MyTotal = Response.ContentLength;
					byte[] Buffer = new byte[16384];
					int Count;
					while (!MyCancel && (Count = Source.Read(Buffer, 0, Buffer.Length)) > 0)
					{
						Target.Write(Buffer, 0, Count);
						MyReceived += Count;
						Progress();
					}
				}
				if (MyCancel)
					File.Delete(MyFilename);
			}
			catch (Exception E)
			{
				MyError = E.Message;
				Tools.TrackError("Download " + MyUrl + " " + E.Message);
			}
			Finish();
		}

		void Progress()
		{
			if (IsDisposed)
				return;
			if (InvokeRequired)
				BeginInvoke(new VEmpty(AddInvalidate));
			else
				AddInvalidate();
		}

		void Finish()
		{
			if (IsDisposed || MyCancel)
				return;
			if (InvokeRequired)
			{
				BeginInvoke(new VEmpty(Finish));
				return;
			}
			if (MyError != null)
			{
				MessageForm.Show(this, Lang.Get("ErrorFile") + "\r\n\r\n" + MyError, Lang.Get("Download"), Icons.Download, MessageBoxButtons.OK);
				DialogResult = SolbeRia.DialogResult.Cancel;
			}
			else
				DialogResult = SolbeRia.DialogResult.OK;
			Close();
		}

		/// <summary>Closing before the end, by Cancel or the title bar, stops the download.</summary>
		public override void OnBaseClosing(HCCancelEvent e)
		{
			if (DialogResult != SolbeRia.DialogResult.OK)
				MyCancel = true;
			base.OnBaseClosing(e);
		}

		protected override void OnRender(HCEvent e)
		{
			base.OnRender(e);
			HCRectangle R = InnerBounds;
			int W = R.Width - ArtTools.DialogGap * 2;
			string Name = Path.GetFileName(MyFilename);
			string Amount = (MyReceived / 1024) + " KB";
			if (MyTotal > 0)
				Amount += " / " + (MyTotal / 1024) + " KB";
			ArtTools.DrawTextInCenterLeft(e.Graphics, Name + "   " + Amount, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + ArtTools.DialogGap, W, ArtTools.PropertyMediumHeight));
			HCRectangle Bar = new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + ArtTools.DialogGap * 2 + ArtTools.PropertyMediumHeight, W, ArtTools.PropertyMediumHeight);
			e.Graphics.FillRectangle(ArtColors.InputBrush, Bar);
			if (MyTotal > 0)
				e.Graphics.FillRectangle(ArtColors.ControlDarkBrush, new HCRectangle(Bar.Left, Bar.Top, (int)(Bar.Width * Math.Min(1D, (double)MyReceived / MyTotal)), Bar.Height));
			e.Graphics.DrawRectangle(ArtColors.InputEdgePen, Bar);
		}
	}
}
