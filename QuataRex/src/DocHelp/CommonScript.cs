/*
 * Builds help-animation data from XML. A script keeps every Frame child as a HelpTimelineFrame. A
 * sprite reads optional attributes with defaults (index 1, type Circle, white color, timeline on)
 * and collects its own Frame children. If a sprite has several Menu children, the last one wins.
 * Other child elements are ignored.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
internal class HelpTimelineScript
    {
    private List<HelpTimelineFrame> MyItems = new List<HelpTimelineFrame>();

    public HelpTimelineScript(XmlNode N)
        {
        for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
            {
	    if (C.Name == "Frame") MyItems.Add(new HelpTimelineFrame(C));
            }
        }

    public List<HelpTimelineFrame> Frames { get { return MyItems; } }
    }

internal class HelpTimelineSprite
    {
    int MyIndex = 1;

    string MyId;

    string MyType = "Circle";

    string MyText;

    HCColor MyColor = HCColors.White;

    bool MyUseTimeline = true;

    HelpMenuData MyMenu;

    List<HelpTimelineFrame> MyItems = new List<HelpTimelineFrame>();

    public HelpTimelineSprite(XmlNode N)
	{
	// Each attribute is optional. A color that Tools.ToColor cannot read falls back to white,
	// which is also the default.
	if (N["index"] != null) MyIndex = N["index"].Value.ToInt();
	if (N["id"] != null) MyId = N["id"].Value;
	if (N["type"] != null) MyType = N["type"].Value;
	if (N["text"] != null) MyText = N["text"].Value;
	if (N["usetimeline"] != null) MyUseTimeline = Convert.ToBoolean(N["usetimeline"].Value);
	if (N["color"] != null) MyColor = Tools.ToColor(N["color"].Value, HCColors.White);

	for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
            {
	    if (C.Name == "Frame") MyItems.Add(new HelpTimelineFrame(C));
	    else if (C.Name == "Menu") MyMenu = new HelpMenuData(C);
            }
	}

    public HelpMenuData Menu { get { return MyMenu; } }

    public HCColor Color { get { return MyColor; } }

    public bool UseTimeline { get { return MyUseTimeline; } }

    public int Index { get { return MyIndex; } }

    public string Id { get { return MyId; } }

    public string Type { get { return MyType; } }

    public string Text { get { return MyText; } }

    public List<HelpTimelineFrame> Frames { get { return MyItems; } }
    }

}
