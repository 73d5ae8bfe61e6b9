/*
 * Exposes a movie's title and file name to scripts through title, body and location properties.
 * Assigning Movie refills both cached strings, or clears them for null, and changing location
 * raises OnNewLocation.
 */
using QuataRex.Animation;
using QuataRex.Scripting.Objects;
using SolbeRia;

namespace QuataRex.Scripting.CustomObjects
{
	internal class Document
	{
		Movie MyMovie;
		string MyTitle;
		string MyLocation;

		public event VObjectString OnNewLocation;

		public Document()
		{

		}

		public Movie Movie
		{
			get { return MyMovie; }
			set
			{
				MyMovie = value;

				if (MyMovie != null)
				{
					MyTitle = MyMovie.Title;
					MyLocation = MyMovie.Filename;
				}
				else
				{
					MyTitle = null;
					MyLocation = null;
				}
			}
		}

		#region Properties
		[Declared(Foreign=true)]
		public string title
		{
			get
			{
				if (MyTitle == null) return null;
				return MyTitle;
			}
			set
			{
				MyTitle = value;
			}
		}
		[Declared(Foreign = true)]
		public object body
		{
			get { return null; }
		}
		[Declared(Foreign=true)]
		public string location
		{
			get
			{
				return MyLocation;
			}
			set
			{
				// Only a different value raises OnNewLocation, so setting the same location twice
				// notifies once; the Movie setter writes the field directly and raises nothing.
				if (value != MyLocation)
				{
					MyLocation = value;
					if (OnNewLocation != null)
						OnNewLocation(this, MyLocation);
				}
			}
		}
		#endregion
	}
}
