/*
 * Converts between a 32-bit key, a 20-bit serial number and a 4-bit mode, and two 19-character hex
 * strings grouped by dashes. BuildPlainSerialCode packs the values with two check digits into the
 * plain form, and SeparatePlainSerialCode parses that form and verifies both check digits.
 * EncodeSerialCode scrambles a plain code into the user-facing form by rotating its first 15 hex
 * digits and swapping bits between mirrored digits, and DecodeSerialCode reverses those steps. The
 * last digit, the serial check digit, stays readable in both forms because it sets the rotation
 * amount.
 */
namespace HelloAloha3
{
    public class PKey
    {
        /// <summary>
        /// シリアルコードから平文のキー情報を生成する
        /// </summary>
        /// <param name="key"></param>
        /// <param name="serialNo"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string BuildPlainSerialCode(uint key, int serialNo, int mode)
        {
            // The key check digit is the sum of the key's eight hex digits, keeping only the low 4
            // bits. For example, key 0x12345678 sums to 36 (0x24), which gives 4.
            uint checkDigit =
                ((key >> 28) & 0xF) +
                ((key >> 24) & 0xF) +
                ((key >> 20) & 0xF) +
                ((key >> 16) & 0xF) +
                ((key >> 12) & 0xF) +
                ((key >> 8) & 0xF) +
                ((key >> 4) & 0xF) +
                (key & 0xF);
            checkDigit &= 0xF;
            // This is the serial's last decimal digit, so it is 0–9 for non-negative serials.
            // EncodeSerialCode later uses the same digit to choose its rotation.
            int checkDigit2 = serialNo % 10;
            // The layout is KKKK-KKKK-CMSS-SSSD, with 20 serial bits spread over five hex digits.
            // Mode must be 0–15 to fill one digit and keep the result 19 characters long. For
            // example, key 0x12345678, mode 1 and serial 1234 (0x4D2) give "1234-5678-4100-4D24".
            string s =
                (key >> 16).ToString("X4") + "-" +
                (key & 0xFFFF).ToString("X4") + "-" +
                checkDigit.ToString("X1") +
                mode.ToString("X1") +
                ((serialNo >> 12) & 0xFF).ToString("X2") + "-" +
                (serialNo & 0xFFF).ToString("X3") +
                checkDigit2.ToString("X1");
            return s;
        }

        /// <summary>
        /// 平文のキー情報から各キーを取得する
        /// </summary>
        /// <param name="plainCode"></param>
        /// <param name="key"></param>
        /// <param name="serialNo"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool SeparatePlainSerialCode(string plainCode, out uint key, out int serialNo, out int mode)
        {
            key = 0;
            serialNo = 0;
            mode = 0;

            if (plainCode == null) return false;
            // Positions 4, 9 and 14 are assumed to be dashes and are never checked.
            if (plainCode.Length != 19) return false;

            string s;
            s = plainCode.Substring(0, 4) + plainCode.Substring(5, 4);
            if (!uint.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out key)) return false;

            s = plainCode.Substring(10, 1);
            uint checkDigit1;
            if (!uint.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out checkDigit1)) return false;

            // The check digit is recomputed from the parsed key in the same way as
            // BuildPlainSerialCode and compared with the digit at position 10.
            uint checkDigit2 =
                ((key >> 28) & 0xF) +
                ((key >> 24) & 0xF) +
                ((key >> 20) & 0xF) +
                ((key >> 16) & 0xF) +
                ((key >> 12) & 0xF) +
                ((key >> 8) & 0xF) +
                ((key >> 4) & 0xF) +
                (key & 0xF);
            checkDigit2 &= 0xF;
            if (checkDigit1 != checkDigit2) return false;

