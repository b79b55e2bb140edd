/*
 * Decodes formatted authorization codes into a serial string, a date and, for the longer form, a
 * key ID and install number. Dacd picks a decoder by input length. Each decoder first calls Dfac,
 * which strips and verifies the trailing checksum character, removes dashes and maps letters back
 * through m_CM, and then calls Uac, which hands the result to SSD.Hut. The unsecured text is then
 * cut at fixed positions. Failures come back as ACSTAT_ codes, with the serial and date outputs
 * cleared.
 */
using System;
using System.Text;

namespace TALDAREN.Utils
{
    public class ACD : ACB
    {
        /// <summary>
        /// Status codes returned by Dacd. The length-mismatch branch in _DecodeAuthCodeDate returns
        /// the literal -1, which equals ACSTAT_INVALID.
        /// </summary>
        public const int ACSTAT_SUCCESS     = 0;
        public const int ACSTAT_INVALID     = -1;
        public const int ACSTAT_CHKSUM_ERROR= -2;

        /// <summary>
        /// Returns true only when the checksum matches and every letter passes the position test.
        /// On a checksum mismatch, sDeFormatted holds the input minus its last character. On a bad
        /// letter it is emptied. On an exception it keeps the raw input. Callers therefore test
        /// both the result and whether sDeFormatted is empty.
        /// </summary>
        private bool _DeFormatAuthCode(string   sFmtAuthCode, 
                                        ref string   sDeFormatted,
                                        ref string   sChkSum)
        {
            // Use this method to convert an authorization key
            // from its human readable display format to its internal
            // numeric format.
            bool        bValidAuthCode  = true;
            sDeFormatted                = sFmtAuthCode;

            try
            {
                // Split the AuthKey in check sum and the rest
                sChkSum         = sDeFormatted.Substring(sDeFormatted.Length-1,1);
                sDeFormatted    = sDeFormatted.Substring(0, sDeFormatted.Length-1);

                // Verify Chk sum
                char    cCheckSum       = ComputeCheckSum(sDeFormatted);
                if (cCheckSum.ToString() != sChkSum)
                {
                    return(false);
                }

                // Do the de-conversion
                StringBuilder sb    = new StringBuilder(sDeFormatted);
                sb.Replace("-", "");
                int     iLen        = sb.Length;
                // iMod cycles 0,1,2,3 over successive letters only, and digits leave it unchanged.
                // A letter's index in m_CM must fall in block iMod of six (index/6 == iMod), and
                // the letter is replaced by m_CM[index%6]. Example: a third letter (iMod 2) found
                // at index 14 passes because 14/6 = 2, and it becomes m_CM[2]. The loop stops at
                // the first failing letter.
                int     iMod        = 0;
                for (int iC = 0; iC < iLen && bValidAuthCode != false; iC++)
                {
                    char    cCurr   = sb[iC];
    
                    // Non-letter characters are kept unchanged and do not advance iMod.
                    if (char.IsLetter(cCurr))
                    {
                        int     iNdx    = m_CM.IndexOf(char.ToUpper(cCurr));
                        if (iNdx >= 0)
                        {
                            // decode
                            int     iInt    = iNdx;
                            if (iInt / 6 == iMod)
                            {
                                sb[iC]  = m_CM[iInt % 6];
                                iMod    = (iMod+1)%4;
                            }
                            else
                            {
                                bValidAuthCode  = false;
                            }
                        }
                        else
                        {
                            bValidAuthCode      = false;
                        }
                    }
                }
                // Clearing the text lets callers detect a bad letter from an empty sDeFormatted
                // alone.
                if(!bValidAuthCode) { sb= new StringBuilder(""); }  // just to be safe
                sDeFormatted    = sb.ToString();
            }
            catch
            {
                bValidAuthCode  = false;
            }
            return (bValidAuthCode);
        }

        public bool Dfac(string sFmtAuthCode, ref string sDeFormatted, ref string sChkSum)
        {
            return _DeFormatAuthCode(sFmtAuthCode, ref sDeFormatted, ref sChkSum);
        }

        /// <summary>
        /// Any exception while unsecuring yields an empty string, which the decoders then reject
        /// because its length is neither 9 nor 11.
        /// </summary>
        private string _UnsecureAuthCode(string sSecureAuthCode)
        {
            string  sUntangled  = "";
            try
            {
                SSD    ssd          = new SSD();
                sUntangled          = ssd.Hut(sSecureAuthCode);
            }
            catch
            {
                return("");
            }
            return(sUntangled);
        }

        public string Uac(string sSecureAuthCode)
        {
            return _UnsecureAuthCode(sSecureAuthCode);
        }


