namespace TALDAREN.Utils
{
    using System;

    /// <summary>
    /// Base of the activation code decoder (ACD): the letter map and
    /// the single character conversions that a formatted code uses.
    /// </summary>
    public class ACB
    {
        // m_CM[k] stands for the hex letter m_CM[k % 6], in group k / 6
        protected string    m_CM        = "ABCDEFGHIJKLMNOPQRSTUVWX";

        private const string DIGITS     = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        // the check character that ends a formatted code
        public char ComputeCheckSum(string sText)
        {
            // Weights each character code by its 1-based position, then maps the sum mod 36 onto
            // DIGITS. Example: "AB" gives 1*65 + 2*66 = 197, and 197 % 36 = 17, so 'H'.
            int     iSum        = 0;
            for (int ii = 0; ii < sText.Length; ii++)
            {
                iSum           += (ii + 1) * (int)sText[ii];
            }
            return(DIGITS[iSum % DIGITS.Length]);
        }

        // a base 36 digit: 0-9, then A-Z for 10-35
        public int SingleCharToInt(char cDigit)
        {
            // Lower case is accepted; any character outside 0-9 and A-Z throws FormatException.
            int     iValue      = DIGITS.IndexOf(char.ToUpper(cDigit));
            if (iValue < 0)
            {
                throw(new FormatException("not a single character number: " + cDigit));
            }
            return(iValue);
        }
    }
}
