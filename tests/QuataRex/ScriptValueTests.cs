/*
 * Checks script properties edited through the PropertyEditor. A new button's OnClick row opens the
 * script editor and keeps typed text through a save to library XML and a reload into another
 * movie. Unset script values on a new options panel and on a new timeline script frame read as
 * empty.
 */
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Xml;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.QuataRex
	{
	public class ScriptValueTests
		{
		[Fact]
		public void NewButtonsOnClickOpensTheScriptEditorAndKeepsWhatIsTyped()
			{
			var Movie = new Movie();
			var Button = Movie.Library.AddButton("Go", out string Name);
			var Editor = new PropertyEditor();
			Editor.SetObject(Button, Name);
			TextBoxParseTypes Opened = TextBoxParseTypes.None;
			Editor.OnScriptEdit += (Owner, OwnerName, Event, ParseType) => Opened = ParseType;
			// The OnClick row is found by its language key, ~OnClick.
			var Row = Find<PropertyScript>(Editor.Controls, Row => ((IPropertyInput)Row).Name.Value == "~OnClick");

			// The "..." button asks for the Script editor although the new button's script is unset.
			Find<HCButton>(Row.Controls).OnMouseUp(new HCMouseEvent(1, 1, MouseButtons.Left, 0, 0));
			Assert.Equal(TextBoxParseTypes.Script, Opened);

			// Setting the text box alone stores the script on the button, as the reload below
			// shows.
			Find<HCTextBox>(Row.Controls).Text = "GotoAndPlay(5);";
			var Doc = new XmlDocument();
			Doc.LoadXml(Movie.Library.ToXml());
			var Back = new Movie();
			// Import reads the saved XML into a fresh movie, where the name AddButton gave finds
			// the same button.
			Back.Library.Import(null, Doc.DocumentElement, System.IO.Path.GetTempPath());
			Assert.Equal("GotoAndPlay(5);", (string)((Button)Back.Library[Name]).OnClick);
			}

		[Fact]
		public void NewOptionsPanelAndANewTimelineScriptReadTheirUnsetValuesAsEmpty()
			{
			var Movie = new Movie();
			var Option = Movie.Library.AddInputOption(false, out string Name);
			var Editor = new PropertyEditor();
			Editor.SetObject(Option, Name);
			Assert.Equal(ScriptId.Parse(""), Find<PropertyScriptId>(Editor.Controls).Value);

			var Frame = new ScriptFrame(Movie.CurrentScene.Scripts);
			Movie.CurrentScene.Scripts.AddFrame(Frame);
			// An unset frame script is written as an empty Script element at time 0.
			Assert.Contains("<Script time=\"0\"></Script>", Frame.ToXml());
			}
		}
	}
