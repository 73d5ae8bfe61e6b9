/*
 * Implements a clickable icon button that can raise Click once per press, repeat Click while held,
 * or open a popup menu instead. Mouse and Return-key handlers set the pressed, hover and focus
 * flags and invalidate. They then either raise Click or ask OnShowMenu whether to show MyMenu. In
 * repeat mode OnMouseDown fires Click and starts a timer, and OnMouseUp disposes it; ticks are
 * marshalled to the control's thread through Invoke. OnRender reads the same flags to choose the
 * button face and the icon's draw style, and the help text follows language changes through a
 * handler added in the constructor and removed in Dispose.
 */
using System;
using SolbeRia;
using SolbeRia.Menus;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
	public class PanelButton : HCControl
	{
        /// <summary>
        /// Starts as Drawable.None so OnRender skips the icon until one is assigned.
        /// </summary>
        IDrawable MyIcon = Drawable.None;
        LangText MyHelp;
        bool MyPressed;
        string MyId;
        bool MyOver;
        /// <summary>
        /// When true, Click fires on press and then from the timer until release, and not again on
        /// release.
        /// </summary>
        bool MyRepeat;
        /// <summary>
        /// When non-null, releasing the button opens this menu instead of raising Click.
        /// </summary>
        PopupMenu MyMenu;

        public PanelButton()
		{
			Selectable = true;
			BackColor = HCColors.Transparent;
			Cursor = HCCursor.Hand;
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
		}

        /// <summary>
        /// Handlers receive the button and its menu and return whether the popup should be shown;
        /// with several handlers the last one's return value counts.
        /// </summary>
        public event BoolObjectObject OnShowMenu;
        public event VObject Click;

        public bool Repeat
        {
            get { return MyRepeat; }
            set { MyRepeat = value; }
        }

        public PopupMenu Menu
        {
            get { return MyMenu; }
            set { MyMenu = value; }
        }

        public override void Dispose()
        {
            // Removing a new delegate for the same method and instance unregisters the one added
            // in the constructor, so the static settings event no longer references this button.
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            base.Dispose();
        }

		/// <summary>
		/// Refreshes the help text after a language change; an unset one has no key and stays empty.
		/// </summary>
		private void CyratroSettings_OnLanguageChanged()
		{
			MyHelp.Refresh();
		}

        public LangText Help
        {
            get { return MyHelp; }
            set
            {
                // Only a changed value is stored; a non-empty one also replaces the tooltip, while
                // an empty one leaves whatever Tip was set before.
                if (value != MyHelp)
                {
                    MyHelp = value;
                    if (!MyHelp.IsEmpty)
                    {
                        Tip = new HCTooltip(value);
                    }
                }
            }
        }

        public string Id
        {
            get { return MyId; }
            set { MyId = value; }
        }

        protected override void OnGotFocus()
        {
            Invalidate();
        }
        protected override void OnLostFocus()
        {
            Invalidate();
        }

		public IDrawable Icon
        {
            get { return MyIcon; }
            set { MyIcon = value; }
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
			// Focus is taken on press so the focused face and the Return key handling apply
			// afterwards.
			Focus();
			Pressed = true;
			Rendering = false;
            Invalidate();
            // In repeat mode the first Click comes immediately on press; the timer supplies the
            // rest while the button is held.
            if (Repeat)
            {
                StartTimer();
                if (Click != null)
                {
                    Click(this);
                }
            }
			Rendering = true;
		}
		public override void OnMouseUp(HCMouseEvent e)
		{
            // The repeat timer is stopped first so no tick raises Click after release.
            if (Repeat)
            {
                StopTimer();
            }

			Pressed = false;
			Rendering = false;
            Invalidate();

			// Without a menu a normal button raises Click here; a repeat button already did so on
			// press, so it raises nothing on release.
			if (MyMenu == null)
			{
                if (!Repeat)
                {
                    if (Click != null)
                    {
                        Click(this);
                    }
                }
			}
			else
			{
				// Defaults to true so the menu opens when no OnShowMenu handler is attached.
				bool Handled = true;
				if (OnShowMenu != null)
				{
					Handled = OnShowMenu(this, MyMenu);
				}

				if (Handled)
				{
					// The popup is anchored at the button's centre, for example (20, 12) on a
					// 40×24 button.
					Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(Width / 2, Height / 2));
				}
			}

			Rendering = true;
		}

        HCSafeTimer MyTimer;

        private void StartTimer()
        {
            if (MyTimer == null)
            {
                MyTimer = new HCSafeTimer(OnTick, 100, 100);
            }
        }

        /// <summary>
        /// Disposes and clears the timer so the next press creates a fresh one; with no timer it
        /// does nothing.
        /// </summary>
        private void StopTimer()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
        }

        /// <summary>
        /// When InvokeRequired, the tick is rerouted to TSTick through Invoke and returns, so Click
        /// is raised once per tick and on the control's thread.
        /// </summary>
        private void OnTick(object state)
        {
            if (InvokeRequired)
            {
                Invoke(new VEmpty(TSTick));
                return;
            }

            TSTick();
        }

        private void TSTick()
        {
            if (Click != null)
            {
                Click(this);
            }
        }

        private bool Pressed
        {
            get { return MyPressed; }
            set { MyPressed = value; }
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

        public override void OnKeyUp(HCKeyEvent e)
        {
            // Unlike the mouse path, Return ignores Repeat and raises Click once on release, or
            // opens the menu under the same OnShowMenu rule.
            if (e.Key.IsReturn)
            {
                Pressed = false;
			    if (MyMenu == null)
			    {
				    if (Click != null)
				    {
					    Click(this);
				    }
			    }
			    else
			    {
				    bool Handled = true;
				    if (OnShowMenu != null)
				    {
					    Handled = OnShowMenu(this, MyMenu);
				    }
                    
				    if (Handled)
				    {
					    Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(Width / 2, Height / 2));
				    }
			    }
                Invalidate();
            }
        }

		public override void OnRender(HCEvent e)
		{
            HCRectangle Face = new HCRectangle(0, 0, Width, Height);
            HCRectangle IconBounds = new HCRectangle();
            
            // The icon is a centred square 85% of the height; for a 40×24 button t =
            // RoundDouble(20.4) = 20 and IconBounds is (10, 2, 20, 20).
            int t = Tools.RoundDouble(Face.Height * 0.85f);
            IconBounds = new HCRectangle(Face.Left + (Face.Width - t) / 2, Face.Top + (Face.Height - t) / 2, t, t);
			// A face is drawn only when enabled and pressed, focused or hovered, in that priority;
			// otherwise the transparent background shows through.
			if (Enabled)
			{
				if (Pressed)
				{
					ArtTools.DrawButton(e.Graphics, Face, PushButtonState.Pressed);
				}
				else
				{
					if (Focused)
					{
						ArtTools.DrawButton(e.Graphics, Face, PushButtonState.Focused);
					}
					else if (MyOver)
					{
						ArtTools.DrawButton(e.Graphics, Face, PushButtonState.MouseOver);
					}
				}
			}

            // True when the parent EditPanel holds focus and is not Single, so icons highlight
            // across the whole active panel, not only on the hovered or focused button.
            bool Container = false;
            if (Parent != null && Parent is EditPanel)
            {
                if (((EditPanel)Parent).ContainsFocus() && !((EditPanel)Parent).Single)
                {
                    Container = true;
                }
            }

            if (IconBounds.Width > 0 && !Icon.IsNone)
            {
                if (Enabled)
                {
                    Icon.Draw(e.Graphics, IconBounds, ArtColors.DrawStyle(Container || Focused || Pressed || MyOver));
                }
                else
                {
                    Icon.Draw(e.Graphics, IconBounds, ArtColors.DisabledDrawStyle(Container || Focused || Pressed || MyOver));
                }
			}
		}
	}
}
