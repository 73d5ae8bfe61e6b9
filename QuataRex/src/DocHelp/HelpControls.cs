/*
 * Defines help-page items built from XML. HelpToolButton holds the text, selection and icon for
 * one toolbar button. HelpVideoData is a clickable tile that shows a YouTube thumbnail, a title
 * and a duration, and can also carry a comma-separated playlist with a running total time.
 * HelpVideoListData creates one tile per Video child, adds the tiles as child controls, lays them
 * out in rows when measured, and opens a player dialog when one is clicked. It can also put an
 * extra Watch all tile first that plays every video in order.
 */
using System;
using System.Collections.Generic;
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
internal class HelpToolButton
    {
    string MyText = "~New";

    IDrawable MyIcon = Drawable.None;

    public HelpToolButton(XmlNode N)
        {
        if (N["text"] != null) MyText = N["text"].Value;
        if (N["selected"] != null) MySelected = Convert.ToBoolean(N["selected"].Value);

        // The icon comes from the element's inner text rather than from an attribute.
        MyIcon = Drawable.Parse(N.InnerText);
        }

    bool MySelected;

    public bool Selected { get { return MySelected; } }

    public string Text { get { return MyText; } }

    public IDrawable Icon { get { return MyIcon; } }
    }

internal class HelpVideoData : QuataRex.DocControls.DocControl
    {
    string MyText;

    string MyDuration;

    string MyYouTube;

    string MyPlaylist;

    int MySeconds;

    public HelpVideoData(XmlNode N) : base(N)
        {
	if (N["youtube"] != null) MyYouTube = N["youtube"].Value;
	if (N["duration"] != null) MyDuration = N["duration"].Value;

        MyText = N.InnerText;
        }

    public HelpVideoData(string NewText)
        {
	MyText = NewText;
        }

    public void AddToPlaylist(string VideoId, string NewDuration)
        {
	// On the first addition the tile's own duration is counted first, so the total includes the
	// tile's video. For example, own "2:30" plus "1:45" gives 255 seconds, shown as "4:15".
	if (MySeconds == 0 && !string.IsNullOrEmpty(Duration)) AddDuration(Duration);

	AddDuration(NewDuration);

	if (MyPlaylist != null) MyPlaylist += ",";
	MyPlaylist += VideoId;
        }

    void AddDuration(string NewDuration)
        {
	// Only values in the form "m:ss" are added; any other shape, including null, adds nothing but
	// still rewrites Duration from the current total.
	string[] A = (NewDuration ?? string.Empty).Split(':');

	if (A.Length == 2)
            {
	    MySeconds += A[1].ToInt();
	    MySeconds += A[0].ToInt() * 60;
            }

        int M = MySeconds / 60;

	// The minutes are not wrapped into hours, and the seconds are padded to two digits, so 3725
	// seconds gives "62:05".
	MyDuration = M + ":" + string.Format("{0:00}", MySeconds - M * 60);
        }

    //
    // Virtual
    //

    public override string Text { get { return SolbeRia.Languages.Lang.Parse(MyText); } }

    public override bool IsButton { get { return !string.IsNullOrEmpty(MyYouTube); } }

    public string YouTube { get { return MyYouTube; } set { MyYouTube = value; } }

    public string Playlist { get { return MyPlaylist; } set { MyPlaylist = value; } }

    public string Title { get { return MyText; } set { MyText = value; } }

    public string Duration { get { return MyDuration; } set { MyDuration = value; } }

    public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
	// The top three quarters hold the video picture and the bottom quarter holds the caption.
	int H = (int)(GetHeight(Print) * 0.75);

	HCRectangle VR = new HCRectangle(0, 0, MaxWidth, H);

	if (!string.IsNullOrEmpty(Playlist))
            {
	    // For a playlist, two dark frames offset by 10 and 5 pixels are drawn first, and the video
	    // area is then reduced by 10 in each direction so the frames show as a stack behind it.
	    e.Graphics.FillRectangle(HCBrush.DarkGray, new HCRectangle(VR.Left + 10, VR.Top + 10, VR.Width - 10, VR.Height - 11));
	    e.Graphics.DrawRectangle(HCPen.Black, new HCRectangle(VR.Left + 10, VR.Top + 10, VR.Width - 10, VR.Height - 11));

	    e.Graphics.FillRectangle(HCBrush.DarkGray, new HCRectangle(VR.Left + 5, VR.Top + 5, VR.Width - 10, VR.Height - 11));
	    e.Graphics.DrawRectangle(HCPen.Black, new HCRectangle(VR.Left + 5, VR.Top + 5, VR.Width - 10, VR.Height - 11));

            VR = new HCRectangle(VR.Left, VR.Top, VR.Width - 10, VR.Height - 10);
            }

	HCRectangle TR = new HCRectangle(0, H, MaxWidth, (int)(GetHeight(Print) * 0.25));

	e.Graphics.FillRectangle(HCBrush.Black, VR);
	e.Graphics.FillRectangle(ArtColors.ControlBrush, TR);

        HCImage VI = GetYouTubeImage(YouTube);
	if (VI != null)
            {
	    // The thumbnail is scaled to the area's width and centered vertically. The clip cuts off
	    // any part that is taller than the area.
	    float S = (float)VR.Width / VI.Width;

	    int VW = (int)(S * VI.Width);
	    int VH = (int)(S * VI.Height);

            e.Graphics.SaveState();
            e.Graphics.ClipRectangle(VR, GraphicsClipTypes.Intersect);

	    e.Graphics.DrawImage(VI, new HCRectangle(VR.Left + (VR.Width - VW) / 2, VR.Top  + (VR.Height - VH) / 2, VW, VH));

            e.Graphics.RestoreState();
            }

	ArtTools.DrawVideoPlay(e.Graphics, VR, true);

	int TY = TR.Top + 2;
	int TX = TR.Left + 2;

        string S1 = SolbeRia.Languages.Lang.Parse(Text);
	if (!string.IsNullOrEmpty(Duration)) S1 += " [" + Duration + "]";

        HelpArt.DrawText(e.Graphics, S1,
                    ArtTools.GetFont(DocTools.Text), ArtColors.TextBrush,
                    TR.Left + 2, TR.Right - 2, ref TX, ref TY, Print, Search);

        // The new-feature badge is drawn when the item's version is at least the major.minor of
        // Tools.Version.
        if (Version >= new Version(Tools.Version.Major, Tools.Version.Minor))
	    ArtTools.DrawAddition(e.Graphics, Additions.NewFeature, new HCRectangle(10, 10, 20, 20));
	}

    static HCImage GetYouTubeImage(string VideoId)
        {
	return ImageCache.GetImage("http://img.youtube.com/vi/" + VideoId + "/0.jpg",
	    CacheTypes.Cyratro);
        }
    }

