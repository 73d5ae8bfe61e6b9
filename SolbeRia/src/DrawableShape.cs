/*
 * Wraps one Symbols value and draws it with a fixed brush, ignoring the style the IDrawable
 * overloads receive: blue normally, white when the bool overload gets Over as true. Parse reuses
 * Drawable's name table and rewraps symbol results as shapes.
 */
namespace SolbeRia.Art
{
    public struct DrawableShape : IDrawable
    {
        Symbols MySymbol;

        public DrawableShape(Symbols NewSymbol)
        {
            MySymbol = NewSymbol;
        }

        /// <summary>
        /// Looks the symbol up on every call; the struct caches nothing.
        /// </summary>
        public SymbolCategories Category => SymbolHelper.Get(MySymbol).Category;

        public void Draw(HCGraphics Canvas, HCRectangle Box, IconDrawStyle Style)
        {
            if (MySymbol != Symbols.None)
            {
                SymbolHelper.Get(MySymbol).Draw(Canvas, IconColors.BlueBrush, Box);
            }
        }

        public void Draw(HCGraphics Canvas, HCRectangleD Box, IconDrawStyle Style)
        {
            if (MySymbol != Symbols.None)
            {
                SymbolHelper.Get(MySymbol).Draw(Canvas, IconColors.BlueBrush, Box);
            }
        }

        public void Draw(HCGraphics Canvas, HCRectangle Box, bool Over)
        {
            if (MySymbol != Symbols.None)
            {
                IVSymbol MyImage = SymbolHelper.Get(MySymbol);
                if (Over)
                {
                    MyImage.Draw(Canvas, HCBrush.White, Box);
                }
                else
                {
                    MyImage.Draw(Canvas, IconColors.BlueBrush, Box);
                }
            }
        }

        public bool IsFolder => MySymbol == Symbols.Folder || MySymbol == Symbols.FolderO || MySymbol == Symbols.FolderOpen || MySymbol == Symbols.FolderOpenO;

        public bool IsNone => (MySymbol == Symbols.None);

        public static IDrawable Parse(string Name)
        {
            // Returns Drawable.None directly rather than a shape wrapping Symbols.None.
            if (string.IsNullOrEmpty(Name)) return Drawable.None;

            IDrawable MyBase = Drawable.Parse(Name);

            // Only results that are IVSymbol become shapes; icons and None come back unchanged
            // from Drawable.Parse.
            if (MyBase is IVSymbol)
            {
                return new DrawableShape(((IVSymbol)MyBase).Name);
            }

            return MyBase;
        }

        public override string ToString()
        {
            // Gives the Symbols name, the same kind of key that Parse looks up.
            return MySymbol.ToString();
        }
    }
}
