/*
 * Ancestor kinds for GetAncestor; EnumWindowsProc passes the root-owner value.
 */
namespace nsCyriVel
{
    /// <summary>定数</summary>
    public enum eAncestor : uint
    {
        GA_MIC = 1,
        GA_PARENT = 1,
        GA_ROOT = 2,
        GA_ROOTOWNER = 3,
        GA_MAC = 4,
    }
}
