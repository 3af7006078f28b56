/*
 * Converts Genesis Game Genie codes between the eight-character form (XXXX-XXXX) or the hex form
 * (AAAAAA:VVVV) and a ROM-patch address with a 16-bit value. Both constructors and both string
 * conversions keep the address within 24 bits; the encrypted form packs address and value into 40
 * bits written in base 32.
 */
using System;
using System.Text.RegularExpressions;

namespace Genesis_ROM_Patcher
{
    public enum CodeType
    {
        RamWrite,
        RomPatch
    }

    public class Code
    {
        public CodeType Type { get; set; }
        public uint Address { get; set; }
        public ushort Value { get; set; }
    }

    public class GameGenie : Code
    {
        public static Regex EncryptedFormat = new Regex("[A-HJ-NPRSTV-Z0-9]{4}\\-[A-HJ-NPRSTV-Z0-9]{4}", RegexOptions.IgnoreCase);
        public static Regex DecryptedFormat = new Regex(@"[a-f\d]{6}\:[a-f\d]{4}", RegexOptions.IgnoreCase);
        /// <summary>
        /// A character's position in this 32-symbol alphabet is its 5-bit value.
        /// </summary>
        private static readonly string charIndex = "ABCDEFGHJKLMNPRSTVWXYZ0123456789";

        public GameGenie(string value)
        {
            if (EncryptedFormat.IsMatch(value))
            {
                Type = CodeType.RomPatch;

                var s = EncryptedFormat.Match(value).Value.Replace("-", "");

                long k = 0;
                // The first character lands in the highest five bits, so the eight characters
                // build a 40-bit key.
                for (var i = 0; i < 8; i++)
                    k = k << 5 | (uint)charIndex.IndexOf(char.ToUpperInvariant(s[i]));

                // The address high byte comes from key bits 16-23, its middle byte from bits 24-31
                // and its low byte from bits 0-7.
                Address = (uint)(k & 0xFF0000 | k >> 16 & 0xFF00 | k & 0xFF);
                // Key bits 8-10 become value bits 13-15, bits 11-15 become bits 8-12, and bits
                // 32-39 become the low byte.
                Value = (ushort)((k & 0x700) << 5 | k >> 3 & 0x1F00 | k >> 32);

                return;
            }
            else if (DecryptedFormat.IsMatch(value))
            {
                var s = DecryptedFormat.Match(value).Value;
                var address = uint.Parse(s.Substring(0, 6), System.Globalization.NumberStyles.AllowHexSpecifier);
                // Offset 7 skips the colon after the six address digits.
                var code = ushort.Parse(s.Substring(7, 4), System.Globalization.NumberStyles.AllowHexSpecifier);

                if (address < 0 || address > 0xFFFFFF)
                    throw new Exception("Address out of range.");

                Type = CodeType.RomPatch;
                Address = address;
                Value = code;

                return;
            }
            else
                throw new FormatException("The input string was not in the correct format.");
        }

        public GameGenie(uint address, ushort value)
        {
            if (address < 0 || address > 0xFFFFFF)
                throw new Exception("This code is out of range for GameGenie.");

            Type = CodeType.RomPatch;
            Address = address;
            Value = value;
        }

        /// <summary>
        /// Strings matching neither format throw FormatException here.
        /// </summary>
        public static implicit operator GameGenie(string value)
        {
            return new GameGenie(value);
        }

        public static implicit operator string(GameGenie value)
        {
            return value.ToString();
        }

        public override string ToString()
        {
            return ToString(true);
        }

        public string ToString(bool encrypted)
        {
            if (encrypted == false)
                return string.Format("{0:X6}:{1:X4}", Address, Value);

            string strOut = "";
            // Packs the bits back into the layout the constructor reads, so decoding this string
            // returns the same address and value.
            long x = (((long)(Value & 0xff) << 8 | Address >> 8 & 0xff) << 8 | Address >> 16 & 0xff) << 8 | Value >> 5 & 0xF8 | Value >> 13;
            x = x << 8 | Address & 0xff;

            // Each step prepends the lowest remaining five bits, so the first character ends up
            // holding the top bits.
            for (int i = 0; i < 8; i++)
                strOut = charIndex[(int)(x >> (i * 5) & 0x1F)] + strOut;

            return strOut.Insert(4, "-");
        }
    }
}
