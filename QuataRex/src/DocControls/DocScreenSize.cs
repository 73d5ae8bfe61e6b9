/*
 * A document element that draws a screen of a given pixel size as a small outline, scaled down by
 * dividing each dimension by DocTools.Gap. When bordered it fills a rounded frame shape, and
 * otherwise a black rectangle with a text-coloured outline. MeasureHeight reserves the scaled
 * height plus one text line, and another Gap when bordered.
 */
namespace QuataRex.DocControls
{
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Xml;
    using System;
    using System.Collections.Generic;


    public class DocScreenSize : DocControl
    {
        private HCSize MyScreenSize;
        /// <summary>
        /// Chooses the bordered drawing and the extra Gap of height. It can only be set through the
        /// constructor.
        /// </summary>
        private Boolean MyBorder;
        //=============================================================================================================
        public DocScreenSize(HCSize NewSize, Boolean NewBorder)
            : base()
        {
            //---------------------
            this.MyScreenSize = NewSize;
            this.MyBorder = NewBorder;
        }
        //=============================================================================================================
        public HCSize ScreenSize
        {
            get
            {
                return MyScreenSize;
            }
            set
            {
                MyScreenSize = value;
            }
        }



        //=============================================================================================================
        public override int MeasureHeight(SolbeRia.HCGraphics Canvas, int MaxWidth, Boolean Print)
        {
            //-------------------------------
            Int32 MyY = DocTools.Text + this.ScreenSize.Height / DocTools.Gap;
            // MyY is Text plus the screen height divided by Gap, using integer division. A
            // 1080-pixel-high screen gives 14 + 108 = 122, and a border adds 10 for 132.
            if (this.MyBorder)
            {
                MyY += DocTools.Gap;
            }
            if (Print)
            {
                this.PrintHeight = MyY;
            }
            return MyY;
        }
        public override  void OnRenderDoc(SolbeRia.HCEvent e, Int32 MaxWidth, Boolean Print, List<String> Search)
        {
            if (this.MyBorder)
            {
                // The outer shape is the scaled screen plus Gap in each direction. For 1920×1080
                // that is 202×118, with corners rounded by 3.
                HCSize MySize = new HCSize(this.ScreenSize.Width / DocTools.Gap + DocTools.Gap, this.ScreenSize.Height / DocTools.Gap + DocTools.Gap);
                HCPath MyPath = ArtTools.GetRoundRectanglePath(new HCRectangle(0, 0, MySize.Width, MySize.Height), 3);
                // A rectangle inset by Gap/2 (5) on every side is added to the same path, and the
                // whole path is filled with the text brush.
                MyPath.AddRectangle(new HCRectangle(DocTools.Gap / 2, DocTools.Gap / 2, MySize.Width - DocTools.Gap, MySize.Height - DocTools.Gap));
                //------------------------
                e.Graphics.FillPath(ArtColors.TextBrush, MyPath);
            }
            else
            {
                // Without a border the scaled screen is filled black and outlined with the text
                // pen, both at the same integer-scaled size.
                e.Graphics.FillFlatRectangle(HCBrush.Black, 0, 0, this.ScreenSize.Width / DocTools.Gap, this.ScreenSize.Height / DocTools.Gap);
                e.Graphics.DrawRectangle(ArtColors.TextPen, new HCRectangle(0, 0, this.ScreenSize.Width / DocTools.Gap, this.ScreenSize.Height / DocTools.Gap));
            }
        }


    }
}
