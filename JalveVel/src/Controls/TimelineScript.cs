/*
 * Provides the timeline row for a scene's script frames: a clickable header with a menu button and
 * a popup menu that copies or pastes frames and moves script frames in time. Selection, the
 * current time and the undo history are all read through LocalChange.Get(MyMovie), so this control
 * and others sharing that movie see the same state. Each time edit first records the old "Time"
 * values with Undo.ChangeProperty and only then changes them. Pasting and reacting to single-frame
 * moves are left to subscribers of OnPasteFrames and OnFramesChanged.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;

namespace JalveVel.Controls 
{
	internal class TimelineScript : HCControl
	{
//---------------------------------------------------------------------------------
//			Global Variables
//---------------------------------------------------------------------------------
		private bool MyPressed;
		/// <summary>
		/// True while the mouse is over the control; set by the mouse enter and leave handlers and
		/// read when rendering.
		/// </summary>
		private bool MyOver;
		/// <summary>
		/// Supplies the current scene's scripts and is the key for looking up the shared selection,
		/// time and undo state.
		/// </summary>
		private ISceneHolder MyMovie;
		private FlatButton MyMenuButton = new FlatButton();
		/// <summary>
		/// ShowSpriteMenu reaches items by index, so the order in which the constructor adds them
		/// is fixed: 0 copy, 1 paste, 2 increase, 3 decrease.
		/// </summary>
		private PopupMenu MySpriteMenu = new PopupMenu();

//---------------------------------------------------------------------------------
//			Events
//---------------------------------------------------------------------------------
		public event VEmpty OnFramesChanged;
		/// <summary>
		/// Raised only from the paste menu item, and only when the clipboard holds frame data; the
		/// subscriber performs the paste.
		/// </summary>
		public event VEmpty OnPasteFrames;

//---------------------------------------------------------------------------------
//			Constructors
//---------------------------------------------------------------------------------
		public TimelineScript(ISceneHolder NewMovie)
		{
			MyMovie = NewMovie;
			// Selectable lets the control take focus, which the mouse-down and key handlers depend
			// on.
			Selectable = true;
			IsSolid = true;

			MyMenuButton.Symbol = Symbols.Menu;
			MyMenuButton.Click += MyMenuButton_Click;
			Controls.Add(MyMenuButton);

			//Create the Sprite menu
			MySpriteMenu.AddItem(new HCMenuItem("~CopyFrames", "CopyFrames", new Drawable(Icons.CopyLight), this.OnSpriteMenuPress));
			MySpriteMenu.AddItem(new HCMenuItem("~PasteFrames", "PasteFrames", new Drawable(Icons.PasteLight), this.OnSpriteMenuPress));
			MySpriteMenu.AddItem(new HCMenuItem("~IncreaseTime", "IncreaseTime", new Drawable(Icons.NextLight), this.OnSpriteMenuPress, new ShortcutKey(Keys.Control, Keys.Right)));
			MySpriteMenu.AddItem(new HCMenuItem("~DecreaseTime", "DecreaseTime", new Drawable(Icons.PreviousLight), this.OnSpriteMenuPress, new ShortcutKey(Keys.Control, Keys.Left)));
			MySpriteMenu.AddItem(new HCMenuItem("~InsertTime", "InsertTime", new Drawable(Icons.NextLight), this.OnSpriteMenuPress, new ShortcutKey(Keys.Control, Keys.Alt, Keys.Right)));
			MySpriteMenu.AddItem(new HCMenuItem("~RemoveTime", "RemoveTime", new Drawable(Icons.PreviousLight), this.OnSpriteMenuPress, new ShortcutKey(Keys.Control, Keys.Alt, Keys.Left)));
		}

//---------------------------------------------------------------------------------
//			Shortcut Logic
//---------------------------------------------------------------------------------

		public override bool ProcessCmdKey(ShortcutKey keyData)
		{
			// Ctrl+Alt+Right and Ctrl+Alt+Left shift every script frame from the current time on;
			// any other key goes to the base handler.
			if (keyData == ShortcutKey.ControlAltRight)
			{
				InsertTime();
				return true;
			}
			if (keyData == ShortcutKey.ControlAltLeft)
			{
				RemoveTime();
                return true;
			}
			return base.ProcessCmdKey(keyData);
		}

//---------------------------------------------------------------------------------
//			Clean up
//---------------------------------------------------------------------------------
	    public 		override void 		Dispose()
		{
			// Detaches the handler attached in the constructor so the button no longer calls back
			// into this control.
			MyMenuButton.Click -= MyMenuButton_Click;
			base.Dispose();
		}


//---------------------------------------------------------------------------------
//			Events
//---------------------------------------------------------------------------------
//#PARAMS: MenuClick
		private void MyMenuButton_Click(object Value)
		{
			// When nothing, or a non-script frame, is selected, the first script frame (if there
			// is one) is selected so the menu acts on a script.
			if (LocalChange.Get(MyMovie).SelectedFrame == null || LocalChange.Get(MyMovie).SelectedFrame.IsScript == false)
			{
				if (MyMovie.CurrentScene.Scripts.Count > 0) LocalChange.Get(MyMovie).SelectedFrame = MyMovie.CurrentScene.Scripts.GetFirstScript();
			}
			ShowSpriteMenu(MyMenuButton.Left + MyMenuButton.Width / 2, MyMenuButton.Top + MyMenuButton.Height / 2);
		}
		private void ShowSpriteMenu(int X, int Y)
		{
			// A hidden control never opens its menu.
			if (!Visible) return;//Don't show if it's hidden
			// Copy needs both a selected layer and a selected frame.
			if (LocalChange.Get(MyMovie).SelectedLayer == null)
				MySpriteMenu[0].Visible = false;
			else
				MySpriteMenu[0].Visible = LocalChange.Get(MyMovie).SelectedFrame != null;

			// Paste is shown only when the clipboard holds the frames format; a clipboard error
			// counts as no data.
			try { MySpriteMenu[1].Visible = HCClipboard.ContainsData("Cyratro.Frames"); }
			catch { MySpriteMenu[1].Visible = false; }

			if (LocalChange.Get(MyMovie).SelectedFrame != null && LocalChange.Get(MyMovie).SelectedFrame.IsScript)
			{
				ITimelineFrame TimePrevious = null;
				ITimelineFrame TimeNext = null;
				ITimelineFrame CurrentFrame = LocalChange.Get(MyMovie).SelectedFrame;
				
				FrameScripts Scripts = MyMovie.CurrentScene.Scripts;
				// In iteration order, TimePrevious ends as the last script earlier than the
				// selection and TimeNext as the first later one, where the loop stops. Scripts at
				// the same time as the selection are skipped.
				for (int i = 0; i < Scripts.Count; i++)
				{
					if (CurrentFrame != Scripts[i] && Scripts[i].Time < CurrentFrame.Time)
					{
						TimePrevious = Scripts[i];
					}
					else if (CurrentFrame != Scripts[i] && Scripts[i].Time > CurrentFrame.Time)
					{
						TimeNext = Scripts[i];
						break;
					}
				}

				// Forward is offered only while the frame is under the timeline limit divided by
				// 12 and the next script is more than one frame ahead, so a one-frame move
				// never lands on or past its neighbour.
				MySpriteMenu[2].Visible = CurrentFrame.Time < CommonSettings.TimeLineMaxFrame / 12 && (TimeNext == null || TimeNext.Time > CurrentFrame.Time + 1);
				// Back is offered only above zero and while the previous script is more than one
				// frame behind, so the frame never crosses a neighbour or goes negative.
				MySpriteMenu[3].Visible = CurrentFrame.Time > 0.001 && (TimePrevious == null || TimePrevious.Time < CurrentFrame.Time - 1);
			}
			else
			{
				MySpriteMenu[2].Visible = false;
				MySpriteMenu[3].Visible = false;
			}
				

			// The popup opens at X,Y relative to this control.
			Controls.HostForm.ShowPopup(MySpriteMenu, this, new HCPoint(X, Y));
		}

		private void InsertTime()
		{
			ScriptFrame[] ChangedFrames = GetFramesAfterTime();
			// Shifts only when something is at or after the current time and the last collected
			// frame is still under TimeLineMaxFrame. Example: current time 3, frames at 3 and 7
			// become 4 and 8.
			if (ChangedFrames.Length != 0 && ChangedFrames[ChangedFrames.Length - 1].Time < CommonSettings.TimeLineMaxFrame)
			{
				LocalChange.Get(MyMovie).Undo.ChangeProperty(ChangedFrames, "Time");
				for(int i = 0; i < ChangedFrames.Length; i++)
				{
					ChangedFrames[i].Time = ChangedFrames[i].Time + 1;
				}
			}
		}

		private void RemoveTime()
		{
			ScriptFrame[] ChangedFrames = GetFramesAfterTime();
			// Shifts back only when the first collected frame is later than the current time.
			// Example: current time 5, frames at 6 and 9 become 5 and 8; with a frame at 5 nothing
			// moves.
			if (ChangedFrames.Length != 0 && ChangedFrames[0].Time > LocalChange.Get(MyMovie).Time)
			{
				LocalChange.Get(MyMovie).Undo.ChangeProperty(ChangedFrames, "Time");
				for(int i = 0; i < ChangedFrames.Length; i++)
				{
					ChangedFrames[i].Time = ChangedFrames[i].Time - 1;
				}
			}
		}

		/// <summary>
		/// Collects, in scene order, every script frame whose time is at or after the shared
		/// current time; returns an empty array when there are none.
		/// </summary>
		private ScriptFrame[] GetFramesAfterTime()
		{
			List<ScriptFrame> ChangedFrames = new List<ScriptFrame>();

			for(int i = 0; i < MyMovie.CurrentScene.Scripts.Count; i++)
			{
				if (MyMovie.CurrentScene.Scripts[i].Time >= LocalChange.Get(MyMovie).Time)
					ChangedFrames.Add(MyMovie.CurrentScene.Scripts[i]);
			}

			ScriptFrame[] Results = new ScriptFrame[ChangedFrames.Count];
			for(int i  = 0; i < ChangedFrames.Count ; i++)
			{
				Results[i] = ChangedFrames[i];
			}
			return Results;
		}

//#PARAMS: Event
		private void OnSpriteMenuPress(object Sender, string NewId)
		{
			HCForm form = Controls.HostForm;
			switch (NewId)
			{
				case "InsertTime":
					InsertTime();
					break;
				case "RemoveTime":
					RemoveTime();
					break;
				case "CopyFrames":
					try
					{
						// Copies the selection as XML under the frames clipboard format; any
						// failure is shown in a message box with a localized title.
						HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(MyMovie).GetSelectedXml());
					}
					catch (Exception ex)
					{
						MessageForm.Show(this, ex.Message, Lang.Get("Error"), Icons.Critical, MessageBoxButtons.OK);
					}
					break;

				case "PasteFrames":
					if (HCClipboard.ContainsData("Cyratro.Frames") && OnPasteFrames != null)
						OnPasteFrames();
					break;

				case "IncreaseTime":
                    // Moves only the selected frame by one; the limits on this move are applied
                    // when ShowSpriteMenu decides whether to show the item. Rendering is switched
                    // off while the change and the OnFramesChanged handlers run, then back on.
                    if (LocalChange.Get(MyMovie).SelectedFrame != null)
                    {
                        form.Rendering = false;
                        //Add a time
                        LocalChange.Get(MyMovie).Undo.ChangeProperty(LocalChange.Get(MyMovie).SelectedFrame, "Time");
                        LocalChange.Get(MyMovie).SelectedFrame.Time = LocalChange.Get(MyMovie).SelectedFrame.Time + 1;
                        if (OnFramesChanged != null) OnFramesChanged();

                        form.Rendering = true;
                    }
					break;

				case "DecreaseTime":
					if (LocalChange.Get(MyMovie).SelectedFrame != null)
					{
						form.Rendering = false;
						LocalChange.Get(MyMovie).Undo.ChangeProperty(LocalChange.Get(MyMovie).SelectedFrame, "Time");
						LocalChange.Get(MyMovie).SelectedFrame.Time = LocalChange.Get(MyMovie).SelectedFrame.Time - 1;
						if (OnFramesChanged != null) OnFramesChanged();
						form.Rendering = true;
					}
					break;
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
			// Unlike the menu button, this only replaces the selection when no frame is selected
			// or the selected frame has a parent.
			if (LocalChange.Get(MyMovie).SelectedFrame == null || LocalChange.Get(MyMovie).SelectedFrame.Parent != null)
			{
				if (MyMovie.CurrentScene.Scripts.Count > 0) LocalChange.Get(MyMovie).SelectedFrame = MyMovie.CurrentScene.Scripts.GetFirstScript();
			}

			Focus();
			Invalidate();
			// A null event or any button except the right one shows the pressed look; a right
			// click opens the menu at the cursor.
			if (e == null || e.Button != HCMouseButtons.Right)
			{
				Pressed = true;
			}
			else if (e.Button == HCMouseButtons.Right)
			{
				ShowSpriteMenu(e.X, e.Y);
			}
		}
		public override void OnMouseUp(HCMouseEvent e)
		{
			// The pressed look is cleared, and form rendering is held off while invalidating and
			// possibly opening the menu, then restored.
			Pressed = false;

			HCForm form = null;
			if (Controls.HostForm != null) form = Controls.HostForm;

			if (form != null)
				form.Rendering = false;

			Invalidate();

			// A null event comes from OnKeyUp on Return and opens the menu at the menu button's
			// centre.
			if (e == null)
				ShowSpriteMenu(MyMenuButton.Left + MyMenuButton.Width / 2, MyMenuButton.Top + MyMenuButton.Height / 2);
			else if (e.Button == HCMouseButtons.Right)
				ShowSpriteMenu(e.X, e.Y);

			if (form != null)
				form.Rendering = true;
		}

//#PARAMS: Key Down
		public override void OnKeyDown(HCKeyEvent e)
		{
			// Return gives the pressed look on key down; the key up finishes it through
			// OnMouseUp(null).
			if (e.Key.IsReturn)
			{
				Pressed = true;
				Invalidate();
			}
			base.OnKeyDown(e);
		}
//#PARAMS: Key Up
		public override void OnKeyUp(HCKeyEvent e)
		{
			if (e.Key.IsReturn)
			{
				OnMouseUp(null);
			}
			else if (e.Key.IsApps)
			{
				// The Apps key opens the menu at the centre of the menu button.
				ShowSpriteMenu(MyMenuButton.Left + MyMenuButton.Width/2, MyMenuButton.Top + MyMenuButton.Height/2);
			}
			base.OnKeyUp(e);
		}

//---------------------------------------------------------------------------------
//			Get/Set
//---------------------------------------------------------------------------------
//#PARAMS: Set Pressed
        private bool Pressed
		{
			get { return MyPressed; }
			set { MyPressed = value; }
		}

//---------------------------------------------------------------------------------
//			Actions
//---------------------------------------------------------------------------------
		protected override void OnResize()
		{
			// Keeps the menu button square at the right edge. Example: Width 200, Height 20 gives
			// bounds at x 182, y 2, size 15 by 15.
			MyMenuButton.Bounds = new HCRectangle(Width - Height + 2, 2, Height - 5, Height - 5);
		}

//#PARAMS: Render
		public override void OnRender(HCEvent e)
		{
			int x = 0;

			// The background is chosen in priority order: pressed, then focused, then hovered,
			// otherwise a flat window fill.
			if (Pressed)
				ArtTools.DrawRecButton(e.Graphics, new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Down);
			else if (Focused)
				ArtTools.DrawRecButton(e.Graphics, new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Over);
            else if (MyOver)
				ArtTools.DrawRecButton(e.Graphics, new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Up);
			else
				e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, new HCRectangle(0, 0, Width - 1, Height - 1));

			// Draws the bottom and right border lines so neighbouring rows share a single-pixel
			// edge.
			e.Graphics.DrawLine(ArtColors.BorderPen, 0, Height - 1, Width, Height - 1);
			e.Graphics.DrawLine(ArtColors.BorderPen, Width - 1, 0, Width - 1, Height);

			// The script icon is drawn at the left edge; its style is active while hovered,
			// pressed or focused.
			IconHelper.Get(Icons.Script).Draw(e.Graphics, new HCRectangle(x, 2, Height - 6, Height - 6), ArtColors.DrawStyle(MyOver || MyPressed || Focused));
			x += Height - 4;
			// The localized label starts at x equal to Height, just right of the icon, and spans
			// Width minus Height.
			ArtTools.DrawTextInCenterLeft(e.Graphics, Lang.Get("Script"), ArtTools.TextHeight, ArtColors.GetTextBrush(MyOver || Focused, Pressed, false), new HCRectangle(Height, 0, Width - Height, Height));
			x += Height - 2;
            
			base.OnRender(e);
		}

	}

}
