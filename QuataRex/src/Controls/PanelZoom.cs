/*
 * Provides a drop-down control that shows a caption with an arrow and opens a popup menu of zoom
 * presets below itself. The constructor builds the preset list from its two flags, and each chosen
 * item reports its id, such as "Zoom100", through OnSelect. Releasing the mouse inside the control
 * or releasing Return opens the menu. The pressed, focus and hover flags set by the input handlers
 * choose the face and text brush in OnRender. The caption is a LangText refreshed when the
 * language changes.
 */
using SolbeRia;
using SolbeRia.Menus;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
	public class PanelZoom : HCControl
	{
		LangText MyText;
		bool MyOver;
		bool Pressed;
		PopupMenu MyMenu;
        /// <summary>
        /// A plain delegate field rather than an event, so assigning it replaces any earlier
        /// handler; it receives this control and the chosen item's id.
        /// </summary>
        public VObjectString OnSelect;

		public PanelZoom(bool IncludeFit, bool UpTo1000)
		{
			Selectable = true;
			Cursor = HCCursor.Hand;
			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            MyMenu = new PopupMenu();
            // With IncludeFit the list is the three fit entries, then 20, 50, 100, 200 and 400%;
            // without it, 75, 90, 100, 110, 125, 150 and 200%. UpTo1000 appends 600% to 2000% in
            // either case.
            if (IncludeFit)
            {
                MyMenu.AddItem(new HCMenuItem("~ZoomFitAll", "ZoomFitAll", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("~ZoomFitWidth", "ZoomFitWidth", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("~ZoomFitHeight", "ZoomFitHeight", Drawable.None, new VObjectString(OnMenuPress)));
            }
            if (IncludeFit)
            {
                MyMenu.AddItem(new HCMenuItem("20%", "Zoom20", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("50%", "Zoom50", Drawable.None, new VObjectString(OnMenuPress)));
            }
            if (!IncludeFit)
            {
                MyMenu.AddItem(new HCMenuItem("75%", "Zoom75", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("90%", "Zoom90", Drawable.None, new VObjectString(OnMenuPress)));
            }
            MyMenu.AddItem(new HCMenuItem("100%", "Zoom100", Drawable.None, new VObjectString(OnMenuPress)));
            if (!IncludeFit)
            {
                MyMenu.AddItem(new HCMenuItem("110%", "Zoom110", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("125%", "Zoom125", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("150%", "Zoom150", Drawable.None, new VObjectString(OnMenuPress)));
            }
            MyMenu.AddItem(new HCMenuItem("200%", "Zoom200", Drawable.None, new VObjectString(OnMenuPress)));
            if (IncludeFit)
            {
                MyMenu.AddItem(new HCMenuItem("400%", "Zoom400", Drawable.None, new VObjectString(OnMenuPress)));
            }
			if (UpTo1000)
			{
				MyMenu.AddItem(new HCMenuItem("600%", "Zoom600", Drawable.None, new VObjectString(OnMenuPress)));
				MyMenu.AddItem(new HCMenuItem("800%", "Zoom800", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("1000%", "Zoom1000", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("1500%", "Zoom1500", Drawable.None, new VObjectString(OnMenuPress)));
                MyMenu.AddItem(new HCMenuItem("2000%", "Zoom2000", Drawable.None, new VObjectString(OnMenuPress)));
			}
		}

        /// <summary>
        /// Forwards the menu item's id unchanged; nothing happens when OnSelect is unset.
        /// </summary>
        private void OnMenuPress(object Sender, string Id)
        {
            if (OnSelect != null)
            {
                OnSelect(this, Id);
            }
        }
        protected override void OnGotFocus()
        {
            Invalidate();
        }
        protected override void OnLostFocus()
        {
            Invalidate();
        }

		public override void OnMouseEnter()
		{
			MyOver = true;
			Invalidate();
		}
		public override void OnMouseLeave()
		{
			MyOver = false;
			Invalidate();
		}
		public override void OnMouseDown(HCMouseEvent e)
		{
			Focus();
			Pressed = true;
			Rendering = false;
			Invalidate();
			Rendering = true;
		}
		public override void OnMouseUp(HCMouseEvent e)
		{
			Pressed = false;
			Rendering = false;
            Invalidate();
            // The menu opens only if the button is released over the control, so moving off before
            // release cancels it; (0, Height) places it under the bottom-left corner.
            if (e.X >= 0 && e.X < Width && e.Y >= 0 && e.Y < Height)
            {
				Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(0, Height));
            }
			Rendering = true;
		}

        public override void OnKeyDown(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                Pressed = true;
                Invalidate();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Return opens the menu on release without any bounds check.
        /// </summary>
        public override void OnKeyUp(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                Pressed = false;
				Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(0, Height));
                Invalidate();
            }
        }

		private void CyratroSettings_OnLanguageChanged()
		{
			MyText.Refresh();
			Invalidate();
		}

        public LangText Text
        {
            get { return MyText; }
            set
            {
                if (value != MyText)
                {
                    MyText = value;
                    Invalidate();
                }
            }
        }

		public override void OnRender(HCEvent e)
		{
			HCRectangle Face = new HCRectangle(0, 1, Width - 1, Height - 2);
			HCBrush MyTextBrush = ArtColors.InputTextBrush;
			// Pressed wins over focus and focus over hover; with none of them, a flat
			// input-coloured fill is drawn.
			if (Pressed)
			{
				MyTextBrush = ArtColors.PressTextBrush;
				ArtTools.DrawButton(e.Graphics, Face, PushButtonState.Pressed);
            }
            else if (Focused)
            {
                MyTextBrush = ArtColors.OverTextBrush;
                ArtTools.DrawButton(e.Graphics, Face, PushButtonState.Focused);
			}
			else if (MyOver)
			{
				MyTextBrush = ArtColors.OverTextBrush;
                ArtTools.DrawButton(e.Graphics, Face, PushButtonState.MouseOver);
			}
			else
			{
				e.Graphics.FillFlatRectangle(ArtColors.InputBrush, Face);
			}

            // The arrow is a square half the height at the right edge; for a 24-high control it is
            // 12 wide at (Width - 15, 6), and the text area stops where it starts.
            int iIconSize = (int)(Height * 0.5);
			ArtTools.DrawTextInCenterLeft(e.Graphics, Text, Face.Height * 0.75f, MyTextBrush, new HCRectangle(1, 2, Width - 3 - iIconSize, Height - 4));

            IVSymbol MyDropDownIcon = SymbolHelper.Get(Symbols.DropDownMenu);
            MyDropDownIcon.Draw(e.Graphics, MyTextBrush, new HCRectangle(Width - 3 - iIconSize, (Height - iIconSize) / 2, iIconSize, iIconSize));
		}
	}
}
