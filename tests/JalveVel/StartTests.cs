/*
 * Builds the main form and start-page news items and checks their state. The first test stores the
 * start settings before AnimatorForm is built, then finds its tab control and reads the window
 * title. Blog makes a StartBlog from an item element with a fixed title. The news tests click an
 * item without a link and press Enter on it, read a reference ending in a comma and a number, and
 * turn an HTML summary into text.
 */
using JalveVel;
using JalveVel.Controls;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Xml;
using Xunit;

namespace Studio.Tests.JalveVel
	{
	public class StartTests
		{
		[Fact]
		public void MainFormOpensOnTheStartPageAsTheFreeVersion()
			{
			SoftwareSettings.SetString("LastFile", "");
			SoftwareSettings.StartPage = StartPageTypes.StartPage;
			var Form = new AnimatorForm(null);
			try
				{
				HCTab Tabs = null;
				// The last HCTab among the form's direct children is kept.
				for (var I = 0; I < Form.Controls.Count; I++)
					if (Form.Controls[I] is HCTab)
						Tabs = (HCTab)Form.Controls[I];
				Assert.NotNull(Tabs);
				Assert.IsType<StartTab>(Tabs.CurrentControl);
				// No key is stored, so the licence check keeps the free version.
				Assert.False(Keyboard.F5);
				Assert.EndsWith("[" + Lang.Get("FreeVersion") + "]", Form.Text);
				}
			finally
				{
				// Disposing in finally frees the form even when an assertion fails.
				Form.Dispose();
				}
			}

		static StartBlog Blog(string Inner)
			{
			var Doc = new XmlDocument();
			Doc.LoadXml("<item><title>News</title>" + Inner + "</item>");
			return new StartBlog(Doc.DocumentElement);
			}

		[Fact]
		public void NewsItemWithoutLinkIsClickedAndEnteredWithoutFault()
			{
			var Item = Blog("<description>No link</description>");
			Item.Size = new HCSize(300, 60);
			Item.OnMouseUp(TestHelpers.Mouse(5, 5));
			Item.OnKeyUp(new HCKeyEvent(new ShortcutKey(Keys.Enter)));
			}

		[Fact]
		public void NewsReferenceReadsASingleNumberAsVersionAndIgnoresNoVersion()
			{
			Assert.Equal("help:Tutorial", Blog("<reference>help:Tutorial,1</reference>").Reference);
			// A trailing 99999 gives no reference, while 1 and a non-number keep the part before
			// the comma.
			Assert.Null(Blog("<reference>help:Tutorial,99999</reference>").Reference);
			Assert.Equal("help:Tutorial", Blog("<reference>help:Tutorial,soon</reference>").Reference);
			Assert.Null(Blog("<reference>version:2</reference>").Reference);
			}

		[Fact]
		public void NewsSummaryKeepsDoubleQuotesOutsideTags()
			{
			// <br> becomes \r\n, tags and the quotes inside them are dropped, and the quotes in
			// the text stay.
			Assert.Equal("The \"Bounce\" demo, a 12\" ball\r\nend", StartBlog.ParseHTMLText("The \"Bounce\" demo, a <b class=\"x\">12\" ball</b><br>end"));
			}
		}
	}
