using System;

namespace nsCyriVel
{
    /// <summary>定数</summary>
    [Flags]
    public enum ACCESS_TYPE : int
    {
        /// <summary>The right to delete the object.</summary>
        DELETE = 0x00010000,

        /// <summary>
        /// The right to read the information in the object's security descriptor.
        /// This does not include the information in the SACL.
        /// </summary>
        READ_CONTROL = 0x00020000,

        /// <summary>The right to modify the DACL in the object's security descriptor.</summary> 
        WRITE_DAC = 0x00040000,

        /// <summary>The right to change the owner in the object's security descriptor.</summary>
        WRITE_OWNER = 0x00080000,

        /// <summary>
        /// The right to use the object for synchronization. This enables a thread to wait
        /// until the object is in the signaled state. 
        /// </summary>
        SYNCHRONIZE = 0x00100000,

        /// <summary>
        /// Sum of DELETE, READ_CONTROL, WRITE_DAC and WRITE_OWNER: 0x10000+0x20000+0x40000+0x80000
        /// = 0xF0000.
        /// </summary>
        STANDARD_RIGHTS_REQUIRED = 0x000F0000,

        /// <summary>
        /// These three all equal READ_CONTROL.
        /// </summary>
        STANDARD_RIGHTS_READ = 0x00020000,

        STANDARD_RIGHTS_WRITE = 0x00020000,

        STANDARD_RIGHTS_EXECUTE = 0x00020000,

        /// <summary>
        /// STANDARD_RIGHTS_REQUIRED plus SYNCHRONIZE: 0xF0000 | 0x100000.
        /// </summary>
        STANDARD_RIGHTS_ALL = 0x001F0000,
    }
}
