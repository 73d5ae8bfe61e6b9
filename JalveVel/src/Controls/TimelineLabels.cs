/*
 * Shows the label column of a timeline editor, with the script row, layer rows and sprite rows
 * stacked on the left and a clipped viewport on the right that holds the frame grid. Refresh tears
 * down and rebuilds every label control from the current scene, and OnResize then stacks them and
 * sets this control's height to match. Copy, paste, duplicate, delete and one-step time moves act
 * on the frames selected through LocalChange.Get(MyMovie), and each change is recorded on its Undo
 * before or as it is applied. Events from the child labels and from MyLine are relayed through
 * this control's own events. Movie must be assigned before Refresh builds anything.
 */
using System;
using System.Collections.Generic;

using SolbeRia.Menus;
using SolbeRia.Utilities;
using SolbeRia;
using SolbeRia.Art;

using QuataRex;
using QuataRex.Animation;

using SolbeRia.Xml;

namespace JalveVel.Controls
{
	internal class TimeLineLabels : HCControl
	{
		public TimeLineLabels()
		{
			IsSolid = true;
			// Field initializers run before the constructor body, so LabelWidth is already 225
			// here; Parent_SizeChanged widens the control later.
			Width = LabelWidth;
            BackColor = ArtColors.Control;
            Selectable = true;
            // MyLine sits inside the clipping MyScroll, so moving MyLine.Left (see TimeLineLeft)
            // scrolls the grid horizontally while only the viewport area is drawn.
            Controls.Add(MyScroll);
            MyScroll.ClipBounds = true;
            MyScroll.Controls.Add(MyLine);

            // These handlers are removed again in Dispose, so a disposed control keeps no handlers
            // on the GlobalChange events.
            GlobalChange.OnValueChanged += new VObjectString(GlobalChange_OnValueChanged);
            GlobalChange.OnItemChanged  += new VString(GlobalChange_OnItemChanged);

            MyLine.OnPasteFrames += new VEmpty(MyLine_OnPasteFrames);
            MyLine.OnScrollToTime += new VEmpty(MyLine_OnScrollToTime);
            MyLine.OnEditFrame += new VEmpty(MyLine_OnEditFrame);
            MyLine.MouseDrag += new VObjectMouse(MyLine_MouseDrag);

            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
            MyLine.SizeChanged += new VObject(MyLine_OnSizeChanged);
		}

		public override void Dispose()
		{
			// Removing with a new delegate instance works because C# delegates compare equal when
			// their target and method match.
			GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);
			GlobalChange.OnItemChanged -= new VString(GlobalChange_OnItemChanged);

			MyLine.OnPasteFrames -= new VEmpty(MyLine_OnPasteFrames);
			MyLine.OnScrollToTime -= new VEmpty(MyLine_OnScrollToTime);
            MyLine.OnEditFrame -= new VEmpty(MyLine_OnEditFrame);
			MyLine.MouseDrag -= new VObjectMouse(MyLine_MouseDrag);

            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
			MyLine.SizeChanged -= new VObject(MyLine_OnSizeChanged);

			base.Dispose();
		}

        /// <summary>
        /// Used by ScrollToTime as the pixel width of one frame cell.
        /// </summary>
        public int Zoom
        {
            get { return this.MyLine.Zoom; }
            set { this.MyLine.Zoom = value; }
        }

        /// <summary>
        /// Relays MyLine's size change as OnScrollWidthChanged; TimeLineWidth then reports the new
        /// width.
        /// </summary>
        private void MyLine_OnSizeChanged(object Sender)
		{
			if (OnScrollWidthChanged != null)
				OnScrollWidthChanged();
		}

        private void Art_OnInterfaceSizeChanged()
		{
			OnResize();
		}

