using System;
using System.Runtime.InteropServices;

namespace selsavo
{
    /// <summary>
    /// Major firmware version of an AP; the values match wrapper.AP_MAJOR_VERSION.
    /// </summary>
    public enum AP_MAJOR_VERSION
    {
        VER_MAJOR_UNKNOWN = 0,
        MAJOR_4 = 4,
        MAJOR_5 = 5,
        MAJOR_6 = 6,
        MAJOR_7 = 7,
        MAJOR_8 = 8,
        MAJOR_9 = 9
    }

    /// <summary>
    /// Minor firmware version of an AP; the values match wrapper.AP_MINOR_VERSION.
    /// </summary>
    public enum AP_MINOR_VERSION
    {
        VER_MINOR_UNKNOWN = 0,
        MINOR_3 = 3
    }

    /// <summary>
    /// Major at byte 0 and minor at byte 4, as wrapper.AP_VERSION reads them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AP_VERSION
    {
        public AP_MAJOR_VERSION major;
        public AP_MINOR_VERSION minor;
    }

    /// <summary>
    /// An AP. Strings are handles to unmanaged UTF-16 strings, freed by Module1.AP_Delete. The
    /// version sits at byte 244, where wrapper.AP.getVersion reads it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 252)]
    public struct AP
    {
        [FieldOffset(0)] public IntPtr systemName;
        [FieldOffset(8)] public IntPtr model;
        [FieldOffset(16)] public IntPtr ip;
        [FieldOffset(24)] public IntPtr mac;
        [FieldOffset(32)] public IntPtr firmware;
        [FieldOffset(40)] public IntPtr channel;
        [FieldOffset(48)] public IntPtr username;
        [FieldOffset(56)] public IntPtr password;
        [FieldOffset(64)] public IntPtr supportChannel1;
        [FieldOffset(72)] public IntPtr supportChannel2;
        [FieldOffset(244)] public AP_VERSION version;
    }

    /// <summary>
    /// An IPv4 address, a.b.c.d held as (a &lt;&lt; 24) | (b &lt;&lt; 16) | (c &lt;&lt; 8) | d.
    /// </summary>
    public struct IP
    {
        public uint address;
    }

    /// <summary>
    /// A text file held as its lines: path and each line are handles to unmanaged UTF-16 strings.
    /// </summary>
    public unsafe struct TextFile
    {
        public IntPtr path;
        public IntPtr* lines;
        public int count;
    }

    public struct IniFileHandler
    {
        public TextFile file;
    }

    public struct CliFileHandler
    {
        public TextFile file;
    }

    public unsafe struct Radio
    {
        public byte activate;
        public int outputPower;
        /// <summary>
        /// 0 marks an empty slot.
        /// </summary>
        public fixed uint ssidTemplateId[8];
    }

    public struct ConfigurationFile
    {
    }
}
