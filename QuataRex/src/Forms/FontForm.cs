using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Controls;
using QuataRex.CustomValues;

namespace QuataRex.Forms
{
	/// <summary>
	/// Dialog that edits a copy of a web font in a property editor, with a preview above it. The
	/// caller reads the copy from WebFont after OK. Only one exists at a time.
	/// </summary>
	public class FontForm : HCForm
	{
		static FontForm MyForm;
		WebFont MyWebFont;
		FontPreview MyPreview = new FontPreview();
		ScrollControl MyScroll = new ScrollControl(false);
		PropertyEditor MyEditor = new PropertyEditor();

		public static FontForm Create(WebFont NewFont)
		{
			if (MyForm == null)
			{
				MyForm = new FontForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetFont(NewFont);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public FontForm() : base(true, false)
		{
			Rendering = false;
			Text = Lang.Get("Font");
			Icon = ImageManager.GetIconFromImage(Icons.Text);
			Controls.Add(MyPreview);
			Controls.Add(MyScroll);
			MyScroll.Control = MyEditor;
			MyScroll.Bars = ScrollControlBars.Vertical;
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(new HCSize(360, 420 + ArtTools.DialogButtonHeight));
			CenterParent();
			GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
			Rendering = true;
		}

		protected override void Dispose(bool disposing)
		{
			GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
			base.Dispose(disposing);
		}

		/// <summary>
		/// The copy being edited; the font passed to Create is left as it was.
		/// </summary>
		public WebFont WebFont { get { return MyWebFont; } }

		void SetFont(WebFont NewFont)
		{
			MyWebFont = NewFont.Duplicate();
			MyPreview.Font = MyWebFont;
			MyEditor.SetObject(MyWebFont, null);
			MyPreview.Invalidate();
		}

		void GlobalChange_OnValueChanged(object Value1, string Value2)
		{
			if (Value1 == MyWebFont) MyPreview.Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			int PreviewHeight = 60;
			MyPreview.Bounds = new HCRectangle(R.Left + ArtTools.Gap, R.Top + ArtTools.Gap, R.Width - ArtTools.Gap - ArtTools.Gap, PreviewHeight);
			int Top = MyPreview.Bottom + ArtTools.Gap;
			MyScroll.Bounds = new HCRectangle(R.Left, Top, R.Width, R.Bottom - Top - ArtTools.DialogGap);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
