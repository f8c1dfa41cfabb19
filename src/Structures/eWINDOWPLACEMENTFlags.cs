/*
 * Bit flags stored in the flags field of WINDOWPLACEMENT.
 */
namespace nsCyriVel
{
    /// <summary>定数</summary>
    public enum eWINDOWPLACEMENTFlags : uint
    {
        WPF_SETMINPOSITION = 0x0001,
        WPF_RESTORETOMAXIMIZED = 0x0002,
    }
}
