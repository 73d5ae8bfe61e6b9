using SolbeRia.Menus;

namespace SolbeRia
{
    public class HCKeyEvent
    {
        public char KeyChar;
        public ShortcutKey Key;

        /// <summary>
        /// The full-width backspace and return characters, U+FF08 and U+FF0D, are mapped to the
        /// ASCII codes 8 and 13 so editors handle a single form.
        /// </summary>
        public HCKeyEvent(char NewKeyChar, ShortcutKey NewKey)
        {
            int I = NewKeyChar;

            switch(I)
            {
                case 0xFF08:
                    NewKeyChar = (char)8;
                    break;
                case 0xFF0D:
                    NewKeyChar = (char)13;
                    break;
            }

            KeyChar = NewKeyChar;
            Key = NewKey;
        }

        public HCKeyEvent(ShortcutKey NewKey)
        {
            // Key-only events carry the character 0.
            KeyChar = (char)0;
            Key = NewKey;
        }

        public HCKeyEvent(char NewKeyChar)
        {
            KeyChar = NewKeyChar;
            Key = default(ShortcutKey);
        }
    }
}
