/*
 * Keeps the program's records in unmanaged memory and implements their operations as static
 * functions over raw pointers. alloc hands out zeroed blocks, and string fields are HGlobal UTF-16
 * handles that setString replaces and getString reads. Each type's _Delete frees what the record
 * holds, while delete frees the block itself, so _Delete must run first. IP keeps an address as
 * one uint, and the file handlers keep a file as an array of line handles that edits change in
 * memory and updateFile writes back whole.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace wrapper
{
    /// <summary>
    /// The native layer: records live in unmanaged memory that delete frees; each type's _Delete
    /// frees what the record holds.
    /// </summary>
    internal static unsafe class Module1
    {
        public static void delete(void* p)
        {
            // Frees only the block itself; string handles inside it stay allocated unless the
            // type's _Delete ran first.
            Marshal.FreeHGlobal((IntPtr)p);
        }

        private static T* alloc<T>() where T : unmanaged
        {
            // The block is zeroed right after allocation, so every handle starts as IntPtr.Zero
            // and the first setString on it frees nothing.
            T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
            *p = default(T);
            return p;
        }

        public static string getString(IntPtr s)
        {
            return Marshal.PtrToStringUni(s);
        }

        public static void setString(ref IntPtr s, string value)
        {
            // Freeing first keeps a field from leaking when it is set twice; freeing a zero handle
            // does nothing, and a null value stores a zero handle.
            Marshal.FreeHGlobal(s);
            s = Marshal.StringToHGlobalUni(value);
        }

        #region AP

        public static selsavo.AP* AP_New(string systemName, string model, string ip, string mac, string firmware, string channel)
        {
            selsavo.AP* ap = alloc<selsavo.AP>();
            setString(ref ap->systemName, systemName);
            setString(ref ap->model, model);
            setString(ref ap->ip, ip);
            setString(ref ap->mac, mac);
            setString(ref ap->channel, channel);
            setString(ref ap->username, "");
            setString(ref ap->password, "");
            setString(ref ap->supportChannel1, "");
            setString(ref ap->supportChannel2, "");
            // Goes through the firmware parser rather than setString, so the version fields are
            // filled from the start.
            AP_setFirmwareVersion(ap, firmware);
            return ap;
        }

        public static void AP_Delete(selsavo.AP* ap)
        {
            // Each of the ten string handles is freed; the record is then zeroed, so a second
            // AP_Delete frees only zero handles.
            Marshal.FreeHGlobal(ap->systemName);
            Marshal.FreeHGlobal(ap->model);
            Marshal.FreeHGlobal(ap->ip);
            Marshal.FreeHGlobal(ap->mac);
            Marshal.FreeHGlobal(ap->firmware);
            Marshal.FreeHGlobal(ap->channel);
            Marshal.FreeHGlobal(ap->username);
            Marshal.FreeHGlobal(ap->password);
            Marshal.FreeHGlobal(ap->supportChannel1);
            Marshal.FreeHGlobal(ap->supportChannel2);
            *ap = default(selsavo.AP);
        }

        /// <summary>
        /// Two records are the same AP when IP and MAC match.
        /// </summary>
        public static bool AP_operatorQEQ(selsavo.AP* a, selsavo.AP* b)
        {
            // The string comparison is ordinal, so a MAC written in different case makes two
            // records unequal.
            return getString(a->ip) == getString(b->ip) && getString(a->mac) == getString(b->mac);
        }

        /// <summary>
        /// Stores the firmware text and the version read from it: the first run of digits is the
        /// major, the digits after the following '.' the minor, read as a decimal fraction the way
        /// UtilCommon.getVersionNumber reads it ("V4.30(X)" is 4.3). Versions without a name are
        /// unknown.
        /// </summary>
        public static void AP_setFirmwareVersion(selsavo.AP* ap, string firmware)
        {
            setString(ref ap->firmware, firmware);
            // Both parts are reset first, so text without a readable major or minor, such as
            // "unknown", never keeps the previous version.
            ap->version.major = selsavo.AP_MAJOR_VERSION.VER_MAJOR_UNKNOWN;
            ap->version.minor = selsavo.AP_MINOR_VERSION.VER_MINOR_UNKNOWN;

            int i = firmware == null ? -1 : firmware.IndexOfAny("0123456789".ToCharArray());
            if (i < 0)
            {
                return;
            }
            int j = i;
            while (j < firmware.Length && Char.IsDigit(firmware[j]))
            {
                j++;
            }
            int major;
            // TryParse fails on a digit run too long for int, and values outside 4..9 are not enum
            // members. So "V3.3" or "V10.0" keep an unknown major, while the minor is still read.
            if (int.TryParse(firmware.Substring(i, j - i), out major) && major >= 4 && major <= 9)
            {
                ap->version.major = (selsavo.AP_MAJOR_VERSION)major;
            }
            if (j < firmware.Length && firmware[j] == '.')
            {
                int k = ++j;
                while (k < firmware.Length && Char.IsDigit(firmware[k]))
                {
                    k++;
                }
                // Trailing zeros are dropped to read the digits as a fraction: "V4.30(AB.1)" gives
                // "3" and MINOR_3, "V5.1" gives "1" and stays unknown, and "V4.03" gives "03" and
                // stays unknown.
                if (firmware.Substring(j, k - j).TrimEnd('0') == "3")
                {
                    ap->version.minor = selsavo.AP_MINOR_VERSION.MINOR_3;
                }
            }
        }

        #endregion

        #region IP

        /// <summary>
        /// Throws FormatException or OverflowException unless the text is four dotted bytes.
        /// </summary>
        public static selsavo.IP* IP_New(string ip)
        {
            // Split keeps empty parts, so "1..2.3" has four parts and the empty one fails in
            // byte.Parse.
            string[] parts = ip.Split('.');
            if (parts.Length != 4)
            {
                throw new FormatException("Invalid IP address: " + ip);
            }
            uint address = 0;
            foreach (string part in parts)
            {
                address = (address << 8) | byte.Parse(part, System.Globalization.NumberStyles.None);
            }
            selsavo.IP* p = alloc<selsavo.IP>();
            p->address = address;
            return p;
        }

        public static selsavo.IP* IP_getNextIP(selsavo.IP* ip)
        {
            selsavo.IP* p = alloc<selsavo.IP>();
            p->address = unchecked(ip->address + 1);
            return p;
        }

        public static bool IP_operatorQEQ(selsavo.IP* a, selsavo.IP* b)
        {
            return a->address == b->address;
        }

        public static string IP_toString(selsavo.IP* ip)
        {
            uint a = ip->address;
            // The top byte needs no mask, because a uint shifted right by 24 leaves only eight
            // bits.
            return (a >> 24) + "." + ((a >> 16) & 0xFF) + "." + ((a >> 8) & 0xFF) + "." + (a & 0xFF);
        }

        #endregion

        #region TextFile

        private static void TextFile_set(selsavo.TextFile* f, string path, string[] lines)
        {
            setString(ref f->path, path);
            // At least one slot is allocated, so an empty file still gets a block of its own;
            // count stays 0, so no slot is read.
            f->lines = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size * Math.Max(lines.Length, 1));
            f->count = lines.Length;
            for (int i = 0; i < lines.Length; i++)
            {
                f->lines[i] = Marshal.StringToHGlobalUni(lines[i]);
            }
        }

        private static void TextFile_write(selsavo.TextFile* f)
        {
            string[] lines = new string[f->count];
            for (int i = 0; i < f->count; i++)
            {
                lines[i] = getString(f->lines[i]);
            }
            // Every line, comments and non-key lines included, is written back in its original
            // order.
            File.WriteAllLines(getString(f->path), lines);
        }

        private static void TextFile_Delete(selsavo.TextFile* f)
        {
            // Each line handle is freed before the array that holds them, and the record is zeroed
            // afterwards so the freed pointers are not used again.
            for (int i = 0; i < f->count; i++)
            {
                Marshal.FreeHGlobal(f->lines[i]);
            }
            Marshal.FreeHGlobal((IntPtr)f->lines);
            Marshal.FreeHGlobal(f->path);
            *f = default(selsavo.TextFile);
        }

        #endregion

        #region IniFileHandler

        public static selsavo.IniFileHandler* IniFileHandler_New(string path)
        {
            // The whole file is read at once, and a missing file throws here before any memory is
            // allocated.
            string[] lines = File.ReadAllLines(path);
            selsavo.IniFileHandler* h = alloc<selsavo.IniFileHandler>();
            TextFile_set(&h->file, path, lines);
            return h;
        }

        /// <summary>
        /// Index of the KEY=VALUE line of the key, or -1. Key and value are trimmed; lines starting
        /// with '#' are comments.
        /// </summary>
        private static int IniFileHandler_find(selsavo.IniFileHandler* h, string key, out string value)
        {
            for (int i = 0; i < h->file.count; i++)
            {
                // Lines are trimmed first, so an indented "#" is still a comment and an indented
                // key still matches.
                string line = getString(h->file.lines[i]).Trim();
                int sep = line.IndexOf('=');
                // sep > 0 skips lines with no '=', such as "[end]", and lines that begin with '='.
                // The key match is exact and case-sensitive, and the first matching line wins when
                // a key repeats.
                if (sep > 0 && !line.StartsWith("#") && line.Substring(0, sep).Trim() == key)
                {
                    value = line.Substring(sep + 1).Trim();
                    return i;
                }
            }
            value = null;
            return -1;
        }

        public static string IniFileHandler_getValueOfKey(selsavo.IniFileHandler* h, string key, string defaultValue)
        {
            string value;
            return IniFileHandler_find(h, key, out value) < 0 ? defaultValue : value;
        }

        public static bool IniFileHandler_keyExists(selsavo.IniFileHandler* h, string key)
        {
            string value;
            return IniFileHandler_find(h, key, out value) >= 0;
        }

        /// <summary>
        /// Rewrites the line of an existing key as KEY=VALUE; false when the key is not in the file.
        /// </summary>
        public static bool IniFileHandler_updateValue(selsavo.IniFileHandler* h, string key, string value)
        {
            string old;
            int i = IniFileHandler_find(h, key, out old);
            if (i < 0)
            {
                return false;
            }
            // The whole line is rebuilt, so any spacing around '=' is lost; with a repeated key,
            // only the first line changes.
            setString(ref h->file.lines[i], key + "=" + value);
            return true;
        }

        public static void IniFileHandler_updateFile(selsavo.IniFileHandler* h)
        {
            TextFile_write(&h->file);
        }

        public static void IniFileHandler_Delete(selsavo.IniFileHandler* h)
        {
            TextFile_Delete(&h->file);
        }

        #endregion

        #region CliFileHandler

        public static void CliFileHandler_updateFile(selsavo.CliFileHandler* h)
        {
            TextFile_write(&h->file);
        }

        public static void CliFileHandler_Delete(selsavo.CliFileHandler* h)
        {
            TextFile_Delete(&h->file);
        }

        #endregion

        #region Radio

        public static bool Radio_getActivate(selsavo.Radio* r)
        {
            // Any nonzero byte counts as active, while the setter stores only 0 or 1.
            return r->activate != 0;
        }

        public static void Radio_setActivate(selsavo.Radio* r, bool activate)
        {
            r->activate = (byte)(activate ? 1 : 0);
        }

        public static int Radio_getOutputPower(selsavo.Radio* r)
        {
            return r->outputPower;
        }

        public static void Radio_setOutputPower(selsavo.Radio* r, int outputPower)
        {
            r->outputPower = outputPower;
        }

        /// <summary>
        /// False when the index is outside the SSID_ARRAY_LENGTH slots.
        /// </summary>
        public static bool Radio_setSsidTemplateId(selsavo.Radio* r, int index, uint id)
        {
            if (index < 0 || index >= Radio.SSID_ARRAY_LENGTH)
            {
                return false;
            }
            r->ssidTemplateId[index] = id;
            return true;
        }

        public static uint Radio_getSsidTemplateId(selsavo.Radio* r, int index)
        {
            // An index out of range reads as 0, the same as an empty slot.
            return (index < 0 || index >= Radio.SSID_ARRAY_LENGTH) ? 0 : r->ssidTemplateId[index];
        }

        public static bool Radio_removeSsidTemplateId(selsavo.Radio* r, int index)
        {
            // Stores 0, which marks the slot empty; an index out of range returns false.
            return Radio_setSsidTemplateId(r, index, 0);
        }

        #endregion
    }
}
