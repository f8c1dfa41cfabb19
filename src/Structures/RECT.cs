using System.Runtime.InteropServices;

namespace nsCyriVel
{
    /// <summary>構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        /// <summary>left</summary>
        public int left;
        /// <summary>top</summary>
        public int top;
        /// <summary>right</summary>
        public int right;
        /// <summary>bottom</summary>
        public int bottom;
    }
}
