namespace TALDAREN.Utils
{
    using System;

    public class HexEncoding
    {
        // converts a hex string to bytes; iDiscarded counts the characters that
        // are not hex digits, and a last odd digit, which are left out
        public static byte[] GetBytes(string sHex, out int iDiscarded)
        {
            iDiscarded              = 0;
            string  sDigits         = "";
            foreach (char cChar in sHex)
            {
                // Uri.IsHexDigit accepts both cases, so "0a" and "0A" give the same byte.
                if (Uri.IsHexDigit(cChar))      { sDigits += cChar;     }
                else                            { iDiscarded++;         }
            }
            // Example: "1A-F" keeps "1AF" and counts the dash, then drops the trailing F. The
            // result is {0x1A} with iDiscarded 2. Empty input gives an empty array.
            if (sDigits.Length % 2 != 0)
            {
                sDigits             = sDigits.Substring(0, sDigits.Length - 1);
                iDiscarded++;
            }
            byte[]  arr_Bytes       = new byte[sDigits.Length / 2];
            for (int ii = 0; ii < arr_Bytes.Length; ii++)
            {
                arr_Bytes[ii]       = Convert.ToByte(sDigits.Substring(ii * 2, 2), 16);
            }
            return(arr_Bytes);
        }
    }
}
