/*
 * Saves an edited Latvian word with SaveTemp into the per-version Languages folder under the app
 * directory, then checks that Lang.Load picks it up. The finally block deletes the file so later
 * runs do not find it.
 */
using System.Collections.Generic;
using System.IO;
using SolbeRia;
using SolbeRia.Languages;
using Xunit;

namespace Studio.Tests.SolbeRia
	{
	public class LanguageSaveTests
		{
		[Fact]
		public void AnEditedWordIsSavedInTheUsersLanguagesFolderAndLoadedAtTheStart()
			{
			// The folder name carries the major version, so version 3 uses Languages3.
			var Saved = SoftwareSettings.AppDirectory + "Languages" + Tools.Version.Major + Path.DirectorySeparatorChar + "Latvian.xml";
			// A language the editor made from the US English words; Lang has not loaded it.
			var Words = new LanguageWords(LanguageNames.Latvian, new Dictionary<string, Word> { ["Open"] = new Word("Open", "Open") });
			Words.Set("Open", "Atvērt");
			try
				{
				Words.SaveTemp();
				Assert.True(File.Exists(Saved));
				Lang.Load("JalveVel.Languages");
				Assert.Equal("Atvērt", Lang.GetWords("Open", LanguageNames.Latvian));
				}
			finally
				{
				File.Delete(Saved);
				}
			}
		}
	}
