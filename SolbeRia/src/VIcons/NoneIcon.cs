/*
 * Holds no elements, so Count is 0. Every call to Vectors indexes an empty array and throws
 * IndexOutOfRangeException.
 */
namespace SolbeRia.Art.VIcons
{

    internal class NoneIcon : AVIcon
    {
        public override Icons Name { get { return Icons.None; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[] { };
    }
}
