/*
 * Holds one enumerated window: its text, class, handle, root owner, normal-position rectangle and
 * show state. Records order by window text alone, so sorting a list of them never looks at handles
 * or geometry.
 */
using System;

namespace nsCyriVel
{
    /// <summary>列挙したウインドウ1件分のデータの構造体</summary>
    public struct EnumWindowsOneData : IComparable<EnumWindowsOneData>
    {
        /// <summary>ウインドウテキスト</summary>
        public string Name;
        /// <summary>ウインドウクラス名</summary>
        public string ClassName;
        /// <summary>ウインドウハンドル</summary>
        public IntPtr WindowHandle;
        /// <summary>ルートオーナーのウインドウハンドル</summary>
        public IntPtr ParentWindowHandle;
        /// <summary>通常時の表示位置の上端</summary>
        public int Top;
        /// <summary>通常時の表示位置の左端</summary>
        public int Left;
        /// <summary>通常時の幅</summary>
        public int Width;
        /// <summary>通常時の高さ</summary>
        public int Height;
        /// <summary>表示状態</summary>
        public eShowWindowCommands ShowCmd;

        /// <summary>ウインドウテキストで比較するメソッドです。</summary>
        /// <param name="tyOther">比較するウインドウの情報</param>
        /// <returns>0より小さい=前  0=同じ  0より大きい=後</returns>
        public int CompareTo(EnumWindowsOneData tyOther)
        {
            // Ordinal comparison goes by UTF-16 code units, so "B" (0x42) sorts before "a" (0x61).
            // A null Name sorts before any string, and two records with equal text compare as 0
            // even when their handles differ.
            return string.CompareOrdinal(Name, tyOther.Name);
        }
    }
}
