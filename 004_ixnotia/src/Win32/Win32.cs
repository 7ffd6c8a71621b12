/*
 * Interop declarations for native Windows calls: byte-packed colour and blend structs, a
 * processor-information struct, hook type codes and image-list drawing and colour flags. Field
 * order and width must match the native layouts, because the runtime marshals them byte for byte.
 */
using System;
using System.Runtime.InteropServices;


namespace ixnotia.Win32
{
    #region #01. 구조체
    // https://msdn.microsoft.com/en-us/library/windows/desktop/aa969502(v=vs.85)

    // https://msdn.microsoft.com/en-us/library/windows/desktop/dd145035(v=vs.85).aspx
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ARGB
    {
        /// <summary>
        /// With Pack = 1, the four bytes sit back to back in the order Blue, Green, Red, Alpha. On
        /// a little-endian machine a 32-bit read therefore gives Alpha in the high byte and Blue in
        /// the low byte.
        /// </summary>
        public byte Blue;
        public byte Green;
        public byte Red;
        public byte Alpha;
    }

    // https://msdn.microsoft.com/en-us/library/windows/desktop/dd145039(v=vs.85)
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BLENDFUNCTION
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }

    // https://msdn.microsoft.com/en-us/library/windows/desktop/ms724381(v=vs.85)
    [StructLayout(LayoutKind.Sequential)]
    public struct CPU_INFO
    {
        public UInt32 dwOemId;
        public UInt32 dwPageSize;
        /// <summary>
        /// The IntPtr and UIntPtr fields are 4 bytes wide in a 32-bit process and 8 in a 64-bit
        /// one. The struct's total size and field offsets therefore change with process bitness.
        /// </summary>
        public IntPtr lpMinimumApplicationAddress;
        public IntPtr lpMaximumApplicationAddress;
        public UIntPtr dwActiveProcessorMask;
        public UInt32 dwNumberOfProcessors;
        public UInt32 dwProcessorType;
        public UInt32 dwAllocationGranularity;
        public UInt16 dwProcessorLevel;
        public UInt16 dwProcessorRevision;
    }
    #endregion

    #region 열거형(enum) 후킹
    public enum HookType
    {
        WH_MSGFILTER = -1,
        WH_JOURNALRECORD = 0,
        WH_JOURNALPLAYBACK = 1,
        WH_KEYBOARD = 2,
        WH_GETMESSAGE = 3,
        WH_CALLWNDPROC = 4,
        WH_CBT = 5,
        WH_SYSMSGFILTER = 6,
        WH_MOUSE = 7,
        WH_DEBUG = 9,
        WH_SHELL = 10,
        WH_FOREGROUNDIDLE = 11,
        WH_CALLWNDPROCRET = 12,
        WH_KEYBOARD_LL = 13,
        WH_MOUSE_LL = 14
    }
    #endregion

    #region 열거형(enum) 이미지리스트
    [Flags]
    public enum ImageListDrawFlags
    {
        ILD_NORMAL = 0x00000000,
        ILD_TRANSPARENT = 0x00000001,
        ILD_BLEND25 = 0x00000002,
        /// <summary>
        /// Several names share one value: ILD_FOCUS equals ILD_BLEND25 (2), and ILD_SELECTED,
        /// ILD_BLEND and ILD_BLEND50 all equal 4. HasFlag and ToString cannot tell these names
        /// apart.
        /// </summary>
        ILD_FOCUS = 0x00000002,
        ILD_BLEND50 = 0x00000004,
        ILD_SELECTED = 0x00000004,
        ILD_BLEND = 0x00000004,
        ILD_MASK = 0x00000010,
        ILD_IMAGE = 0x00000020,
        ILD_ROP = 0x00000040,
        ILD_OVERLAYMASK = 0x00000F00,
        ILD_PRESERVEALPHA = 0x00001000,
        ILD_SCALE = 0x00002000,
        ILD_DPISCALE = 0x00004000,
        ILD_ASYNC = 0x00008000
    }

    /// <summary>
    /// The uint base type is needed because 0xFFFFFFFF does not fit in a signed int. CLR_HILIGHT is
    /// an alias, so it compares equal to CLR_DEFAULT.
    /// </summary>
    public enum ImageListColorFlags : uint
    {
        CLR_NONE = 0xFFFFFFFF,
        CLR_DEFAULT = 0xFF000000,
        CLR_HILIGHT = CLR_DEFAULT,
    }
    #endregion
}
