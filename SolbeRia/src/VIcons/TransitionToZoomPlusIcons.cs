/*
 * Vector icons, one class per icon, all built the same way. Each class holds an array of elements,
 * and each element names a symbol and a DrawColors value, in some cases with an int or a rectangle
 * as well. The field initializer creates a new array and new elements for every icon object. Each
 * class derives from AVIcon and reports its Icons member through Name, its element count through
 * Count, and the element at an index through Vectors, so a caller walks indexes 0 to Count - 1 in
 * array order. Vectors does no check of its own, and an index outside that range throws
 * IndexOutOfRangeException.
 */
using System;


namespace SolbeRia.Art.VIcons
{
    class TransitionIcon : AVIcon
    {

        /// <summary>
        /// A Grid symbol in Shadow, then a GridO in Tint, then three Dark circles of growing size.
        /// In each circle's rectangle the second number plus half the fourth is 50 (40 + 10, 35 +
        /// 15, 30 + 20), and the third number equals the fourth.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Grid, DrawColors.Shadow),
            new IconElement(Symbols.GridO, DrawColors.Tint),
            new IconElement(Symbols.Circle, DrawColors.Dark ,new HCRectangle(3, 40, 20, 20)),
            new IconElement(Symbols.Circle, DrawColors.Dark ,new HCRectangle(28, 35, 30, 30)),
            new IconElement(Symbols.Circle, DrawColors.Dark ,new HCRectangle(58, 30, 40, 40)),
        };

