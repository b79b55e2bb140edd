/*
 * Parses command-line arguments against a directive specification such as "/in:/v", where each
 * directive starts with a slash and a trailing colon means it takes a value. The constructor does
 * all the work. It splits the specification into m_Directives, builds an alternation regex from
 * them, joins the arguments with spaces, splits that text on the regex, and walks the pieces
 * filling m_Values at the matching directive index. Afterwards each m_Values entry holds a value,
 * CMDARG_PRESENT for a flag, or an empty string; GetStr and IsArgPresent read it by directive
 * index.
 */
namespace TALDAREN.Utils
{
    using System;
    using System.Text.RegularExpressions;         // the "Regex" class

    public class CmdLineHelper
    {
        public const int CMDSTAT_SUCCESS        =  0;
        public const int CMDSTAT_MISSINGVALUE_ERR = -1;

        /// <summary>
        /// Stored for directives without a trailing colon to mark that they appeared.
        /// </summary>
        public const string CMDARG_PRESENT      = "#PRESENT#";

        // necessary externals
        public string[]     m_Args;
        public string[]     m_Values;
        public string       m_sDirectives;
        public string[]     m_Directives;
        public bool         m_bIgnoreCase;

        /// <summary>
        /// Set to CMDSTAT_MISSINGVALUE_ERR when a value-taking directive is last or is followed by
        /// another directive. Otherwise it keeps its default 0, which equals CMDSTAT_SUCCESS.
        /// </summary>
        public int          m_iStatus;

        private Regex       m_Regex;
        private string      m_sRegexPattern;
        private string[]    m_CmdArgs;

        public void DisplayStringArray(string sArrayTitle, string[] Arr)
        {
            Console.WriteLine(sArrayTitle);
            int iNum    = Arr.GetLength(0);
            for (int ii = 0; ii < iNum; ii++)
            {
                Console.WriteLine("{0}[{1}]={2}.", sArrayTitle, ii, Arr[ii]);
            }
            Console.WriteLine("----------");
        }

        /// <summary>
        /// Shifts every element left by one in place and blanks the last slot. The array keeps its
        /// length, so callers see a trailing empty string rather than a shorter array. A
        /// zero-length array makes the allocation throw.
        /// </summary>
        public void PopArrayElt(string[] StrArr)
        {
            int     iNumElt     = StrArr.GetLength(0);
            string[] NewStrArr  = new string[iNumElt - 1];
            Array.Copy(StrArr, 1, NewStrArr, 0, iNumElt - 1);
            StrArr[iNumElt - 1] = "";
            Array.Copy(NewStrArr, StrArr, iNumElt - 1);
        }

        public void TrimStringArray(string[] Arr)
        {
            int iSize   = Arr.GetLength(0);
            for (int ii = 0; ii < iSize; ii++)
            {
                string  sToken  = Arr[ii];
                sToken          = sToken.Trim();
                Arr[ii]         = sToken;
            }
        }

        /// <summary>
        /// A trailing colon marks a directive that takes a value.
        /// </summary>
        public bool IsValueRequired(string sDirective)
        {
            bool    bRequired   = false;
            if (sDirective.EndsWith(":") == true)
            {
                bRequired       = true;
            }
            return(bRequired);
        }

        /// <summary>
        /// Only a leading slash is checked, so a value that itself starts with '/' counts as a
        /// directive.
        /// </summary>
        public bool IsDirective(string sToken)
        {
            bool    bIsDir  = false;

            if(!(sToken == "") && sToken[0]=='/')
            {
                bIsDir         = true;
            }
            return((bIsDir));
        }

        // search for a given directive in array m_Directives
        public int FindDirective(string sDirective)
        {
            int     iIndex      = -1;
            int     iSize       = m_Directives.GetLength(0);
            for (int ii = 0; ii < iSize && iIndex<0; ii++)
            {
                // Comparison is case-insensitive whatever bIgnoreCase was passed.
                if (string.Compare(sDirective, m_Directives[ii], true) == 0)
                {
                    iIndex      = ii;
                    break;
                }
            }
            return(iIndex);
        }