            s = plainCode.Substring(11, 1);
            if (!int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out mode)) return false;

            // The serial is rebuilt from its five hex digits, which sit on both sides of the dash
            // at position 14.
            s = plainCode.Substring(12, 2) + plainCode.Substring(15, 3);
            if (!int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out serialNo)) return false;

            s = plainCode.Substring(18, 1);
            int checkDigit3;
            if (!int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out checkDigit3)) return false;

            int checkDigit4 = serialNo % 10;
            if (checkDigit3 != checkDigit4) return false;

            return true;
        }

        /// <summary>
        /// 平文の形式のキーコードからユーザ向けのキーコードを生成する。
        /// </summary>
        /// <param name="plainCode"></param>
        /// <param name="encodedCode"></param>
        /// <returns></returns>
        public static bool EncodeSerialCode(string plainCode, out string encodedCode)
        {
            encodedCode = null;
            // Only the length is validated, and the dash positions are skipped when the digits are
            // read.
            if (plainCode.Length != 19) return false;
            // The fifteen digits before the last one form a 60-bit value.
            string sp = plainCode.Substring(0, 4) + plainCode.Substring(5, 4) + plainCode.Substring(10, 4) + plainCode.Substring(15, 3);
            ulong t;
            if (!ulong.TryParse(sp, System.Globalization.NumberStyles.HexNumber, null, out t)) return false;
            string s = plainCode.Substring(18, 1);
            int n;
            if (!int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out n)) return false;
            // Accepting n from 0 to 10 limits the rotation to 1–11 bits.
            if (n > 10) return false;

            int shiftCount = n + 1;
            // This rotates right by n+1 bits within 60 bits. Any bits the left shift pushes above
            // bit 59 are dropped because only digits 0–14 are read below. For example, n=4 moves
            // the low 5 bits to the top of the value.
            ulong r = (t >> shiftCount) | (t << (60 - shiftCount));

            byte[] z = new byte[15];
            // Each digit keeps its 0x5 bits and takes the 0xA bits of its mirror digit (i and
            // 14−i), so the middle digit is unchanged. For example, a top digit 0x1 and a bottom
            // digit 0x2 become 0x3 and 0x0.
            for (int i = 0; i <= 14; i++)
                z[i] = (byte)(((r >> ((14 - i) * 4)) & 0x05) | ((r >> (i * 4)) & 0x0A));
            r = 0;
            for (int i = 0; i <= 14; i++)
                r |= ((ulong)z[i]) << ((14 - i) * 4);
            // The 15 digits are regrouped as 4-4-4-3, and n is appended unscrambled so decoding
            // can recover the shift.
            encodedCode =
                ((r >> 44) & 0xFFFF).ToString("X4") + "-" +
                ((r >> 28) & 0xFFFF).ToString("X4") + "-" +
                ((r >> 12) & 0xFFFF).ToString("X4") + "-" +
                ((r) & 0xFFF).ToString("X3") + n.ToString("X1");
            return true;
        }

        /// <summary>
        /// ユーザー向けのキーコードから平文の形式のキーコードを生成する。
        /// </summary>
        /// <param name="encodedCode"></param>
        /// <param name="plainCode"></param>
        /// <returns></returns>
        public static bool DecodeSerialCode(string encodedCode, out string plainCode)
        {
            plainCode = null;
            if (encodedCode.Length != 19) return false;
            string sp = encodedCode.Substring(0, 4) + encodedCode.Substring(5, 4) + encodedCode.Substring(10, 4) + encodedCode.Substring(15, 3);
            ulong t;
            if (!ulong.TryParse(sp, System.Globalization.NumberStyles.HexNumber, null, out t)) return false;
            string s = encodedCode.Substring(18, 1);
            int n;
            if (!int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out n)) return false;
            if (n > 10) return false;

            int shiftCount = n + 1;

            byte[] z = new byte[15];
            // Applying the mirror swap a second time undoes it, so it runs here before the
            // rotation, the reverse of encoding's order.
            for (int i = 0; i <= 14; i++)
                z[i] = (byte)(((t >> ((14 - i) * 4)) & 0x05) | ((t >> (i * 4)) & 0x0A));
            ulong r = 0;
            for (int i = 0; i <= 14; i++)
                r |= ((ulong)z[i]) << ((14 - i) * 4);
            // Rotating left by n+1 bits reverses encoding's right rotation. The masks in the
            // formatting below discard any bits above bit 59.
            r = (r << shiftCount) | (r >> (60 - shiftCount));

            plainCode =
                ((r >> 44) & 0xFFFF).ToString("X4") + "-" +
                ((r >> 28) & 0xFFFF).ToString("X4") + "-" +
                ((r >> 12) & 0xFFFF).ToString("X4") + "-" +
                ((r) & 0xFFF).ToString("X3") + n.ToString("x1");
            return true;
        }
    }
}
