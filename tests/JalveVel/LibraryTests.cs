using JalveVel.Controls;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;
using Xunit;
using MouseButtons = SolbeRia.MouseButtons;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class LibraryTests
		{
		/// <summary>A library viewer on a form of its own, showing the movie's library.</summary>
		static LibraryViewer Viewer(Movie Movie)
			{
			var Viewer = new LibraryViewer(false);
			new HCForm(true, true).Controls.Add(Viewer);
			Viewer.Library = Movie.Library;
			return Viewer;
			}

		/// <summary>Opens the menu of a library row with the right button and clicks its entry Id.</summary>
		static void RunMenu(LibraryViewer Viewer, object Item, string Id)
			{
			Viewer.FindObject(Item).OnMouseUp(Mouse(5, 5, MouseButtons.Right));
			var List = (HCMenuList)Tools.ActivePopupControl;
			var Row = 0;
			for (var I = 0; List[I].Id != Id; I++)
				if (List[I].Visible)
					Row++;
			var At = Mouse(10, Row * ArtTools.MenuItemHeight + 2);
			List.OnMouseMove(At);
			List.OnMouseDown(At);
			List.OnMouseUp(At);
			}

		[Fact]
		public void AFolderDeletedFromItsMenuAfterAnItemMenuIsTheItemTheLibraryReportsDeleted()
			{
			var Movie = new Movie();
			var Text = Movie.Library.AddText("Hi", out string Name);
			var Folder = Movie.Library.AddFolder();
			var Library = Viewer(Movie);
			object Deleted = null;
			Library.OnDelete += Value => Deleted = Value;
			Library.FindObject(Text).OnMouseUp(Mouse(5, 5, MouseButtons.Right));
			Library.Controls.HostForm.HidePopups();
			RunMenu(Library, Folder, "Delete");
			Assert.Null(Movie.Library.GetFolder(Folder.Name));
			Assert.Same(Folder, Deleted);
			}
		}
	}
