/*
 * IPv4 helpers for converting between dotted strings and a long, testing for private, loopback and
 * 0.x ranges, regex format checks, a zero-padded sortable key and range membership. The string
 * overloads of the range tests go through IPNumber, which returns 0 for unparsable text, so a
 * malformed address is treated like 0.0.0.0. A long keeps first quads above 127 positive.
 */
namespace TALDAREN.Utils
{
    using System;
 
    using System.Text.RegularExpressions;         // the "Regex" class

    public class SmtpHelper
    {
        /// <summary>
        /// Each quad is 0-255, and leading zeros such as 010 or 001 are accepted. \A and \z anchor
        /// the whole string, so even a trailing newline fails.
        /// </summary>
        public const string PATTERN_IPV4                        = @"\A(25[0-5]|2[0-4]\d|[0-1]?\d?\d)(\.(25[0-5]|2[0-4]\d|[0-1]?\d?\d)){3}\z";
        /// <summary>
        /// Full eight-group form with no compression.
        /// </summary>
        public const string PATTERN_IPV6                        = @"\A(?:[0-9a-fA-F]{1,4}:){7}[0-9a-fA-F]{1,4}\z";
        /// <summary>
        /// Compressed form: one '::' between two optional colon-separated group lists.
        /// </summary>
        public const string PATTERN_IPV6_HEXCOMPRESSED          = @"\A((?:[0-9A-Fa-f]{1,4}(?::[0-9A-Fa-f]{1,4})*)?)::((?:[0-9A-Fa-f]{1,4}(?::[0-9A-Fa-f]{1,4})*)?)\z";
        /// <summary>
        /// Six hex groups followed by an embedded dotted IPv4 address.
        /// </summary>
        public const string PATTERN_IPV6_6HEX4DEC               = @"\A((?:[0-9A-Fa-f]{1,4}:){6,6})(25[0-5]|2[0-4]\d|[0-1]?\d?\d)(\.(25[0-5]|2[0-4]\d|[0-1]?\d?\d)){3}\z";
        /// <summary>
        /// Compressed form ending in an embedded dotted IPv4 address.
        /// </summary>
        public const string PATTERN_IPV6_HEX4DECCOMPRESSED      = @"\A((?:[0-9A-Fa-f]{1,4}(?::[0-9A-Fa-f]{1,4})*)?)::((?:[0-9A-Fa-f]{1,4}:)*)(25[0-5]|2[0-4]\d|[0-1]?\d?\d)(\.(25[0-5]|2[0-4]\d|[0-1]?\d?\d)){3}\z";

        public static long IPNumber(string sDottedIP)
        {
            long    lResult     = 0;
            // Spaces anywhere in the string are removed before splitting.
            string[] sSubParts  = sDottedIP.Replace(" ","").Split(".".ToCharArray());
            try
            {
                foreach (string sDotted in sSubParts)
                {
                    lResult     <<= 8;
                    lResult     += Convert.ToInt64(sDotted);
                }
            }
            catch
            {
                lResult         = 0;
            }
            return(lResult);
        }

        public static string IPStr(long lIP, int iMinQuads)
        {
            // converts a long int IP into a dotted decimal string
            // iMinQuads = 4: IPv4
            // iMinQuads = 6: IPv6
            string  sResult = "";
            int     iQuads  = 0;
            while(lIP != 0)
            {
                long lLoOrderByte   = lIP & 0xff;
                string sTemp        = lLoOrderByte.ToString() + ".";
                sResult             = sResult.Insert(0, sTemp);
                lIP               >>= 8;
                iQuads++;
            }
            for (int ii = iQuads; ii < iMinQuads; ii++)
            {
                sResult       = sResult.Insert(0,"0.");
            }
            sResult           = sResult.TrimEnd(".".ToCharArray());

            return(sResult);
        }
        public static string IPStr(long lIP)
        {
            string  sResult     = IPStr(lIP, 4);
            return(sResult);
        }
        /// <summary>
        /// Same decimal-byte output, padded to six groups instead of four.
        /// </summary>
        public static string IPv6Str(long lIP)
        {
            string  sResult     = IPStr(lIP, 6);
            return(sResult);
        }