		/// <summary>
		/// Auto-scrolls while a drag runs just outside the visible strip of MyLine.
		/// </summary>
		private void MyLine_MouseDrag(object Value, HCMouseEvent e)
		{
			if (OnScrollToTime != null)
			{
				// Because MyLine.Left is negative when the grid is scrolled, -MyLine.Left is the
				// visible left edge in MyLine's own coordinates, so i is the visible window in
				// those coordinates.
				HCRectangle i = new HCRectangle(-MyLine.Left, -MyLine.Top, MyScroll.Width, MyScroll.Height);

				if (e.X < i.Left || e.Y < i.Top || e.X > i.Right || e.Y > i.Bottom)
				{
					Rendering = false;

					// Scrolls only within 20 pixels past an edge, by half the overshoot: with the
					// visible left edge at 100 and e.X at 90, OnScroll gets -(100 - 90) / 2 = -5.
					if (e.X < i.Left && e.X > i.Left - 20)
						OnScroll(-(i.Left - e.X) / 2);
					if (e.X > i.Right && e.X < i.Right + 20)
						OnScroll((e.X - i.Right) / 2);

					Rendering = true;
				}
			}
		}

		private void MyLine_OnEditFrame()
		{
			if (OnEditFrame != null)
				OnEditFrame();
		}

		private void MyLine_OnScrollToTime()
		{
			if (OnScrollToTime != null)
				OnScrollToTime();
		}

