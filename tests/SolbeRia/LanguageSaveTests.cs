using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolbeRia;
using SolbeRia.Languages;
using Xunit;

namespace Studio.Tests.SolbeRia
	{
	public class LanguageSaveTests
		{
		[Fact]
		public void AnEditedWordIsSavedInTheUsersLanguagesFolderAndLoadedAtTheNextStart()
			{
			var Saved = SoftwareSettings.AppDirectory + "Languages" + Tools.Version.Major + Path.DirectorySeparatorChar + "Latvian.xml";
			var Old = CyratroSettings.Language;
			Lang.Add(LanguageNames.Latvian, new Dictionary<string, Word> { ["Open"] = new Word("Open", "Open") });
			CyratroSettings.Language = LanguageNames.Latvian;
			// Sending ends with a thank-you message, closed here by a timer.
			var Timer = new Timer { Interval = 500 };
			Timer.Tick += (S, E) =>
				{
				foreach (Form Shown in Application.OpenForms)
					if (Shown is MessageForm)
						{
						Timer.Stop();
						Shown.Close();
						break;
						}
				};
			try
				{
				Lang.SetWords("Open", "Atvērt");
				Timer.Start();
				Lang.SaveTempAndSend();
				Assert.True(File.Exists(Saved));
				// A new application domain holds no languages yet, as the program at its next start.
				var Next = AppDomain.CreateDomain("Next", null, AppDomain.CurrentDomain.SetupInformation);
				Next.DoCallBack(LoadAtStart);
				Assert.Equal("Atvērt", Next.GetData("Open"));
				AppDomain.Unload(Next);
				}
			finally
				{
				Timer.Dispose();
				CyratroSettings.Language = Old;
				File.Delete(Saved);
				}
			}

		static void LoadAtStart()
			{
			Lang.Load("JalveVel.Languages");
			AppDomain.CurrentDomain.SetData("Open", Lang.GetWords("Open", LanguageNames.Latvian));
			}
		}
	}
