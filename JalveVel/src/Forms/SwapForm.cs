/*
 * Shows one shared dialog that lists a library's items in a scrollable LibraryChooser and closes
 * with OK as soon as an item is picked, exposing the picked string through Value. Create builds
 * the form once and afterwards re-targets it through SetMovie, and the Disposed handler clears the
 * static reference so the next Create builds a new form. The inner size is 300 wide and 300 plus
 * the dialog button height tall, and it is reapplied whenever the interface size changes.
 */
#region Using directives

using JalveVel.Controls;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

#endregion

namespace JalveVel.Forms {

/* ******************************************************************************
 *
 * Class: SwapForm
 *
 * ******************************************************************************/

internal class SwapForm : HCForm {

private ScrollControl MyScroll = new ScrollControl(false);
private LibraryChooser MyChooser = new LibraryChooser();
/// <summary>
/// Holds the last picked item; it is null until the chooser reports a selection.
/// </summary>
public    string      MyValue;
static   SwapForm    MyForm   = null;

/* ******************************************************************************
 *
 * Create
 *
 * ******************************************************************************/

public static SwapForm Create(Library NewLibrary, bool IsSound, bool IsTimeline) {

  if (MyForm == null) {
    MyForm = new SwapForm(NewLibrary, IsSound, IsTimeline);
    MyForm.Disposed += new System.EventHandler(MyForm_Disposed);
  }
  else {
    // Reusing the form keeps its handlers and only swaps the library, the flags and the layout.
    MyForm.SetMovie(NewLibrary, IsSound, IsTimeline);
  }

  return MyForm;
}

/* ******************************************************************************
 *
 * MyForm_Disposed
 *
 * ******************************************************************************/

static private void MyForm_Disposed(object sender, System.EventArgs e) {

  MyForm = null;
}

/* ******************************************************************************
 *
 * SetMovie
 *
 * ******************************************************************************/

public void SetMovie(Library NewLibrary, bool IsSound, bool IsTimeline) {

  // The flags and the library are all set before Refresh, so the chooser rebuilds its list once
  // with the new settings.
  MyChooser.IsTimeline = IsTimeline;
  MyChooser.IsSound = IsSound;
  MyChooser.Library = NewLibrary;
  MyChooser.Refresh();

  LoadMax();
}

/* ******************************************************************************
 *
 * SwapForm
 *
 * ******************************************************************************/

public SwapForm(Library NewLibrary, bool IsSound, bool IsTimeline) : base(false, false) {

  Rendering = false;
  MyChooser.IsTimeline = IsTimeline;
  Text = Lang.Get("Swap");
  Icon = ImageManager.GetIconFromImage(SolbeRia.Art.Icons.Swap);

  Controls.Add(MyScroll);
  MyScroll.Control = MyChooser;
  MyChooser.IsSound = IsSound;
  MyChooser.Library = NewLibrary;
  MyChooser.Refresh();
  MyChooser.OnSelectItem += new VString(MyChooser_OnSelect);

  AddDefaultDialogButton(SolbeRia.DialogButtonTypes.OK);
  SetInnerSize(new SolbeRia.Art.HCSize(300, 300 + ArtTools.DialogButtonHeight));

  CenterParent();
  LoadMax(true);
  // The handler is removed on Disposed so the static event stops calling into a dead form;
  // removing it with a new delegate works because delegates compare equal by target and method.
  ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
  Disposed += delegate { ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged); };

  Rendering = true;
}

/* ******************************************************************************
 *
 * Art_OnInterfaceSizeChanged
 *
 * ******************************************************************************/

private void Art_OnInterfaceSizeChanged() {

  SetInnerSize(new SolbeRia.Art.HCSize(300, 300 + ArtTools.DialogButtonHeight));
}

/* ******************************************************************************
 *
 * MyChooser_OnSelect
 *
 * ******************************************************************************/

private void MyChooser_OnSelect(System.String Value1) {

  // The value is stored before Close, so a caller can read Value after the dialog returns with OK.
  MyValue = Value1;
  this.DialogResult = SolbeRia.DialogResult.OK;
  Close();
}

/* ******************************************************************************
 *
 * Value
 *
 * ******************************************************************************/

public string Value {
  get {
    return MyValue;
  }
}

/* ******************************************************************************
 *
 * OnResize
 *
 * ******************************************************************************/

protected override void OnResize(System.EventArgs e) {

  SolbeRia.Art.HCRectangle R;

  Rendering = false;

  R = InnerBounds;
  // The scroller takes the whole inner width and all of the height except DialogGap at the bottom.
  MyScroll.Bounds = new SolbeRia.Art.HCRectangle(R.Left, R.Top, R.Width, R.Height - ArtTools.DialogGap);
  base.OnResize(e);
  Rendering = true;
}
}
}
