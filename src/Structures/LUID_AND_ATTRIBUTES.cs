using System.Runtime.InteropServices;

namespace nsCyriVel
{
    /// <summary>構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LUID_AND_ATTRIBUTES
    {
        /// <summary>Luid</summary>
        public LUID Luid;
        /// <summary>Attributes</summary>
        public PrivilegeAttributes Attributes;
    }
}
