/*
 * An editor row for a WebFont value, with a 115-pixel PropertyName label on the left, a preview
 * box rendering the current font, and an icon-only button on the right. The button click, or a
 * mouse release past x 115, opens FontForm. A different font chosen with OK replaces the value,
 * repaints and raises OnChanged. Setting Value from code only repaints. Language and size handlers
 * added in the constructor are removed again in Dispose.
 */
using System;

using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;
using QuataRex.Forms;
using QuataRex.CustomValues;

namespace QuataRex.Controls
{
	class PropertyWebFont : HCControl, IPropertyInput
	{
		WebFont MyValue;
		HCButton MyMore;

		public PropertyWebFont()
		{
			// The value starts as an empty-named normal font, so rendering and Matches have an
			// object before Value is assigned.
			MyValue = new WebFont("", FontBase.Normal);
			MyMore = new HCButton();
			MyName = new PropertyName();

			this.Controls.Add(MyName);
			this.Controls.Add(MyMore);
			
			
			MyMore.Icon = new Drawable(Symbols.ToolArrowRight);
			MyMore.Arrangement = ButtonArrangements.IconOnly;
			MyMore.Click += new VObject(MyMore_Click);

			this.Height = ArtTools.PropertyMediumHeight;

			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
			ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
		}

		public override void Dispose()
		{
			// A new delegate for the same method on this instance compares equal, so this removes
			// the handler added in the constructor.
			CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
			ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
			base.Dispose();
		}

		

		void Art_OnInterfaceSizeChanged()
		{
			this.Height = ArtTools.PropertyMediumHeight;
		}

		public LangText Help
		{
			get
			{
				return MyName.Help;
			}
			set
			{
				MyName.Help = value;
			}
		}

		public override void OnMouseDown(HCMouseEvent e)
		{
			MyMore.Focus();			
			base.OnMouseDown(e);
		}

		public override void OnMouseUp(HCMouseEvent e)
		{
			// For example, a release at x 200, y 10 on a 30-pixel row is past the label column and
			// opens the dialog.
			if (e.X > 115 && e.Y > 0 && e.Y < this.Height)
			{
				MyMore_Click(null);
			}
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Hover flag that OnRender reads to pick the over or input brushes and to add the outline.
		/// </summary>
		bool MyOver;

		public override void OnMouseEnter()
		{
			MyOver = true;
			this.Invalidate();
		}

		public override void OnMouseLeave()
		{
			MyOver = false;
			this.Invalidate();
		}

		void CyratroSettings_OnLanguageChanged()
		{
			MyName.Refresh();
			this.Invalidate();
		}
		public event VObject OnChanged;
		
		PropertyName MyName;
		public LangText Name {
			get { return MyName.Text; }
			set { MyName.Text = value; }
		}

		void MyMore_Click(Object Value)
		{
			FontForm ff = FontForm.Create(MyValue);
			// Cancelling the dialog leaves the value untouched.
			if (ff.ShowDialog(this.Controls.HostForm) == DialogResult.OK)
			{
				// Re-picking a font that matches the current one changes nothing and raises no
				// event.
				if (!MyValue.Matches(ff.WebFont))
				{					
					MyValue = ff.WebFont;
					this.Invalidate();					
					if(OnChanged != null) { OnChanged(this); }
				}
			}
		}


		public WebFont Value
		{
			get { return MyValue; }
			set
			{
				// Assigning the value already held returns without repainting.
				if( MyValue == value ) { return; }
				MyValue = value;
				this.Invalidate();
			}
		}
		protected override void OnResize()
		{
			MyName.Bounds = new HCRectangle(0, 0, 115, this.Height);
			// With Width 300 and Height 30, the button is 26 pixels square at x 274 and ends at
			// the right edge.
			MyMore.Bounds = new HCRectangle(this.Width - this.Height + 4, 2, this.Height - 4, this.Height - 4);
		}

		public override void OnRender(HCEvent e)
		{
			// The preview box spans from the label to just before the button; with Width 300 and
			// Height 30 it is 158 wide, ending at x 273.
			HCRectangle R = new HCRectangle(115, 2, this.Width - 115 + 3 - this.Height, this.Height - 4);
			
			if (MyOver)
			{
				e.Graphics.FillFlatRectangle(ArtColors.OverBrush, R);
			}
			else
			{
				e.Graphics.FillFlatRectangle(ArtColors.InputBrush, R);
			}
			// Clipping keeps the font preview inside R, and RestoreState lifts the clip before the
			// outline is drawn.
			e.Graphics.SaveState();
			e.Graphics.ClipRectangle(R, GraphicsClipTypes.Intersect);
			
			if (MyOver)
			{
				MyValue.Render(e.Graphics, MyValue.GetFontValue(), ArtColors.OverTextBrush, R, 1.0, true, false, true, ArtColors.ShadowBrush, 1, 1);
			}
			else
			{
				MyValue.Render(e.Graphics, MyValue.GetFontValue(), ArtColors.InputTextBrush, R, 1.0, true, false, true, ArtColors.ShadowBrush, 1, 1);
			}
			e.Graphics.RestoreState();
			
			if (MyOver)
			{
				HCPen pen = new HCPen(ArtColors.Over);
				ArtTools.DrawRoundRectangle(e.Graphics, pen, R, 0.1f);
				pen.Dispose();
			}
			
			base.OnRender(e);
		}
	}
}
