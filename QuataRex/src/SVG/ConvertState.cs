/*
 * Carries the current transform matrix down the object tree while SVG objects are converted into
 * drawing data.
 */
using SolbeRia.Art;


namespace QuataRex.SVG
{
    class ConvertState
    {
        private HCMatrix MyTransform = new HCMatrix();

        public ConvertState() { }

        public HCMatrix Transform
        {
            get { return MyTransform; }
            set { MyTransform = value; }
        }
    }
}
