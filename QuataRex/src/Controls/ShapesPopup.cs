using System;
using System.Linq;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.Controls
{
	/// <summary>
	/// Displays a browsable popup of shapes that can be selected.
	/// </summary>
	public class ShapesPopup : PopupMenuGrid
	{
		/// <summary>
		/// The constructor
		/// </summary>
		public ShapesPopup()
		{
			// One title for each category, then every shape in that category; shapes are walked
			// again for every category.
			Array cats= Enum.GetValues(typeof(SymbolCategories));
			// A symbol with second names is offered once.
			Array shapes= Enum.GetValues(typeof(Symbols)).Cast<Symbols>().Distinct().ToArray();
			int count= cats.Length;
			for (int i = 0; i < count; i++)
			{
				this.AddTitle(new HCMenuGridTitle("~SymbolCat" + ((SymbolCategories)cats.GetValue(i)).ToString()));
				int lenc = shapes.Length;
				for (int j = 0; j < lenc; j++)
				{
					// These three symbols are never offered in the grid.
					if ((Symbols)shapes.GetValue(j) != Symbols.SelectionMarquee && (Symbols)shapes.GetValue(j) != Symbols.OBracket && (Symbols)shapes.GetValue(j) != Symbols.CBracket)
					{
						// A shape is built just to read its category, so building one for each
						// symbol must stay cheap.
						DrawableShape sc= new DrawableShape((Symbols)shapes.GetValue(j));
						if (sc.Category == (SymbolCategories)cats.GetValue(i))
							this.AddItem(new HCMenuGridItem(((Symbols)shapes.GetValue(j)).ToString(), sc, new VObjectString(this.OnMenuPress)));
					}
				}
			}
		}

		/// <summary>
		/// Selection does nothing here.
		/// </summary>
		private void OnMenuPress(object Sender, string NewId)
		{
		}
	}
}
