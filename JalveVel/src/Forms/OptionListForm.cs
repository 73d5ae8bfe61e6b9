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
	/// Edits the options of a select list. Add puts a new option at the end and starts renaming
	/// it. The work is done on a copy; OK hands it back through FinalList.
	/// </summary>
	internal class OptionListForm : HCForm
	{
		static OptionListForm MyForm;
		ScrollControl MyScroll = new ScrollControl(false);
		OptionListViewer MyViewer = new OptionListViewer();

		public static OptionListForm Create(Library NewLibrary, OptionList NewList)
		{
			if (MyForm == null)
			{
				MyForm = new OptionListForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetList(NewLibrary, NewList);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public OptionListForm() : base(true, false)
		{
			Rendering = false;
			Text = Lang.Get("OptionList");
			Icon = ImageManager.GetIconFromImage(Icons.OptionList);
			Controls.Add(MyScroll);
			MyScroll.Control = MyViewer;
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			AddDialogButton(DialogButtonTypes.Add);
			SetInnerSize(new HCSize(Math.Max(300, GetMinDialogButtonWidth()), 300));
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		void SetList(Library NewLibrary, OptionList NewList)
		{
			Rendering = false;
			MyViewer.Library = NewLibrary;
			MyViewer.OptionList = NewList == null ? new OptionList() : NewList.Duplicate();
			CenterParent();
			LoadMax(true);
			Rendering = true;
		}

		/// <summary>The new option is named "Option n" after the number of options.</summary>
		public override void OnDialogButton(string Id)
		{
			if (Id == DialogButtonTypes.Add.ToString())
			{
				OptionListItem Item = MyViewer.Add(Lang.Get("Option") + " " + (MyViewer.OptionList.Count + 1));
				MyViewer.Select(Item, true);
			}
		}

		/// <summary>The edited copy of the list.</summary>
		public OptionList FinalList
		{
			get { return MyViewer.OptionList; }
		}

		void Art_OnInterfaceSizeChanged()
		{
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
			MyScroll.Bounds = new HCRectangle(R.Left, R.Top, R.Width, R.Height - ArtTools.DialogGap);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
