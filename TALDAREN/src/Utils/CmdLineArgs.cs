/*
 * Holds a copy of the process arguments and a directive specification, and on Parse builds a
 * CmdLineHelper from them, exposing it and the directive count as public fields. SetDirectives
 * must supply a non-empty specification before Parse, otherwise Parse returns CSTAT_NODIRECTIVES.
 */
namespace TALDAREN.Utils
{
    using System;

    public class CmdLineArgs
    {
        public const int        CSTAT_SUCCESS           = 0;
        public const int        CSTAT_ERROR             = -1;
        public const int        CSTAT_NODIRECTIVES      = -2;
        public const int        CSTAT_NOARGS            = -3;

        // externals
        public string           m_sDirectives;
        public string[]         m_sArgArr;
        public CmdLineHelper    m_CmdLn;
        public int              m_iDirectiveCount;

        /// <summary>
        /// The copy keeps later changes to the caller's array from affecting parsing. An empty
        /// array leaves m_sArgArr null, which makes Parse return CSTAT_NOARGS.
        /// </summary>
        public CmdLineArgs(string[] sArgArr)
        {
            m_sArgArr           = null;
            if (sArgArr.Length>0)
            {
                m_sArgArr       = new string[sArgArr.Length];
                System.Array.Copy(sArgArr, 0,m_sArgArr, 0,sArgArr.Length);
            }
            m_sDirectives       = "";
        }

        public void SetDirectives(string sDirectives)
        {
            m_sDirectives   = sDirectives;
        }

        public virtual int Parse()
        {
            int     iStat       = CSTAT_SUCCESS;

            if (m_sDirectives != "")
            {
                if (m_sArgArr != null)
                {
                    m_CmdLn             = new CmdLineHelper(m_sArgArr, m_sDirectives, true);
                    // The count includes any blank slot left by PopArrayElt when the specification
                    // began with a slash.
                    m_iDirectiveCount   = m_CmdLn.m_Directives.GetLength(0);
                }
                else
                {
                    iStat               = CSTAT_NOARGS;
                }
            }
            else
            {
                iStat                   = CSTAT_NODIRECTIVES;
            }
            return(iStat);
        }
    }
}
