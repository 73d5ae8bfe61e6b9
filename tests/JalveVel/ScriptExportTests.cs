using System.Collections.Generic;
using System.Text.RegularExpressions;
using JalveVel.Exporters;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class ScriptExportTests
		{
		[Fact]
		public void Html5PageCallsOnlyTheScriptOfTheButtonThatHasOne()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			var Layer = Movie.CurrentScene.AddLayer();
			// Two buttons, one with an OnClick script and one without.
			foreach (var Script in new[] { "GotoAndPlay(5);", null })
				{
				var Button = Movie.Library.AddButton("Go", out string Name);
				if (Script != null) Button.OnClick = new Script(Script);
				var Sprite = new Sprite(Layer);
				Sprite.ItemName = Name;
				Layer.AddSprite(Sprite);
				Sprite.AddFrame(new Frame(Sprite, 0));
				}
			var Details = new HTMLExporterDetails(true, false, false, false, false);
			ExporterStep("Clear");
			var Functions = new HCStringBuilder();
			ExporterStep("AddButtonScripts", Movie, Functions, new Dictionary<string, bool>(), Details);
			var Body = (string)ExporterStep("GetBody", Movie, "Walk", Details);
			// The function name is made by the exporter, so it is read from the text.
			var Function = Regex.Match(Functions.ToString(), @"function (\w+)\(\)\{GotoAndPlay\(5\);\}").Groups[1].Value;
			Assert.NotEqual("", Function);
			// &#39; is an escaped apostrophe inside the HTML attribute. Only the first button
			// calls the function before its return.
			Assert.Contains("Button_Button1.png&#39;;" + Function + "();return ", Body);
			Assert.Contains("Button_Button2.png&#39;;return ", Body);
			}
		}
	}
