/*
 * A clickable tile that shows a thumbnail image, a small file-type icon and a title, built either
 * from a JElement search result or from an XML feed item. Both constructors fill the image
 * address, title and link fields and may add a tooltip. The mouse and Return-key handlers share
 * the hover and press flags, which only change how OnRender paints the tile. Click is raised when
 * the button is released inside the tile or when Return is let go. OnRender paints the background
 * for the current state, then the image in the upper 85% and the icon and title in the lower 15%.
 */
using System;
using System.Data;
using QuataRex;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Xml;

namespace JalveVel.Controls
{
  public class ClipArtButton : HCControl
  {
    /// <summary>
    /// Set between press and release by mouse or Return; OnRender gives it priority over focus and
    /// hover.
    /// </summary>
    bool MyPressed;
    bool MyOver;
    string MyImage;
    string MyTitle;
    string MyUrl;

    public event VObject Click;

    public ClipArtButton(JElement N)
    {
      IsSolid = true;
      // Any exception while reading the fields is swallowed, so the button keeps whichever fields
      // were set before it, and possibly no tooltip.
      try
      {
        MyUrl = N.GetString("url");
        MyTitle = N.GetString("titleNoFormatting");
        MyImage = N.GetString("tbUrl");
        int mPos = MyImage.LastIndexOf(':');
        if (mPos > 6)
        {
          MyImage = "https://encrypted-tbn0.gstatic.com/images?q=tbn:" + MyImage.Substring(mPos + 1);
        }
        // The tooltip's first line is "width x height" and its second is the original context
        // address.
        Tip = new HCTooltip(new LangText(N.GetString("width") + " x " + N.GetString("height")), new LangText(N.GetString("originalContextUrl")));
      }
      catch {} 
    }

    /// <summary>
    /// Walks only the direct children of the item node; a later child with the same name overwrites
    /// an earlier one, and unknown names are skipped.
    /// </summary>
    public ClipArtButton(XmlNode N)
    {
      IsSolid = true;
      Selectable = true;
      Cursor = HCCursor.Hand;
      XmlNode mPos = N.FirstChild;
      string mReporterName = null;
      string mDescription = null;
      while (mPos != null)
      {
        switch (mPos.Name)
        {
          case "media:thumbnail":
            if (mPos["url"] != null)
            {
              MyImage = mPos["url"].Value;
            }
            break;
          case "title":
            MyTitle = mPos.InnerText;
            break;
          case "enclosure":
            if (mPos["url"] != null)
            {
              MyUrl = mPos["url"].Value;
            }
            break;
          case "description":
            mDescription = mPos.InnerText;
            break;
          case "dc:creator":
            mReporterName = mPos.InnerText;
            break;
        }
        mPos = mPos.NextSibling;
      }
      // A tooltip is made only when there is a creator or a description; either one may be empty
      // or null in it.
      if (!string.IsNullOrEmpty(mReporterName) || !string.IsNullOrEmpty(mDescription))
      {
        Tip = new HCTooltip(new LangText(mReporterName), new LangText(mDescription));
      }
    }

    public string Image
    {
      get { return MyImage; }
    }

    public string Title
    {
      get { return MyTitle; }
    }

    public string Url
    {
      get { return MyUrl; }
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
      Pressed = true;
      Invalidate();
    }

    /// <summary>
    /// Press state is cleared on every release, but Click fires only when the release point is
    /// inside the tile, so dragging out before releasing cancels the click.
    /// </summary>
    public override void OnMouseUp(HCMouseEvent e)
    {
      Pressed = false;
      Invalidate();
      if (new HCRectangle(0, 0, Width, Height).Contains(e.Location))
      {
        if (Click != null)
        {
          Click(this);
        }
      }
    }

    bool Pressed
    {
      get { return MyPressed; }
      set { MyPressed = value; }
    }

    /// <summary>
    /// Return only shows the pressed look here; the key still goes on to the base handler.
    /// </summary>
    public override void OnKeyDown(HCKeyEvent e)
    {
      if (e.Key.IsReturn)
      {
        Pressed = true;
        Invalidate();
      }
      base.OnKeyDown(e);
    }

