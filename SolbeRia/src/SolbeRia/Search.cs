/*
 * A search field with a search button and, when built with TextSearch, previous and next buttons
 * and an index/total counter. Enter, the button or RunSearch ask the OnSearch handler for the
 * match count, then raise OnShowSearch with index 1. The arrow buttons step that index with
 * wraparound and raise it again. Sending the same text again steps to the next match instead of
 * searching anew. A localized placeholder stays in the field until it first gets focus.
 */
using System.Media;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace SolbeRia
{
	class Search : HCControl
	{
		public event IntObjectString OnSearch;

		HCTextBox MyText = new HCTextBox();
		HCButton MySearch = new HCButton();

		HCButton MyPrevious;
		HCButton MyNext;
		int MyIndex;
		int MyTotal;
		string MyLastSearchText;

		/// <summary>
		/// True while the placeholder is shown; after the first focus clears it, language changes
		/// no longer overwrite the text.
		/// </summary>
		bool IsWaiting = true;

		public event VObjectInt OnShowSearch;

		public Search(bool TextSearch) {

			Controls.Add(MyText);
			MyText.AllowClear = true;

			Controls.Add(MySearch);
			if (TextSearch) {
				MyNext = new HCButton();
				MyPrevious = new HCButton();
				Controls.Add(MyPrevious);
				Controls.Add(MyNext);
				MyPrevious.Arrangement = ButtonArrangements.Symbol;
				MyNext.Arrangement = ButtonArrangements.Symbol;
				MyNext.Icon = new Drawable(Symbols.CaretRight);
				MyPrevious.Icon = new Drawable(Symbols.CaretLeft);
				MyPrevious.Enabled = false;
				MyNext.Enabled = false;
				MyPrevious.Click += MyPrevious_Click;
				MyNext.Click += MyNext_Click;
			}
			
			MySearch.Arrangement = ButtonArrangements.Symbol;
			MySearch.Icon = new Drawable(Symbols.Search);
			MySearch.Click += MySearch_Click;
			MyText.OnEnterPressed += MyText_OnEnterPressed;
			MyText.Text = Lang.Get("Search");
			MyText.GotFocus += MyText_GotFocus;
			CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
			Size = new HCSize(300, ArtTools.PropertyMediumHeight);
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
		}

		public override bool OnDoubleClick() {
			return true;
		}

		/// <summary>
		/// Sets the text and runs it as if Enter were pressed, so a query equal to the last one
		/// steps to the next match.
		/// </summary>
		public void RunSearch(string Query) {
			MyText.Text = Query;
			MyText.SelectAll();
			MyText_OnEnterPressed(null);
		}

		void Art_OnInterfaceSizeChanged() {
			Size = new HCSize(300, ArtTools.PropertyMediumHeight);
		}

		void MyText_GotFocus(object sender) {
			if (IsWaiting) {
				IsWaiting = false;
				MyText.Text = "";
			}
		}

		/// <summary>
		/// Hides the base Focus to target the text box; callers holding an HCControl reference
		/// reach the base method instead.
		/// </summary>
		public new void Focus() {
			MyText.Focus();
		}

		void CyratroSettings_OnLanguageChanged() {
			if (IsWaiting) {
				MyText.Text = Lang.Get("Search");
			}
		}

		void MySearch_Click(object Value) {
			MyText_OnEnterPressed(null);
		}

		public override void OnMouseDown(HCMouseEvent e) {
			MyText.Focus();
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Wraps to the first match after the last, e.g. total 3 and index 3 give 1; Previous wraps
		/// the other way.
		/// </summary>
		void MyNext_Click(object Value) {
			Rendering = false;
			MyIndex ++;
			if (MyIndex > MyTotal) {
				MyIndex = 1;
			}
			Invalidate();
			ShowSearch(MyIndex);
			Rendering = true;
		}
		void MyPrevious_Click(object Value) {
			Rendering = false;
			MyIndex --;
			if (MyIndex <1) {
				MyIndex = MyTotal;
			}
			Invalidate();
			ShowSearch(MyIndex);
			Rendering = true;
		}


		void MyText_OnEnterPressed(object Value) {
			Tools.WriteLine(MyLastSearchText + " " + MyText.Text);
			// MyLastSearchText starts null, so the first submit always searches; repeating a
			// search with no matches does nothing.
			if (MyNext!=null && MyLastSearchText == MyText.Text) {
				if (MyTotal > 0) {
					MyNext_Click(MyNext);
				}
				return;
			}

			if (OnSearch != null) {
				// The handler returns the number of matches; zero leaves the index at 0 and plays
				// the system Hand sound.
				MyTotal = OnSearch(this, MyText.Text);
				if (MyTotal > 0) {
					MyIndex = 1;
				} else {
					MyIndex = 0;
					SystemSounds.Hand.Play();
				}
			} else {
				MyTotal = 0;
				MyIndex = 0;
			}

			Rendering = false;
			if (MyPrevious != null) {
				MyPrevious.Enabled = MyTotal > 0;
				MyNext.Enabled = MyTotal > 0;
			}
			Invalidate();
			MyLastSearchText = MyText.Text;
			// Only a search with matches shows its first match.
			if (MyIndex == 1) {
				ShowSearch(MyIndex);
			}
			Rendering = true;
		}

		private void ShowSearch(int NewIndex) {
			// Only the variant with arrow buttons reports positions.
			if (MyNext != null) {
				if (OnShowSearch != null) {
					OnShowSearch(this, NewIndex);
				}
			}
		}

		public void NextSearch() {
			if (MyNext!=null && MyNext.Enabled) {
				MyNext_Click(MyNext);
			}
		}

		protected override void OnResize() {
			// Buttons are squares of Height - 2, e.g. Width 300 and Height 22 put Next at 280,
			// Previous at 230 and Search at 206, with the text spanning 4..203 and 250..280 left
			// for the counter drawn in OnRender.
			int aux = Height-2;
			if (MyNext != null) {

				MyNext.Bounds = new HCRectangle(Width - aux, 1, aux, aux);
				MySearch.Bounds = new HCRectangle(Width - (int)((aux * 4.5)) - 4, 1, aux, aux);
				MyPrevious.Bounds = new HCRectangle(Width - (int)((aux * 3.5)), 1, aux, aux);
				MyText.Bounds = new HCRectangle(4, 1, Width - 11 - (int)((aux * 4.5)), aux);
			} else {
				MySearch.Bounds = new HCRectangle(Width - aux-2, 1, aux, aux);
				MyText.Bounds = new HCRectangle(4, 1, Width - 13 - aux, aux);
			}
			
		}

		public override void OnRender(HCEvent e) {
			if (MyNext != null) {
				int aux = Height - 2;
				// The counter is drawn dimmed when there are no matches.
				if (MyTotal > 0) {
					ArtTools.DrawTextInCenter(e.Graphics, MyIndex + "/" + MyTotal, ArtTools.TextHeight,
						ArtColors.TextBrush, new HCRectangle(Width - (int)(aux * 2.5), 1, (int)(aux * 1.5), aux));
				} else {
					ArtTools.DrawTextInCenter(e.Graphics, MyIndex + "/" + MyTotal, ArtTools.TextHeight,
						ArtColors.DisabledTextBrush, new HCRectangle(Width - (int)(aux * 2.5), 1, (int)(aux * 1.5), aux));
				}
			}
			base.OnRender(e);
		}
	}
}
