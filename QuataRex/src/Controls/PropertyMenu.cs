/*
 * Shows a labelled property row whose button, or a mouse release anywhere right of the label,
 * opens a popup menu just below the row. The row holds the menu, and it can be replaced through
 * Menu before it is shown.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
namespace QuataRex.Controls
{
    public class PropertyMenu : HCControl , IPropertyInput
    {
        private HCButton MyMore = new HCButton();
        private PropertyName MyName = new PropertyName();
        private PopupMenu MyMenu = new PopupMenu();
        public PropertyMenu()
        {
            Controls.Add(MyName);
            Controls.Add(MyMore);
            MyMore.Icon =new Drawable(Symbols.PropertyMenu);
            MyMore.Arrangement =ButtonArrangements.IconCentered ;
            MyMore.Click+=MyMore_Click;
            Height = ArtTools.PropertyMediumHeight;
            CyratroSettings.OnLanguageChanged+=CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged+=Art_OnInterfaceSizeChanged;

        }
        private void Art_OnInterfaceSizeChanged()
        {
            Height=ArtTools.PropertyMediumHeight;
        }
        public LangText Help { get { return MyName.Help; } set { MyName.Help = value; } }
        public override void OnMouseDown(HCMouseEvent e)
        {
            // Mouse downs, including those the label forwards, focus the menu button.
            MyMore.Focus();
            base.OnMouseDown(e);
        }
        public override void OnMouseUp(HCMouseEvent e)
        {
           // A release past the 115-pixel label column and within the row's height opens the menu,
           // so the whole area right of the label works like the button.
           if (e.X > 115 && e.Y > 0 && e.Y < Height)
            {
                MyMore_Click(null);
            }
            base.OnMouseUp(e);
        }
        private void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }
        public PopupMenu Menu { get { return MyMenu; } set { MyMenu=value ;} }
        public LangText Name { get { return MyName.Text; } set { MyName.Text = value; } }
        private void MyMore_Click(object Value)
        {
            // The menu's x is the button's right edge minus the menu's preferred width plus 14.
            // For Right 135 and width 200 it opens at x -51. The y of Height-3 places it just
            // under the row.
            Controls.HostForm. ShowPopup(MyMenu, this,new HCPoint (  MyMore.Right-MyMenu.PreferredWidth+12+2,Height-3));
        }
        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // The button is a square of side Height-4 placed right after the label.
            MyMore.Bounds = new HCRectangle(115, 1, Height-4, Height - 4);
        }
    }
}
