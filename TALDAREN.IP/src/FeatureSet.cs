using System;

namespace TALDAREN.IP
{
    ///// <summary>
    ///// A function builder to dynamically supply configured data based on the feature mode of the application (Free, Professional)
    ///// </summary>
    public class FeatureSet
    {
       
        #region Members
        /// <summary>
        /// Public const values are copied into calling assemblies when they compile, so changing
        /// one needs those callers rebuilt.
        /// </summary>
        public const string XEF_COMMENTS_URL         = "http://www.vendor-portal.example/comments.htm";

       public const string XEF_LICENSE_URL = "http://www.vendor-portal.example/XEFPro/XEFEvalLicense.htm";
       public const string XEF_LICENSEPRO_URL = "http://www.vendor-portal.example/XEFPro/XEFLicense.htm";
       /// <summary>
       /// The {0} placeholder is left for the caller to fill with String.Format.
       /// </summary>
       public const string XEF_UPDATES_URLTPL = "http://www.vendor-portal.example/XEFPro/help/XEFver.asp?lv={0}";
       public const string XEF_SPONSORS_URL = "http://www.vendor-portal.example/XEFPro/a/XEFarall.asp";
       public const string XEF_UPGRADE_URL = "http://www.vendor-portal.example/XEFPro/XEFPurchase.htm";
       public const string XEF_HOWTO_URL = "http://www.vendor-portal.example/XEFPro/Doc/XEFDocs.htm";
       public const string XEF_HOME_URL = "http://www.vendor-portal.example/XEFPro/XEFMain.htm ";
       public const string XEF_VERSIONINFO_URL = "http://www.vendor-portal.example/XEFPro/XEFVer.txt";
       public const string XEF_SUPPORTPRO_URL = "http://www.vendor-portal.example/XEFPro/XEFSupport.htm";
       public const string XEF_BUYNOW_URL = "http://www.vendor-portal.example/XEFPro/XEFPricing.htm";
       public const string XEF_XEF_URL = "http://www.vendor-portal.example/xef/xefmain.htm";
       /// <summary>
       /// The {0} placeholder is left for the caller to fill with String.Format.
       /// </summary>
       public const string XEF_ACTIVATE_URLFMT = "http://www.vendor-portal.example/XEFPro/XEFRegister.ASP?id={0}";

       /// <summary>
       /// This template takes two arguments, {0} and {1}. Formatting it with only one throws a
       /// FormatException.
       /// </summary>
       public const string XEF_DURATION_URLFMT = "http://www.vendor-portal.example/XEFPro/a/XEFRunStat.asp?op={0}&cl={1}";

       /// <summary>
       /// Each internal constant is paired with a public one of the same role, and Value picks
       /// between them by m_bUseInternalWeb. Adding a URL means adding both, plus a case in Value.
       /// </summary>
       public const string XEF_INTERNAL_COMMENTS_URL = "http://192.168.0.72/Webdev4/comments.htm";
       public const string XEF_INTERNAL_LICENSE_URL = "http://192.168.0.72/webdev4/XEFPro/XEFEvalLicense.htm";
       public const string XEF_INTERNAL_LICENSEPRO_URL = "http://192.168.0.72/webdev4/XEFPro/XEFLicense.htm";
       public const string XEF_INTERNAL_UPDATES_URLTPL = "http://192.168.0.72/webdev4/XEFPro/help/XEFver.asp?lv={0}";
       public const string XEF_INTERNAL_SPONSORS_URL = "http://192.168.0.72/webdev4/XEFPro/a/XEFarall.asp";
       public const string XEF_INTERNAL_UPGRADE_URL = "http://192.168.0.72/Webdev4/XEFPro/XEFPricing.htm";
       public const string XEF_INTERNAL_HOWTO_URL = "http://192.168.0.72/webdev4/XEFPro/Doc/XEFDocs.htm";
       public const string XEF_INTERNAL_HOME_URL = "http://192.168.0.72/webdev4/XEFPro/XEFMain.htm";
       public const string XEF_INTERNAL_VERSIONINFO_URL = "http://192.168.0.72/webdev4/XEFPro/XEFVer.txt";
       public const string XEF_INTERNAL_SUPPORTPRO_URL = "http://192.168.0.72/webdev4/XEFPro/XEFSupport.htm";
       public const string XEF_INTERNAL_BUYNOW_URL = "http://192.168.0.72/webdev4/XEFPro/XEFPurchase.htm";
       public const string XEF_INTERNAL_XEF_URL = "http://192.168.0.72/Webdev4/xef/xefmain.htm";
       public const string XEF_INTERNAL_ACTIVATE_URLFMT = "http://192.168.0.72/Webdev4/XEFPro/XEFRegister.ASP?id={0}";

