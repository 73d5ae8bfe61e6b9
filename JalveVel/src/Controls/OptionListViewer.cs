/*
 * Shows an OptionList as rows that can be renamed, reordered, reversed, deleted and dragged, with
 * a tick on the selected option. Every edit goes the same way: call the OptionList method,
 * broadcast the list through GlobalChange with the operation name, then Reload rebuilds every row
 * and Refresh redraws. No rows appear until a Library is set. The popup menu and the Delete and
 * rename keys act on the row stored by ShowMenu or on the focused row. A GlobalChange listener
 * keeps the selection to one option among this list's items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Xml;

namespace JalveVel.Controls
{
  class OptionListViewer : Nest
  {
    Library MyLibrary;
    OptionList MyOptionList = new OptionList();
    /// <summary>
    /// The row and index last chosen through the menu or keys; later menu commands act on them.
    /// </summary>
    NestItem CurrentNestItem;
    int CurrentIndex = -1;
    PopupMenu MyMenu = new PopupMenu();

    /// <summary>
    /// Menu order is fixed: 0 Rename, 1 MoveToStart, 2 MoveUp, 3 MoveDown, 4 MoveToEnd, 5 Reverse,
    /// 6 Delete. ShowMenu hides items by these positions, and each item's second argument is the id
    /// passed to OnMenuPress.
    /// </summary>
    public OptionListViewer()
    {
      // :Localized:
      MyMenu.AddItem(new HCMenuItem("~Rename", "Rename", new Drawable(Icons.Rename), new VObjectString(OnMenuPress), new ShortcutKey(Keys.F2), new ShortcutKey(Keys.Control, Keys.R)));

      // :Localized:
      MyMenu.AddItem(new HCMenuItem("~MoveToStart", "MoveToStart", new Drawable(Symbols.MoveDoubleLeft), new VObjectString(OnMenuPress)));

      // :Localized:
      MyMenu.AddItem(new HCMenuItem("~MoveUp", "MoveUp", new Drawable(Symbols.MoveUp), new VObjectString(OnMenuPress)));

      // :Localized:
      MyMenu.AddItem(new HCMenuItem("~MoveDown", "MoveDown", new Drawable(Symbols.MoveDown), new VObjectString(OnMenuPress)));

      // :Localized:
      MyMenu.AddItem(new HCMenuItem("~MoveToEnd", "MoveToEnd", new Drawable(Symbols.MoveDoubleRight), new VObjectString(OnMenuPress)));
      
      // :Localized:
      MyMenu.AddItem(new HCMenuItem("~Reverse", "Reverse", new Drawable(Icons.Reverse), new VObjectString(OnMenuPress)));

      // :Localized:
      MyMenu.AddItem(new HCMenuItem("~Delete", "Delete", new Drawable(Icons.Delete), new VObjectString(OnMenuPress) , new ShortcutKey(Keys.Delete) , new ShortcutKey(Keys.Back)));

      // Dispose removes these same four handlers.
      OnRightClick += new VNestItemXY(OptionListViewer_OnRightClick);
      OnMenu += new VNestItem(OptionListViewer_OnMenu);
      OnRenamed += OptionListViewer_OnRenamed;
      GlobalChange.OnValueChanged += new VObjectString(GlobalChange_OnValueChanged);
    }

    public override void Dispose()
    {
      OnRightClick -= new VNestItemXY(OptionListViewer_OnRightClick);
      OnMenu -= new VNestItem(OptionListViewer_OnMenu);
      OnRenamed -= OptionListViewer_OnRenamed;
      GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);
      base.Dispose();
    }

    /// <summary>
    /// When a shown option is broadcast as selected, its row gets the tick and every other option
    /// in the list is deselected and loses its tick. For example, with B selected, broadcasting A
    /// selected ticks A and clears B and C. Options with no row here, unselected items and other
    /// values are ignored, and the string argument is not used.
    /// </summary>
    void GlobalChange_OnValueChanged(object Value1, string Value2)
    {
      if(Value1 is OptionListItem)
      {
        OptionListItem mItem = (OptionListItem)Value1;
        if(mItem.OptionSelected)
        {
          NestItem mNI = FindObject(mItem);
          if (mNI != null)
          {
            mNI.Addition = Additions.Tick;
            for(int i = 0; i < MyOptionList.Count;i++)
            {
              if (MyOptionList[i] != mItem)
              {
                MyOptionList[i].OptionSelected = false;
                mNI = FindObject(MyOptionList[i]);
                if (mNI != null)
                {
                  mNI.Addition = Additions.None;
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Rename and delete prefer the focused row and fall back to the last menu row. Delete
    /// broadcasts "Delete", rebuilds, then selects the row nearest the removed index. It returns
    /// true only when it acted; otherwise the key, including an unhandled rename, goes on to the
    /// base.
    /// </summary>
    public override bool ProcessCmdKey(ShortcutKey keyData)
    {
      if (keyData.IsRename)
      {
        if (Tools.ActiveControl is NestItem)
        {
          CurrentNestItem = (NestItem)Tools.ActiveControl;
        }
        
        if (CurrentNestItem != null)
        {
          CurrentNestItem.StartRename();
          return true;
        }
      }
      if (keyData.IsDelete)
      {
        if (Tools.ActiveControl is NestItem)
        {
          CurrentNestItem = (NestItem)Tools.ActiveControl;
        }
        if (CurrentNestItem != null)
        {
          CurrentIndex = FindIndex(CurrentNestItem);
          if (CurrentIndex > -1)
          {
            OptionList.Remove(CurrentIndex);
            GlobalChange.ChangeValue(OptionList, "Delete");
            Reload();
            Refresh();
            SelectNearest(CurrentIndex);
            return true;
          }
        }
      }
      return base.ProcessCmdKey(keyData);
    }

    /// <summary>
    /// Uses the index recorded by ShowMenu. Rename with a row returns at once, since renaming edits
    /// in place. Every other id is broadcast by name and the rows are rebuilt.
    /// </summary>
    void OnMenuPress(object Sender, string NewId)
    {
      switch (NewId)
      {
        case "Rename":
          if (CurrentNestItem != null)
          {
            CurrentNestItem.StartRename();
            return;
          }
          break;
        case "Reverse":
          OptionList.Reverse();
          break;
        case "Delete":
          OptionList.Remove(CurrentIndex);
          SelectNearest(CurrentIndex);
          break;
        case "MoveToStart":
          OptionList.MoveToTop(CurrentIndex);
          break;
        case "MoveToEnd":
          OptionList.MoveToEnd(CurrentIndex);
          break;
        case "MoveUp":
          OptionList.MoveUp(CurrentIndex);
          break;
        case "MoveDown":
          OptionList.MoveDown(CurrentIndex);
          break;
      }
      GlobalChange.ChangeValue(OptionList, NewId);
      Reload();
      Refresh();
    }

    /// <summary>
    /// Writes the typed name to the option's text and returns it to show; an empty name keeps the
    /// old text.
    /// </summary>
    string OptionListViewer_OnRenamed(NestItem Item, string Value)
    {
      if (string.IsNullOrEmpty(Value))
      {
        return Item.Text;
      }
      ((OptionListItem)Item.Object).OptionText = Value;
      return Value;
    }

    void OptionListViewer_OnMenu(NestItem Item)
    {
      // The keyboard menu opens at a fixed offset of 14,16 inside the row.
      ShowMenu(Item, 14, 16);
    }

    void OptionListViewer_OnRightClick(NestItem Item, int X, int Y)
    {
      ShowMenu(Item, X, Y);
    }

    /// <summary>
    /// Hides the start and up moves on the first row and the down and end moves on the last. With 3
    /// options and index 2, items 1 and 2 show and 3 and 4 hide. A row not found (-1) hides 1 and 2
    /// but shows 3 and 4.
    /// </summary>
    void ShowMenu(NestItem Item, int X, int Y)
    {
      CurrentNestItem = Item;
      CurrentIndex = FindIndex(Item);
      MyMenu[1].Visible = (CurrentIndex > 0);
      MyMenu[2].Visible = (CurrentIndex > 0);
      MyMenu[3].Visible = (CurrentIndex < OptionList.Count - 1);
      MyMenu[4].Visible = (CurrentIndex < OptionList.Count - 1);

      Controls.HostForm.ShowPopup(MyMenu, Item, new HCPoint(X,Y));
    }

    /// <summary>
    /// Rows are rebuilt only when a different library is assigned.
    /// </summary>
    public Library Library
    {
      get { return MyLibrary; }
      set 
      {
        if (MyLibrary != value)
        {
          MyLibrary = value;
          Reload();
          Refresh();
        }
      }
    }

    /// <summary>
    /// Unlike Library, assigning always rebuilds, even for the same list.
    /// </summary>
    public OptionList OptionList
    {
      get { return MyOptionList; }
      set 
      { 
        MyOptionList = value;
        Reload();
        Refresh();
      }
    }

    /// <summary>
    /// Appends to the list's underlying collection with a null value and rebuilds, but broadcasts
    /// no change.
    /// </summary>
    public OptionListItem Add(string NewText)
    {
      OptionListItem mResult = new OptionListItem(NewText, null);
      MyOptionList.Value.Add(mResult);
      Reload();
      Refresh();
      return mResult;
    }

    /// <summary>
    /// Rows whose drag handlers are attached, so ClearDrag can detach them before Reload throws the
    /// rows away.
    /// </summary>
    List<NestItem> DragItems = new List<NestItem>();

    void ClearDrag()
    {
      for (int i = 0; i < DragItems.Count; i++)
      {
        DragItems[i].DragEnter -= new VObjectDrag(NI_DragEnter);
        DragItems[i].DragDrop -= new VObjectDrag(NI_DragDrop);
        DragItems[i].DragLeave -= new VObject(NI_DragLeave);
      }
      DragItems.Clear();
    }

    void Reload()
    {
      ClearDrag();
      Clear();
      if (MyLibrary != null)
      {
        NestItem mNI;
        OptionListItem mItem;
        for (int i = 0; i < MyOptionList.Count; i++)
        {
          mItem = MyOptionList[i];
          mNI = new NestItem(Drawable.None, new LangText(mItem.OptionText));
          // Each row carries its option as Object; FindObject, FindIndex and rename all rely on
          // this link back to the list item.
          mNI.Id = mItem.OptionValue;
          mNI.Object = mItem;
          mNI.AllowDrag = true;
          mNI.AllowDrop = true;
          mNI.AllowedKeyTypes = KeyControlTypes.Nest | KeyControlTypes.HScroll | KeyControlTypes.Editbox;
          if (mItem.OptionSelected)
          {
            mNI.Addition = Additions.Tick;
          }
          mNI.DragEnter += new VObjectDrag(NI_DragEnter);
          mNI.DragDrop += new VObjectDrag(NI_DragDrop);
          mNI.DragLeave += new VObject(NI_DragLeave);
          mNI.Menu = true;
          // Moves the rename box up by two row heights less 2: with a row height of 20 it is -38.
          mNI.RenameAdjust = -(ArtTools.NestItemHeight * 2)+2;
          Add(mNI);
          DragItems.Add(mNI);
        }
      }
    }

    void NI_DragLeave(object sender)
    {
      ((NestItem)sender).ShowDrop = false;
    }

    /// <summary>
    /// Reads the data only in its first offered format. A NamedObject wrapping an option carries
    /// the source row in Spare, so dragging row 0 onto row 2 calls Move(0, 2). The moved option is
    /// reselected by object because Reload makes new rows.
    /// </summary>
    void NI_DragDrop(object sender, HCDragEvent drgevent)
    {
      ((NestItem)sender).ShowDrop = false;
      string[] mFormats = drgevent.GetFormats();
      object mResult = drgevent.GetData(mFormats[0]);
      object mObject = null;
      if (mResult is NamedObject)
      {
        mObject = ((NamedObject)mResult).Object;
      }
      if (mObject is OptionListItem)
      {
        int mNewIndex = FindIndex((NestItem)sender);
        int mOldIndex = FindIndex((NestItem)((NamedObject)mResult).Spare);
        OptionList.Move(mOldIndex, mNewIndex);
        GlobalChange.ChangeValue(OptionList, "Move");
        Reload();
        Refresh();
        Select(mObject, false);
        OnResize();
      }
    }

    /// <summary>
    /// Only an option payload gets the Move effect and the drop marker; DragLeave and DragDrop
    /// clear the marker.
    /// </summary>
    void NI_DragEnter(object sender, HCDragEvent drgevent)
    {
      string[] mFormats = drgevent.GetFormats();
      object mObject = drgevent.GetData(mFormats[0]);
      object mResult = null;
      if (mObject is NamedObject)
      {
        mResult = ((NamedObject)mObject).Object;
      }

      if (mResult is OptionListItem)
      {
        drgevent.Effect = DragDropEffects.Move;
        ((NestItem)sender).ShowDrop = true;
      }
    }
  }
}
