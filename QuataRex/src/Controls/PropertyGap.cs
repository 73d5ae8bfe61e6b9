/*
 * Draws a horizontal separator line across the middle of a property list, with a height that grows
 * with the interface size; it has no name and ignores any name it is given.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
namespace QuataRex.Controls
{
    public class PropertyGap : HCControl , IPropertyInput
    {
        public PropertyGap()
        {
            Height=5+ArtTools.InterfaceSize/2;
            ArtTools.OnInterfaceSizeChanged +=Art_OnInterfaceSizeChanged;
        }
        private void Art_OnInterfaceSizeChanged()
        {
            Height=5+ArtTools.InterfaceSize/2;
        }
        public LangText Name { get { return default(LangText); } set { } }
        public override void OnRender(HCEvent e)
        {
            e.Graphics.DrawLine(ArtColors.CurrentGUI.GetAdjustPen(50 ), 0, Height/2, Width, Height/2);
        }
    }
}
