using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Xml;
using Xunit;

namespace Studio.Tests.QuataRex
	{
	public class ScriptValueTests
		{
		/// <summary>The first control of type T that Parent holds.</summary>
		static T Child<T>(HCControl Parent, string Name = null) where T : HCControl
			{
			for (var I = 0; I < Parent.Controls.Count; I++)
				if (Parent.Controls[I] is T Found && (Name == null || ((IPropertyInput)Found).Name.Value == Name))
					return Found;
			return null;
			}

		[Fact]
		public void NewButtonsOnClickOpensTheScriptEditorAndKeepsWhatIsTyped()
			{
			var Movie = new Movie();
			var Button = Movie.Library.AddButton("Go", out string Name);
			var Editor = new PropertyEditor();
			Editor.SetObject(Button, Name);
			TextBoxParseTypes Opened = TextBoxParseTypes.None;
			Editor.OnScriptEdit += (Owner, OwnerName, Event, ParseType) => Opened = ParseType;
			var Row = Child<PropertyScript>(Editor, "~OnClick");

			// The "..." button asks for the Script editor although the new button's script is unset.
			Child<HCButton>(Row).OnMouseUp(new HCMouseEvent(1, 1, MouseButtons.Left, 0, 0));
			Assert.Equal(TextBoxParseTypes.Script, Opened);

			Child<HCTextBox>(Row).Text = "GotoAndPlay(5);";
			var Doc = new XmlDocument();
			Doc.LoadXml(Movie.Library.ToXml());
			var Back = new Movie();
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
			Assert.Equal(ScriptId.Parse(""), Child<PropertyScriptId>(Editor).Value);

			var Frame = new ScriptFrame(Movie.CurrentScene.Scripts);
			Movie.CurrentScene.Scripts.AddFrame(Frame);
			Assert.Contains("<Script time=\"0\"></Script>", Frame.ToXml());
			Assert.False(Frame.Script != new Script(""));
			}
		}
	}
