using System.Runtime.InteropServices;

namespace nsCyriVel
{
    /// <summary>構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        /// <summary>x</summary>
        public int x;
        /// <summary>y</summary>
        public int y;
    }
}