internal class HelpVideoListData : DocControl
    {
    List<HelpVideoData> MyVideos = new List<HelpVideoData>();

    HCSize VSize = new HCSize(230, 190);

    public HelpVideoListData()
        {
        }

    public HelpVideoListData(XmlNode N) : base(N)
        {
        HelpVideoData VW = null;
        HelpVideoData MV = null;

        bool AW = false;

        // The Watch all tile is created before the loop so it stays first. It takes the first
        // video's YouTube id as its own, and every video is added to its playlist and total time.
        if (N["allowwatchall"] != null &&
            Convert.ToBoolean(N["allowwatchall"].Value))
	    {
            VW = new HelpVideoData("~WatchAllVideos");
            MyVideos.Add(VW);
            AW = true;
	    }

        for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
            {
	    if (C.Name == "Video")
                {
		MV = new HelpVideoData(C);
		// The list takes the highest version among its videos, so the list is marked as new if any
		// of its videos is.
		if (MV.Version > Version) Version = MV.Version;

                MyVideos.Add(MV);

                if (VW != null)
                    {
		    // Youtube required
		    if (VW.YouTube == null) VW.YouTube = MV.YouTube;
                    VW.AddToPlaylist(MV.YouTube, MV.Duration);
                    }
                }
            }

	// Watch all is removed when there are fewer than two real videos, since it would only repeat
	// the single video.
	if (AW && MyVideos.Count < 3) MyVideos.RemoveAt(0);

        // Add in child controls
        for (int n = 0; n < MyVideos.Count; n++)
            {
            Controls.Add(MyVideos[n]);
            MyVideos[n].Click += OnVideoClick;
            }
        }

    void OnVideoClick(object Clicked)
        {
	HelpVideoData VID = (HelpVideoData)Clicked;

	if (!string.IsNullOrEmpty(VID.YouTube))
	    Forms.YouTubePlayer.Create(Text, VID.YouTube, VID.Playlist).ShowDialog(FindForm());
        }

    public int Count { get { return MyVideos.Count; } }

    public HelpVideoData this[int Index] { get { return MyVideos[Index]; } }

    public void Add(HelpVideoData NewVideo)
        {
	// Add in child controls
        Controls.Add(NewVideo);
        MyVideos.Add(NewVideo);
        NewVideo.Click += OnVideoClick;
        }

    //
    // Virtual
    //

    public override string Text
        {
        get
            {
            HCStringBuilder SB = new HCStringBuilder();
            // Each title is prefixed with a line break, so the inherited search methods look
            // through every video title.
            for (int n = 0; n < MyVideos.Count; n++) SB.Append("\r\n" + MyVideos[n].Text);

            return SB.ToString();
            }
        }

    public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
	int MX = 0;
        int MY = 0;

        // Tiles are 230 by 190 and flow left to right, moving to a new row when the next tile
        // would pass MaxWidth; the first tile never wraps. With a gap of 10 and MaxWidth 500, for
        // example, tiles 0 and 1 sit at x 0 and 240, tile 2 moves to y 200, and the result is 400.
        // When printing, the height is 0.
        if (MyVideos.Count > 0 && !Print)
            {
            for (int n = 0; n < MyVideos.Count; n++)
                {
                if (n > 0 && MX + VSize.Width > MaxWidth)
                    {
                    MX = 0;
                    MY += VSize.Height + DocTools.Gap;
                    }

                MyVideos[n].Bounds = new HCRectangle(MX, MY, VSize.Width, VSize.Height);

                MX += VSize.Width + DocTools.Gap;
                }

            MY += VSize.Height + DocTools.Gap;
            }

	return MY;
        }

    public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
        base.OnRenderDoc(e, MaxWidth, Print, Search);
        }

    /// <summary>
    /// Drawing goes to HCControls rather than OnRenderDoc, so the child tiles draw the list.
    /// </summary>
    public override void OnRender(HCEvent e) { HCControls(e); }
    }
}