		/// <summary>
		/// The key is duplicated first so that stripping its modifiers leaves the caller's object
		/// unchanged; Ctrl is read from the live keyboard state instead, with the Mac Command key
		/// counted as Ctrl.
		/// </summary>
		public override bool ProcessCmdKey(ShortcutKey keyData)
		{
			keyData = keyData.Duplicate();
			keyData.RemoveModifiers();
			Keys k = keyData.GetFirstKey();
			bool isCtrl = (KeyboardInfo.IsPressed(Keys.Control) || KeyboardInfo.IsPressed(Keys.MacCommand));
			switch(k)
			{
				case Keys.C:
					if (isCtrl)
					{
						try
						{
							// Copies the selected frames as XML under the same clipboard format
							// name that paste checks for.
							HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(MyMovie).GetSelectedXml());
						}
						catch (Exception err)
						{
							MessageForm.Show(this, err.Message, SolbeRia.Languages.Lang.Get("Error"), Icons.Warning, MessageBoxButtons.OK);
						}
						// Ctrl+C is reported as handled even when the copy failed and a message
						// was shown.
						return true;
					}
					break;

				case Keys.V:
					if (isCtrl)
					{
						// Ctrl+V falls through to return false, so the key is reported as
						// unhandled even after a paste.
						if (HCClipboard.ContainsData("Cyratro.Frames"))
							MyLine_OnPasteFrames();
					}
					break;
			}
			return false;
		}

		private void MyLine_OnPasteFrames()
		{
			// Drawing stays off for the whole paste and is turned back on before every exit,
			// including the early return on an unreadable clipboard.
			Rendering = false;
            Tools.WriteLine("Paste Frames!");
			try
			{
                Layer selectedLayer = LocalChange.Get(MyMovie).SelectedLayer;

				// When no layer is selected, or the selected one is locked, a new layer is created
				// at the top and selected to receive the pasted sprites.
				if (selectedLayer == null || selectedLayer.Lock == true)
				{
					selectedLayer = AddLayer();
					LocalChange.Get(MyMovie).SelectedLayer = selectedLayer;
				}
                // The selected frame is cleared before SelectFrame is called for each pasted frame
                // below.
                LocalChange.Get(MyMovie).SelectedFrame = null;
				string s;
				try
				{
					s = (string)HCClipboard.GetData("Cyratro.Frames");
				}
				catch
				{
					Rendering = true;
					return; //May fail if no text is in the clipboard
				}

                XmlDocument Doc = new XmlDocument();
				Doc.LoadXml(s);

                int time = 0;
                if (Doc.DocumentElement["time"] != null)
                    time = Doc.DocumentElement["time"].Value.ToInt();

                // The shift moves the copied frames to the current time: frames copied with a time
                // of 10 and pasted at time 25 get addToTime 15, so a frame at 12 lands at 27. With
                // no time entry the shift is simply the current time.
                int addToTime = LocalChange.Get(MyMovie).Time - time;

                // Each child of the root is either a "scripts" group of script frames or a group
                // carrying an "item" name whose frames go to a sprite of that item.
                XmlNode child = Doc.DocumentElement.FirstChild;
                XmlNode frameNode = null;
                Sprite newSprite;

                string name = null;
                string lastName = null;
                int index = 0;

                Frame newFrame;

                ScriptFrame newScriptFrame;

                while (child != null)
                {
                    if (Tools.StringToLower(child.Name) == "scripts")
                    {
                        if (MyMovie.CurrentScene.Scripts != null)
                        {
                            frameNode = child.FirstChild;
                            while (frameNode != null)
                            {
                                newScriptFrame = new ScriptFrame(frameNode, MyMovie.CurrentScene.Scripts);
                                newScriptFrame.Time += addToTime;
                                // Frames that would land before time 0, or on a time already
                                // taken, are skipped.
                                if (newScriptFrame.Time >= 0 && MyMovie.CurrentScene.Scripts.HasFrame(newScriptFrame.Time) == false)
                                {
                                    MyMovie.CurrentScene.Scripts.AddFrame(newScriptFrame);
                                    MyMovie.CurrentScene.Scripts.Sort();
                                    // The new frame's position is looked up after sorting, so the
                                    // undo entry records its place in the time-ordered list.
                                    int idx = 0;
                                    for (int x = 0; x < MyMovie.CurrentScene.Scripts.Count; x++)
                                    {
                                        if (MyMovie.CurrentScene.Scripts[x] == newScriptFrame)
                                        {
                                            idx = x;
                                            break;
                                        }
                                    }

                                    LocalChange.Get(MyMovie).Undo.AddItem(MyMovie.CurrentScene.Scripts, idx, newScriptFrame);
                                    LocalChange.Get(MyMovie).SelectFrame(newScriptFrame);
                                }
                                frameNode = frameNode.NextSibling;
                            }
                        }
                    }
                    else if (child["item"] != null)
                    {
                        name = child["item"].Value;
                        ILibraryItem item = MyMovie.Library[name];
                        // In Animation mode only items found in the library with AllowInTimeline
                        // set are pasted; in other modes any item name is accepted.
                        if (MyMovie.ChangeName != ISceneNames.Animation || (item != null && item.AllowInTimeline == true))
                        {
                            // index walks forward through the layer and is never reset.
                            // Consecutive groups with the same name go to successive sprites: on
                            // an empty layer, groups A, A, B create sprites at 0 and 1, then B
                            // skips the A at 1 and gets a new sprite at 2.
                            if (lastName == name)
                            {
                                index++;
                            }
                            lastName = name;
                            newSprite = null;
                            // The loop always ends, because index either reaches a sprite with a
                            // matching name or reaches Count, where a new sprite is added.
                            while (newSprite == null)
                            {
                                if (index >= selectedLayer.Count)
                                {
                                    newSprite = new Sprite(selectedLayer);
                                    newSprite.ItemName = name;
                                    LocalChange.Get(MyMovie).Undo.AddItem(selectedLayer, index, newSprite);
                                    selectedLayer.AddSprite(index, newSprite);
                                }
                                else
                                {
                                    // An existing sprite with the same item name at this position
                                    // is reused, so the pasted frames merge into it.
                                    if (selectedLayer[index].ItemName == name)
                                    {
                                        newSprite = selectedLayer[index];
                                    }
                                    else
                                    {
                                        index++;
                                    }
                                }
                            }
                            frameNode = child.FirstChild;
                            while (frameNode != null)
                            {
                                newFrame = new Frame(newSprite, frameNode);
                                newFrame.Time += addToTime;
                                if (newFrame.Time >= 0 && newSprite.HasFrame(newFrame.Time) == false)
                                {
                                    newSprite.AddFrame(newFrame);
                                    newSprite.Sort();
                                    int idx = 0;
                                    for (int x = 0; x < newSprite.Count; x++)
                                    {
                                        if (newSprite[x] == newFrame)
                                        {
                                            idx = x;
                                            break;
                                        }
                                    }

                                    LocalChange.Get(MyMovie).Undo.AddItem(newSprite, idx, newFrame);
                                    LocalChange.Get(MyMovie).SelectFrame(newFrame);
                                }
                                frameNode = frameNode.NextSibling;
                            }
                        }
                    }
                    child = child.NextSibling;
                }
            }
			catch
			{

			}
			// Any failure while parsing or adding ends the paste silently through the empty catch;
			// frames already added stay, and drawing is switched back on here.
			Rendering = true;
		}

		/// <summary>
		/// Picks the smallest number from 1 upward whose localized "Layer" name plus number is
		/// unused: with only Layer2 present the new layer is Layer1. The layer is inserted at index
		/// 0, recorded for undo first, and the movie is marked unsaved.
		/// </summary>
		public Layer AddLayer()
		{
            int i = 0;
            bool found = false;
            string addName = SolbeRia.Languages.Lang.Get("Layer");

			Layer l;

			do
			{
				found = false;
				i++;
                for (int j = 0; j < MyMovie.CurrentScene.LayerCount; j++)
                {
                    if (MyMovie.CurrentScene[j].Name == addName + i)
                    {
						found = true; break;
					}
				}
			} while (found != false);

            l = new Layer(MyMovie.CurrentScene);
			l.Name = addName + i;

			LocalChange.Get(MyMovie).Undo.AddItem(MyMovie.CurrentScene, 0, l);
            MyMovie.CurrentScene.AddLayer(0, l);
			LocalChange.Saved = false;
			return l;
		}

		/// <summary>
		/// r is the frame's cell in grid pixels, offset by 20. With Zoom 10, a viewport width of
		/// 300, NewTime 40 and HScroll at 0, r.Left is 420, which exceeds 300 - 10 - 10 = 280, so
		/// the scroll moves to r.Right - 300 + 10 and leaves one frame width of margin past the
		/// cell.
		/// </summary>
		public void ScrollToTime(ScrollPlus HScroll, int NewTime)
		{
            HCRectangle r = new HCRectangle(20 + Zoom * NewTime, 0, Zoom, 20);
			if (r.Left - HScroll.Value > MyScroll.Width - r.Width - Zoom)
			{
				HScroll.Value = r.Right - MyScroll.Width + Zoom;
			}
			else if (r.Right - HScroll.Value < Zoom)
				HScroll.Value = r.Left - Zoom;
		}

		/// <summary>
		/// Does nothing when no label row matches L; with Rename set, the found row also starts
		/// renaming.
		/// </summary>
		public void SelectLayer(Layer L, bool Rename)
		{
			for (int i = 0; i < MyLayers.Count; i++)
            {
				if (MyLayers[i].Layer == L)
				{
					MyLayers[i].Focus();
					if (Rename == false)
						break;
					MyLayers[i].StartRename();
					break;
				}
			}
		}

		public int TimeLineWidth
		{
			get { return MyLine.Width; }
		}

		/// <summary>
		/// Setting a negative value shows later times, because MyLine is shifted left inside the
		/// clipping viewport.
		/// </summary>
		public int TimeLineLeft
		{
			get { return MyLine.Left; }
			set { MyLine.Left = value; }
		}

		#region GlobalChange

        /// <summary>
        /// Repaints only when the changed selection belongs to the mode the current movie is in.
        /// </summary>
        private void GlobalChange_OnItemChanged(string Value1)
		{
			switch(Value1)
			{
				case "TimelineSelectedLayer":
					if (MyMovie != null && MyMovie.ChangeName == ISceneNames.Animation)
						Invalidate();
					break;

				case "MovieSelectedLayer":
					if (MyMovie != null && MyMovie.ChangeName == ISceneNames.Movie)
						Invalidate();
					break;

			}
		}

		/// <summary>
		/// Structural changes to layers or scenes rebuild every label through Refresh, while frame,
		/// item or sprite-name changes only repaint. Lock changes also rebuild, because Refresh
		/// copies each layer's Lock into its label and OnResize hides sprite rows of locked layers.
		/// </summary>
		private void GlobalChange_OnValueChanged(object Value1, string Value2)
		{
			if (Value1 is Layer)
			{
				switch(Value2)
				{
					case "AddItem":
					case "RemoveItem":
					case "Lock":
						Refresh();
						break;
				}
			}
			else if (Value1 is ISceneHolder || Value1 is Scene)
			{
				switch(Value2)
				{
					case "AddItem":
					case "RemoveItem":
					case "CurrentScene":
					case "MovieType":
						Refresh();
						break;
				}
			}
            else if (Value1 is ILibraryItem)
            {
                Invalidate();
            }
            else if (Value1 is ITimelineFrame)
            {
				switch (Value2)
				{
					case "Time":
						Invalidate();
						break;
				}
            }
			else if (Value1 is Sprite)
			{
				switch(Value2)
				{
					case "ItemName":
						Invalidate();
						break;
				}
			}
		}

		#endregion

		/// <summary>
		/// Runs only with a selected frame. Each selected sprite is duplicated at the top of its
		/// own layer, the copy's frame at the selected frame's time is selected, and the movie is
		/// then moved to the current time again.
		/// </summary>
		public void Duplicate()
		{
			if (LocalChange.Get(MyMovie).SelectedFrame != null)
			{
				Sprite[] sprites = LocalChange.Get(MyMovie).GetSelectedSprites(true);
				int time = 0;
				if (LocalChange.Get(MyMovie).SelectedFrame != null)
				{
					time = LocalChange.Get(MyMovie).SelectedFrame.Time;
				}
				else
				{
					time = LocalChange.Get(MyMovie).Time;
				}
                LocalChange.Get(MyMovie).SelectedFrame = null;
				for (int i = 0; i < sprites.Length; i++)
				{
					Sprite sprite = sprites[i];
					Sprite newSprite = sprite.Duplicate(sprite.Parent, false);
					LocalChange.Get(MyMovie).Undo.AddItem(sprite.Parent, 0, newSprite);
					sprite.Parent.AddSprite(0, newSprite);
					for (int x = 0; x < newSprite.Count; x++)
					{
						if (newSprite[x].Time == time)
						{
							LocalChange.Get(MyMovie).SelectFrame(newSprite[x]);
							break;
						}
					}
				}
				MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
			}
		}

		/// <summary>
		/// Each frame's index is found before removal so the undo entry records where it was; idx
		/// stays -1 when it is not found. Script frames are removed only when the scene has a
		/// Scripts list.
		/// </summary>
		public void DeleteFrame()
		{
			ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
            for (int j = 0; j < frames.Length; j++)
			{
				ITimelineFrame frame = frames[j];
				if (frame.IsScript)
				{
					if (MyMovie.CurrentScene.Scripts != null)
					{
						FrameScripts sc = MyMovie.CurrentScene.Scripts;
                        int idx = -1;
						for (int k = 0; k < sc.Count; k++)
						{
							if (sc[k] == frame)
							{
								idx = k;
								break;
							}
						}
						LocalChange.Get(MyMovie).Undo.RemoveItem(sc, idx, frame);
						sc.RemoveFrame((ScriptFrame)frame);
					}
				}
				else
				{
					Sprite sp = frame.Parent;
					int idx = -1;
					for (int k = 0; k < sp.Count; k++)
					{
						if (sp[k] == frame)
						{
							idx = k;
							break;
						}
					}
					LocalChange.Get(MyMovie).Undo.RemoveItem(sp, idx, frame);
					sp.RemoveFrame(frame);
				}
			}
            LocalChange.Get(MyMovie).SelectedFrame = null;
		}

		/// <summary>
		/// SelectedFrame must be non-null once the selected layer's row is reached, since its
		/// Parent is read there; the direction is passed to that sprite's row.
		/// </summary>
		public void MoveSprite(string Direction)
		{
            Layer selectedLayer = LocalChange.Get(MyMovie).SelectedLayer;
			for (int l = 0; l < MyLayers.Count; l++)
			{
				if (MyLayers[l].Layer == selectedLayer)
				{
					for (int i = 0; i < MyLayers[l].Count; i++)
					{
						if (MyLayers[l][i].Sprite == LocalChange.Get(MyMovie).SelectedFrame.Parent)
						{
							MyLayers[l][i].SpriteMover(Direction);
							break;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Every selected frame is checked before any frame moves. The move is cancelled if a frame
		/// is already at TimeLineMaxFrame - 1, or if the next later frame in its list sits directly
		/// after it. For example, a frame at 5 with a neighbour at 6 blocks the move even when that
		/// neighbour is also selected.
		/// </summary>
		public void IncreaseTime(ScrollPlus MyHScroll)
		{
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
				ITimelineFrame next = null;
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
				for (int j = 0; j < frames.Length; j++)
				{
					ITimelineFrame frame = frames[j];
				if (frame.Time >= CommonSettings.TimeLineMaxFrame - 1)
				{
					return;
				}
				next = null;
				if (frame.IsScript)
				{
					if (MyMovie.CurrentScene.Scripts != null)
					{
						for (int i = 0; i < MyMovie.CurrentScene.Scripts.Count; i++)
						{
							if (frame != MyMovie.CurrentScene.Scripts[i])
							{
								// The first later frame found in list order is treated as the
								// nearest one, which relies on the lists being kept sorted by
								// time.
								if (MyMovie.CurrentScene.Scripts[i].Time > frame.Time)
								{
									next = MyMovie.CurrentScene.Scripts[i];
									break;
								}
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < frame.Parent.Count; i++)
					{
						if (frame != frame.Parent[i])
						{
							if (frame.Parent[i].Time > frame.Time)
							{
								next = frame.Parent[i];
								break;
							}
						}
					}
				}
				if (next != null)
				{
					if (next.Time == frame.Time + 1)
					{
						return;
					}
				}
				}
				// The times of the whole selection are recorded as one undo step before any
				// frame is shifted.
				LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Time");
				ITimelineFrame sel = LocalChange.Get(MyMovie).SelectedFrame;
                for (int j = 0; j < frames.Length; j++)
                {
					// Only frames with UseTimeline set are shifted, although all selected frames
					// took part in the checks above.
					if (frames[j].UseTimeline)
						frames[j].Time++;
				}
				// The selection captured before the shift is applied again, then the grid is
				// redrawn and scrolled to keep the selected frame in view.
				LocalChange.Get(MyMovie).SelectFrame(sel);
				MyLine.Refresh();
				ScrollToTime(MyHScroll, LocalChange.Get(MyMovie).SelectedFrame.Time);
			}
		}

		/// <summary>
		/// Mirrors IncreaseTime: the move is cancelled if a frame is at time 0, or if the last
		/// earlier frame before it in list order sits at time - 1.
		/// </summary>
		public void DecreaseTime(ScrollPlus MyHScroll)
		{
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
				ITimelineFrame prev = null;
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
				for (int j = 0; j < frames.Length; j++)
				{
					ITimelineFrame frame = frames[j];
					if (frame.Time == 0)
					{
						return;
					}
					prev = null;
					if (frame.IsScript)
					{
						if (MyMovie.CurrentScene.Scripts != null)
						{
							for (int i = 0; i < MyMovie.CurrentScene.Scripts.Count; i++)
							{
								if (frame != MyMovie.CurrentScene.Scripts[i])
								{
									if (MyMovie.CurrentScene.Scripts[i].Time < frame.Time)
									{
										prev = MyMovie.CurrentScene.Scripts[i];
									}
								}
								else
								{
									break;
								}
							}
						}
					}
					else
					{
						for (int i = 0; i < frame.Parent.Count; i++)
						{
							if (frame != frame.Parent[i])
							{
								// For sprite frames, an earlier neighbour only counts when the
								// parent sprite uses the timeline.
								if (frame.Parent[i].Time < frame.Time && frame.Parent.UseTimeline)
								{
									prev = frame.Parent[i];
								}
							}
							else
							{
								break;
							}
						}
					}
					if (prev != null)
					{
						if (prev.Time == frame.Time - 1)
						{
							return;
						}
					}
				}
				LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Time");
				ITimelineFrame sel = LocalChange.Get(MyMovie).SelectedFrame;
                for (int j = 0; j < frames.Length; j++)
                {
					if (frames[j].UseTimeline)
						frames[j].Time--;
				}
				LocalChange.Get(MyMovie).SelectFrame(sel);
				MyLine.Refresh();
				ScrollToTime(MyHScroll, LocalChange.Get(MyMovie).SelectedFrame.Time);
			}
		}

		/// <summary>
		/// value must be non-null, since SceneCount is read from it. The first unlocked layer of
		/// the current scene becomes the selected layer, or null when there is none; the labels are
		/// repainted, not rebuilt.
		/// </summary>
		public ISceneHolder Movie
		{
			get { return MyMovie; }
			set
			{
				MyMovie = value;
				MyLine.Movie = value;
				if (MyMovie.SceneCount == 0)
				{
					LocalChange.Get(MyMovie).SelectedLayer = null;
				}
				else
				{
					bool l = false;
					for (int i = 0; i < MyMovie.CurrentScene.LayerCount; i++)
					{
						if (MyMovie.CurrentScene[i].Lock == false)
						{
                            LocalChange.Get(MyMovie).SelectedLayer = MyMovie.CurrentScene[i];
							l = true;
							break;
						}
					}
					if (l == false)
					{
						LocalChange.Get(MyMovie).SelectedLayer = null;
					}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Follows the parent's size so the control's width tracks the parent's width.
		/// </summary>
		protected override void OnParentChanged()
		{
			if (Parent != null)
			{
				Parent.SizeChanged += new VObject(Parent_SizeChanged);
			}
		}

		private void Parent_SizeChanged(object sender)
		{
			if (Parent != null)
			{
				int w = Parent.Width;
				// The width never drops below 400: with a parent 350 wide the control stays at
				// 400.
				if (w < 400)
				{
					w = 400;
				}
                Width = w;
			}
		}

		/// <summary>
		/// Does nothing until both a movie and a parent exist. Otherwise it unhooks and disposes
		/// every row control, rebuilds the rows from the current scene, then lays them out and
		/// redraws the grid.
		/// </summary>
		public override void Refresh()
		{
			if (MyMovie == null || Parent == null)
			{
				return;
			}
			if (MyScript != null)
			{
				MyScript.OnPasteFrames -= new VEmpty(MyLine_OnPasteFrames);
				Controls.Remove(MyScript);
				MyScript.Dispose();
				MyScript = null;
			}
            for (int i = MyLayers.Count - 1; i >= 0; i--)
            {
				// Always takes the last row, which is removed from MyLayers at the end of the
				// iteration, so the list empties from the back.
				TimelineLayer tl = MyLayers[MyLayers.Count - 1];

				tl.OnOpenChanged -= new VObject(L_OnOpenChanged);
				tl.OnPasteFrames -= new VEmpty(MyLine_OnPasteFrames);
				tl.OnDropLibraryItem -= new VObjectObject(L_OnDropLibraryItem);
				tl.GotFocus -= new VObject(Item_GotFocus);
				for (int j = 0; j < tl.Count; j++)
				{
					TimelineSprite ts = tl[j];
					ts.Index = j;
					ts.OnFramesChanged -= new VEmpty(S_OnFramesChanged);
					ts.OnPasteFrames -= new VEmpty(MyLine_OnPasteFrames);
					ts.OnEditSprite -= new VSprite(S_OnEditSprite);
					ts.OnDropLibraryItem -= new VObjectObject(S_OnDropLibraryItem);
					ts.GotFocus -= new VObject(Item_GotFocus);
					Controls.Remove(ts);
					ts.Dispose();
				}
                MyLayers.Remove(tl);
				Controls.Remove(tl);
				tl.Dispose();
			}
			MyLayers.Clear();
			if (MyMovie.CurrentScene != null)
			{
                // The script row exists only for movies that are not animations.
                if (MyMovie.IsAnimation == false)
                {
                    MyScript = new TimelineScript(MyMovie);
                    Controls.Add(MyScript);
                    MyScript.OnPasteFrames += new VEmpty(MyLine_OnPasteFrames);
                }
				for (int j = 0; j < MyMovie.CurrentScene.LayerCount; j++)
				{
					TimelineLayer tl = new TimelineLayer(MyMovie);
					tl.Layer = MyMovie.CurrentScene[j];
					tl.Text = tl.Layer.Name;
					tl.Lock = tl.Layer.Lock;
					tl.Open = tl.Layer.Open;
					tl.OnOpenChanged += new VObject(L_OnOpenChanged);
					tl.OnPasteFrames += new VEmpty(MyLine_OnPasteFrames);
					tl.OnDropLibraryItem += new VObjectObject(L_OnDropLibraryItem);
					tl.GotFocus += new VObject(Item_GotFocus);
					tl.Index = j;
					MyLayers.Add(tl);
					Controls.Add(tl);

					for (int i = 0; i < MyMovie.CurrentScene[j].Count; i++)
					{
						TimelineSprite item = new TimelineSprite(MyMovie, MyMovie.CurrentScene[j][i]);
						item.Text =  item.Sprite.ItemName;
						item.Index = i;
						item.OnFramesChanged += new VEmpty(S_OnFramesChanged);
						item.OnPasteFrames += new VEmpty(MyLine_OnPasteFrames);
						item.OnEditSprite += new VSprite(S_OnEditSprite);
						item.OnDropLibraryItem += new VObjectObject(S_OnDropLibraryItem);
						item.GotFocus += new VObject(Item_GotFocus);
						tl.Add(item);
						Controls.Add(item);
					}
                }
            }

			OnResize();

			MyLine.Refresh();
		}

		private void L_OnDropLibraryItem(object Value1, object Value2)
		{
			if (OnDropLibraryItem != null)
			{
				OnDropLibraryItem(Value1, Value2);
			}
		}

		private void S_OnDropLibraryItem(object Value1, object Value2)
		{
			if (OnDropLibraryItem != null)
			{
				OnDropLibraryItem(Value1, Value2);
			}
		}

		private void S_OnEditSprite(Sprite NewSprite)
		{
			if (OnEditSprite != null)
				OnEditSprite(NewSprite);
		}

		/// <summary>
		/// Reports the row that received focus through OnShow.
		/// </summary>
		private void Item_GotFocus(object sender)
		{
			if (OnShow != null)
				OnShow((HCControl)sender);
		}

		/// <summary>
		/// Opening or closing a layer changes which rows are visible, so both the layout and the
		/// grid are redone.
		/// </summary>
		private void L_OnOpenChanged(object Value)
		{
			OnResize();
			MyLine.Refresh();
		}

		private void S_OnFramesChanged()
		{
			MyLine.Refresh();
		}

		/// <summary>
		/// Rows are stacked from the top: the script row and each sprite row take
		/// TimelineItemHeight, and each layer row takes TimelineSmallItemHeight. Sprite rows show
		/// only for open, unlocked layers, so a script row plus one open layer with two sprites
		/// gives three item heights plus one small height.
		/// </summary>
		protected override void OnResize()
		{
			MyScroll.Bounds = new HCRectangle(LabelWidth, 0, Width - LabelWidth, Height);
            int y = 0;
            if (MyScript != null)
			{
				MyScript.Bounds = new HCRectangle(0, y, LabelWidth, ArtTools.TimelineItemHeight);
				y += ArtTools.TimelineItemHeight;
			}
			for (int i = 0; i < MyLayers.Count; i++)
			{
				MyLayers[i].Bounds = new HCRectangle(0, y, LabelWidth, ArtTools.TimelineSmallItemHeight);
				y += ArtTools.TimelineSmallItemHeight;

				for (int j = 0; j < MyLayers[i].Count; j++)
				{
					if (MyLayers[i].Open && !MyLayers[i].Lock)
					{
						MyLayers[i][j].Bounds = new HCRectangle(0, y, LabelWidth, ArtTools.TimelineItemHeight);
						MyLayers[i][j].Visible = true;
						y += ArtTools.TimelineItemHeight;
					}
					else
					{
						MyLayers[i][j].Visible = false;
					}
				}
			}
            // The control's height is set to the total of the stacked rows.
            if (Height != y)
            {
                Height = y;
            }
		}

		public event VEmpty OnScrollToTime;
		public event VEmpty OnScrollWidthChanged;
		public event VInt OnScroll;
		public event VControl OnShow;
		public event VSprite OnEditSprite;
		public event VEmpty OnEditFrame;
		public event VObjectObject OnDropLibraryItem;

		/// <summary>
		/// Width of the label column; the viewport starts at this x position.
		/// </summary>
		private int LabelWidth = 225;

        /// <summary>
        /// Holds one row per scene layer, in scene order, and is rebuilt by each Refresh.
        /// </summary>
        List<TimelineLayer> MyLayers = new List<TimelineLayer>();

		ControlNoSelect MyScroll = new ControlNoSelect();
		TimeLine MyLine = new TimeLine();
		ISceneHolder MyMovie;
		/// <summary>
		/// Null until Refresh runs for a movie that is not an animation.
		/// </summary>
		TimelineScript MyScript;
	}
}
