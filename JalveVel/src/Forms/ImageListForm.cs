/*
 * Dialog with two scroll panes: the library chooser and the image list viewer. Create hands out
 * one shared form, and SetList points both controls at the given library. The viewer gets a
 * duplicate of the list, so a cancelled dialog leaves the caller's list as it was. Each item
 * picked in the chooser is appended to the viewer's copy.
 */
using System;
using JalveVel.Controls;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Edits an image list: the library's images on the left, a click adds one to the list on the
	/// right, where the list is reordered and trimmed. The work is done on a copy; OK hands it back
	/// through FinalList.
	/// </summary>
	internal class ImageListForm : HCForm
	{
		/// <summary>
		/// Shared instance; MyForm_Disposed sets it back to null so Create never returns a disposed
		/// form.
		/// </summary>
		static ImageListForm MyForm;
		ScrollControl MyChooserScroll = new ScrollControl(false);
		ScrollControl MyListScroll = new ScrollControl(false);
		LibraryChooser MyChooser = new LibraryChooser();
		ImageListViewer MyViewer = new ImageListViewer();

		public static ImageListForm Create(Library NewLibrary, ImageList NewList)
		{
			if (MyForm == null)
			{
				MyForm = new ImageListForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetList(NewLibrary, NewList);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public ImageListForm() : base(true, false)
		{
			Rendering = false;
			Text = Lang.Get("ImageList");
			Icon = ImageManager.GetIconFromImage(Icons.ImageList);
			MyChooser.IsImage = true;
			MyChooser.OnSelectItem += MyChooser_OnSelectItem;
			Controls.Add(MyChooserScroll);
			Controls.Add(MyListScroll);
			MyChooserScroll.Control = MyChooser;
			MyListScroll.Control = MyViewer;
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(new HCSize(500, 360));
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		void SetList(Library NewLibrary, ImageList NewList)
		{
			Rendering = false;
			MyChooser.Library = NewLibrary;
			MyViewer.Library = NewLibrary;
			// A null list starts the copy empty, so FinalList is never null after SetList.
			MyViewer.ImageList = NewList == null ? new ImageList() : NewList.Duplicate();
			CenterParent();
			LoadMax(true);
			Rendering = true;
		}

		void MyChooser_OnSelectItem(string Value)
		{
			MyViewer.Add(Value);
		}

		/// <summary>The edited copy of the list.</summary>
		public ImageList FinalList
		{
			get { return MyViewer.ImageList; }
		}

		void Art_OnInterfaceSizeChanged()
		{
			// Only the panes are laid out again. Unlike the smaller dialogs, the inner size is not
			// reset here.
			OnResize(null);
		}

		protected override void Dispose(bool disposing)
		{
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			// Example: an inner width of 501 with Gap 4 gives Half = 248. The right pane starts at
			// 252 and is 249 wide, so an odd pixel goes to the right pane.
			int Half = (R.Width - ArtTools.Gap) / 2;
			// Both panes stop one DialogGap short of the inner bottom.
			MyChooserScroll.Bounds = new HCRectangle(R.Left, R.Top, Half, R.Height - ArtTools.DialogGap);
			MyListScroll.Bounds = new HCRectangle(R.Left + Half + ArtTools.Gap, R.Top, R.Width - Half - ArtTools.Gap, R.Height - ArtTools.DialogGap);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
