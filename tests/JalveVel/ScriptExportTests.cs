/*
 * Builds small movies and runs private static steps of the HTML exporter through ExporterStep. The
 * generated script functions and page body come back as strings. Each item is laid on a layer as a
 * sprite with one frame at time 0. Every test calls Clear before its other steps. A regular
 * expression pulls generated names out of one string, and the test checks that the other string
 * calls or declares each of them.
 */
using System.Collections.Generic;
using System.Linq;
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
			// Two buttons are made, the first with a script and the second without. The body
			// assertions expect them exported as Button1 and Button2 in that order.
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
			// The steps are static methods of HTMLExporter. Clear runs ahead of the steps that
			// fill Functions and Body.
			ExporterStep("Clear");
			var Functions = new HCStringBuilder();
			ExporterStep("AddButtonScripts", Movie, Functions, new Dictionary<string, bool>(), Details);
			var Body = (string)ExporterStep("GetBody", Movie, "Walk", Details);
			// Captures the generated name of the function whose whole body is GotoAndPlay(5);.
			// Groups[1] is empty when nothing matches, which the next assertion rejects.
			var Function = Regex.Match(Functions.ToString(), @"function (\w+)\(\)\{GotoAndPlay\(5\);\}").Groups[1].Value;
			Assert.NotEqual("", Function);
			// The first button's handler sets its image (the quote is HTML-escaped as &#39;) and
			// then calls that function before returning. The second goes straight from the image
			// to return.
			Assert.Contains("Button_Button1.png&#39;;" + Function + "();return ", Body);
			Assert.Contains("Button_Button2.png&#39;;return ", Body);
			}

		[Fact]
		public void OptionGroupOfANestedTimelineHasItsOwnUncheckFunction()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			var Option = Movie.Library.AddInputOption(false, out string OptionName);
			Option.UseNativeStyle = false;
			Option.OptionGroup = "G";
			var Timeline = Movie.Library.AddTimeline(Movie, out string TimelineName);
			Timeline.TimelineData.AddScene(0, Timeline.TimelineData.CurrentScene);
			// Three sprites are laid out: the option inside the nested timeline, the same option
			// on the main scene, and the timeline itself on the main scene. Group G therefore
			// appears in two timelines.
			foreach (var Pair in new[] { (Timeline.TimelineData.CurrentScene, OptionName), (Movie.CurrentScene, OptionName), (Movie.CurrentScene, TimelineName) })
				{
				var Layer = Pair.Item1.AddLayer();
				var Sprite = new Sprite(Layer);
				Sprite.ItemName = Pair.Item2;
				Layer.AddSprite(Sprite);
				Sprite.AddFrame(new Frame(Sprite, 0));
				}
			var Details = new HTMLExporterDetails(true, false, false, false, false);
			ExporterStep("Clear");
			// SaveMedia runs before DynamicFunctions, with the temp folder and empty collections
			// as its arguments.
			ExporterStep("SaveMedia", Movie, System.IO.Path.GetTempPath(), new Dictionary<string, bool>(), new Dictionary<string, bool>(), new List<string>(), Details);
			var Functions = (string)ExporterStep("DynamicFunctions", Movie, null, new Dictionary<string, bool>(), Details);
			var Body = (string)ExporterStep("GetBody", Movie, "Walk", Details);
			// Collects the name of every generated function that takes one Option parameter.
			var Defined = Regex.Matches(Functions, @"function (\w+)\(Option\)").Cast<Match>().Select(M => M.Groups[1].Value).ToList();
			// Two distinct names mean the main timeline and the nested one each get their own
			// function for group G.
			Assert.Equal(2, Defined.Distinct().Count());
			foreach (var Name in Defined)
				Assert.Contains(Name + "('", Body);
			}

		[Fact]
		public void ImageCheckboxesOfANestedTimelineUseTheStateVariablesTheyDeclare()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			var Timeline = Movie.Library.AddTimeline(Movie, out string TimelineName);
			Timeline.TimelineData.AddScene(0, Timeline.TimelineData.CurrentScene);
			// The timeline goes on the main scene, and both boxes are added inside the timeline's
			// scene.
			var Items = new List<(Scene, string)> { (Movie.CurrentScene, TimelineName) };
			foreach (var Option in new[] { false, true })
				{
				string Name;
				var Box = Option ? Movie.Library.AddInputOption(false, out Name) : Movie.Library.AddInputCheckbox(false, out Name);
				Box.UseNativeStyle = false;
				// UseFocus gives each box a Focused state besides its Checked state.
				Box.UseFocus = true;
				Items.Add((Timeline.TimelineData.CurrentScene, Name));
				}
			foreach (var Pair in Items)
				{
				var Layer = Pair.Item1.AddLayer();
				var Sprite = new Sprite(Layer);
				Sprite.ItemName = Pair.Item2;
				Layer.AddSprite(Sprite);
				Sprite.AddFrame(new Frame(Sprite, 0));
				}
			var Details = new HTMLExporterDetails(true, false, false, false, false);
			ExporterStep("Clear");
			ExporterStep("SaveMedia", Movie, System.IO.Path.GetTempPath(), new Dictionary<string, bool>(), new Dictionary<string, bool>(), new List<string>(), Details);
			var Functions = (string)ExporterStep("DynamicFunctions", Movie, null, new Dictionary<string, bool>(), Details);
			var Body = (string)ExporterStep("GetBody", Movie, "Walk", Details);
			// Matches names built from one or more C<n>L<n>S<n> groups ending in Checked or
			// Focused, such as C1L2S0Checked. The word boundaries stop a match inside a longer
			// word.
			var Used = Regex.Matches(Body, @"\b(?:C\d+L\d+S\d+)+(?:Checked|Focused)\b").Cast<Match>().Select(M => M.Value).Distinct().ToList();
			foreach (var Name in Used)
				Assert.Contains("var " + Name + "=", Functions);
			// Four names: a Checked and a Focused variable for each of the two boxes.
			Assert.Equal(4, Used.Count);
			}
		}
	}