        /// <summary>
        /// Handles the 9-character layout: six serial characters followed by year, month and day as
        /// single characters. The year is offset from 2000, so a year character that
        /// SingleCharToInt turns into 5 gives 2005.
        /// </summary>
        private int PreKeyID_DecodeAuthCodeDate(string sFmtAuthCode,
                                        int    iKeyID,
                                        ref string   sSerial,
                                        ref int    iMonth,
                                        ref int    iDay,
                                        ref int    iYear)
        {
            int     iResult    = ACSTAT_SUCCESS;
            bool    bStatus    = true;
            string  sChkSum    = "";
            string  sSecured    = "";
            string  sDeFormatted= "";

            bStatus             = Dfac(sFmtAuthCode, ref sDeFormatted , ref sChkSum);
            if (bStatus && sDeFormatted != "")
            {
                sSecured        = Uac(sDeFormatted);
                if (sSecured.Length==9)
                {
                    sSerial     = sSecured.Substring(0,6);
                    // With exactly nine characters this takes positions 6 to 8.
                    string  sYMD= sSecured.Substring(sSecured.Length - 3);
                    iYear       = SingleCharToInt(sYMD[0]) + 2000;
                    iMonth      = SingleCharToInt(sYMD[1]);
                    iDay        = SingleCharToInt(sYMD[2]);
                }
                else
                {
                    iResult     = ACSTAT_INVALID;
                }
            }
            else
            {
                // A checksum mismatch and a failed letter test both land here, because each leaves
                // Dfac false or its output empty.
                iResult = ACSTAT_CHKSUM_ERROR;
            }

            if (iResult != ACSTAT_SUCCESS)
            {
                sSerial     = "";
                iMonth = iDay = iYear = 0;
            }
            return(iResult);
        }

        /// <summary>
        /// Handles the 11-character layout: serial in positions 0-5, year, month and day in 6-8,
        /// key ID in 9 and install number in 10. On failure, iKeyID and iInstNumber are left as the
        /// caller passed them.
        /// </summary>
        private int KeyID_DecodeAuthCodeDate(string sFmtAuthCode,
                                        ref int    iKeyID,
                                        ref int    iInstNumber,
                                        ref string   sSerial,
                                        ref int    iMonth,
                                        ref int    iDay,
                                        ref int    iYear)
        {
            int     iResult    = ACSTAT_SUCCESS;
            bool    bStatus    = true;
            string  sChkSum    = "";
            string  sSecured   = "";
            string  sDeFormatted= "";

            bStatus             = Dfac(sFmtAuthCode, ref sDeFormatted , ref sChkSum);
            if (bStatus && sDeFormatted != "")
            {
                sSecured        = Uac(sDeFormatted);
                if (sSecured.Length==11)
                {
                    sSerial     = sSecured.Substring(0,6);
                    // sYMD holds five characters here, and only its first three are read as the
                    // date.
                    string  sYMD= sSecured.Substring(6);
                    iYear       = SingleCharToInt(sYMD[0]) + 2000;
                    iMonth      = SingleCharToInt(sYMD[1]);
                    iDay        = SingleCharToInt(sYMD[2]);
                    iKeyID      = SingleCharToInt(sSecured[9]);
                    iInstNumber = SingleCharToInt(sSecured[10]);
                }
                else
                {
                    iResult     = ACSTAT_INVALID;
                }
            }
            else
            {
                iResult = ACSTAT_CHKSUM_ERROR;
            }

            if (iResult != ACSTAT_SUCCESS)
            {
                sSerial     = "";
                iMonth      = iDay = iYear = 0;
            }
            return(iResult);
        }

        /// <summary>
        /// Dispatches on the formatted length, which includes dashes and the checksum character.
        /// Exactly 29 takes the older layout, 39 or more the newer one, and any other length
        /// returns -1.
        /// </summary>
        private int _DecodeAuthCodeDate(string  sFmtAuthCode,
                                        ref int    iKeyID,
                                        ref int    iInstNumber,
                                        ref string   sSerial,
                                        ref int    iMonth,
                                        ref int    iDay,
                                        ref int    iYear)
        {
            int     iStatus     = ACSTAT_SUCCESS;
            // A null code throws here, and nothing in this class catches it.
            int     iLen        = sFmtAuthCode.Length;
            if (iLen == 29)                                        // is the former key length 
            {
                // Codes in the older format carry no key ID or install number, so both are
                // reported as 0.
                iKeyID          = 0;
                iInstNumber     = 0;
                iStatus         = PreKeyID_DecodeAuthCodeDate(sFmtAuthCode, iKeyID, ref sSerial, ref iMonth, ref iDay, ref iYear);
            }
            else if (iLen >= 39)
            {
                iStatus         = KeyID_DecodeAuthCodeDate(sFmtAuthCode, ref iKeyID, ref iInstNumber, ref sSerial, ref iMonth, ref iDay, ref iYear);
            }
            else
            {
                iStatus         =-1;    // Error condition
            }


            return(iStatus);
        }

        public int Dacd(string  sFmtAuthCode,
                        ref int    iKeyID,
                        ref int    iInstNumber,
                        ref string   sSerial,
                        ref int    iMonth,
                        ref int    iDay,
                        ref int    iYear)
        {
            return  _DecodeAuthCodeDate(sFmtAuthCode,
                ref iKeyID,
                ref iInstNumber,
                ref sSerial,
                ref iMonth,
                ref iDay,
                ref iYear);
        }

    }
}