        public override Icons Name
        {
            get { return Icons.Transition; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class TriangleIcon : AVIcon
    {

        /// <summary>
        /// A single Triangle symbol in LightBlue with no rectangle of its own, so Count is 1 and
        /// only index 0 is valid.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Triangle, DrawColors.LightBlue),
        };

        public override Icons Name
        {
            get { return Icons.Triangle; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class TwitterIcon : AVIcon
    {

        /// <summary>
        /// One Twitter symbol in Blue; Vectors(0) is the only valid call.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Twitter, DrawColors.Blue),
        };

        public override Icons Name
        {
            get { return Icons.Twitter; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class UncommentIcon : AVIcon
    {

        /// <summary>
        /// Five elements over the Dedent and Indent symbols, each passing an int from 0 to 4 in
        /// turn. The colours run Green, Dark, Green, Green, Dark, and the element at index 2 is the
        /// only Indent.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Dedent, 0, DrawColors.Green),
            new IconElement(Symbols.Dedent, 1, DrawColors.Dark),
            new IconElement(Symbols.Indent, 2, DrawColors.Green),
            new IconElement(Symbols.Dedent, 3, DrawColors.Green),
            new IconElement(Symbols.Dedent, 4, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.Uncomment; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class UndoIcon : AVIcon
    {

        /// <summary>
        /// One RotateLeft symbol in Dark.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.RotateLeft, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.Undo; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class UnindentIcon : AVIcon
    {

        /// <summary>
        /// One Dedent symbol in Dark with no int or rectangle, unlike the five Dedent and Indent
        /// elements of UncommentIcon.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Dedent, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.Unindent; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class UpdateIcon : AVIcon
    {

        /// <summary>
        /// A Purple Circle, then a White Refresh symbol in rectangle 20, 20, 60, 60. For that
        /// rectangle the first number plus half the third, and the second plus half the fourth,
        /// both come to 50.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Circle, DrawColors.Purple),
            new IconElement(Symbols.Refresh, DrawColors.White, new HCRectangle(20, 20, 60, 60)),
        };

        public override Icons Name
        {
            get { return Icons.Update; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class UpIcon : AVIcon
    {

        /// <summary>
        /// One CaretUp symbol in Dark.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.CaretUp, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.Up; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class UsedFolderIcon : AVIcon
    {

        /// <summary>
        /// Three elements: a DarkOrange Folder in 0, 0, 80, 95, a White File in 12, 20, 60, 60, and
        /// a FolderOpen passing int 0 in Orange with no rectangle.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Folder, DrawColors.DarkOrange, new HCRectangle(0, 0, 80, 95)),
            new IconElement(Symbols.File, DrawColors.White, new HCRectangle(12, 20, 60, 60)),
            new IconElement(Symbols.FolderOpen,0, DrawColors.Orange),
        };

        public override Icons Name
        {
            get { return Icons.UsedFolder; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class VideoIcon : AVIcon
    {

        /// <summary>
        /// Three VideoPlayer elements: one passing 0 in White, one with no int in Black, and one
        /// passing 3 in Black. They differ only in the int and the colour.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.VideoPlayer, 0, DrawColors.White),
            new IconElement(Symbols.VideoPlayer, DrawColors.Black),
            new IconElement(Symbols.VideoPlayer, 3, DrawColors.Black),
        };

        public override Icons Name
        {
            get { return Icons.Video; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class VimeoIcon : AVIcon
    {

        /// <summary>
        /// Two VimeoSquare elements, passing 1 in LightBlue and then 0 in White, so the higher int
        /// stands first in the array.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.VimeoSquare,1, DrawColors.LightBlue),
            new IconElement(Symbols.VimeoSquare, 0, DrawColors.White),
        };

        public override Icons Name
        {
            get { return Icons.Vimeo; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class VirusIcon : AVIcon
    {

        /// <summary>
        /// One Bug symbol in Dark.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Bug, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.Virus; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class VisibleIcon : AVIcon
    {

        /// <summary>
        /// One EyeSlash symbol in Dark.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.EyeSlash, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.Visible; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class WidgetIcon : AVIcon
    {

        /// <summary>
        /// A Document passing 0 in VeryLightGrey, then a Document passing 1 in White, then Black
        /// Gears in 25, 38, 50, 50. For the Gears the first number plus half the third is 50, but
        /// the second plus half the fourth is 63.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Document,0, DrawColors.VeryLightGrey),
            new IconElement(Symbols.Document,1, DrawColors.White),
            new IconElement(Symbols.Gears, DrawColors.Black, new HCRectangle(25, 38, 50, 50)),
        };

        public override Icons Name
        {
            get { return Icons.Widget; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class XMLFileIcon : AVIcon
    {

        /// <summary>
        /// Documents passing 0 and 1 in LightPurple and Purple, then three FileCodeO elements
        /// passing 3, 4 and 5, all in White; Count is 5.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Document,0, DrawColors.LightPurple),
            new IconElement(Symbols.Document,1, DrawColors.Purple),
            new IconElement(Symbols.FileCodeO,3, DrawColors.White),
            new IconElement(Symbols.FileCodeO,4, DrawColors.White),
            new IconElement(Symbols.FileCodeO,5, DrawColors.White),
        };

        public override Icons Name
        {
            get { return Icons.XMLFile; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class YouTubeIcon : AVIcon
    {

        /// <summary>
        /// A YoutubeSquare passing 11 in Red, then a White Youtube in 10, 10, 80, 80. For that
        /// rectangle the first number plus half the third, and the second plus half the fourth,
        /// both come to 50.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.YoutubeSquare,11, DrawColors.Red),
            new IconElement(Symbols.Youtube, DrawColors.White, new HCRectangle(10, 10, 80, 80)),
        };

        public override Icons Name
        {
            get { return Icons.YouTube; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class ZoomMinusIcon : AVIcon
    {

        /// <summary>
        /// One SearchMinus symbol in Dark; ZoomPlusIcon below differs only in using SearchPlus and
        /// in its Icons member.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.SearchMinus, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.ZoomMinus; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }


    class ZoomPlusIcon : AVIcon
    {

        IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.SearchPlus, DrawColors.Dark),
        };

        public override Icons Name
        {
            get { return Icons.ZoomPlus; }
        }

        public override int Count
        {
            get { return MyElements.Length; }
        }

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }

}
