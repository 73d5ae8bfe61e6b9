/*
 * Stores one integer value, starting at zero, which the property reads and overwrites without any
 * range check.
 */
namespace QuataRex.Animation
{
    public class InputSliderState
    {
        private int MyCurrentValue = 0;

        public int CurrentValue
        {
            get { return MyCurrentValue;}
            set { MyCurrentValue = value;}
        }

        public InputSliderState()
        {

        }
    }
}
