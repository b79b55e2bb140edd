/*
 * Reverses a text encoding in stages. Hex input is turned into bytes and read as UTF-8, that
 * text's UTF-8 bytes are reversed, and the result is Base64-decoded and read as UTF-8 again. Hut
 * runs the whole chain, while Ut starts after the hex step.
 */
namespace TALDAREN.Utils
{
    using System;
    using System.Text;

    public class SSD
    {
        private string _UnsecureText(string sSecureText)
        {
            string          sPlainText      = "";
            UTF8Encoding    utf8            = new UTF8Encoding();

            byte[]          arr_SecureText  = utf8.GetBytes(sSecureText);
            // Base64 characters are single bytes in UTF-8, so reversing the bytes reverses the
            // characters. The reversal has to come before the Base64 decode.
            Array.Reverse(arr_SecureText);

            string          sFlippedInFlop  = utf8.GetString(arr_SecureText);                   
            // Invalid Base64 raises FormatException, which propagates to the caller; ACD's Uac
            // turns it into an empty string.
            byte[]          arr_PlainText   = Convert.FromBase64String(sFlippedInFlop);         
            sPlainText                      = utf8.GetString(arr_PlainText);                    // get the original text to work with

            return(sPlainText);
        }

        public string Ut(string sSecureText)
        {
            return _UnsecureText(sSecureText);
        }

        private string _HexUnsecureText(string sHexSecureText)
        {
            string          sPlainText      = "";
            int         iChkSum             = 0;
            HexEncoding     hex             = new HexEncoding();
            // The checksum reported by HexEncoding.GetBytes is discarded.
            byte[]          arr_HexSecured  = HexEncoding.GetBytes(sHexSecureText, out iChkSum);       // ignore the checksum
            UTF8Encoding    utf8            = new UTF8Encoding();
            string          sSecureText     = utf8.GetString(arr_HexSecured);

            sPlainText                      = Ut(sSecureText);

            return(sPlainText);
        }

        public string Hut(string sHexSecureText)
        {
            return _HexUnsecureText(sHexSecureText);
        }
    }
}
