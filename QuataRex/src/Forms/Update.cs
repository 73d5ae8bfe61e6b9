using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Forms
{
	/// <summary>
	/// The update check. It asks the update server for the newest version through Tools, which
	/// sends every request to the server named by the "Server" setting (this machine by default).
	/// The server answers with the newest version on the first line and, optionally, the path of
	/// its installer on the second. The first use of the class starts a background check when the
	/// "CheckForUpdates" period (Daily, Weekly, Monthly or Never) has passed, and raises
	/// OnUpdateFound when a newer version exists.
	/// </summary>
	public class Update : HCForm
	{
		public static event VString OnUpdateFound;

		static Update MyForm;
		UpdatePage MyPage = UpdatePage.Start;
		string MyNewVersion;
		string MyInstaller;
		HCButton MyAction = new HCButton();

		static Update()
		{
			if (IsCheckDue()) HCSafeThread.Start(new VEmpty(AutoCheck)).IsBackground = true;
		}

		/// <summary>
		/// Check starts asking the server at once; otherwise the dialog waits for its button.
		/// </summary>
		public static Update Create(bool Check)
		{
			if (MyForm == null)
			{
				MyForm = new Update();
				MyForm.Disposed += MyForm_Disposed;
			}
			if (Check) MyForm.StartCheck();
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public Update() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Update");
			Icon = ImageManager.GetIconFromImage(Icons.Update);
			Controls.Add(MyAction);
			MyAction.Click += MyAction_Click;
			AddDefaultDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(new HCSize(420, 160 + ArtTools.DialogButtonHeight));
			CenterParent();
			ShowPage(UpdatePage.Start);
			Rendering = true;
		}

		#region Server

		static string UpdateUrl
		{
			get { return "http://localhost/update/" + SoftwareSettings.SoftwareName + "?version=" + Tools.Version; }
		}

		/// <summary>
		/// Asks the server; returns false when no usable answer came. NewVersion is null when the
		/// newest version is not newer than the running one.
		/// </summary>
		static bool AskServer(out string NewVersion, out string Installer)
		{
			NewVersion = null;
			Installer = null;
			string Answer = Tools.DownloadText(UpdateUrl);
			if (string.IsNullOrEmpty(Answer)) return false;

			string[] Lines = Answer.Replace("\r", "").Split('\n');
			Version Newest;
			if (!System.Version.TryParse(Lines[0].Trim(), out Newest)) return false;
			if (Newest > Tools.Version)
			{
				NewVersion = Newest.ToString();
				if (Lines.Length > 1 && Lines[1].Trim().Length > 0) Installer = Lines[1].Trim();
			}
			return true;
		}

		static bool IsCheckDue()
		{
			int Days;
			switch (SoftwareSettings.GetString("CheckForUpdates", "Monthly"))
			{
				case "Daily": Days = 1; break;
				case "Weekly": Days = 7; break;
				case "Never": return false;
				default: Days = 30; break;
			}
			DateTime Last;
			if (!DateTime.TryParse(SoftwareSettings.GetString("LastUpdateCheck", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out Last)) return true;
			return (DateTime.Now - Last).TotalDays >= Days;
		}

		static void AutoCheck()
		{
			string NewVersion;
			string Installer;
			if (!AskServer(out NewVersion, out Installer)) return;
			SoftwareSettings.SetString("LastUpdateCheck", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
			SoftwareSettings.Save();
			if (NewVersion != null && OnUpdateFound != null) OnUpdateFound(NewVersion);
		}

		#endregion

		#region Pages

		void StartCheck()
		{
			if (MyPage == UpdatePage.Checking || MyPage == UpdatePage.Downloading) return;
			ShowPage(UpdatePage.Checking);
			HCSafeThread.Start(new VEmpty(Check)).IsBackground = true;
		}

		void Check()
		{
			string NewVersion;
			string Installer;
			UpdatePage Page;
			if (!AskServer(out NewVersion, out Installer)) Page = UpdatePage.Error;
			else if (NewVersion == null) Page = UpdatePage.UpToDate;
			else if (new Version(NewVersion).Major > Tools.Version.Major) Page = UpdatePage.MajorUpdate;
			else Page = UpdatePage.Install;
			MyNewVersion = NewVersion;
			MyInstaller = Installer;
			ShowPageSafe(Page);
		}

		/// <summary>
		/// Fetches the installer from the update server into the temporary folder and starts it.
		/// </summary>
		void Download()
		{
			try
			{
				string File = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(new Uri("http://localhost/"), MyInstaller).AbsolutePath));
				WebRequest Request = Tools.CreateWebRequest(new Uri(new Uri("http://localhost/"), MyInstaller).ToString());
				using (WebResponse Response = Request.GetResponse())
				using (Stream Source = Response.GetResponseStream())
				using (FileStream Target = new FileStream(File, FileMode.Create))
				{
					Source.CopyTo(Target);
				}
				Process.Start(File);
				Invoke(new VEmpty(Close));
			}
			catch (Exception E)
			{
				Tools.WriteLine(E);
				ShowPageSafe(UpdatePage.Error);
			}
		}

		void ShowPageSafe(UpdatePage Page)
		{
			if (IsDisposed) return;
			// A closed dialog has no window until it is shown again: the page is then set here and
			// drawn when the window opens.
			if (InvokeRequired && IsHandleCreated) Invoke(new VObject(ShowPageObject), Page);
			else ShowPage(Page);
		}

		void ShowPageObject(object Page)
		{
			ShowPage((UpdatePage)Page);
		}

		void ShowPage(UpdatePage Page)
		{
			MyPage = Page;
			switch (Page)
			{
				case UpdatePage.Start:
				case UpdatePage.UpToDate:
				case UpdatePage.Error:
					MyAction.Text = new LangText("~CheckForUpdates");
					MyAction.Visible = true;
					break;
				case UpdatePage.Install:
					MyAction.Text = new LangText("~Download");
					MyAction.Visible = !string.IsNullOrEmpty(MyInstaller);
					break;
				default:
					MyAction.Visible = false;
					break;
			}
			Invalidate();
		}

		void MyAction_Click(object Value)
		{
			if (MyPage == UpdatePage.Install)
			{
				ShowPage(UpdatePage.Downloading);
				HCSafeThread.Start(new VEmpty(Download)).IsBackground = true;
			}
			else StartCheck();
		}

		string PageText
		{
			get
			{
				switch (MyPage)
				{
					case UpdatePage.Checking: return Lang.Get("UpdateChecking");
					case UpdatePage.UpToDate: return Lang.Get("UpdateUpToDate");
					case UpdatePage.Downloading: return Lang.Get("UpdateDownloading");
					case UpdatePage.Error: return Lang.Get("UpdateError");
					case UpdatePage.Install: return Lang.Get("Update") + " " + MyNewVersion + "\r\n\r\n" + Lang.Get("UpdateAvailable");
					case UpdatePage.MajorUpdate: return Lang.Get("Update") + " " + MyNewVersion + "\r\n\r\n" + Lang.Get("UpdateMajor");
					default: return Lang.Get("UpdateStart");
				}
			}
		}

		#endregion

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			MyAction.Bounds = new HCRectangle(R.Left + (R.Width - ArtTools.DialogButtonWidth * 2) / 2, R.Bottom - ArtTools.DialogButtonHeight * 2 - ArtTools.DialogGap, ArtTools.DialogButtonWidth * 2, ArtTools.DialogButtonHeight);
			base.OnResize(e);
			Rendering = true;
		}

		protected override void OnRender(HCEvent e)
		{
			base.OnRender(e);
			HCRectangle R = InnerBounds;
			ArtTools.DrawTextInCenter(e.Graphics, PageText, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(R.Left + ArtTools.Gap, R.Top + ArtTools.Gap, R.Width - ArtTools.Gap - ArtTools.Gap, MyAction.Top - R.Top - ArtTools.Gap - ArtTools.Gap));
		}
	}
}