        public CmdLineHelper(string[] Args, string sDirectives, bool bIgnoreCase)
        {
            string          sObligatoryLead = "/";
            char[]          c               = sObligatoryLead.ToCharArray();
            // split the global string of suspected directives into a string array
            m_sDirectives       = sDirectives.Replace(" ", ""); // work with a local copy to be on the safe side
            m_Directives        = m_sDirectives.Split(c);
            // A leading slash produces an empty first element. Popping moves that empty slot to
            // the end, which is why later loops skip empty entries, and m_Values gets one extra
            // slot that stays empty.
            if (m_Directives[0] == "")                                              // avoid any empty element
            {
                PopArrayElt(m_Directives);
            }
            int             iSize               = m_Directives.Length;
            for (int ii = 0; ii < iSize; ii++)
            {
                string sToken   = m_Directives[ii];
                if (!(sToken == ""))
                {
                    m_Directives[ii]    = "/" + sToken;
                }
            }

            // establish the directive values array, init it to blanks
            m_Values        = new string[m_Directives.Length];

            // initialize the regex member variables
            string          sRegexDirs  = "";
            // Regex.Escape makes characters such as '.' or '?' in a directive match literally.
            // Alternatives are tried in specification order, so a directive that is a prefix of a
            // later one wins.
            foreach (string sDir in m_Directives)
            {
                if (!(sDir == ""))
                {
                    sRegexDirs  += Regex.Escape(sDir);
                    sRegexDirs  += "|";
                }
            }
            char[]          cTrim       = new char[1] { '|' };
            sRegexDirs                  = sRegexDirs.TrimEnd(cTrim);
            // The capture group makes Regex.Split keep each matched directive in its output, so
            // directives and the text between them alternate. Example: args "/in:", "a.txt", "/v"
            // join to "/in: a.txt /v" and split into "", "/in:", " a.txt ", "/v", "", which
            // becomes "/in:", "a.txt", "/v", "", "" after the pop and trim.
            m_sRegexPattern             = string.Format("({0})",sRegexDirs);
            m_Regex                     = new Regex(m_sRegexPattern, (bIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None));

            // now we can check the command line
            string          sSeperator  = " ";
            string          sCmdLn      = string.Join(sSeperator,Args);
            m_CmdArgs                   = m_Regex.Split(sCmdLn);
            if (m_CmdArgs[0]=="")
            {
                PopArrayElt(m_CmdArgs);
            }
            TrimStringArray(m_CmdArgs);

            string          sCurrDir;
            iSize           = m_CmdArgs.GetLength(0);
            for (int ii=0; ii< iSize; ii++)
            {
                if (!(m_CmdArgs[ii]==""))
                {
                    sCurrDir         = m_CmdArgs[ii];
                    // Pieces that are not a known directive, such as text before the first
                    // directive, are ignored here.
                    int iCurDirIndex = FindDirective(sCurrDir);
                    if (iCurDirIndex != -1)
                    {
                        if (IsValueRequired(sCurrDir))
                        {
                            // The value is the whole trimmed text up to the next directive, spaces
                            // included. The index advances past the next piece either way, so when
                            // that piece is a directive it is not recorded itself.
                            if (ii + 1 < iSize)
                            {
                                string sValue   = m_CmdArgs[ii + 1];
                                if (!IsDirective(sValue))
                                {
                                    m_Values[iCurDirIndex]  = sValue;
                                }
                                else
                                {
                                    m_iStatus               = CMDSTAT_MISSINGVALUE_ERR;
                                }
                            }
                            else
                            {
                                m_iStatus                   = CMDSTAT_MISSINGVALUE_ERR;
                            }
                            ii++; // done with that one
                        }
                        else
                        {
                            m_Values[iCurDirIndex]                 = CMDARG_PRESENT;
                        }
                    }
                }
            }

            iSize       = m_Values.Length;
            // Replacing nulls means directives that never appeared read as empty strings.
            for (int ii             = 0; ii < iSize; ii++)
            {
                if (m_Values[ii]==null)
                {
                    m_Values[ii]    = "";
                }
            }
        }

        /// <summary>
        /// iIndex is the directive's position in m_Directives, and an index outside m_Values
        /// throws.
        /// </summary>
        public string GetStr(int iIndex)
        {
            string      sVal        = "";
            if (m_Values[iIndex]    != null)
            {
                sVal                = m_Values[iIndex];
            }
            return(sVal);
        }

        /// <summary>
        /// The default applies whenever the stored value is empty, which covers a directive that
        /// never appeared.
        /// </summary>
        public string GetStr(int iIndex, string sDefault)
        {
            string      sVal        = GetStr(iIndex);
            if (sVal == "")
            {
                sVal                = sDefault;
            }
            return(sVal);
        }

        /// <summary>
        /// True for flags and for value directives that received a value. A value directive
        /// followed directly by another directive stays empty and reports false.
        /// </summary>
        public bool IsArgPresent(int iIndex)
        {
            bool        bIsPresent  = false;
            if (m_Values[iIndex]    != null)
            {
                if (m_Values[iIndex]        !="" ||
                    m_Values[iIndex]        == CMDARG_PRESENT)
                {
                    bIsPresent      = true;
                }
            }
            return(bIsPresent);
        }
    }
}
