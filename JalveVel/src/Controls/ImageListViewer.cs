/*
 * Shows the entries of an image list as draggable items in a Nest control and lets the user
 * reorder or delete them. Each entry's name is looked up in the assigned Library, and no items are
 * built while that library is null. Reordering and deletion go through the popup menu, the Delete
 * key, or dragging one item onto another. Every edit follows the same order: change the ImageList,
 * report it through GlobalChange.ChangeValue, rebuild the items with Reload, then Refresh.
 * CurrentIndex is set when the menu opens and read when a menu entry is pressed.
 */
using System.Collections.Generic;
using SolbeRia.Menus;
using QuataRex.Controls;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.CustomValues;

namespace JalveVel.Controls
{
  internal class ImageListViewer : Nest
  {
    private Library MyLibrary;
    private ImageList MyImageList = new ImageList();
	private PopupMenu MyMenu = new PopupMenu();
    /// <summary>
    /// Position of the item the menu was opened for; stays -1 until ShowMenu or the Delete key sets
    /// it.
    /// </summary>
    private int CurrentIndex = -1;
    /// <summary>
    /// Items that have drag handlers attached, kept so ClearDrag can detach those handlers before
    /// the items are discarded.
    /// </summary>
    private List<NestItem> DragItems = new List<NestItem>();

    public ImageListViewer() : base()
    {
      // The order of these entries matters: ShowMenu hides them by index 0 to 3, so inserting an
      // entry above them would hide the wrong ones.
      MyMenu.AddItem(new HCMenuItem("~MoveToStart", "MoveToStart", new Drawable(Symbols.B), new VObjectString(OnMenuPress)));
      MyMenu.AddItem(new HCMenuItem("~MoveUp", "MoveUp", new Drawable(Symbols.C), new VObjectString(OnMenuPress)));
      MyMenu.AddItem(new HCMenuItem("~MoveDown", "MoveDown", new Drawable(Symbols._), new VObjectString(OnMenuPress)));
      MyMenu.AddItem(new HCMenuItem("~MoveToEnd", "MoveToEnd", new Drawable(Symbols.A), new VObjectString(OnMenuPress)));
      MyMenu.AddItem(new HCMenuItem("~Reverse", "Reverse", new Drawable(Icons.B), new VObjectString(OnMenuPress)));
      MyMenu.AddItem(new HCMenuItem("~Delete", "Delete", new Drawable(Icons.M), new VObjectString(OnMenuPress)));
      OnRightClick += new VNestItemXY(ImageListViewer_OnRightClick);
      OnMenu += new VNestItem(ImageListViewer_OnMenu);
    }

    private void OnMenuPress(object Sender, string NewId)
    {
      switch (NewId)
      {
        case "Reverse":
          ImageList.Reverse();
          break;
        case "Delete":
          ImageList.Remove(CurrentIndex);
          break;
        case "MoveToStart":
          ImageList.MoveToTop(CurrentIndex);
          break;
        case "MoveToEnd":
          ImageList.MoveToEnd(CurrentIndex);
          break;
        case "MoveUp":
          ImageList.MoveUp(CurrentIndex);
          break;
        case "MoveDown":
          ImageList.MoveDown(CurrentIndex);
          break;
      }
      // The pressed entry's id doubles as the change description, and Reload is needed because the
      // visible items are copies built from the list.
      GlobalChange.ChangeValue(ImageList, NewId);
      Reload();
      this.Refresh();
    }

    private void ImageListViewer_OnMenu(NestItem Item)
    {
      // A menu opened without a pointer position appears at a fixed offset of (14, 16) from the
      // item.
      ShowMenu(Item, 14, 16);
    }

    private void ImageListViewer_OnRightClick(NestItem Item, int X, int Y)
    {
      ShowMenu(Item, X, Y);
    }

    private void ShowMenu(NestItem Item, int X, int Y)
    {
      CurrentIndex = FindIndex(Item);
      // Entries that move an item toward the start are hidden for the first item, and entries that
      // move it toward the end are hidden for the last. For example, with 3 entries and index 2,
      // only the first two move entries stay visible.
      MyMenu[0].Visible = CurrentIndex > 0;
      MyMenu[1].Visible = CurrentIndex > 0;
      MyMenu[2].Visible = CurrentIndex < ImageList.Count - 1;
      MyMenu[3].Visible = CurrentIndex < ImageList.Count - 1;
      Controls.HostForm.ShowPopup(MyMenu, Item, new HCPoint(X, Y));
    }

