/*
 * Holds the caption of one menu bar button, read from the "text" attribute and defaulting to
 * "~File" when it is absent.
 */
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Xml;
using SolbeRia.Art;

namespace QuataRex.DocHelp
{
    class HelpMenuButton
    {
        private string MyText = "~File";

        public HelpMenuButton(XmlNode N)
        {
            if (N["text"] != null)
                MyText = N["text"].Value;
        }

        public string Text { get { return MyText; } }
    }
}
