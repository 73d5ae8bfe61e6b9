using SolbeRia.Art;

namespace SolbeRia
{
    /// <summary>
    /// Lets handlers veto an action with Cancel. Destroy is a separate flag.
    /// </summary>
    public class HCCancelEvent
    {
        public bool Cancel;
        public bool Destroy;
    }
}
