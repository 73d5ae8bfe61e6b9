/*
 * Lays out four EditPanels in a two-by-two grid with three draggable splitters: one vertical
 * between the columns and one horizontal in each column. Order maps grid slots (0 top-left, 1
 * top-right, 2 bottom-left, 3 bottom-right) to the letters A to D of the panels passed to
 * SetControls, while COrder and EOrder hold each slot's panel and empty flag. Splitter drags
 * update three size fractions and lay out again through OnResize, and the end of a drag saves
 * them. Dropping one panel onto another swaps their slots and saves the new order. All saved
 * values are keyed by the manager's name and read back by the constructors.
 */
using System;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	public class PanelManager : HCControl
	{
		string MyName;
		/// <summary>
		/// Fractions of the control's size, clamped to 0.1 to 0.9 by the drag handlers: the split
		/// height of the left column, of the right column, and the column boundary as a share of
		/// the width.
		/// </summary>
		double MyTopLeftHeight;
		double MyTopRightHeight;
		double MyLeftWidth;
        Split VSplit = new Split();
        Split HSplitLeft = new Split();
        Split HSplitRight = new Split();
        /// <summary>
        /// Letter of the panel shown in each slot; a saved order replaces this default.
        /// </summary>
        string[] Order = new string[4] { "A", "B", "C", "D" };
        EditPanel[] COrder = new EditPanel[4];
        /// <summary>
        /// True where a slot holds a blank placeholder instead of a supplied panel; Arrange and
        /// OnResize hide splitters and collapse space for these slots.
        /// </summary>
        bool[] EOrder = new bool[4];

        /// <summary>
        /// LeftWidth is the default column fraction, used only when no width has been saved under
        /// this name.
        /// </summary>
        public PanelManager(string NewName, double LeftWidth)
        {
            MyName = NewName;
            Controls.Add(VSplit);
            Controls.Add(HSplitLeft);
            Controls.Add(HSplitRight);
			MyTopLeftHeight = SoftwareSettings.GetDouble(NewName + "SplitVLeft", 0.25);
			MyTopRightHeight = SoftwareSettings.GetDouble(NewName + "SplitVRight", 0.25);
			MyLeftWidth = SoftwareSettings.GetDouble(NewName + "SplitH", LeftWidth);
			string Pos = SoftwareSettings.GetString(NewName + "Order", "A,B,C,D");
			// Only a seven-character value is used, as in "C,A,B,D", which splits on commas into
			// four one-letter entries; other values keep the default order.
			if (!string.IsNullOrEmpty(Pos) && Pos.Length == 7)
			{
				Order = Pos.Split(new char[] { ',' });
			}
            VSplit.OnMove += new VPoint(VSplit_OnMove);
            HSplitLeft.OnMove += new VPoint(HSplitLeft_OnMove);
            HSplitRight.OnMove += new VPoint(HSplitRight_OnMove);
            VSplit.OnComplete += new VEmpty(Split_OnComplete);
            HSplitLeft.OnComplete += new VEmpty(Split_OnComplete);
            HSplitRight.OnComplete += new VEmpty(Split_OnComplete);
        }

		/// <summary>The main movie tab's panels, saved under the name "Animator".</summary>
		public PanelManager() : this("Animator")
		{
		}

		/// <summary>
		/// Same as the two-argument constructor with a default column fraction of 0.8.
		/// </summary>
		public PanelManager(string NewName)
		{
			MyName = NewName;
			Controls.Add(VSplit);
			Controls.Add(HSplitLeft);
			Controls.Add(HSplitRight);
			MyTopLeftHeight = SoftwareSettings.GetDouble(NewName + "SplitVLeft", 0.25);
			MyTopRightHeight = SoftwareSettings.GetDouble(NewName + "SplitVRight", 0.25);
            MyLeftWidth = SoftwareSettings.GetDouble(NewName + "SplitH", 0.8);
			string Pos = SoftwareSettings.GetString(NewName + "Order", "A,B,C,D");
			if (!string.IsNullOrEmpty(Pos) && Pos.Length == 7)
			{
				Order = Pos.Split(new char[] { ',' });
			}
			VSplit.OnMove += new VPoint(VSplit_OnMove);
			HSplitLeft.OnMove += new VPoint(HSplitLeft_OnMove);
			HSplitRight.OnMove += new VPoint(HSplitRight_OnMove);
			VSplit.OnComplete += new VEmpty(Split_OnComplete);
			HSplitLeft.OnComplete += new VEmpty(Split_OnComplete);
			HSplitRight.OnComplete += new VEmpty(Split_OnComplete);
		}

		public string Name
		{
			get { return MyName; }
		}

        public void SetControls(EditPanel ControlA, EditPanel ControlB, EditPanel ControlC, EditPanel ControlD)
        {
			bool[] Empty = new bool[4];
            // A null argument is replaced by a blank EditPanel and flagged empty, so the slot that
            // names it still gets a panel.
            if (ControlA == null)
            {
                ControlA = new EditPanel();
                Empty[0] = true;
            }
            else
            {
                Empty[0] = false;
            }
            if (ControlB == null)
            {
                ControlB = new EditPanel();
				Empty[1] = true;
            }
            else
            {
                Empty[1] = false;
			}
            if (ControlC == null)
            {
                ControlC = new EditPanel();
				Empty[2] = true;
            }
            else
            {
                Empty[2] = false;
			}
            if (ControlD == null)
            {
                ControlD = new EditPanel();
				Empty[3] = true;
            }
            else
            {
                Empty[3] = false;
			}
			// Each slot takes the panel whose letter Order holds; with Order = {"C","A","B","D"},
			// slot 0 (top-left) shows ControlC and carries its empty flag.
			switch (Order[0])
			{
				case "A":
					COrder[0] = ControlA;
					EOrder[0] = Empty[0];
					break;
				case "B":
					COrder[0] = ControlB;
					EOrder[0] = Empty[1];
					break;
				case "C":
					COrder[0] = ControlC;
					EOrder[0] = Empty[2];
					break;
				case "D":
					COrder[0] = ControlD;
					EOrder[0] = Empty[3];
					break;
			}
			switch (Order[1])
			{
				case "A":
					COrder[1] = ControlA;
					EOrder[1] = Empty[0];
					break;
				case "B":
					COrder[1] = ControlB;
					EOrder[1] = Empty[1];
					break;
				case "C":
					COrder[1] = ControlC;
					EOrder[1] = Empty[2];
					break;
				case "D":
					COrder[1] = ControlD;
					EOrder[1] = Empty[3];
					break;
			}
			switch (Order[2])
			{
				case "A":
					COrder[2] = ControlA;
					EOrder[2] = Empty[0];
					break;
				case "B":
					COrder[2] = ControlB;
					EOrder[2] = Empty[1];
					break;
				case "C":
					COrder[2] = ControlC;
					EOrder[2] = Empty[2];
					break;
				case "D":
					COrder[2] = ControlD;
					EOrder[2] = Empty[3];
					break;
			}
			switch (Order[3])
			{
				case "A":
					COrder[3] = ControlA;
					EOrder[3] = Empty[0];
					break;
				case "B":
					COrder[3] = ControlB;
					EOrder[3] = Empty[1];
					break;
				case "C":
					COrder[3] = ControlC;
					EOrder[3] = Empty[2];
					break;
				case "D":
					COrder[3] = ControlD;
					EOrder[3] = Empty[3];
					break;
			}
            // Panels are enabled for drag and drop, hooked to DoSwapPanel and added as children in
            // slot order; Arrange then sets splitter visibility from the empty flags.
            if (COrder[0] != null)
            {
                COrder[0].AllowDrag = true;
                COrder[0].AllowDrop = true;
                COrder[0].SwapPanel += new VObjectObject(DoSwapPanel);
                Controls.Add(COrder[0]);
            }
            if (COrder[1] != null)
            {
                COrder[1].AllowDrag = true;
                COrder[1].AllowDrop = true;
                COrder[1].SwapPanel += new VObjectObject(DoSwapPanel);
                Controls.Add(COrder[1]);
            }
            if (COrder[2] != null)
            {
                COrder[2].AllowDrag = true;
                COrder[2].AllowDrop = true;
                COrder[2].SwapPanel += new VObjectObject(DoSwapPanel);
                Controls.Add(COrder[2]);
            }
            if (COrder[3] != null)
            {
                COrder[3].AllowDrag = true;
                COrder[3].AllowDrop = true;
                COrder[3].SwapPanel += new VObjectObject(DoSwapPanel);
                Controls.Add(COrder[3]);
            }
			Arrange();
		}

		private void DoSwapPanel(object Value1, object Value2)
		{
            // A panel that matches none of slots 1 to 3 counts as slot 0; equal slots leave
            // everything unchanged.
            int Src = 0;
            int Dst = 0;
			if (Value1 == COrder[1])
			{
				Src = 1;
			}
			if (Value1 == COrder[2])
			{
				Src = 2;
			}
			if (Value1 == COrder[3])
			{
				Src = 3;
			}
			if (Value2 == COrder[1])
			{
				Dst = 1;
			}
			if (Value2 == COrder[2])
			{
				Dst = 2;
			}
			if (Value2 == COrder[3])
			{
				Dst = 3;
			}

			if (Src != Dst)
			{
				// Letter, panel and empty flag are swapped together so the three arrays stay
				// aligned per slot.
				string temp = Order[Src];
				EditPanel temp2 = COrder[Src];
				bool temp3 = EOrder[Src];

				Order[Src] = Order[Dst];
				COrder[Src] = COrder[Dst];
				EOrder[Src] = EOrder[Dst];

				Order[Dst] = temp;
				COrder[Dst] = temp2;
				EOrder[Dst] = temp3;

				OnResize();

				// Removing and re-adding all panels puts the child list back in slot order.
				for (int i = 0; i < 4; i++)
				{
					if (COrder[i] != null)
					{
						Controls.Remove(COrder[i]);
					}
				}
				for (int i = 0; i < 4; i++)
				{
					if (COrder[i] != null)
					{
						Controls.Add(COrder[i]);
					}
				}

				// The new order is saved at once, e.g. "B,A,C,D" after swapping the top two
				// panels, and is read back by the constructor.
				SoftwareSettings.SetString(MyName + "Order", string.Join(",", Order));
				SoftwareSettings.Save();

				Arrange();
				OnResize();
			}
		}

        private void VSplit_OnMove(HCPoint Value)
        {
            Rendering = false;
            // Value.X is the drag offset from the splitter's centre; with Width 1000 and a 6-wide
            // VSplit at Left 797, a drag of +50 gives 850 and a fraction of 0.85.
            int VSplitLeft = VSplit.Left + VSplit.Width / 2 + Value.X;
            MyLeftWidth = (double)(VSplitLeft - 0) / Width;
            if (MyLeftWidth < 0.1)
            {
                MyLeftWidth = 0.1;
            }
            if (MyLeftWidth > 0.9)
            {
                MyLeftWidth = 0.9;
            }
            OnResize();
            Rendering = true;
		}

		/// <summary>
		/// Runs at the end of any splitter drag and saves all three fractions together rather than
		/// on each move.
		/// </summary>
		private void Split_OnComplete()
		{
			SoftwareSettings.SetDouble(MyName + "SplitVLeft", MyTopLeftHeight);
			SoftwareSettings.SetDouble(MyName + "SplitVRight", MyTopRightHeight);
			SoftwareSettings.SetDouble(MyName + "SplitH", MyLeftWidth);
			SoftwareSettings.Save();
		}

        private void HSplitLeft_OnMove(HCPoint Value)
        {
            // Same calculation as VSplit_OnMove, using Y and Height, for the left column's split.
            int HSplitTop = HSplitLeft.Top + HSplitLeft.Height / 2 + Value.Y;
            MyTopLeftHeight = (double)(HSplitTop - 0) / Height;
            if (MyTopLeftHeight < 0.1)
            {
                MyTopLeftHeight = 0.1;
            }
            if (MyTopLeftHeight > 0.9)
            {
                MyTopLeftHeight = 0.9;
            }
            OnResize();
        }

        private void HSplitRight_OnMove(HCPoint Value)
        {
            Rendering = false;
            int HSplitTop = HSplitRight.Top + HSplitRight.Height / 2 + Value.Y;
            MyTopRightHeight = (double)(HSplitTop - 0) / Height;
            if (MyTopRightHeight < 0.1)
            {
                MyTopRightHeight = 0.1;
            }
            if (MyTopRightHeight > 0.9)
            {
                MyTopRightHeight = 0.9;
            }
            OnResize();
            Rendering = true;
		}

		/// <summary>
		/// A column's horizontal splitter is hidden when either of its panels is empty, and the
		/// vertical splitter when both panels of one column are empty.
		/// </summary>
		private void Arrange()
		{
			if (EOrder[0] == true || EOrder[2] == true)
			{
				HSplitLeft.Visible = false;
			}
			else
			{
				HSplitLeft.Visible = true;
			}
			if (EOrder[1] == true || EOrder[3] == true)
			{
				HSplitRight.Visible = false;
			}
			else
			{
				HSplitRight.Visible = true;
			}
			if ((EOrder[0] == true && EOrder[2] == true) || (EOrder[1] == true && EOrder[3] == true))
			{
				VSplit.Visible = false;
			}
			else
			{
				VSplit.Visible = true;
			}
		}

		protected override void OnResize()
        {
            // Layout is skipped until the control has a positive size.
            if (Width > 0 && Height > 0)
            {
                Rendering = false;
                int t, bo, l;
                // Pixel positions from the fractions, truncated: t and bo are the split lines of
                // the left and right column, l the column boundary.
                t = (int)(Height * MyTopLeftHeight);
                bo = (int)(Height * MyTopRightHeight);
                l = (int)(Width * MyLeftWidth);
                EditPanel tol = COrder[0];
                EditPanel tor = COrder[1];
                EditPanel bol = COrder[2];
                EditPanel bor = COrder[3];
				// w2 is half a splitter; th, bh and lh are the gaps each panel keeps on either
				// side of a splitter, set to 0 where Arrange hides it.
				int w2 = ArtTools.SplitWidth / 2;
				int th = w2, bh = w2, lh = w2;
				
				// With one left panel empty the other takes nearly the whole column: an empty top
				// gives t = 2, an empty bottom t = Height - 2, and with both empty t keeps its
				// fraction.
				if (EOrder[0] == true || EOrder[2] == true)
				{
					th = 0;
					if (EOrder[0] == true && EOrder[2] == false)
					{
						t = 2;
					}
					if (EOrder[2] == true && EOrder[0] == false)
					{
						t = Height - 2;
					}
				}
				if (EOrder[1] == true || EOrder[3] == true)
				{
					bh = 0;
					if (EOrder[1] == true && EOrder[3] == false)
					{
						bo = 2;
					}
					if (EOrder[3] == true && EOrder[1] == false)
					{
						bo = Height - 2;
					}
				}
				// A fully empty left column shrinks to 2 pixels unless the right column is empty
				// too; a fully empty right column beside a filled left one gives l = Width - 2; if
				// both columns are fully empty, l keeps its fraction.
				if ((EOrder[0] == true && EOrder[2] == true) || (EOrder[1] == true && EOrder[3] == true))
				{
					lh = 0;
					if (EOrder[0] == true && EOrder[2] == true)
					{
						if ((EOrder[1] == false || EOrder[3] == false))
						{
							l = 2;
						}
					}
					if ((EOrder[0] == false || EOrder[2] == false))
					{
						if (EOrder[1] == true && EOrder[3] == true)
						{
							l = Width - 2;
						}
					}
				}

				if (tol != null)
				{
					// Worked case: Height 600, fraction 0.25 and splitter width 6 give t = 150 and
					// w2 = 3, so the top-left panel is 147 high and the bottom-left one starts at
					// 153 with height 447.
					tol.Bounds = new HCRectangle(0, 0, l - lh, t - th);
				}
				if (tor != null)
				{
					tor.Bounds = new HCRectangle(l + lh, 0, Width - l - lh, bo - bh);
				}
				if (bol != null)
				{
					bol.Bounds = new HCRectangle(0, t + th, l - lh, Height - t - th);
				}
				if (bor != null)
				{
					bor.Bounds = new HCRectangle(l + lh, bo + bh, Width - l - lh, Height - bo - bh);
				}

				// Each splitter is centred on its line; the horizontal ones span only their own
				// column, the left from 0 to l - w2 and the right from l + w2 to the right edge.
				VSplit.Bounds = new HCRectangle(l - w2, 0, ArtTools.SplitWidth, Height);
				HSplitLeft.Bounds = new HCRectangle(0, t - w2, l - w2, ArtTools.SplitWidth);
				HSplitRight.Bounds = new HCRectangle(0 + l + w2, bo - w2, Width - l - w2, ArtTools.SplitWidth);
                Rendering = true;
            }
        }
	}
}
