namespace nsCyriVel
{
    /// <summary>定数</summary>
    public enum eShowWindowCommands : uint
    {
        /// <summary>通常の表示状態</summary>
        SW_SHOWNORMAL = 1,
        /// <summary>最小化の表示状態</summary>
        SW_SHOWMINIMIZED = 2,
        /// <summary>最大化の表示状態</summary>
        SW_SHOWMAXIMIZED = 3,
    }
}
