/*
 * Converts a two-byte GB2312 code to a char by subtracting 0x8080 and looking the result up in the
 * shared gb2312toUnicode map, which must be filled before TryGetChar runs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace HtmlExtractor
{
    static partial class Gb2312toUnicodeDictinary
    {
        public static Dictionary<ushort, ushort> gb2312toUnicode;
        public static bool TryGetChar(byte[] b, out char gbchar)
        {
            if (b.Length > 2) throw new ArgumentOutOfRangeException();
            byte temp = b[0];
            b[0] = b[1];
            b[1] = temp;
            // The swap changes the caller's array; on little-endian hardware, {0xB0,0xA1} reads as
            // 0xB0A1, giving key 0x3021.
            ushort locationCode = (ushort)(BitConverter.ToUInt16(b, 0) - (ushort)0x8080);
            ushort unicode;
            if (gb2312toUnicode.TryGetValue(locationCode, out unicode))
            {
                byte[] temp2Bytes = BitConverter.GetBytes(unicode);
                gbchar = Encoding.Unicode.GetChars(temp2Bytes)[0];
                return true;
            }
            else
            {
                gbchar = 'e';
                return false;
            }
        }
    }
}
