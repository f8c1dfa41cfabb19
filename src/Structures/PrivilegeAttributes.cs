using System;

namespace nsCyriVel
{
    /// <summary>定数</summary>
    public enum PrivilegeAttributes : UInt32
    {
        /// <summary>The privilege is enabled by default.</summary>
        SE_PRIVILEGE_ENABLED_BY_DEFAULT = 0x00000001,
        /// <summary>The privilege is enabled.</summary>
        SE_PRIVILEGE_ENABLED = 0x00000002,
        /// <summary>The privilege is used for access.</summary>
        SE_PRIVILEGE_USED_FOR_ACCESS = 0x80000000U,
    }
}