        /// <summary>
        /// Bounds are inclusive, and the value 0 that IPNumber returns for malformed input falls in
        /// none of these ranges.
        /// </summary>
        public static bool IsNonRoutableProper(long lIP)
        {
            bool    bNonRoutable    = false;
            /*
            address space	                    hex range	            dec range
            ----------------------             -------------              -------------
            #  10.0.0.0 - 10.255.255.255        (0x0A000000-0x0AFFFFFF)    (167772160-184549375)
            # 172.16.0.0 - 172.31.255.255       (0xAC100000-0xAC1FFFFF)    (2886729728-2887778303)
            # 192.168.0.0 - 192.168.255.255     (0xC0A80000-0xC0A8FFFF)    (3232235520-3232301055) 
            */
            if (167772160   <= lIP && lIP   <= 184549375)				    { bNonRoutable  = true; }           // 10.0.0.0           ---> 10.255.255.255
            else if (2886729728 <= lIP && lIP   <= 2887778303)		        { bNonRoutable  = true; }           //172.16.0.0          ---> 172.31.255.255
            else if (3232235520 <= lIP && lIP   <= 3232301055)				{ bNonRoutable  = true; }           //192.168.0.0         ---> 192.168.255.255
            return(bNonRoutable);
        }
        public static bool IsNonRoutableProper(string sDottedIP)
        {
            long    lIP             = IPNumber(sDottedIP);
            return(IsNonRoutableProper(lIP));
        }
        public static bool IsLoopBack(long lIP)
        {
            bool    bNonRoutable    = false;
            /*
            address space	                    hex range	              dec range
            ----------------------             -------------              -------------
            # 127.0.0.0 - 127.255.255.255	    (0x7F000000-0x7FFFFFFF)    (2130706432-2147483647)
            */
            if(2130706432 <= lIP && lIP <= 2147483647)						{ bNonRoutable  = true;	}           //127.0.0.0          ---> 127.255.255.255
            return(bNonRoutable);
        }
        public static bool IsLoopBack(string sDottedIP)
        {
            long    lIP             = IPNumber(sDottedIP);
            return(IsLoopBack(lIP));
        }
        /// <summary>
        /// Because IPNumber returns 0 on failure, malformed strings count as zero addresses here,
        /// and IsNonRoutable reports them as non-routable.
        /// </summary>
        public static bool IsZeroAddr(long lIP)
        {
            bool    bIsZeroAddr     = false;
            /*
            address space	                    hex range	              dec range
            ----------------------             -------------              -------------
            #    0.0.0.0 - 0.255.255.255        (0x00000000-0x00FFFFFF)    (         0-16777215) 
            */
            if(0 <= lIP && lIP <= 16777215)									{ bIsZeroAddr  = true;	}           //0.0.0.0          ---> 0.255.255.255
            return(bIsZeroAddr);
        }
        public static bool IsZeroAddr(string sDottedIP)
        {
            long    lIP             = IPNumber(sDottedIP);
            return(IsZeroAddr(lIP));
        }
        /// <summary>
        /// True if any of the private, loopback or zero-block tests matches.
        /// </summary>
        public static bool IsNonRoutable(long lIP)
        {
            bool    bNonRoutable    = false;
            if(IsNonRoutableProper(lIP) || IsLoopBack(lIP) || IsZeroAddr(lIP))     { bNonRoutable    = true;	}
            return(bNonRoutable);
        }
        public static bool IsNonRoutable(string sDottedIP)
        {
            long    lIP             = IPNumber(sDottedIP);
            return(IsNonRoutable(lIP));
        }

        /// <summary>
        /// Unlike IPNumber, this does not strip spaces, so "10. 0.0.1" fails the match.
        /// </summary>
        public static bool IsValidIPv4(string sIPv4)
        {
            bool    bValid      = false;
            Regex   rx          = new Regex(PATTERN_IPV4);
            Match   m           = rx.Match(sIPv4);
            if (m.Success)                                  { bValid  = true;    }
            return(bValid);
        }
        public static bool IsValidIP(string sIP)
        {
            return IsValidIPv4(sIP);
        }

        /// <summary>
        /// Conversion runs only after the regex accepts the string, so each part is 0-255 and fits
        /// Int16. If validation fails, the quads are left untouched, and sValue is empty in every
        /// failing case.
        /// </summary>
        public static bool GetQuads(string sIP, ref int    iQ1, ref int    iQ2, ref int    iQ3, ref int    iQ4, ref string sValue)
        {
            bool    bValid      = IsValidIP(sIP);
            sValue              = "";
            if (bValid)
            {
                string[] sSubParts  = sIP.Replace(" ","").Split(".".ToCharArray());
                try
                {
                    iQ1             = Convert.ToInt16(sSubParts[0]);
                    iQ2             = Convert.ToInt16(sSubParts[1]);
                    iQ3             = Convert.ToInt16(sSubParts[2]);
                    iQ4             = Convert.ToInt16(sSubParts[3]);
                    sValue          = String.Format("{0}{1}{2}{3}", iQ1.ToString("D3"), iQ2.ToString("D3"), iQ3.ToString("D3"), iQ4.ToString("D3"));
                }
                catch
                {
                    iQ1             = 0;
                    iQ2             = 0;
                    iQ3             = 0;
                    iQ4             = 0;
                    bValid          = false;
                }
            }

            return(bValid);
        }

        /// <summary>
        /// The 12-digit key sorts in numeric address order under plain string comparison. Invalid
        /// input gives an empty string.
        /// </summary>
        public static string GetSortableIPString(string sIP)
        {
            string  sIPNum  = "";
            int     iQ1     = 0;
            int     iQ2     = 0;
            int     iQ3     = 0;
            int     iQ4     = 0;
            bool    bValid  = GetQuads(sIP, ref iQ1, ref iQ2, ref iQ3, ref iQ4, ref sIPNum);
            if (!bValid)
            {
                sIPNum      = "";
            }
            return sIPNum;
        }

        public static bool IsInRange(string sIP, string sStartIP, string sEndIP)
        {
            bool    bInRange    = false;
            long    lIP         = IPNumber(sIP);
            long    lStart      = IPNumber(sStartIP);
            long    lEnd        = IPNumber(sEndIP);

            if (lIP==0 || lStart==0 || lEnd==0)
            {
                bInRange        = false;                            // any malformed string
            }
            else if (lStart     <= lIP &&
                     lIP        <= lEnd)
            {
                bInRange        = true;
            }
            return(bInRange);
        }
    }
}
