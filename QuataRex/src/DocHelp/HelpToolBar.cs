/*
 * Measures and draws a help toolbar made from its ToolButton children. The width is capped at 900,
 * and the bar is right-aligned when the interface language is right-to-left.
 */
using System.Collections.Generic;
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
internal class HelpToolBar : DocControl
    {
    List<HelpToolButton> MyItems = new List<HelpToolButton>();

    public HelpToolBar(XmlNode N) : base(N)
        {
        for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
            {
	    if (C.Name == "ToolButton") MyItems.Add(new HelpToolButton(C));
            }
        }

    public List<HelpToolButton> Items { get { return MyItems; } }

    //
    // Virtual
    //

    public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
	if (MaxWidth > 900) MaxWidth = 900;
	// The height is fixed at one gap plus HelpRender.ToolBarHeight whatever the width, and it is
	// stored for print.
	int H = DocTools.Gap + HelpRender.ToolBarHeight;

	if (Print) PrintHeight = H;
	return H;
        }

    public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
        int MX = 0;
        int RW = MaxWidth;

	if (MaxWidth > 900) MaxWidth = 900;
        // RW keeps the full width so that, in a right-to-left layout, the bar capped at 900 is
        // moved to the right edge.
        if (CyratroSettings.LanguageRTL) MX = RW - MaxWidth;

	int Y = 0;
	HelpRender.RenderToolBar(e.Graphics, MyItems, MX, ref Y, MaxWidth);
        }
    }
}
