namespace nsCyriVel
{
    /// <summary>定数</summary>
    public enum Modifiers : int
    {
        /// <summary>ALT key must be held down to generate the WM_HOTKEY message</summary>
        MOD_ALT = 0x0001,
        /// <summary>Either CTRL key must be held down to generate the WM_HOTKEY message.</summary>
        MOD_CONTROL = 0x0002,
        /// <summary>Either SHIFT key must be held down to generate the WM_HOTKEY message.</summary>
        MOD_SHIFT = 0x0004,
        /// <summary>Either WINDOWS key was held down. These keys are labeled with the Windows logo.
        /// Keyboard shortcuts that involve the WINDOWS logo key are reserved for use by the OS.</summary>
        MOD_WIN = 0x0008,

        /// <summary>If specified then it is to be a LEFT-alt key</summary>
        MOD_LEFT = 0x8000,
        /// <summary>If specified then it is to be a RIGHT-alt key</summary>
        MOD_RIGHT = 0x4000,

        /// <summary>If set, the hot key triggers only once.
        /// Unset, the hot key triggers all the time. 
        /// Introduced in KB 929648</summary>
        MOD_ON_KEYUP = 0x0800,
        /// <summary>
        /// Un-documented feature:
        /// When specified with RegisterHotKey() it loosens the control over
        /// the message modifiers. 
        /// </summary>
        MOD_IGNORE_ALL_MODIFIER = 0x0400,
    }

}
