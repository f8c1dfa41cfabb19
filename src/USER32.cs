using System;
using System.Runtime.InteropServices;
using System.Text;

namespace nsCyriVel
{
    /// <summary>user32.dll の関数を宣言するクラスです。</summary>
    public class USER32
    {
        /// <summary>EnumWindowsに渡すコールバック関数のデリゲート</summary>
        public delegate bool EnumerateWindowsCallback(IntPtr hwnd, int lParam);

        /// <summary>トップレベルウインドウを列挙します。</summary>
        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumerateWindowsCallback lpEnumFunc, int lParam);

        /// <summary>ウインドウが表示されているかを取得します。</summary>
        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        /// <summary>ウインドウのクラス名を取得します。</summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>ウインドウテキストの長さを取得します。</summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        /// <summary>ウインドウテキストを取得します。</summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>祖先のウインドウハンドルを取得します。</summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetAncestor(IntPtr hWnd, eAncestor gaFlags);

        /// <summary>ウインドウの表示位置のデータを取得します。</summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);
    }
}
