/*
 * Small contracts that controls implement: visibility, bounds and disposal; accepted key commands,
 * with shortcuts run by id; popup-list sizing, selection and events; and refresh to a parent's new
 * size.
 */
namespace SolbeRia
{
    public interface IControl
    {
        bool Visible { get; set; }      
        Art.HCRectangle AdjustedBounds { get; set; }
        void Dispose();
    }

    public interface IKeyControl
    {
        KeyControlTypes AllowedKeyTypes { get; }
        bool RunShortcut(string NewId);
    }

    public interface IPopupControlList
    {
        int GetPreferredHeight(int NewWidth);
        Art.HCRectangle GetSelectionBox();
        event VObject OnSelectionChanged;
        event VString OnSelect;
        event VFloat OnMouseWheelChanged;
    }

    public interface IScrollControl
    {
        void Refresh(int NewParentWidth, int NewParentHeight);
    }


}
