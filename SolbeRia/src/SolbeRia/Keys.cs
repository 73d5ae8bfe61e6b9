namespace SolbeRia
{
    /// <summary>
    /// Keyboard keys. Values match System.Windows.Forms.Keys, so a toolkit key code casts to the
    /// same key; Shift, Control and Alt are the modifier bits.
    /// </summary>
    public enum Keys
    {
        None = 0,
        Back = 8,
        Tab = 9,
        Enter = 13,
        ShiftKey = 16,
        ControlKey = 17,
        Menu = 18,
        Escape = 27,
        Space = 32,
        PageUp = 33,
        PageDown = 34,
        End = 35,
        Home = 36,
        Left = 37,
        Up = 38,
        Right = 39,
        Down = 40,
        Insert = 45,
        Delete = 46,
        A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        LWin = 91,
        RWin = 92,
        Apps = 93,
        Add = 107,
        Subtract = 109,
        F1 = 112, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Oemplus = 187,
        Oemcomma = 188,
        OemMinus = 189,
        OemPeriod = 190,
        OemBackslash = 226,
        Shift = 65536,
        Control = 131072,
        Alt = 262144,
        /// <summary>Same key as Oemplus.</summary>
        OemplusKey = Oemplus,
        /// <summary>Same key as OemMinus.</summary>
        OemMinusKey = OemMinus,
        /// <summary>The Mac command key, which the toolkit reports as the Windows key.</summary>
        MacCommand = LWin,
    }
}
