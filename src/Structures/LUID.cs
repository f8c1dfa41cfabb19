using System.Runtime.InteropServices;

namespace nsCyriVel
{
    /// <summary>構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LUID
    {
        /// <summary>LowPart</summary>
        public uint LowPart;
        /// <summary>HighPart</summary>
        public int HighPart;
    }
}
