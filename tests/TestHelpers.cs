using System;
using System.Reflection;
using JalveVel.Controls;
using JalveVel.Exporters;
using JalveVel.Templates;
using QuataRex.CustomValues;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;

namespace Studio.Tests
	{
	/// <summary>What several test classes need: finding controls, mouse events, a new animation in the movie tab, a text dropped on the stage, images of one colour, counting drawn pixels, exporter steps.</summary>
	static class TestHelpers
		{
		/// <summary>The first control of type T (that Match accepts) inside a list of controls.</summary>
		public static T Find<T>(HCControlList List, Func<T, bool> Match = null) where T : HCControl
			{
			for (var I = 0; I < List.Count; I++)
				{
				var Found = List[I] is T && (Match == null || Match((T)List[I])) ? (T)List[I] : Find(List[I].Controls, Match);
				if (Found != null)
					return Found;
				}
			return null;
			}

		public static HCMouseEvent Mouse(int X, int Y, MouseButtons Button = MouseButtons.Left)
			{
			return new HCMouseEvent(X, Y, Button, 0, 0);
			}

		/// <summary>The studio's movie tab holding a new 640 x 480 Animation Or Video movie, as New > Create opens it.</summary>
		public static AnimatorTab NewAnimation(out Movie Movie)
			{
			var Tab = new AnimatorTab();
			Tab.Size = new HCSize(900, 600);
			Tab.NewMovie(new AnimationBlank(new HCSize(640, 480)));
			Movie = (Movie)Tab.Movie;
			return Tab;
			}

		/// <summary>Adds a text to the movie's library and drops it on the stage at 100, 100, as a drag from the library does; gives its name.</summary>
		public static string DropText(MovieEditor Editor, Movie Movie)
			{
			var Text = Movie.Library.AddText("Hi", out string Name);
			var Data = new System.Windows.Forms.DataObject(new NamedObject(Name, Text));
			Editor.OnDragDrop(new HCDragEvent(new System.Windows.Forms.DragEventArgs(Data, 0, 100, 100, System.Windows.Forms.DragDropEffects.All, System.Windows.Forms.DragDropEffects.Move)));
			return Name;
			}

		/// <summary>An image of one colour added to the movie's library.</summary>
		public static BitmapItem FilledImage(Movie Movie, string Name, System.Drawing.Color Color, int Width, int Height)
			{
			var Picture = new System.Drawing.Bitmap(Width, Height);
			using (var G = System.Drawing.Graphics.FromImage(Picture))
				G.Clear(Color);
			return Movie.Library.AddImage(Name, new HCImage(Picture), null);
			}

		/// <summary>The number of pixels that are not fully transparent.</summary>
		public static int Inked(HCImage Image)
			{
			var Count = 0;
			for (var X = 0; X < Image.Width; X++)
				for (var Y = 0; Y < Image.Height; Y++)
					if (Image.GetColor(X, Y).A > 0)
						Count++;
			return Count;
			}

		/// <summary>Runs a private step of the exporter, as the gated HTML5 export runs it.</summary>
		public static object ExporterStep(string Name, params object[] Arguments)
			{
			return typeof(HTMLExporter).GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, Arguments);
			}
		}
	}
