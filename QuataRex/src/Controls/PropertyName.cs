/*
 * Draws the localized name of a property row and carries its help text as a tooltip. It takes no
 * focus itself and passes mouse downs to its parent row, which decides what gets focus.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
namespace QuataRex.Controls
{
    internal class PropertyName : HCControl
    {
        private LangText MyText;
        private LangText MyHelp;
        public PropertyName()
        {
            Selectable = false;
        }
        public LangText Text { get { return MyText; } set { MyText = value; } }
        public LangText Help
        {
            get { return MyHelp; }
            set
            {
                // A tooltip is created only when the new help text is not empty.
                if (value != MyHelp)
                {
                    MyHelp = value;
                    if(!MyHelp.IsEmpty)
                    {
                        Tip=new HCTooltip (value);
                    }
                }
            }
        }
        /// <summary>
        /// The rows call this when the language changes; both texts are refreshed and then the
        /// label is repainted.
        /// </summary>
        public override void Refresh()
        {
            MyText.Refresh();
            MyHelp.Refresh();
            Invalidate();
        }
        public override void OnMouseDown(HCMouseEvent e)
        {
            if (Parent != null)
            {
                // Forwarding lets each row move focus to its own input when its label is clicked.
                Parent.OnMouseDown(e);
            }
        }
        public override void OnRender(HCEvent e)
        {
            ArtTools.DrawPropertyName(e.Graphics, Text, Enabled, new HCRectangle(0, 0, Width, Height));
        }
    }
}
