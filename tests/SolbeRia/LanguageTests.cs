/*
 * Loads a small US English word list and checks how Lang expands keys, arguments, escapes and
 * unknown words.
 */
using SolbeRia.Languages;
using Xunit;

namespace Studio.Tests.SolbeRia
	{
	public class LanguageTests
		{
		[Fact]
		public void LanguageFileIsReadThroughLangAndWord()
			{
			Lang.Add("<Language name=\"USEnglish\">"
				+ "<Word name=\"Open\">Open</Word>"
				+ "<Word name=\"OpenFile\">  {~Open} the file {0}\n   now  </Word>"
				+ "<Word name=\"Escaped\">a &amp; b</Word>"
				+ "</Language>");
			Lang.Refresh();
			// {~Open} becomes 'Open' in quotes, {0} becomes the argument, and the spaces at each
			// line's ends are trimmed.
			Assert.Equal("'Open' the file x.hani\nnow", Lang.Get("OpenFile", "x.hani"));
			Assert.Equal("a & b", Lang.Get("Escaped"));
			Assert.Equal("'Open' the file y\nnow", Lang.Parse("~OpenFile,y"));
			Assert.Equal("plain", Lang.Parse("plain"));
			// An unknown key comes back as ! followed by the key.
			Assert.Equal("!Missing", Lang.Get("Missing"));
			}
		}
	}
