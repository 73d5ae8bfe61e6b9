/*
 * Wraps an Icons or Symbols value as an IDrawable and passes drawing to the matching helper,
 * checking the icon first. Parse maps a name to a drawable through a static table built once from
 * both enums' names, returning the shared None for empty or unknown names. GetImage renders any
 * such drawable into a new bitmap through Draw.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art
{
    public struct Drawable : IDrawable
    {
        public static IDrawable None => MyNone;
        /// <summary>
        /// Shared instance with both fields at None, so drawing it paints nothing and IsNone is
        /// true.
        /// </summary>
        static IDrawable MyNone = new Drawable(Icons.None);

        Icons MyIcon;
        Symbols MySymbol;

        /// <summary>
        /// Takes no image from the string: it only logs it and leaves both fields at None, so the
        /// result behaves like None.
        /// </summary>
        public Drawable(string NewImage)
        {
            Console.WriteLine("Unknown Drawable " + NewImage);
            MySymbol = Symbols.None;
            MyIcon = Icons.None;
        }

        public Drawable(Icons NewIcon)
        {
            MyIcon = NewIcon;
            MySymbol = Symbols.None;
        }

        public Drawable(Symbols NewSymbol)
        {
            MySymbol = NewSymbol;
            MyIcon = Icons.None;
        }

        public void Draw(HCGraphics Canvas, HCRectangle Box, IconDrawStyle Style)
        {
            // The icon wins over the symbol; when both are None nothing is drawn.
            if (MyIcon != Icons.None)
            {
                IconHelper.Get(MyIcon).Draw(Canvas, Box, Style);
            }
            else if (MySymbol != Symbols.None)
            {
                SymbolHelper.Get(MySymbol).Draw(Canvas, Box, Style);
            }
        }

        public void Draw(HCGraphics Canvas, HCRectangleD Box, IconDrawStyle Style)
        {
            if (MyIcon != Icons.None)
            {
                IconHelper.Get(MyIcon).Draw(Canvas, Box, Style);
            }
            else if (MySymbol != Symbols.None)
            {
                SymbolHelper.Get(MySymbol).Draw(Canvas, Box, Style);
            }
        }

        /// <summary>
        /// True when either the icon or the symbol is one of the listed folder values.
        /// </summary>
        public bool IsFolder => MyIcon == Icons.Folder || MyIcon == Icons.UsedFolder || MyIcon == Icons.ClosedFolder || MyIcon == Icons.AddFolder || MyIcon == Icons.RemoveFolder || MyIcon == Icons.OpenedFolder || MySymbol == Symbols.Folder || MySymbol == Symbols.FolderO || MySymbol == Symbols.FolderOpen || MySymbol == Symbols.FolderOpenO;

        public bool IsNone => (MyIcon == Icons.None) && (MySymbol == Symbols.None);

        public static IDrawable Parse(string Name)
        {
            if (string.IsNullOrEmpty(Name)) return None;

            // Null or empty names return before this lookup, so they are not logged as failures.
            if (MyDrawables.TryGetValue(Name, out IDrawable MyImage)) return MyImage;

            Console.WriteLine("Parse failed " + Name);
            return None;
        }

        static Dictionary<string, IDrawable> MyDrawables = GetDrawables();

        static Dictionary<string, IDrawable> GetDrawables()
        {
            Dictionary<string, IDrawable> NewDrawables = new Dictionary<string, IDrawable>();

            // Keyed by every name, second names included: a value's ToString gives only one of them.
            foreach (string MyIcon in Enum.GetNames(typeof(Icons)))
            {
                NewDrawables.Add(MyIcon, IconHelper.Get((Icons)Enum.Parse(typeof(Icons), MyIcon)));
            }

            foreach (string MySymbol in Enum.GetNames(typeof(Symbols)))
            {
                // Names found in both enums keep the icon entry, so Parse resolves them to the
                // icon.
                if (!NewDrawables.ContainsKey(MySymbol))
                {
                    NewDrawables.Add(MySymbol, SymbolHelper.Get((Symbols)Enum.Parse(typeof(Symbols), MySymbol)));
                }
            }
            return NewDrawables;
        }

        public HCImage GetImage(int Width, int Height, IconDrawStyle Style)
        {
            HCImage MyImage = new HCImage(Width, Height);
            HCGraphics MyGraphics = HCGraphics.FromImage(MyImage);
            MyGraphics.VerySmooth();
            Draw(MyGraphics, new HCRectangle(0, 0, Width - 1, Height - 1), Style);
            // The graphics is released here, and the returned image belongs to the caller.
            MyGraphics.Dispose();
            return MyImage;
        }
    }
}