    public Library Library
    {
      get
      {
        return MyLibrary;
      }
      set
      {
        // Reassigning the same library does nothing, unlike the ImageList setter, which always
        // rebuilds.
        if (ReferenceEquals(MyLibrary, value) == false)
        {
          MyLibrary = value;
          Reload();
          this.Refresh();
        }
      }
    }
    
    public ImageList ImageList
    {
      get
      {
        return MyImageList;
      }
      set
      {
        MyImageList = value;
        Reload();
        this.Refresh();
      }
    }

    public void Add(string NewImage)
    {
      // New entries only become visible once a Library is set, because Reload builds nothing
      // without one.
      MyImageList.Value.Add(new ImageListItem(NewImage, null));
      Reload();
      this.Refresh();
    }

    public void Add(List<string> NewImage)
    {
      for (int i = 0; i < NewImage.Count; i++)
      {
        MyImageList.Value.Add(new ImageListItem(NewImage[i], null));
      }
      Reload();
      this.Refresh();
    }

    private void ClearDrag()
    {
		for (int i = 0; i < DragItems.Count; i++)
		{
	        DragItems[i].DragEnter -= new VObjectDrag(NI_DragEnter);
	        DragItems[i].DragDrop -= new VObjectDrag(NI_DragDrop);
	        DragItems[i].DragLeave -= new VObject(NI_DragLeave);
		}
		DragItems.Clear();
    }
    
    private void Reload()
    {
      // Handlers are detached before Clear so the discarded items no longer call back into this
      // viewer.
      ClearDrag();
      Clear();
      if (MyLibrary != null)
      {
        NestItem Item;
        ILibraryItem LI;
        string K = null;
        for (int i = 0; i < MyImageList.Count; i++)
        {
          K = MyImageList[i].Name;
          LI = MyLibrary[K];
          Item = new NestItem(Drawable.None, new LangText(K));
          Item.Id = K;
          Item.Object = LI;
          Item.AllowDrag = true;
          Item.AllowDrop = true;
          Item.DragEnter += new VObjectDrag(NI_DragEnter);
          Item.DragDrop += new VObjectDrag(NI_DragDrop);
          Item.DragLeave += new VObject(NI_DragLeave);
          Item.Menu = true;
          Add(Item);
          DragItems.Add(Item);
        }
      }
    }

    public override bool ProcessCmdKey(ShortcutKey keyData)
    {
      // The Delete key removes the focused item, and returning true marks the key as handled.
      if (Tools.ActiveControl is NestItem && keyData.IsDelete)
      {
        CurrentIndex = FindIndex((NestItem)Tools.ActiveControl);
        ImageList.Remove(CurrentIndex);
        GlobalChange.ChangeValue(ImageList, "Delete");
        Reload();
        this.Refresh();
        return true;
      }
      return base.ProcessCmdKey(keyData);
    }    
    
    private void NI_DragLeave(object sender)
    {
      ((NestItem)sender).ShowDrop = false;
    }

    private void NI_DragDrop(object sender, HCDragEvent drgevent)
    {
      ((NestItem)sender).ShowDrop = false;
      string[] F = drgevent.GetFormats();
      // Only the first offered format is read. Spare holds the dragged item, so Index2 is the
      // source position and Index is the drop target.
      object Data = drgevent.GetData(F[0]);
      object OO = null;
      if (Data is NamedObject)
      {
        OO = ((NamedObject)Data).Object;
      }
      if (OO is ILibraryItem)
      {
        int Index = FindIndex((NestItem)sender);
        int Index2 = FindIndex((NestItem)((NamedObject)Data).Spare);

        ImageList.Move(Index2, Index);
        GlobalChange.ChangeValue(ImageList, "Move");
        Reload();
        this.Refresh();
        // The drop target's items were rebuilt by Reload, so the moved library item is selected
        // again by its object.
        Select(OO, false);
        OnResize();
      }
    }

    private void NI_DragEnter(object sender, HCDragEvent drgevent)
    {
      string[] F = drgevent.GetFormats();
      object Data = drgevent.GetData(F[0]);
      object OO = null;
      if (Data is NamedObject)
      {
        OO = ((NamedObject)Data).Object;
      }
      if (OO is ILibraryItem)
      {
        // Only library items are accepted. The drop highlight set here is cleared again by
        // DragLeave or DragDrop.
        drgevent.Effect = DragDropEffects.Move;
        ((NestItem)sender).ShowDrop = true;
      }
    }
  }
}
