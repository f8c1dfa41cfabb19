using System.Runtime.InteropServices;

namespace nsCyriVel
{
    /// <summary>構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        /// <summary>構造体のサイズ</summary>
        public uint length;
        /// <summary>最小化時の位置の指定や最大化への復元の属性</summary>
        public eWINDOWPLACEMENTFlags flags;
        /// <summary>最大化、最小化などの表示状態　この変数の要素に応じて保存してなくていい変数
        /// の有無が変わる</summary>
        public eShowWindowCommands showCmd;
        /// <summary>最小化時の表示位置</summary>
        public POINT ptMinPosition;
        /// <summary>最大化時の表示位置</summary>
        public POINT ptMaxPosition;
        /// <summary>通常時の表示位置</summary>
        public RECT rcNormalPosition;
    }
}