    /// <summary>
    /// For the keyboard, Click fires on Return release and no bounds check applies.
    /// </summary>
    public override void OnKeyUp(HCKeyEvent e)
    {
      if (e.Key.IsReturn)
      {
        Pressed = false;
        if (Click != null)
        {
          Click(this);
        }
        Invalidate();
      }
    }

    public override void OnRender(HCEvent e)
    {
      HCRectangle mPos = new HCRectangle(0, 0, Width, Height);
      // Content area inset by 2 on each side plus the shadow: with Width 100 and ShadowOffset 3 it
      // starts at 2 and is 100-4-3 = 93 wide.
      HCRectangleD mNewPos = new HCRectangleD(2.0f, 2.0f, Width - 4 - ArtTools.ShadowOffset, Height - 4 - ArtTools.ShadowOffset);
      // A disabled button gets no background at all; otherwise pressed wins over focused, focused
      // over hover, and an idle button is filled flat.
      if (Enabled)
      {
        if (Pressed)
        {
          ArtTools.DrawButton(e.Graphics, mPos, PushButtonState.MouseOverPressedSelected);
        }
        else if (Focused)
        {
          ArtTools.DrawButton(e.Graphics, mPos, PushButtonState.MouseOverSelected);
        }
        else if (MyOver)
        {
          ArtTools.DrawButton(e.Graphics, mPos, PushButtonState.MouseOver);
        }
        else
        {
          e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, mPos);
        }
      }
      // Lower strip for icon and title: with a content height of 80 it starts at 2+68 = 70 and is
      // 12 high, and the image area above it is 68 high.
      HCRectangle mBasePos = new HCRectangle((int)mNewPos.Left, (int)mNewPos.Top + (int)(mNewPos.Height * 0.85f), (int)mNewPos.Width, (int)(mNewPos.Height * 0.15f));
      HCRectangle mBarPos = new HCRectangle((int)mNewPos.Left, (int)mNewPos.Top, (int)mNewPos.Width, (int)(mNewPos.Height * 0.85f));
      if (!string.IsNullOrEmpty(MyImage))
      {
        HCImage Ico = GetClipArtImage(Image);
        // A null image from the cache just leaves the image area blank.
        if (Ico != null)
        {
          ArtTools.DrawImageInCentre(e.Graphics, Ico, mBarPos);
        }
      }

      // The icon depends on the text after the last dot of the link, lowercased: "svg" draws the
      // SVG icon, anything else the generic file icon, and a link with no dot gets no icon.
      if (!string.IsNullOrEmpty(Url))
      {
        int p = Url.LastIndexOf('.');
        if (p > -1)
        {
          string mExt = Tools.StringToLower(Url.Substring(p + 1));
          switch (mExt)
          {
            case "svg":
              IconHelper.Get(Icons.Svg).Draw(e.Graphics, new HCRectangle(mBasePos.Left , mBasePos.Top , mBasePos.Height ,mBasePos.Height) , ArtColors.DrawStyle());
              break;
            default :
              IconHelper.Get(Icons.File).Draw(e.Graphics, new HCRectangle(mBasePos.Left, mBasePos.Top, mBasePos.Height, mBasePos.Height), ArtColors.DrawStyle());
              break;
          }
        }
      }

      // The title fills the strip to the right of the square icon: a strip 93 wide and 12 high
      // leaves a text box 81 wide.
      if (!string.IsNullOrEmpty(Title))
      {
        ArtTools.DrawTextInCenter(e.Graphics, Title, ArtTools.TextHeight, ArtColors.GetTextBrush(MyOver || Focused, Pressed, !Enabled), new HCRectangle(mBasePos.Left + mBasePos.Height , mBasePos.Top,  mBasePos.Width - mBasePos.Height , mBasePos.Height));
      }
    }

    /// <summary>
    /// Loads the thumbnail through the shared image cache as a web resource.
    /// </summary>
    static HCImage GetClipArtImage(string ClipArtImage)
    {
      return ImageCache.GetImage(ClipArtImage, CacheTypes.Web);
    }
  }
}