       public const string XEF_INTERNAL_DURATION_URLFMT = "http://192.168.0.72/Webdev4/XEFPro/a/XEFRunStat.asp?op={0}&cl={1}";

       public const string XEF_DEFAULT_ADFILE = "DefXEF.htm";
       public const string XEF_DEFAULT_ADFILE_PRO = "DefXEF.htm"; 

        private XEFilterManConfig m_Settings;
        private XEFMode m_Mode;
        #endregion

        #region Constructor
        ///// <summary>
        ///// Basic constructor
        ///// </summary>
        public FeatureSet(XEFilterManConfig xefSettings)
        {
            // Settings must be stored before DetermineMode runs, because it reads them. A null
            // argument throws a NullReferenceException there.
            m_Settings = xefSettings;
            // Setting the mode here means m_Mode is always MODE_FREE or MODE_COMMERCIAL by the
            // time any query runs, never the zero default of the enum.
            DetermineMode();
        } 
        #endregion


        public bool IsFree
        {
            // Any mode other than MODE_FREE counts as not free.
            get { return (m_Mode == XEFMode.MODE_FREE);}
        }



        /// <summary>
        /// Queries the feature for capability
        /// </summary>
        /// <param name="F">the feature in question</param>
        /// <returns>true or false</returns>
        public bool Has(XEFFeature F)
        {
            bool featureCheck = false;
            // Every feature falls to the default branch, so the answer depends only on mode: true
            // in commercial mode, false in free mode. A feature that needs its own rule needs its
            // own case above the default.
            switch (F)
            {    
                default:
                    {
                        if (m_Mode == XEFMode.MODE_FREE)
                        {
                            featureCheck = false;
                        }
                        else
                        {
                            featureCheck = true;
                        }
                        break;
                    }
            }

            return featureCheck;
        }


        /// <summary>
        /// Retrieves the feature limit
        /// </summary>
        /// <param name="F">the feature in question</param>
        /// <returns>the limit, or -1 when the feature has none</returns>
        public Int32 Limit (XEFFeature F)
        {
            // -1 is the "no limit" marker that EnforceLimit tests for. Every feature without a
            // case below, including all URL features, yields it.
            Int32 limitCheck = -1;
            switch (F)
            {
                // Free mode always gets the larger figure. For example, closing sleep is 3000 free
                // and 300 commercial, ten times longer.
                case XEFFeature.FS_SPLASH_CLOSINGSLEEP:
                {
                    limitCheck = (IsFree) ? 3000 : 300;
                    break;
                }
                case XEFFeature.FS_SPLASH_LISTSETUPSLEEP:
                {
                    limitCheck = (IsFree) ? 100 : 10;
                    break;
                }
                case XEFFeature.FS_SPLASH_LAYOUTSLEEP:
                {
                    limitCheck = (IsFree) ? 1000 : 10;
                    break;
                }
                case XEFFeature.FS_SPLASH_SEEWEBSITESLEEP:
                {
                    limitCheck = (IsFree) ? 4000 : 1000;
                    break;
                }
                case XEFFeature.FS_SPLASH_READXMLSLEEP:
                {
                    limitCheck = (IsFree) ? 100 : 10;
                    break;
                }
                case XEFFeature.FS_SPLASH_INITSLEEP:
                {
                    limitCheck = (IsFree) ? 500 : 50;
                    break;
                }
                case XEFFeature.FS_SPLASH_CLOSESLEEP:
                {
                    limitCheck = (IsFree) ? 2000 : 500;
                    break;
                }

                
            }
            return limitCheck;
        }






