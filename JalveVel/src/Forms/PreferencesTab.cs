/*
 * Builds a scrolling preferences page in which each row is a property editor filled from current
 * settings, and saves each edit as soon as it is made. The constructor creates the rows in display
 * order. It adds each row to MyBox inside MyScroll and registers it with LM, which OnResize later
 * uses to measure and place them. Most handlers write one key through SoftwareSettings and call
 * Save. Several also raise GlobalChange, and the auto save, auto backup, proxy and authentication
 * toggles show or hide their dependent rows and then lay the page out again.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex;
using QuataRex.Controls;
using FileStream = System.IO.FileStream;
using QuataRex.Utilities;
using QuataRex.CustomValues;
using QuataRex.Scripting;
using System.IO;

namespace JalveVel.Forms
{
	/// <summary>
	/// A tab of the multi-tab host holding every preferences row. Search sends the query to the
	/// Help tab before running the base search.
	/// </summary>
	internal class PreferencesTab : MultiTabControl
	{
		/// <summary>
		/// Layout for the rows registered through AddInput. OnResize asks it for the content height
		/// at a given width and then arranges the rows inside that rectangle.
		/// </summary>
		private LayoutManager LM = new LayoutManager(true);

		/// <summary>
		/// The choice editors hold their Value as a string. Each handler turns that string back
		/// into a setting, either by enum parsing or by removing a fixed prefix or suffix.
		/// </summary>
		private PropertyChoice MyLanguages			= new PropertyChoice();
		private PropertyChoice MyStartup			= new PropertyChoice();
		private PropertyChoice MyInterface			= new PropertyChoice();
		private PropertyChoice MyToolbar			= new PropertyChoice();
		private PropertyChoice MyTimelineUnits		= new PropertyChoice();
		private PropertyChoice MyIcons				= new PropertyChoice();
		private PropertyChoice MyUpdates			= new PropertyChoice();
		private PropertyBoolean	MyShowMovieControls	= new PropertyBoolean();
		private PropertyBoolean	MyShowVideoPlayer	= new PropertyBoolean();
		private PropertyBoolean	MyShowWebBrowser	= new PropertyBoolean();
		private PropertyBoolean	MyAllowIndividualOutput	= new PropertyBoolean();
		private PropertyBoolean	MyAllowTab			= new PropertyBoolean();
		private PropertyBoolean MyRestart			= new PropertyBoolean();
		private PropertyBoolean MyAutoSave			= new PropertyBoolean();
		private PropertyBoolean MyAutoBackup		= new PropertyBoolean();
		private PropertyBoolean MyAutoBackupMovieFolder= new PropertyBoolean();
		private PropertyPercent MyInterfaceSize		= new PropertyPercent();
		private PropertyInteger MyAutoSaveMinutes	= new PropertyInteger();
		private PropertyInteger MyAutoBackupRevisions				= new PropertyInteger();
		private PropertyInteger MyScriptTimeout		= new PropertyInteger();
		private PropertyFolder MyAutoBackupFolder	= new PropertyFolder();

		/// <summary>
		/// MyScroll shows MyBox, which holds every row. OnResize sizes MyBox to the full content
		/// height so the scroll control can reach rows beyond the visible area.
		/// </summary>
		private ScrollControl MyScroll			= new ScrollControl(false);
		private HCControl MyBox					= new HCControl();

		/// <summary>
		/// Proxy and authentication rows. The address and port rows appear only while
		/// MyOverrideProxy is on, and the username and password rows only while MyOverrideAuth is
		/// on.
		/// </summary>
		private PropertyBoolean MyOverrideProxy		= new PropertyBoolean();
		private PropertyString MyProxyAddress		= new PropertyString();
		private PropertyInteger MyProxyPort			= new PropertyInteger();
		private PropertyBoolean MyOverrideAuth		= new PropertyBoolean();
		private PropertyString MyAuthUsername		= new PropertyString();
		private PropertyString MyAuthPassword		= new PropertyString();
		private PropertyInteger MyMaxBase64Size		= new PropertyInteger();

		public PreferencesTab()
		{
			// The scroll control is the tab's only direct child. Every row goes into MyBox, which
			// becomes the scroll control's content.
			Controls.Add(MyScroll);
			MyScroll.Control = MyBox;

			//Languages
			MyLanguages.Sort = true;
			{
				// Every occurrence of the prefix is removed from each loaded name, and names
				// without it pass through unchanged. MyLanguages_OnChanged later removes spaces
				// from the chosen text and parses it as a LanguageNames member.
				LangText[] Choices = Lang.GetLoadedNames();
				for (int i = 0; i < Choices.Length; i++)
					Choices[i] = new LangText(Choices[i].Value.Replace("JalveVel.Languages", ""));
				MyLanguages.Choice = Choices;
			}
			
			MyLanguages.Name = new LangText(this, "Language");
			MyLanguages.Help = new LangText(this, "LanguageHelp");
			// The row starts on the current language's enum name, the same form the handler parses
			// back.
			MyLanguages.Value = SolbeRia.CyratroSettings.Language.ToString();
			MyBox.Controls.Add(MyLanguages);
			LM.AddInput(MyLanguages);
			MyLanguages.OnChanged +=new VObject(MyLanguages_OnChanged);
			//Languages


			//Startup
			MyStartup.Choice = new LangText[]
			{
				new LangText(this, "StartPageShowStart"),
				new LangText(this, "StartPageShowLastMovie"),
				new LangText(this, "StartPageShowNewMovie"),
				new LangText(this, "StartPageShowNothing"),
			};
			MyStartup.Name = new LangText(this, "Start");
			MyStartup.Help = new LangText(this, "StartHelp");
			// The value goes through StartPageTypes both ways: ToString here and Enum.Parse in
			// MyStartup_OnChanged, which throws if the text names no member.
			MyStartup.Value = SoftwareSettings.StartPage.ToString();
			MyBox.Controls.Add(MyStartup);
			LM.AddInput(MyStartup);
			MyStartup.OnChanged +=new VObject(MyStartup_OnChanged);
			//Startup

			//Updates
			MyUpdates.Choice = new LangText[]
			{
				new LangText(this, "CheckDaily"),
				new LangText(this, "CheckWeekly"),
				new LangText(this, "CheckMonthly"),
				new LangText(this, "CheckNever"),
			};
			MyUpdates.Name = new LangText(this, "CheckForUpdates");
			MyUpdates.Help = new LangText(this, "CheckForUpdatesHelp");
			// The stored setting has no "Check" prefix, so it is added here and removed again in
			// MyUpdates_OnChanged. With nothing stored, the row starts on "CheckMonthly".
			MyUpdates.Value = "Check" + SoftwareSettings.GetString("CheckForUpdates", "Monthly");
			MyBox.Controls.Add(MyUpdates);
			LM.AddInput(MyUpdates);
			MyUpdates.OnChanged +=new VObject(MyUpdates_OnChanged);
			//Updates



			if (Keyboard.F5)
			{
				
				//Interface
				MyInterface.Sort = true;
				// This block and the two later blocks under the same Keyboard.F5 test run only
				// when that test is true at construction. Otherwise their rows are never added,
				// registered or given handlers.
				MyInterface.Choice = new LangText[]
				{
					new LangText(this, "LightInterface"),
					new LangText(this, "DarkInterface"),
				};
				MyInterface.Name = new LangText(this, "Interface");
				MyInterface.Help = new LangText(this, "InterfaceHelp");
				// The enum name gets "Interface" appended to match the choice keys; for example,
				// Dark becomes "DarkInterface". MyInterface_OnChanged removes the suffix again
				// before applying the value.
				MyInterface.Value = ArtColors.Interface.ToString() + "Interface";
				MyBox.Controls.Add(MyInterface);
				LM.AddInput(MyInterface);
				MyInterface.OnChanged +=new VObject(MyInterface_OnChanged);
				//Interface


				//Icons
				MyIcons.Sort = true;
				MyIcons.Choice = new LangText[]
				{
					new LangText(this, "IconsBigText"),
					new LangText(this, "IconsBigNoText"),
					new LangText(this, "IconsSmallNoText"),
				};
				MyIcons.Name = new LangText(this, "ToolbarIcons");
				MyIcons.Help = new LangText(this, "ToolbarIconsHelp");
				// ArtColors_OnToolbarIconsChanged keeps this row in step when the icon style is
				// changed elsewhere.
				MyIcons.Value = ArtColors.ToolbarIcons.ToString();
				MyBox.Controls.Add(MyIcons);
				LM.AddInput(MyIcons);
				MyIcons.OnChanged +=new VObject(MyIcons_OnChanged);
				//Icons
			}

			//Position
			MyToolbar.Sort = true;
			MyToolbar.Choice = new LangText[]
			{
				new LangText(this, "Left"),
				new LangText(this, "Right"),
				new LangText(this, "Top"),
				new LangText(this, "Bottom"),
			};
			MyToolbar.Name = new LangText(this, "ToolbarPosition");
			MyToolbar.Help = new LangText(this, "ToolbarPositionHelp");
			// The position is passed as a plain string both here and in MyToolbar_OnChanged, with
			// no parsing.
			MyToolbar.Value = ArtTools.ToolbarPosition;
			MyBox.Controls.Add(MyToolbar);
			LM.AddInput(MyToolbar);
			MyToolbar.OnChanged +=new VObject(MyToolbar_OnChanged);
			//Position

			if (Keyboard.F5)
			{
				//Size
				MyInterfaceSize.Name = new LangText(this, "InterfaceSize");
				MyInterfaceSize.Help = new LangText(this, "InterfaceSizeHelp");
				// Range 1 to 10 with IsPercent off. The current ArtTools.InterfaceSize is wrapped
				// in a Percent here, and MyInterfaceSize_OnChanged casts the value back to int.
				MyInterfaceSize.Min = 1;
				MyInterfaceSize.Max = 10;
				MyInterfaceSize.IsPercent = false;
				MyInterfaceSize.Value = new Percent(ArtTools.InterfaceSize);
				MyInterfaceSize.NotifyOnRelease = true;
				MyBox.Controls.Add(MyInterfaceSize);
				LM.AddInput(MyInterfaceSize);
				MyInterfaceSize.OnChanged +=new VObject(MyInterfaceSize_OnChanged);
				//Size


				//Time Unit
				MyTimelineUnits.Sort = true;
				MyTimelineUnits.Choice = new LangText[]
				{
					new LangText(this, "TimelineUnitsFrames"),
					new LangText(this, "TimelineUnitsSeconds"),
				};
				MyTimelineUnits.Name = new LangText(this, "TimelineUnits");
				MyTimelineUnits.Help = new LangText(this, "TimelineUnitsHelp");
				// The timeline units are copied as a string here and stored the same way in
				// MyTimelineUnits_OnChanged.
				MyTimelineUnits.Value = ArtTools.TimelineUnits;
				MyBox.Controls.Add(MyTimelineUnits);
				LM.AddInput(MyTimelineUnits);
				MyTimelineUnits.OnChanged +=new VObject(MyTimelineUnits_OnChanged);
				//Time Unit
			}
			MyShowMovieControls.Name = new LangText(this, "ShowMovieControls");
			MyShowMovieControls.Help = new LangText(this, "ShowMovieControlsHelp");
			// Each GetBoolean or GetInteger default in this constructor applies only when no value
			// is stored under that key.
			MyShowMovieControls.Value = SoftwareSettings.GetBoolean("ShowMovieControls", true);
			MyBox.Controls.Add(MyShowMovieControls);
			LM.AddInput(MyShowMovieControls);
			MyShowMovieControls.OnChanged +=new VObject(MyShowMovieControls_OnChanged);

			// The video player row is created only when Tools.HasVideoPlayer is true at
			// construction.
			if (Tools.HasVideoPlayer)
			{
				MyShowVideoPlayer.Name = new LangText(this, "ShowVideoPlayer");
				MyShowVideoPlayer.Help = new LangText(this, "ShowVideoPlayerHelp");
				MyShowVideoPlayer.Value = SoftwareSettings.GetBoolean("ShowVideoPlayer", false);
				MyBox.Controls.Add(MyShowVideoPlayer);
				LM.AddInput(MyShowVideoPlayer);
				MyShowVideoPlayer.OnChanged +=new VObject(MyShowVideoPlayer_OnChanged);
			}

			{
				MyShowWebBrowser.Name = new LangText(this, "ShowWebBrowser");
				MyShowWebBrowser.Help = new LangText(this, "ShowWebBrowserHelp");
				MyShowWebBrowser.Value = SoftwareSettings.GetBoolean("ShowWebBrowser", false);
				MyBox.Controls.Add(MyShowWebBrowser);
				LM.AddInput(MyShowWebBrowser);
				MyShowWebBrowser.OnChanged +=new VObject(MyShowWebBrowser_OnChanged);
			}

			MyAllowIndividualOutput.Name = new LangText(this, "AllowIndividualOutput");
			MyAllowIndividualOutput.Help = new LangText(this, "AllowIndividualOutputHelp");
			MyAllowIndividualOutput.Value = SoftwareSettings.GetBoolean("AllowIndividualOutput", false);
			MyBox.Controls.Add(MyAllowIndividualOutput);
			LM.AddInput(MyAllowIndividualOutput);
			MyAllowIndividualOutput.OnChanged +=new VObject(MyAllowIndividualOutput_OnChanged);

			//Max Base64 Size
			MyMaxBase64Size.Name = new LangText(this, "MaxBase64Size");
			MyMaxBase64Size.Help = new LangText(this, "MaxBase64SizeHelp");
			// Defaults to 48 when nothing is stored. No Min or Max is set on this row.
			MyMaxBase64Size.Value = SoftwareSettings.GetInteger("MaxBase64Size", 48);
			MyBox.Controls.Add(MyMaxBase64Size);
			LM.AddInput(MyMaxBase64Size);
			MyMaxBase64Size.OnChanged +=new VObject(MyMaxBase64Size_OnChanged);
			//Max Base64 Size

			//Allow Tab
			MyAllowTab.Name = new LangText(this, "AllowTab");
			MyAllowTab.Help = new LangText(this, "AllowTabHelp");
			MyAllowTab.Value = SoftwareSettings.GetBoolean("AllowTab", true);
			MyBox.Controls.Add(MyAllowTab);
			LM.AddInput(MyAllowTab);
			MyAllowTab.OnChanged +=new VObject(MyAllowTab_OnChanged);
			//Allow Tab

			//Script Timeout
			MyScriptTimeout.Name = new LangText(this, "ScriptTimeout");
			MyScriptTimeout.Help = new LangText(this, "ScriptTimeoutHelp");
			// Defaults to 10. Besides saving, the handler calls Evaluate.UpdateTimeout so the new
			// value is passed on.
			MyScriptTimeout.Value = SoftwareSettings.GetInteger("ScriptTimeout", 10);
			MyBox.Controls.Add(MyScriptTimeout);
			LM.AddInput(MyScriptTimeout);
			MyScriptTimeout.OnChanged +=new VObject(MyScriptTimeout_OnChanged);
			//Script Timeout

			//Restart on Error
			MyRestart.Name = new LangText(this, "RestartOnFatalError");
			MyRestart.Help = new LangText(this, "RestartOnFatalErrorHelp");
			MyRestart.Value = SoftwareSettings.GetBoolean("RestartOnFatalError", true);
			MyBox.Controls.Add(MyRestart);
			LM.AddInput(MyRestart);
			MyRestart.OnChanged +=new VObject(MyRestart_OnChanged);
			//Restart on Error

			if (Keyboard.F5)
			{
				
				// Gaps are added only to MyBox and visually separate the groups that follow.
				MyBox.Controls.Add(LM.CreateGap());

				//Auto Save -----------------------------------------------------------------//
				MyAutoSave.Name = new LangText(this, "AutoSave");
				MyAutoSave.Help = new LangText(this, "AutoSaveHelp");
				MyAutoSave.Value = SoftwareSettings.GetBoolean("AutoSave", false);
				MyBox.Controls.Add(MyAutoSave);
				LM.AddInput(MyAutoSave);
				MyAutoSave.OnChanged +=new VObject(MyAutoSave_OnChanged);

				MyAutoSaveMinutes.Name = new LangText(this, "AutoSaveMinutes");
				MyAutoSaveMinutes.Help = new LangText(this, "AutoSaveMinutesHelp");
				// Min is 1, and MyAutoSaveMinutes_OnChanged also raises any lower value to 1
				// before storing it.
				MyAutoSaveMinutes.Min = 1;
				MyAutoSaveMinutes.Value = SoftwareSettings.GetInteger("AutoSaveMinutes", 5);
				MyBox.Controls.Add(MyAutoSaveMinutes);
				LM.AddInput(MyAutoSaveMinutes);
				MyAutoSaveMinutes.OnChanged +=new VObject(MyAutoSaveMinutes_OnChanged);
				// The minutes row starts visible only if auto save was already on.
				MyAutoSaveMinutes.Visible = MyAutoSave.Value;
				MyBox.Controls.Add(LM.CreateGap());
				//Auto Save -----------------------------------------------------------------//
				

				//Auto Backup -----------------------------------------------------------------//
				MyAutoBackup.Name = new LangText(this, "AutoBackup");
				MyAutoBackup.Help = new LangText(this, "AutoBackupHelp");
				MyAutoBackup.Value = SoftwareSettings.GetBoolean("AutoBackup", false);
				MyBox.Controls.Add(MyAutoBackup);
				LM.AddInput(MyAutoBackup);
				MyAutoBackup.OnChanged +=new VObject(MyAutoBackup_OnChanged);

				MyAutoBackupRevisions.Name = new LangText(this, "AutoBackupRevisions");
				MyAutoBackupRevisions.Help = new LangText(this, "AutoBackupRevisionsHelp");
				// Revisions range from 2 to 100 and default to 3. The handler also raises values
				// below 2 to 2.
				MyAutoBackupRevisions.Min = 2;
				MyAutoBackupRevisions.Max = 100;
				MyAutoBackupRevisions.Value = SoftwareSettings.GetInteger("AutoBackupRevisions", 3);
				MyBox.Controls.Add(MyAutoBackupRevisions);
				LM.AddInput(MyAutoBackupRevisions);
				MyAutoBackupRevisions.OnChanged +=new VObject(MyAutoBackupRevisions_OnChanged);
				MyAutoBackupRevisions.Visible = MyAutoBackup.Value;

				// Both dependent backup rows start hidden unless auto backup is on.
				MyAutoBackupMovieFolder.Visible = MyAutoBackup.Value;
				MyAutoBackupMovieFolder.Name = new LangText(this, "AutoBackupMovieFolder");
				MyAutoBackupMovieFolder.Help = new LangText(this, "AutoBackupMovieFolderHelp");
				MyAutoBackupMovieFolder.Value = SoftwareSettings.GetBoolean("AutoBackupMovieFolder", false);
				MyBox.Controls.Add(MyAutoBackupMovieFolder);
				MyAutoBackupMovieFolder.OnChanged +=new VObject(MyAutoBackupMovieFolder_OnChanged);
				LM.AddInput(MyAutoBackupMovieFolder);

				// The folder row shows only when auto backup is on and the movie-folder option is
				// off. For example, with backup on and movie folder on, it is hidden.
				MyAutoBackupFolder.Visible = MyAutoBackup.Value && !MyAutoBackupMovieFolder.Value;
				MyAutoBackupFolder.Name = new LangText(this, "AutoBackupFolder");
				MyAutoBackupFolder.Help = new LangText(this, "AutoBackupFolderHelp");
				// The default path is the My Documents folder, then FullSoftwareName followed by "
				// Backup", ending with a directory separator.
				MyAutoBackupFolder.Value = SoftwareSettings.GetString("AutoBackupFolder", SystemInformation.MyDocumentsFolder + Path.DirectorySeparatorChar + SoftwareSettings.FullSoftwareName + " Backup" + Path.DirectorySeparatorChar);
				MyBox.Controls.Add(MyAutoBackupFolder);
				LM.AddInput(MyAutoBackupFolder);
				MyAutoBackupFolder.OnChanged +=new VObject(MyAutoBackupFolder_OnChanged);
				//Auto Backup -----------------------------------------------------------------//
			}
			MyBox.Controls.Add(LM.CreateGap());

			//Proxy -----------------------------------------------------------------//
			MyOverrideProxy.Name = new LangText(this, "OverrideProxy");
			MyOverrideProxy.Help = new LangText(this, "OverrideProxyHelp");
			MyOverrideProxy.Value = SoftwareSettings.GetBoolean("OverrideProxy", false);
			MyBox.Controls.Add(MyOverrideProxy);
			LM.AddInput(MyOverrideProxy);
			MyOverrideProxy.OnChanged +=new VObject(MyOverrideProxy_OnChanged);

			MyProxyAddress.Name = new LangText(this, "ProxyAddress");
			MyProxyAddress.Help = new LangText(this, "ProxyAddressHelp");
			// With nothing stored, the address starts as null.
			MyProxyAddress.Value = SoftwareSettings.GetString("ProxyAddress", null);
			MyBox.Controls.Add(MyProxyAddress);
			LM.AddInput(MyProxyAddress);
			MyProxyAddress.OnChanged +=new VObject(MyProxyAddress_OnChanged);

			MyProxyPort.Name = new LangText(this, "ProxyPort");
			MyProxyPort.Help = new LangText(this, "ProxyPortHelp");
			// The port defaults to 80 when no value is stored.
			MyProxyPort.Value = SoftwareSettings.GetInteger("ProxyPort", 80);
			MyBox.Controls.Add(MyProxyPort);
			LM.AddInput(MyProxyPort);
			MyProxyPort.OnChanged +=new VObject(MyProxyPort_OnChanged);

			MyOverrideAuth.Name = new LangText(this, "OverrideAuth");
			MyOverrideAuth.Help = new LangText(this, "OverrideAuthHelp");
			MyOverrideAuth.Value = SoftwareSettings.GetBoolean("OverrideAuth", false);
			MyBox.Controls.Add(MyOverrideAuth);
			LM.AddInput(MyOverrideAuth);
			MyOverrideAuth.OnChanged +=new VObject(MyOverrideAuth_OnChanged);

			MyAuthUsername.Name = new LangText(this, "AuthUsername");
			MyAuthUsername.Help = new LangText(this, "AuthUsernameHelp");
			MyAuthUsername.Value = SoftwareSettings.GetString("AuthUsername", null);
			MyBox.Controls.Add(MyAuthUsername);
			LM.AddInput(MyAuthUsername);
			MyAuthUsername.OnChanged +=new VObject(MyAuthUsername_OnChanged);

			MyAuthPassword.Name = new LangText(this, "AuthPassword");
			MyAuthPassword.Help = new LangText(this, "AuthPasswordHelp");
			// The stored text goes through Tools.Decrypt before it is shown.
			// MyAuthPassword_OnChanged stores Tools.Encrypt of the edited value.
			MyAuthPassword.Value = Tools.Decrypt(SoftwareSettings.GetString("AuthPassword", null));
			MyBox.Controls.Add(MyAuthPassword);
			LM.AddInput(MyAuthPassword);
			MyAuthPassword.OnChanged +=new VObject(MyAuthPassword_OnChanged);
			MyAuthPassword.Password = true;

			// Visibility is set only after all proxy and authentication rows exist, using the
			// saved override flags.
			MyAuthUsername.Visible = MyOverrideAuth.Value;
			MyAuthPassword.Visible = MyOverrideAuth.Value;

			MyProxyAddress.Visible = MyOverrideProxy.Value;
			MyProxyPort.Visible = MyOverrideProxy.Value;
			//Proxy -----------------------------------------------------------------//


			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
			// These static subscriptions let the tab follow changes made elsewhere. A language
			// change repaints the tab, a size change lays it out again, and icon or start page
			// changes resync their rows.
			ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
			ArtColors.OnToolbarIconsChanged += new VEmpty(ArtColors_OnToolbarIconsChanged);
			SoftwareSettings.OnStartPageChanged += new VEmpty(SoftwareSettings_OnStartPageChanged);
		}
		/// <summary>
		/// Logs the query, opens the Help tab with the same query, and then returns the base search
		/// result.
		/// </summary>
		public override int Search(string Query)
		{
			Console.WriteLine("Search Help " + Query);
			Controls.HostForm.ShowTab("Help", Query);
			return base.Search (Query);
		}

		/// <summary>
		/// Resyncs the start row when StartPage is changed outside this tab.
		/// </summary>
		void SoftwareSettings_OnStartPageChanged()
		{
			MyStartup.Value = SoftwareSettings.StartPage.ToString();
		}

		void MyStartup_OnChanged(object Value)
		{
			// The handler is unsubscribed during the write so that any OnStartPageChanged raised
			// by this assignment does not push a value back into the row that started the change.
			// It is subscribed again afterwards.
			SoftwareSettings.OnStartPageChanged -= new VEmpty(SoftwareSettings_OnStartPageChanged);
			SoftwareSettings.StartPage = (StartPageTypes)System.Enum.Parse(typeof(StartPageTypes), MyStartup.Value);
			SoftwareSettings.OnStartPageChanged += new VEmpty(SoftwareSettings_OnStartPageChanged);
		}

		void MyScriptTimeout_OnChanged(object Value)
		{
			// The setting is written first so that Evaluate.UpdateTimeout can take up the new
			// timeout, and it is then saved.
			SoftwareSettings.SetInteger("ScriptTimeout", MyScriptTimeout.Value);
			Evaluate.UpdateTimeout();
			
			SoftwareSettings.Save();
		}

		void ArtColors_OnToolbarIconsChanged()
		{
			// Assigns only when the text differs, so a change that came from this row does not set
			// the row again.
			if (MyIcons.Value != ArtColors.ToolbarIcons.ToString())
				MyIcons.Value = ArtColors.ToolbarIcons.ToString();
		}

		void MyAuthPassword_OnChanged(object Value)
		{
			// Only the Tools.Encrypt result of the field is stored under AuthPassword.
			SoftwareSettings.SetString("AuthPassword", Tools.Encrypt(MyAuthPassword.Value));
			SoftwareSettings.Save();
		}

		void MyAuthUsername_OnChanged(object Value)
		{
			SoftwareSettings.SetString("AuthUsername", MyAuthUsername.Value);
			SoftwareSettings.Save();
		}

		void MyProxyPort_OnChanged(object Value)
		{
			SoftwareSettings.SetInteger("ProxyPort", MyProxyPort.Value);
			SoftwareSettings.Save();
		}

		void MyProxyAddress_OnChanged(object Value)
		{
			SoftwareSettings.SetString("ProxyAddress", MyProxyAddress.Value);
			SoftwareSettings.Save();
		}

		void MyOverrideAuth_OnChanged(object Value)
		{
			// Saves the flag, then shows or hides the credential rows. OnResize lays out again
			// because the set of visible rows changed.
			SoftwareSettings.SetBoolean("OverrideAuth", MyOverrideAuth.Value);
			SoftwareSettings.Save();
			
			MyAuthUsername.Visible = MyOverrideAuth.Value;
			MyAuthPassword.Visible = MyOverrideAuth.Value;
			OnResize();
		}

		void MyOverrideProxy_OnChanged(object Value)
		{
			// Same pattern as the auth toggle: save, toggle the address and port rows, then lay
			// out again.
			SoftwareSettings.SetBoolean("OverrideProxy", MyOverrideProxy.Value);
			SoftwareSettings.Save();

			MyProxyAddress.Visible = MyOverrideProxy.Value;
			MyProxyPort.Visible = MyOverrideProxy.Value;
			OnResize();
		}
		void MyUpdates_OnChanged(object Value)
		{
			// Removes every "Check" from the text; for example, "CheckWeekly" is stored as
			// "Weekly", matching how the constructor rebuilds the value.
			SoftwareSettings.SetString("CheckForUpdates", MyUpdates.Value.Replace("Check", ""));
			SoftwareSettings.Save();
		}

		void Art_OnInterfaceSizeChanged()
		{
			// A new interface size changes row heights, so the page is laid out again.
			OnResize();
		}

		void MyInterfaceSize_OnChanged(object Value)
		{
			// The Percent value is cast to int before it is assigned.
			ArtTools.InterfaceSize = (int)MyInterfaceSize.Value;
			SoftwareSettings.Save();
		}

		void CyratroSettings_OnLanguageChanged()
		{
			// Repaints so the labels redraw in the new language.
			Invalidate();
		}
		void MyRestart_OnChanged(object Value)
		{
			SoftwareSettings.SetBoolean("RestartOnFatalError", MyRestart.Value);
			SoftwareSettings.Save();
		}

		void MyIcons_OnChanged(object Value)
		{
			// StartRender and EndRender bracket the change. If parsing the value fails (case is
			// ignored), the setting is neither applied nor saved, the exception is dropped, and
			// EndRender still runs.
			CyratroSettings.StartRender();
			string NewValue = MyIcons.Value;
			try
			{
				ArtColors.ToolbarIcons = (ToolbarIcons)System.Enum.Parse(typeof(ToolbarIcons), NewValue, true); 
				SoftwareSettings.SetString("ToolbarIcons", NewValue);
				SoftwareSettings.Save();
			}
			catch
			{
			}
		
			CyratroSettings.EndRender();
		}

		void MyToolbar_OnChanged(object Value)
		{
			// After the position changes, ResizeInterface re-runs the interface layout inside the
			// render bracket.
			CyratroSettings.StartRender();
			ArtTools.ToolbarPosition = MyToolbar.Value;
			ArtTools.ResizeInterface();
			CyratroSettings.EndRender();
		}

		void MyTimelineUnits_OnChanged(object Value)
		{
			// The units string is stored in ArtTools inside a render bracket.
			CyratroSettings.StartRender();
			ArtTools.TimelineUnits = MyTimelineUnits.Value;
			CyratroSettings.EndRender();
		}

		void MyLanguages_OnChanged(object Value)
		{
			try
			{
				// Spaces are removed before parsing; for example, "Foo Bar" is parsed as "FooBar".
				// A name that matches no member is only logged, and the language stays unchanged.
				CyratroSettings.Language = (SolbeRia.LanguageNames)System.Enum.Parse(typeof(SolbeRia.LanguageNames), MyLanguages.Value.Replace(" ", ""));
				Tools.WriteLine("New Language " + CyratroSettings.Language);
			}
			catch (System.Exception zError)
			{
				Tools.WriteLine(zError.ToString());
			}
		}

		void MyAutoSaveMinutes_OnChanged(object Value)
		{
			// Values below 1 are raised to 1; for example, 0 is stored as 1. GlobalChange is then
			// raised under "AutoSave".
			if (MyAutoSaveMinutes.Value < 1)
				MyAutoSaveMinutes.Value = 1;
			SoftwareSettings.SetInteger("AutoSaveMinutes", MyAutoSaveMinutes.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AutoSave");
		}

		void MyAutoBackupRevisions_OnChanged(object Value)
		{
			// Values below 2 are raised to 2 before storing. GlobalChange is then raised under
			// "AutoBackup".
			if (MyAutoBackupRevisions.Value < 2)
				MyAutoBackupRevisions.Value = 2;
			SoftwareSettings.SetInteger("AutoBackupRevisions", MyAutoBackupRevisions.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AutoBackup");
		}

		void MyAutoSave_OnChanged(object Value)
		{
			// Saves the flag, raises GlobalChange for "AutoSave", shows or hides the minutes row,
			// and lays out again.
			SoftwareSettings.SetBoolean("AutoSave", MyAutoSave.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AutoSave");
			MyAutoSaveMinutes.Visible = MyAutoSave.Value;
			OnResize();
		}

		void MyAutoBackup_OnChanged(object Value)
		{
			// Saves and raises GlobalChange, then applies the same visibility rule as the
			// constructor to the three dependent backup rows.
			SoftwareSettings.SetBoolean("AutoBackup", MyAutoBackup.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AutoBackup");
			MyAutoBackupRevisions.Visible = MyAutoBackup.Value;

			MyAutoBackupMovieFolder.Visible = MyAutoBackup.Value;
			MyAutoBackupFolder.Visible = MyAutoBackup.Value && !MyAutoBackupMovieFolder.Value;
			OnResize();
		}

		void MyAutoBackupMovieFolder_OnChanged(object Value)
		{
			// Saves the flag, raises "AutoBackup", and recomputes whether the folder row is
			// visible.
			SoftwareSettings.SetBoolean("AutoBackupMovieFolder", MyAutoBackupMovieFolder.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AutoBackup");

			MyAutoBackupFolder.Visible = MyAutoBackup.Value && !MyAutoBackupMovieFolder.Value;
			// When the folder row becomes visible, its folder is created if missing. Any failure,
			// such as a bad path, is ignored.
			if (MyAutoBackupFolder.Visible)
			{
				try {
					if (!Directory.Exists(MyAutoBackupFolder.Value))
						Directory.CreateDirectory(MyAutoBackupFolder.Value);
				} catch {
				}
			}
			OnResize();
		}

		void MyAutoBackupFolder_OnChanged(object Value)
		{
			// Stores the folder path as typed, without creating or checking the directory.
			SoftwareSettings.SetString("AutoBackupFolder", MyAutoBackupFolder.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AutoBackup");
		}

		void MyAllowIndividualOutput_OnChanged(object Value)
		{
			// Each of these three handlers saves its key and raises GlobalChange under the same
			// name so listeners can update.
			SoftwareSettings.SetBoolean("AllowIndividualOutput", MyAllowIndividualOutput.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AllowIndividualOutput");
		}
		void MyMaxBase64Size_OnChanged(object Value)
		{	
			SoftwareSettings.SetInteger("MaxBase64Size", MyMaxBase64Size.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "MaxBase64Size");
		}
		void MyAllowTab_OnChanged(object Value)
		{	
			SoftwareSettings.SetBoolean("AllowTab", MyAllowTab.Value);
			SoftwareSettings.Save();
			GlobalChange.ChangeValue(null, "AllowTab");
		}


		void MyShowMovieControls_OnChanged(object Value)
		{
			// These three display toggles are only saved; no GlobalChange is raised for them.
			SoftwareSettings.SetBoolean("ShowMovieControls", MyShowMovieControls.Value);
			SoftwareSettings.Save();
		}
		void MyShowWebBrowser_OnChanged(object Value)
		{
			SoftwareSettings.SetBoolean("ShowWebBrowser", MyShowWebBrowser.Value);
			SoftwareSettings.Save();
		}
		void MyShowVideoPlayer_OnChanged(object Value)
		{
			SoftwareSettings.SetBoolean("ShowVideoPlayer", MyShowVideoPlayer.Value);
			SoftwareSettings.Save();
		}

		void MyInterface_OnChanged(object Value)
		{
			// The "Interface" suffix is removed, the theme is applied by name, and the bare name
			// is stored under "Interface".
			string NewValue = MyInterface.Value.Replace("Interface", "");
			ArtColors.SetInterfaceFromName(NewValue);
			SoftwareSettings.SetString("Interface", NewValue);
			SoftwareSettings.Save();
		}

		protected override void OnResize()
		{
			// Rendering stays off while sizes change and is turned back on after Arrange. Width is
			// the tab width minus the scrollbar, but never below 225; for example, a width of 600
			// with a 17-pixel scrollbar gives 583, and a width of 200 gives 225.
			Rendering = false;
			MyScroll.Size = Size;
			int Width = Math.Max(225, Size.Width - SystemInformation.VerticalScrollBarWidth);
			// LM measures the content height for that width. MyBox takes that size so MyScroll can
			// scroll it, and the rows are arranged from the top-left corner.
			int Height = LM.GetFormHeight(Width);
			MyBox.Size = new HCSize(Width, Height);
			LM.Arrange(new HCRectangle(0, 0, Width, Height));
			Rendering = true;
		}
	}
}
