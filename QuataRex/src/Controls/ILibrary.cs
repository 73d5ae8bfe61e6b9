/*
 * Finds an id string for a given object; each implementer decides how.
 */
namespace QuataRex.Controls
{
    public interface ILibrary
    {
        string FindId(object Obj);
    }
}
