/*
 * Hosts a scrollable document viewer that lists search matches across a movie, and forwards a
 * clicked result through OnResult. Start collects the results from four places in order. These are
 * the movie object's editable properties, then each library item's name, timeline content and
 * properties, then the main movie's scenes. It sorts them by hit count, highest first, and
 * rebuilds the viewer. SearchObject reads editable properties through reflection, and SearchMovie
 * walks scenes, scripts, layers, sprites and frames. Both use Contains to count matches in
 * lowercase.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.Controls;
using QuataRex.DocControls;
using QuataRex.Animation;
using System.Reflection;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace JalveVel.Controls
{
	/// <summary>
	/// A Search Tab
	/// </summary>
	class SearchTab : MultiTabControl
	{
		/// <summary>
		/// The Document Viewer
		/// </summary>
		private ScrollControl MyScrollDocument = new ScrollControl(false);
		/// <summary>
		/// The Movie Viewer
		/// </summary> 
		private DocViewer MyViewer = new DocViewer();
		/// <summary>
		/// Stores the query
		/// </summary>
		private String MyQuery;

		/// <summary>
		/// JalveVel.SearchTab Constructor
		/// </summary>

		public SearchTab()
		{
			// The viewer lives inside the scroll control, and its clicks are re-raised as OnResult
			// with the clicked value.
			IsSolid = true;
			Controls.Add(MyScrollDocument);
			MyScrollDocument.Control = MyViewer;
			MyViewer.Click += new VObject(MyViewer_Click);
		}
		/// <summary>
		/// Result Clicked
		/// </summary>
		private void MyViewer_Click(Object Value)
		{
			// With no subscribers, the click is ignored.
			if (OnResult != null)
			{
				OnResult(Value);
			}
		}
		/// <summary>
		/// Triggered when a result is selected
		/// </summary>
		public event VObject OnResult;
		/// <summary>
		/// Gets the Query
		/// </summary>
		public String Query
		{
			get
			{
				return MyQuery;
			}
		}
		/// <summary>
		/// Performs a new search
		/// </summary>
		public override int Search(string Query)
		{
			System.Console.WriteLine("Search Movie Again " + Query);
			// The host form is asked to show the Search tab with the new query before the base
			// class runs its search.
			Controls.HostForm.ShowTab("Search", Query);
			return base.Search(Query);
		}
		/// <summary>
		/// Starts off the search
		/// </summary>
		public void Start(ISceneHolder Movie, String Query)
		{
			//Get the current query
			MyQuery = Query;

			//The list of results
			List<DocControl> MyResults = new List<DocControl>();

			//Clear out the last search
			MyViewer.Clear();

			// The query is logged together with the platform code and the current language.
			Tools.Track(Tools.PlatformCode + "SearchMovie," + Query + "," + CyratroSettings.Language);

			// Contains lowercases only the searched text, so the query must be lowercase here for
			// matching to ignore case. The original query stays in MyQuery.
			Query = Query.ToLower();

			//Hilite Search
			MyViewer.SearchWords = new List<string>();
			// The viewer highlights this lowercase query inside the drawn results.
			MyViewer.SearchWords.Add(Query);

			//Check the movie
			SearchObject(Movie, Movie, MyResults, null, Query);

			MovieSearchResult CurrentItem = null;
			MovieSearchResult NewResult = null;
			int Times = 0;
			//for each item
			for (int i = 0; i < Movie.Library.Count; i++)
			{
				// Library[i] gives the key at a position, and Library[Key] gives the item stored
				// under it.
				String Key = Movie.Library[i];
				ILibraryItem MyItem = Movie.Library[Key];
				//Check the base name
				NewResult = null;
				// A library name that matches becomes an Item result. It is also passed to
				// SearchObject below, so matching string properties of that item attach to it
				// instead of making new results.
				Times = Contains(Key, Query);
				if (Times > 0)
				{
					CurrentItem = new MovieSearchResult(SearchResultTypes.Item, MyItem);
					CurrentItem.Keywords = Query;
					CurrentItem.Title = Movie.Library.GetName(MyItem);
					CurrentItem.References = Times;
					MyResults.Add(CurrentItem);
					NewResult = CurrentItem;
				}
				//for each timeline
				if (MyItem.Type == LibraryItemTypes.Timeline)
				{
					// A timeline's own scenes are searched with the library key as its name in the
					// result titles.
					SearchMovie(((Timeline)MyItem).TimelineData, MyResults, Query, Key);
				}
				//Check the object in the item
				SearchObject(Movie, MyItem, MyResults, NewResult, Query);
			}
			//Check the main movie
			SearchMovie(Movie, MyResults, Query, null);

			//Sort the items best hits first
			DocControl Temp = null;
			// A bubble sort puts higher References first. It swaps only on strictly fewer hits, so
			// equal counts keep their discovery order. For example, counts [1,3,2] become [3,1,2],
			// then [3,2,1], and a pass with no swaps stops the loop.
			bool WasSwap = false;
			do
			{
				WasSwap = false;
				for (int i = 0; i < MyResults.Count - 1; i++)
				{
					if (MyResults[i] is MovieSearchResult && MyResults[i + 1] is MovieSearchResult && ((MovieSearchResult)MyResults[i]).References < ((MovieSearchResult)MyResults[i + 1]).References)
					{
						Temp = MyResults[i];
						MyResults[i] = MyResults[i + 1];
						MyResults[i + 1] = Temp;
						WasSwap = true;
					}
				}
			} while (WasSwap);
			//Show the title
			MyViewer.AddItem(new DocTitle(new Drawable(Icons.Untitled), new LangText("~Search")));

			// With no results, a localized not-found line is shown instead of a list.
			if (MyResults.Count == 0)
			{
				MyViewer.AddItem(new DocText(new LangText("~SearchNotFound")));
			}
			else
			{
				//Show the Results
				for (int i = 0; i < MyResults.Count; i++)
				{
					MyViewer.AddItem(MyResults[i]);
				}
			}
			// A help button carrying the query always ends the list, and the viewer refreshes once
			// everything has been added.
			DocButton MyHelp = new DocButton(Symbols.Help, new LangText("~HelpTrySearch"));
			MyHelp.Keywords = Query;
			MyViewer.AddItem(MyHelp);
			MyViewer.Refresh();
		}
		/// <summary>
		/// Search an Object
		/// </summary>
		private void SearchObject(ISceneHolder Movie, Object Item, List<DocControl> MyResults, MovieSearchResult CurrentItem, String Query)
		{
			//Gets the reflection information 
			Type MyType = Item.GetType();

			// A property is examined only when it has an EditableAttribute whose Version is at
			// most the running major version, or when running on a debug PC.
			MovieSearchResult NewResult = null;
			int Times = 0;

			// Get the public properties. 
			PropertyInfo[] TheProperties = MyType.GetProperties();
			// Properties are matched by their full type name. Numeric, boolean and the listed
			// enum-like types are skipped.
			for (int i = 0; i < TheProperties.Length; i++)
			{
				//See if it is an editable object
				EditableAttribute[] Props = (EditableAttribute[])(TheProperties[i].GetCustomAttributes(typeof(EditableAttribute), true));

				//See what type of field it is
				if (Props.Length == 0)
				{ 
					//Do nothing
				}
				else if (Props[0].Version <= Tools.Version.Major || Tools.IsDebugPC)
				{
					//See what type it is
					switch (TheProperties[i].PropertyType.ToString())
					{
						case "QuataRex.CustomValues.Percent":
						case "QuataRex.CustomValues.Easing":
						case "System.Boolean":
						case "System.Int32":
						case "QuataRex.Animation.ExportSizeTypes":
						case "QuataRex.Animation.TextEffects":
						case "QuataRex.Animation.TextScaleTypes":
						case "QuataRex.Animation.MovieCursors":
						case "SolbeRia.BorderTypes":
						case "QuataRex.Animation.IconTypes":
						case "QuataRex.Animation.LinkFileTypes":
						case "QuataRex.CustomValues.Degrees":
						case "QuataRex.Animation.FillTypes":
						case "SolbeRia.Art.Symbols":
						case "QuataRex.Animation.ButtonShapes":
						case "SolbeRia.Utilities.Symbols":
						case "QuataRex.Animation.ImageExportSizeTypes":
						case "QuataRex.Animation.ImageExport":
						case "QuataRex.CustomValues.PixelSize":
						case "QuataRex.Animation.IconAligns":
						case "QuataRex.Animation.ButtonFillTypes":
						case "System.Double":
						case "QuataRex.Animation.BasicFillTypes":
						case "QuataRex.Animation.ImageViewScale":
						case "QuataRex.Animation.MovieScale":
						case "SolbeRia.Utilities.BackImageScale":
						case "QuataRex.Animation.Gestures":
						case "QuataRex.Animation.LinkOnlyFileTypes":
							break;
						case "QuataRex.CustomValues.WebFont":
							Object TheValue = TheProperties[i].GetValue(Item, null);
							String Ans = ((WebFont)TheValue).GetFontName();
							break;
						case "SolbeRia.Art.HCColor":
							Object TheValue2 = TheProperties[i].GetValue(Item, null);
							String Ans2 = SolbeRia.Tools.FromColor((HCColor)TheValue2);
							break;
						case "QuataRex.CustomValues.Script": 
						case "QuataRex.CustomValues.CSS":
						case "QuataRex.CustomValues.XMLSource":
						case "QuataRex.CustomValues.HTMLSource":
							Object TheValue3 = TheProperties[i].GetValue(Item, null);
							// A null code value is skipped, because ToString would fail on it.
							if (TheValue3 == null) break;
							String String3 = TheValue3.ToString();
							Times = Contains(String3, Query);
							if (Times > 0)
							{
								// The result type comes from the property type: CSS, XML or HTML,
								// with Script for anything else. GetSource and GetIcon use it.
								SearchResultTypes NewType = SearchResultTypes.Script;
								if (TheProperties[i].PropertyType.ToString() == typeof(CSS).ToString())
								{ 
									NewType = SearchResultTypes.CSS;
								}
								else if (TheProperties[i].PropertyType.ToString() == typeof(XMLSource).ToString())
								{
									NewType = SearchResultTypes.XML;
								}
								else if (TheProperties[i].PropertyType.ToString() == typeof(HTMLSource).ToString())
								{
									NewType = SearchResultTypes.HTML;
								}
								NewResult = new MovieSearchResult(NewType, Item, TheProperties[i].Name, String3);
								NewResult.Keywords = Query;
								NewResult.References = Times;
								MyResults.Add(NewResult);
								// From here on, string matches on the same object join this result
								// as properties.
								CurrentItem = NewResult;
								if (Item is ILibraryItem)
								{
									// Titles join the library name and the localized property name
									// with a bullet, or use the localized word "Movie" for the
									// movie itself.
									NewResult.Title = Movie.Library.GetName((ILibraryItem)Item) + " " + '\u2022' + " " + Lang.Get(TheProperties[i].Name);
								}
								else if (Item is QuataRex.Animation.Movie)
								{
									NewResult.Title = Lang.Get("Movie") + " " + '\u2022' + " " + Lang.Get(TheProperties[i].Name);
								}
							}
							break;
						case "System.String":
							// A property named Source is never searched.
							if (TheProperties[i].Name != "Source")
							{
								Object TheValue4 = TheProperties[i].GetValue(Item, null);
								if (TheValue4 == null) break;
								String String4 = TheValue4.ToString();
								if (TheProperties[i].PropertyType.BaseType.ToString() == "System.Enum")
								{
									if (Lang.Contains(String4))
									{ 
										String4 = Lang.Get(String4);
									} 
								}
								Times = Contains(String4, Query);
								if (Times > 0)
								{
									// An attached property does not add its hit count to
									// References, so the sort uses the count of the first match
									// only.
									if (CurrentItem != null)
									{
										CurrentItem.AddProperty(TheProperties[i].Name, String4);
									}
									else
									{
										NewResult = new MovieSearchResult(SearchResultTypes.Item, Item, TheProperties[i].Name, String4);
										NewResult.Keywords = Query;
										NewResult.References = Times;
										MyResults.Add(NewResult);
										CurrentItem = NewResult;
										if (Item is ILibraryItem)
										{
											NewResult.Title = Movie.Library.GetName((ILibraryItem)Item);
										}
										else if (Item is QuataRex.Animation.Movie)
										{
											NewResult.Title = Lang.Get("Movie");
										}
									}
								}
							}
							break;
						default:
							// Types not listed are reported on the console and not searched.
							Console.WriteLine("Unknown Search " + TheProperties[i].PropertyType.ToString());
							break;
					}
				}
			}
		}
		/// <summary>
		/// Searches the movie itself
		/// </summary>
		private void SearchMovie(ISceneHolder Movie, List<DocControl> MyResults, String Query, String TimelineName)
		{
			Scene MyScene;
			Layer MyLayer;
			Sprite MySprite;
			Frame MyFrame;
			ScriptFrame MyScript;
			MovieSearchResult MyResult;
			int Times = 0;

			// Scene names count only when the holder names scenes explicitly. Otherwise the titles
			// use TimelineName instead of the scene name.
			for (int i = 0; i < Movie.SceneCount; i++)
			{
				MyScene = Movie[i];
				//Check the scene name
				if (Movie.ChangeName == QuataRex.Animation.ISceneNames.Explicit)
				{ 
					Times = Contains(MyScene.Name, Query);
					if (Times > 0)
					{
						MyResult = new MovieSearchResult(SearchResultTypes.Scene, MyScene);
						MyResult.Keywords = Query;
						MyResult.Title = MyScene.Name;
						MyResult.References = Times;
						MyResults.Add(MyResult);
					}
				}
				//Check the script
				for (int j = 0; MyScene.Scripts != null && j < MyScene.Scripts.Count; j++)
				{
					MyScript = MyScene.Scripts[j];
					// Script titles add the frame time in parentheses, such as "Scene 1 (12)".
					// Time is also stored on the result.
					Times = Contains(MyScript.Script.Value, Query);
					if (Times > 0)
					{
						MyResult = new MovieSearchResult(SearchResultTypes.ScriptFrame, MyScript);
						MyResult.Keywords = Query;
						MyResult.References = Times;
						if (Movie.ChangeName == QuataRex.Animation.ISceneNames.Explicit)
							MyResult.Title = MyScene.Name + " (" + MyScript.Time + ")";
						else
							MyResult.Title = TimelineName + " (" + MyScript.Time + ")";
						MyResult.Time = MyScript.Time;
						MyResults.Add(MyResult);
					}
				}
				//For each layer
				for (int j = 0; j < MyScene.LayerCount; j++)
				{
					MyLayer = MyScene[j];
					// Layers match by name. Sprites match by ScriptId, and their result keeps the
					// ScriptId and the library item found by the sprite's ItemName.
					Times = Contains(MyLayer.Name, Query);
					if (Times > 0)
					{
						MyResult = new MovieSearchResult(SearchResultTypes.Layer, MyLayer);
						MyResult.Keywords = Query;
						MyResult.References = Times;
						if (Movie.ChangeName == QuataRex.Animation.ISceneNames.Explicit)
							MyResult.Title = MyScene.Name + " " + '\u2022' + " " + MyLayer.Name;
						else
							MyResult.Title = TimelineName + " " + '\u2022' + " " + MyLayer.Name;
						MyResults.Add(MyResult);
					}
					//For each Sprite
					for (int Spr = 0; Spr < MyLayer.Count; Spr++)
					{
						MySprite = MyLayer[Spr];
						Times = Contains(MySprite.ScriptId, Query);
						if (Times > 0)
						{
							MyResult = new MovieSearchResult(SearchResultTypes.Timeline, MySprite);
							MyResult.Keywords = Query;
							MyResult.References = Times;
							if (Movie.ChangeName == QuataRex.Animation.ISceneNames.Explicit)
								MyResult.Title = MyScene.Name + " " + '\u2022' + " " + MyLayer.Name;
							else
								MyResult.Title = TimelineName + " " + '\u2022' + " " + MyLayer.Name;
							MyResult.ScriptId = MySprite.ScriptId;
							MyResult.Item = Movie.Library[MySprite.ItemName];
							MyResults.Add(MyResult);
						}
						//For each Frame
						for (int k = 0; k < MySprite.Count; k++)
						{
							MyFrame = MySprite[k];
							// Frames match by label and keep their time and the sprite's library
							// item, for use when the result is opened.
							Times = Contains(MyFrame.Label, Query);
							if (Times > 0)
							{
								MyResult = new MovieSearchResult(SearchResultTypes.Frame, MyFrame);
								MyResult.Keywords = Query;
								MyResult.References = Times;
								if (Movie.ChangeName == QuataRex.Animation.ISceneNames.Explicit)
									MyResult.Title = MyScene.Name + " " + '\u2022' + " " + MyLayer.Name + " " + '\u2022' + " " + MyFrame.Label + " (" + MyFrame.Time + ")";
								else
									MyResult.Title = TimelineName + " " + '\u2022' + " " + MyLayer.Name + " " + '\u2022' + " " + MyFrame.Label + " (" + MyFrame.Time + ")";
								MyResult.Time = MyFrame.Time;
								MyResult.Item = Movie.Library[MySprite.ItemName];
								MyResults.Add(MyResult);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Checks to see if the string was found in the other string
		/// </summary>
		private int Contains(String Value, String Query)
		{
			// An empty or null text or query counts as zero hits.
			if (String.IsNullOrEmpty(Value) || String.IsNullOrEmpty(Query))
				return 0;

			Value = Value.ToLower();

			int Position = 0;
			int OldPosition = 0;
			int Times = 0;
			do
			{
				// Each search restarts one character after the last match, so overlapping matches
				// count. For example, "aaa" with query "aa" finds index 0 and index 1, giving 2.
				OldPosition = Value.IndexOf(Query, Position);
				if (OldPosition > -1)
				{
					Times++;
				}
				Position = OldPosition + 1;
			} while (OldPosition > -1);
			return Times;
		}
		/// <summary>
		/// Called when the tab is resized
		/// </summary>
		protected override void OnResize()
		{
			// The scroll document always fills the whole tab.
			MyScrollDocument.Size = Size;
		}
	}
}
