/*
 * Shows a named image from the document image store, scaled down to fit the available width. It is
 * centered, right-aligned for right-to-left languages, or drawn at the left. When saving is
 * enabled, a caption with a save icon and the image name is drawn under the image, and the popup
 * menu offers Save, which writes the image to a file the user picks. The XML constructor reads the
 * image name from the node's inner text and the optional save and align attributes, and takes the
 * folder used in every image lookup. Both MeasureHeight and OnRenderDoc look the image up again
 * each time rather than holding it.
 */
using QuataRex.DocHelp;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;
using SolbeRia.Xml;
using System;
using System.Collections.Generic;

namespace QuataRex.DocControls
{
    //*****************************************************************************
    //
    //	Class:			DocImage
    //
    //!	\ingroup Control
    //
    //*****************************************************************************
    public class DocImage : DocControl
    {
        /// <summary>
        /// Image name; it is joined to MyImageFolder as folder.name to look the image up in
        /// DocImageManager.
        /// </summary>
        private string MyImage;
        private string MyImageFolder;
        private bool MySave;
        /// <summary>
        /// Compared with "center" at render time. Any other value draws at the left, or at the
        /// right in right-to-left languages.
        /// </summary>
        private string MyAlign = "left";

        //******************************************************
        //
        //	Function: 	New
        //
        //*****************************************************
        public DocImage()
        {
        }
        //******************************************************
        //
        //	Function: 	New
        //
        //*****************************************************
        public DocImage(XmlNode N, string NewImageFolder) : base(N)
        {
            Image = N.InnerText;
            if (N["save"] != null)
            {
                // Convert.ToBoolean accepts only "true" or "false" text, ignoring case, and throws
                // FormatException for anything else.
                Save = Convert.ToBoolean(N["save"].Value);
            }
            ImageFolder = NewImageFolder;
            if (N["align"] != null)
            {
                // Lowercased so that "Center" in the XML still matches the "center" check in
                // rendering.
                Align = Tools.StringToLower(N["align"].Value);
            }
        }
        //******************************************************
        //
        //	Function:	Image
        //	
        //	Description:	Get or set the Image
        //
        //*****************************************************
        public string Image
        {
            get { return MyImage; }
            set { MyImage = value; }
        }

        public string Align
        {
            get { return MyAlign; }
            set { MyAlign = value; }

        }
        //******************************************************
        //
        //	Function:	ImageFolder
        //	
        //	Description:	Get or set the ImageFolder
        //
        //*****************************************************
        public string ImageFolder
        {
            get { return MyImageFolder; }
            set { MyImageFolder = value; }
        }

        //******************************************************
        //
        //	Function:	Save
        //	
        //	Description:	Get or set the Save
        //
        //*****************************************************
        public bool Save
        {
            get { return MySave; }
            set { MySave = value; }
        }
        //***************************************************
        //
        //	Function:		OnUpdateMenu
        //
        //	Description:	Update the menu
        //
        //**************************************************
        protected override void OnUpdateMenu(ref PopupMenu NewMenu)
        {
            //Ask for a new menu
            if (NewMenu == null)
            {
                //Add our new menu
                NewMenu = new PopupMenu();

                //Add the save menu
                if (Save == true && string.IsNullOrEmpty(MyImage) == false)
                {
                    // Save appears only when saving is enabled and an image name is set.
                    AddSaveMenu(NewMenu);
                }
            }
            //Call other functions
            base.OnUpdateMenu(ref NewMenu);
        }
        //***************************************************
        //
        //	Function:		OnMenuPress
        //
        //	Description:	Handle the menu being pressed
        //
        //**************************************************
        protected override void OnMenuPress(object NewMenu, string Value)
        {
            if (Value == "Save")
            {
                // The local MyImage holds the loaded image, while this.MyImage is still the name
                // field. If the lookup returns null, nothing happens.
                HCImage MyImage = DocImageManager.Get(MyImageFolder + "." + this.MyImage);
                if (MyImage != null)
                {
                    SaveFileDialog Dlog = new SaveFileDialog();
                    Dlog.Filter = "Image (*.png)|*.png;";
                    Dlog.FilterIndex = 1;
                    // The dialog opens in the recently used folder, with the image name suggested
                    // as the file name.
                    Dlog.InitialDirectory = SoftwareSettings.GetRecentDirectory();
                    Dlog.FileName = this.MyImage;
                    if (Dlog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        MyImage.Save(Dlog.FileName);
                    }
                }
            }
        }

