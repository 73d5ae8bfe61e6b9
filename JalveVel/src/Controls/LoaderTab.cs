/*
 * Puts a property editor and a LoaderPreview side by side and gives both the same loader. Global
 * change notifications keep the preview current: an edit to the loader marks the work unsaved and
 * redraws it. A change of the movie's BackColor passes the new colour on.
 */
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Controls
{
	/// <summary>
	/// Editor of the movie's loading screen: the loader's properties beside a preview of it.
	/// </summary>
	class LoaderTab : MultiTabControl
	{
		PanelManager MyPanelManager = new PanelManager("Loader", 0.6);
		EditPanel MyPanelPreview = new EditPanel();
		EditPanel MyPanelProperties = new EditPanel();
		ScrollControl MyScrollProperties = new ScrollControl(false);
		PropertyEditor MyProperties = new PropertyEditor();
		LoaderPreview MyPreview = new LoaderPreview();
		Movie MyMovie;
		Loader MyLoader;

		public LoaderTab()
		{
			IsSolid = true;
			Controls.Add(MyPanelManager);
			// Preview goes in the first slot, properties in the second; the other two slots stay
			// empty.
			MyPanelManager.SetControls(MyPanelPreview, MyPanelProperties, null, null);
			MyPanelPreview.Text = new LangText("~Loader");
			MyPanelPreview.Control = MyPreview;
			MyPanelProperties.Text = new LangText("~Properties");
			MyPanelProperties.Control = MyScrollProperties;
			// Both bars let a property editor larger than its panel scroll either way.
			MyScrollProperties.Bars = ScrollControlBars.Horizontal | ScrollControlBars.Vertical;
			MyScrollProperties.Control = MyProperties;
			MyProperties.OnCustomChoice += MyProperties_OnCustomChoice;
			MyProperties.OnCustomEdit += MyProperties_OnCustomEdit;
			GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
		}

		public override void Dispose()
		{
			MyProperties.OnCustomChoice -= MyProperties_OnCustomChoice;
			MyProperties.OnCustomEdit -= MyProperties_OnCustomEdit;
			// Removes every handler added in the constructor, so later events no longer reach this
			// tab.
			GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose();
		}

		/// <summary>Edits the loader of a movie, previewed on the movie's background colour.</summary>
		public void SetLoader(Movie NewMovie, Loader NewLoader, HCColor BackColor)
		{
			MyMovie = NewMovie;
			MyLoader = NewLoader;
			// NewMovie must not be null. Edits made in the editor go into this movie's undo
			// history.
			MyProperties.SetUndoHistory(LocalChange.Get(NewMovie).Undo);
			MyProperties.SetObject(NewLoader, null, NewMovie.Library);
			// The library lets the preview look up the loader image by name.
			MyPreview.SetLoader(NewLoader, NewMovie.Library, BackColor);
		}

		/// <summary>Lets go of the movie before the tab closes.</summary>
		public override void Clear()
		{
			base.Clear();
			// With both fields null, the change handler ignores every later notification.
			MyMovie = null;
			MyLoader = null;
			MyProperties.SetObject(null, null, null);
			MyPreview.SetLoader(null, null, HCColors.White);
		}

		/// <summary>Any change of the loader marks the movie unsaved and redraws the preview.</summary>
		void GlobalChange_OnValueChanged(object Value1, string Value2)
		{
			// Matched by reference. Any object other than this loader, or the movie's BackColor,
			// is ignored.
			if (MyLoader != null && Value1 == MyLoader)
			{
				LocalChange.Saved = false;
				MyPreview.Invalidate();
			}
			else if (MyMovie != null && Value1 == MyMovie && Value2 == "BackColor")
				MyPreview.SetLoader(MyLoader, MyMovie.Library, MyMovie.BackColor);
		}

		string[] MyProperties_OnCustomChoice(string Value1)
		{
			// Custom choices and custom edits from the editor are answered by the base class.
			return CustomChoice(Value1);
		}

		object MyProperties_OnCustomEdit(object Value)
		{
			return CustomEdit(Value);
		}

		void Art_OnInterfaceSizeChanged()
		{
			// A new interface size needs the panels laid out again.
			OnResize();
		}

		protected override void OnResize()
		{
			MyPanelManager.Size = Size;
		}
	}
}