        /// <summary>
        /// Retrieves an associated value for a Function
        /// </summary>
        /// <param name="F">A function within the set</param>
        /// <returns>a string value</returns>
        public String Value (XEFFeature F)
        {
            String retVal = "";
            // The flag is read on every call, so a change to m_bUseInternalWeb takes effect on the
            // next lookup without building a new FeatureSet.
            Boolean isInternalVersion = m_Settings.m_bUseInternalWeb;
            
            // Features without a case here, such as FS_COMPAREPRO_URL, FS_LOGCOUNT_URLFMT and all
            // splash and limit features, return the empty string, so callers must treat an empty
            // result as "not configured".
            switch (F)
            {
                case XEFFeature.FS_LICENSE_URL:
                {
                    // The license address is the only URL that depends on both mode and the
                    // internal flag, which gives four possible results.
                    if (IsFree)
                    {
                        retVal = (isInternalVersion) ? XEF_INTERNAL_LICENSE_URL : XEF_LICENSE_URL;
                    }
                    else
                    {
                        retVal = (isInternalVersion) ? XEF_INTERNAL_LICENSEPRO_URL : XEF_LICENSEPRO_URL;
                    }

                    break;
                }
                case XEFFeature.FS_COMMENTS_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_COMMENTS_URL : XEF_COMMENTS_URL;
                    break;
                }
                case XEFFeature.FS_UPDATES_URLTPL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_UPDATES_URLTPL : XEF_UPDATES_URLTPL;
                    break;
                }
                case XEFFeature.FS_SPONSORS_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_SPONSORS_URL : XEF_SPONSORS_URL;
                    break;
                }
                case XEFFeature.FS_UPGRADE_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_UPGRADE_URL : XEF_UPGRADE_URL;
                    break;
                }
                case XEFFeature.FS_HOWTO_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_HOWTO_URL : XEF_HOWTO_URL;
                    break;
                }
                case XEFFeature.FS_HOME_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_HOME_URL : XEF_HOME_URL;
                    break;
                }
                case XEFFeature.FS_SUPPORT_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_SUPPORTPRO_URL : XEF_SUPPORTPRO_URL;
                    break;
                }
                case XEFFeature.FS_VERSIONINFO_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_VERSIONINFO_URL : XEF_VERSIONINFO_URL;
                    break;
                }
                case XEFFeature.FS_BUYNOW_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_BUYNOW_URL : XEF_BUYNOW_URL;
                    break;
                }
                case XEFFeature.FS_XEF_URL:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_XEF_URL : XEF_XEF_URL; 
                    break;
                }
                case XEFFeature.FS_ACTIVATE_URLFMT:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_ACTIVATE_URLFMT : XEF_ACTIVATE_URLFMT;
                    break;
                }
                case XEFFeature.FS_DURATION_URLFMT:
                {
                    retVal = (isInternalVersion) ? XEF_INTERNAL_DURATION_URLFMT : XEF_DURATION_URLFMT;
                    break;
                }
                case XEFFeature.FS_DEFAULT_ADFILE:
                {
                    retVal = (IsFree) ? XEF_DEFAULT_ADFILE : XEF_DEFAULT_ADFILE;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Checks a given integer value against the allowed threshold. Reduce if needed.
        /// </summary>
        /// <param name="F">A feature reference</param>
        /// <param name="iValue">Integer value</param>
        /// <returns>Adjusted integer value</returns>
        public Int32 EnforceLimit(XEFFeature F, Int32 iValue)
        {
            // Limit returns -1 for any feature it has no case for, so such a value passes through
            // unchanged. Otherwise the smaller of limit and value wins. For example, the free
            // FS_SPLASH_CLOSINGSLEEP limit of 3000 turns a request of 5000 into 3000 but leaves
            // 200 as 200. Negative inputs are never raised.
            Int32 iMaxWait = Limit(F);
            if (iMaxWait > -1)
            {
                if (iMaxWait > iValue)
                {
                    iMaxWait = iValue;
                }
            }
            else
            {
                iMaxWait = iValue;
            }
            return iMaxWait;
        }

        /// <summary>
        /// Public so the mode can be recomputed after activation details in the settings change.
        /// Queries made before the next call still use the old mode.
        /// </summary>
        public void DetermineMode()
        {
            m_Mode = XEFMode.MODE_FREE;
            // The mode becomes commercial only when IsActivated returns true. Any other outcome
            // leaves it free.
            Boolean bActivated = XEFilterManConfig.IsActivated(m_Settings.RegisteredEmail, m_Settings.AC, m_Settings.DateActivated);
            
            if (bActivated == true)
            {
                m_Mode = XEFMode.MODE_COMMERCIAL;
                return;

            }
            m_Mode = XEFMode.MODE_FREE;
        }

    }

    /// <summary>
    /// Defines a unique set of capabilities that are associated with product Modes
    /// </summary>
    public enum XEFFeature
    {
        /// <summary>
        /// Enables the creation of XEFilterMan Tasks and their application
        /// </summary>
        FS_ALLOW_CIFREQREPORT = 0x1, 

        /// <summary>
        /// Provides a URL for sharing comments
        /// </summary>
        FS_COMMENTS_URL,

        /// <summary>
        /// Provides a URL for viewing license details
        /// </summary>
        FS_LICENSE_URL,

        /// <summary>
        /// Provides a URL template for checking for updates
        /// </summary>
        FS_UPDATES_URLTPL,

        /// <summary>
        /// Provides a URL for viewing the sponsor wall
        /// </summary>
        FS_SPONSORS_URL,
        /// <summary>
        /// Provides a URL for acquiring a capability upgrade
        /// </summary>
        FS_UPGRADE_URL,

        /// <summary>
        /// Provides a URL for viewing documentation / How To
        /// </summary>
        FS_HOWTO_URL,

        /// <summary>
        /// Provides a URL for viewing home page
        /// </summary>
        FS_HOME_URL,

        /// <summary>
        /// Provides a URL for viewing version information
        /// </summary>
        FS_VERSIONINFO_URL,

        /// <summary>
        /// Provides a URL for viewing support information
        /// </summary>
        FS_SUPPORT_URL,

        /// <summary>
        /// Provides a URL for comparison
        /// </summary>
        FS_COMPAREPRO_URL,
        
        /// <summary>
        /// Provides a URL for purchasing the award winning XEFilterPro; the commercial version
        /// </summary>
        FS_BUYNOW_URL,

        /// <summary>
        /// Provides a URL for linking to our associated product XEFilter
        /// </summary>
        FS_XEF_URL,
        /// <summary>
        /// Provides a URL for activating the product
        /// </summary>
        FS_ACTIVATE_URLFMT,

        /// <summary>
        /// Provides a URL for the reporting of cumualtive log details
        /// </summary>
        FS_LOGCOUNT_URLFMT,

        /// <summary>
        /// Provides a URL for the reporting of duration statistics
        /// </summary>
        FS_DURATION_URLFMT,

        /// <summary>
        /// Provides a specified default ad filter file
        /// </summary>
        FS_DEFAULT_ADFILE,

        /// <summary>
        /// initialization sleep duration
        /// </summary>
        FS_SPLASH_INITSLEEP,
        /// <summary>
        /// layout sleep duration
        /// </summary>
        FS_SPLASH_LAYOUTSLEEP,
        /// <summary>
        /// read xml sleep duration
        /// </summary>
        FS_SPLASH_READXMLSLEEP,
        /// <summary>
        /// closing sleep duration
        /// </summary>
        FS_SPLASH_CLOSINGSLEEP,
        /// <summary>
        /// list setup sleep duration
        /// </summary>
        FS_SPLASH_LISTSETUPSLEEP,
        /// <summary>
        /// see websites sleep duration
        /// </summary>
        FS_SPLASH_SEEWEBSITESLEEP,
        /// <summary>
        /// close sleep duration
        /// </summary>
        FS_SPLASH_CLOSESLEEP

    }

    /// <summary>
    /// MODE_FREE is 1 and MODE_COMMERCIAL is 2, so the zero default of the type matches neither.
    /// </summary>
    public enum XEFMode
    {
        /// <summary>
        /// A free/hamstrung capability model
        /// </summary>
        MODE_FREE = 0x1, 

        /// <summary>
        /// A commercial model that permits registered users to enjoy more prolific capabilities
        /// </summary>
        MODE_COMMERCIAL
    }




}