        //******************************************************
        //
        //	Function:	MeasureHeight
        //	
        //	Description:	Measure the height
        //
        //*****************************************************
        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            // The height starts with one gap, which is the whole height when no image is named.
            int Height = DocTools.Gap;
            if (string.IsNullOrEmpty(MyImage) == false)
            {
                HCImage NewImage = DocImageManager.Get(MyImageFolder + "." + this.MyImage);
                if (NewImage != null)
                {
                    float Zoom = 1.0F;
                    // Images only shrink to fit and never grow. For example, an 800x600 image with
                    // MaxWidth 400 gives Zoom 0.5 and adds 300.
                    if (NewImage.Width > MaxWidth)
                    {
                        Zoom = (float)MaxWidth / (float)NewImage.Width;
                    }
                    Height += (int)(NewImage.Height * Zoom);
                }
                // The caption row is added whenever a name is set and saving is on, even if the
                // lookup found no image.
                if (Save == true)
                {
                    Height += DocTools.Text;
                }
            }
            if (Print) { PrintHeight = Height; }
            return Height;
        }

        //******************************************************
        //
        //	Function:	OnRenderDoc
        //	
        //	Description:	Handle this event
        //
        //*****************************************************
        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print , List<string> Search)
        {
            if (string.IsNullOrEmpty(MyImage) == false)
            {
                HCImage NewImage = DocImageManager.Get(MyImageFolder + "." + this.MyImage);
                if (NewImage != null)
                {
                    float Zoom = 1.0F;
                    if (NewImage.Width > MaxWidth)
                    {
                        Zoom = (float)MaxWidth / (float)NewImage.Width;
                    }
                    float NewWidth = NewImage.Width * Zoom;
                    float NewHeight = NewImage.Height * Zoom;
                    bool RightLang = CyratroSettings.LanguageRTL;
                    // Centering takes priority over right-to-left; otherwise right-to-left
                    // right-aligns the image, and left-to-right draws it at 0.
                    if (Align == "center")
                    {
                        e.Graphics.DrawImage(NewImage, ((MaxWidth - NewWidth) / 2.0F), 0, (int)NewWidth, (int)NewHeight);
                    }
                    else if (RightLang == true)
                    {
                        e.Graphics.DrawImage(NewImage, MaxWidth - (int)NewWidth, 0, (int)NewWidth, (int)NewHeight);
                    }
                    else
                    {
                        e.Graphics.DrawImage(NewImage, 0, 0, (int)NewWidth, (int)NewHeight);
                    }
                    if (Save == true)
                    {
                        HCFont TextFont = ArtTools.GetFont(DocTools.Text);
                        if (RightLang == true)
                        {

                            // The right-to-left caption starts at the right edge, with the save
                            // icon on the right and the name drawn leftward from beside it.
                            int X = MaxWidth;
                            // The caption row begins right under the scaled image, where
                            // MeasureHeight reserved its extra text height.
                            int Y = (int)NewHeight;
                            ((IDrawable)IconHelper.Get(Icons.Save)).Draw(e.Graphics, new HCRectangle(MaxWidth - DocTools.Icon, Y + 2, DocTools.Text, DocTools.Text), ArtColors.DrawStyle());
                            X -= DocTools.Text + DocTools.Gap / 2;
                            HelpArt.DrawText(e.Graphics, MyImage, TextFont, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);

                        }
                        else
                        {
                            int X = 0;
                            int Y = (int)NewHeight;
                            ((IDrawable)IconHelper.Get(Icons.Save)).Draw(e.Graphics, new HCRectangle(0, Y + 2, DocTools.Text, DocTools.Text), ArtColors.DrawStyle());
                            // The name is written after the icon plus half a gap, starting at X =
                            // Text + Gap / 2.
                            X += DocTools.Text + DocTools.Gap / 2;
                            HelpArt.DrawText(e.Graphics, MyImage, TextFont, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
                        }
                    }
                }
            }
        }
    }
}
