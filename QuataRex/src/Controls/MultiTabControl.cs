using System;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.Controls
{
	/// <summary>
	/// Base of the pages an HCTab shows. The studio calls the virtual members on the current page; pages
	/// override the ones they handle and pass property-editor requests up through the events.
	/// </summary>
	public class MultiTabControl : HCControl
	{
		private bool MyAllowTabbing = true;
		private bool MyFill;
		private string MyLastQuery;

		/// <summary>Fires when the page asks the studio to import files.</summary>
		public event VObject OnImport;
		/// <summary>Fires when the page asks for a script, CSS, HTML or XML event to be edited.</summary>
		public event VObjectStringStringParse OnScriptEdit;
		/// <summary>Fires when a property asks for its custom choice list (e.g. "#LibraryImage").</summary>
		public event StringArrayString OnCustomChoice;
		/// <summary>Fires when a property asks for its custom editor.</summary>
		public event ObjectObject OnCustomEdit;

		public MultiTabControl()
		{
			ClipBounds = true;
		}

		/// <summary>Whether Tab moves the focus between controls while this page is shown.</summary>
		public bool AllowTabbing
		{
			get { return MyAllowTabbing; }
			set
			{
				MyAllowTabbing = value;
				HCForm Form = FindForm();
				if (Visible && Form != null) Form.AllowTabbing = value;
			}
		}

		/// <summary>Paint the page background with the dialog colour before the children.</summary>
		public bool Fill
		{
			get { return MyFill; }
			set
			{
				if (MyFill != value)
				{
					MyFill = value;
					IsSolid = value;
					Invalidate();
				}
			}
		}

		/// <summary>The last query given to Search.</summary>
		public string LastQuery
		{
			get { return MyLastQuery; }
		}

		/// <summary>Library folder new items go into; pages without a library use the root.</summary>
		public virtual string CurrentFolderName
		{
			get { return ""; }
		}

		/// <summary>The drawing tool in use: the one last saved in the settings.</summary>
		public virtual DrawTools DrawTool
		{
			get
			{
				DrawTools Tool;
				if (!Enum.TryParse(SoftwareSettings.GetString("DrawTool", DrawTools.Draw.ToString()), out Tool)) Tool = DrawTools.Draw;
				return Tool;
			}
		}

		/// <summary>The image tool in use: the one last saved in the settings.</summary>
		public virtual ImageTools ImageTool
		{
			get
			{
				ImageTools Tool;
				if (!Enum.TryParse(SoftwareSettings.GetString("ImageTool", ImageTools.PaintBrush.ToString()), out Tool)) Tool = ImageTools.PaintBrush;
				return Tool;
			}
		}

		/// <summary>Searches the page; returns how many matches were found (none on a page that holds no text).</summary>
		public virtual int Search(string Query)
		{
			MyLastQuery = Query;
			return 0;
		}

		/// <summary>Shows match Index (1-based) of the last search.</summary>
		public virtual void ShowSearch(int Index)
		{
			// The base page finds no matches, so there is none to show.
		}

		/// <summary>Lets go of the page's document before the page is closed.</summary>
		public virtual void Clear()
		{
			MyLastQuery = null;
		}

		/// <summary>The item the page edits was renamed.</summary>
		public virtual void Rename(string OldName, string NewName)
		{
			// The base page shows no item name.
		}

		/// <summary>Runs a page shortcut; returns true when the key was used.</summary>
		public virtual bool RunShortcut(ShortcutKey keyData)
		{
			return false;
		}

		/// <summary>A toolbar or menu command while the page is shown.</summary>
		public virtual void OnToolBarSelect(object Value1, string NewId)
		{
			// The base page has no commands of its own.
		}

		/// <summary>Selects an item in the page's library view.</summary>
		public virtual void SelectLibrary(object NewObject, bool Rename)
		{
			// The base page has no library view.
		}

		/// <summary>Shows the properties of an object on the page.</summary>
		public virtual void SetProperty(object NewObject, string NewName)
		{
			// The base page has no property panel.
		}

		/// <summary>Asks the studio to import files.</summary>
		protected void Import()
		{
			if (OnImport != null) OnImport(this);
		}

		/// <summary>Asks the studio to edit an event of an object.</summary>
		protected void ScriptEdit(object NewOwner, string NewOwnerName, string NewEvent, TextBoxParseTypes ParseType)
		{
			if (OnScriptEdit != null) OnScriptEdit(NewOwner, NewOwnerName, NewEvent, ParseType);
		}

		/// <summary>Asks the studio for the custom editor of a value; returns the edited value or null.</summary>
		protected object CustomEdit(object Value)
		{
			if (OnCustomEdit != null) return OnCustomEdit(Value);
			return null;
		}

		/// <summary>Asks the studio for the choices of a custom choice list; returns null when nobody answers.</summary>
		protected string[] CustomChoice(string Value)
		{
			if (OnCustomChoice != null) return OnCustomChoice(Value);
			return null;
		}

		public override void OnRender(HCEvent e)
		{
			if (MyFill) e.Graphics.FillFlatRectangle(ArtColors.GetDialogBrush(FindForm()), 0, 0, Width, Height);
			base.OnRender(e);
		}
	}
}
