/*
 * Loads country IP ranges, banned country codes, an IP whitelist and blacklist, a connection log
 * and an event log from XML files in one application folder, and decides whether an IPv4 address,
 * given as a number, should be dropped. Each Load method rereads its file only when the file's
 * last-write time is later than the time cached from its last read, so LookUpAndLog can call
 * LoadLists on every lookup. LookUpAndLog checks the whitelist, then the blacklist, then the
 * country ranges and banned codes, and counts each outcome in the in-memory connection log under a
 * static semaphore. UpdateConnectionLog and FlushConnectionLog write those counts back to disk,
 * and FlushConnectionLog also archives the log file and starts a new one.
 */
using System;

namespace TALDAREN.IP
{
	using System.IO;
	using System.Xml.Serialization;

    /// <summary>
    /// This is the main class to call.
    /// </summary>
    public class IPCountry
    {
        #region Constants

        public const string BANNED_CC_FNAME = "bannedCC.xml";

        public const string COUNTRY_IP_FNAME = "countryIP.xml";

        public const string CONNLOG_FNAME = "connectionLOG.xml";

        public const string WHITELIST_IP_FNAME = "whitelist.xml";

        public const string BLACKLIST_IP_FNAME = "blacklist.xml";

        public const string RESETSIGNAL_FNAME = "reset.sig";

        public const string REFRESHSIGNAL_FNAME = "refresh.sig";

        public const string EVENT_LOG_FNAME = "eventLOG.xml";

        /// <summary>
        /// Pseudo country codes and names for connection-log rows. They count addresses that match
        /// no country range (unknown or non-routable) or that match the blacklist or whitelist.
        /// AddCustomLogItems makes sure all four rows exist.
        /// </summary>
        public const string XEF_UNKNOWN_CNAME = "<UNKNOWN>";

        public const string XEF_UNKNOWN_CCODE = "??";

        public const string XEF_INTERNAL_CNAME = "<INTERNAL>";

        public const string XEF_INTERNAL_CCODE = "?I";

        public const string XEF_BLACKLIST_CNAME = "<BLACKLIST>";

        public const string XEF_BLACKLIST_CCODE = "!BL";

        public const string XEF_WHITELIST_CNAME = "<WHITELIST>";

        public const string XEF_WHITELIST_CCODE = "!WL";

        #endregion

        #region Private 

        /// <summary>
        /// The constructor creates all six lists empty, and each successful deserialization
        /// replaces its list as a whole.
        /// </summary>
        private countryIPList m_countryIPList;

        private bannedCCList m_bannedCCList;

        private connectionLogList m_connectionLogList;

        private whiteListIPList m_WhiteListIPList;

        private blackListIPList m_BlackListIPList;

        private eventLOGlist m_eventLogList;

        private string m_sAppPath;

        /// <summary>
        /// UTC last-write time of each file as of its last read. A Load method rereads a file only
        /// when the file's current time is later than this value.
        /// </summary>
        private DateTime m_dtLogLastWriteTime;

        private DateTime m_dtCountryIPLastWrite;

        private DateTime m_dtBannedCCLastWrite;

        private DateTime m_dtWhiteListIPLastWrite;

        private DateTime m_dtBlackListIPLastWrite;

        private DateTime m_dtEventLOGLastWrite;

        /// <summary>
        /// Static with one slot, so only one thread in the whole process, across all instances,
        /// holds it while touching the connection log file or counts. A Semaphore has no owner, so
        /// a thread that waits on it twice without releasing blocks itself.
        /// </summary>
        private static System.Threading.Semaphore m_ConnLogSemaphore = new System.Threading.Semaphore( 1, 1);

        /// <summary>
        /// The same kind of guard, used for the event log file.
        /// </summary>
        private static System.Threading.Semaphore m_EventLogSemaphore = new System.Threading.Semaphore( 1, 1);

        #endregion

        #region "Accessors/Indexors"

        /// <summary>
        /// Changing the folder does not reset the cached write times, so files in the new folder
        /// are read only if they are newer than the ones last read.
        /// </summary>
        public string AppPath
        {
            get
            {
                return m_sAppPath;
            }
			set
			{
				m_sAppPath = value;
			}
        }

        public CountryIP[] UniqueCountryIPs
        {
            get
            {
                CountryIP[] cipRet = m_countryIPList.UniqueCountryIPs;
                return cipRet;
            }
        }

        /// <summary>
        /// Each path joins AppPath and a fixed name with a backslash; with AppPath "D:\data" this
        /// gives "D:\data\bannedCC.xml".
        /// </summary>
        public string BannedCCFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + BANNED_CC_FNAME;
                return ( sRet);
            }
        }

        public string CountryIPFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + COUNTRY_IP_FNAME;
                return ( sRet);
            }
        }

        public string ConnLogFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + CONNLOG_FNAME;
                return ( sRet);
            }
        }

        public string WhiteListIPFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + WHITELIST_IP_FNAME;
                return ( sRet);
            }
        }

        public string BlackListIPFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + BLACKLIST_IP_FNAME;
                return ( sRet);
            }
        }


        public string ResetLogSignalFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + RESETSIGNAL_FNAME;
                return ( sRet);
            }
        }

        public string RefreshLogSignalFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + REFRESHSIGNAL_FNAME;
                return ( sRet);
            }
        }

        public string EventLOGFileName
        {
            get
            {
                string sRet = m_sAppPath + "\\" + EVENT_LOG_FNAME;
                return ( sRet);
            }
        }


        /// <summary>
        /// Times are read in UTC through FileInfo, which can be built for a path that does not
        /// exist. Callers that need the file also check File.Exists.
        /// </summary>
        public DateTime EventLOGLastWrite
        {
            get
            {
                FileInfo fi = new FileInfo( EventLOGFileName);
                return fi.LastWriteTimeUtc;
            }
        }


        public DateTime CountryIPLastWrite
        {
            get
            {
                FileInfo fi = new FileInfo( CountryIPFileName);
                return fi.LastWriteTimeUtc;
            }
        }

        public DateTime BannedCCLastWrite
        {
            get
            {
                FileInfo fi = new FileInfo( BannedCCFileName);
                return fi.LastWriteTimeUtc;
            }
        }

        public DateTime WhiteListIPLastWrite
        {
            get
            {
                FileInfo fi = new FileInfo( WhiteListIPFileName);
                return fi.LastWriteTimeUtc;
            }
        }

        public DateTime BlackListIPLastWrite
        {
            get
            {
                FileInfo fi = new FileInfo( BlackListIPFileName);
                return fi.LastWriteTimeUtc;
            }
        }


        public DateTime LogLastWriteTime
        {
            get
            {
                FileInfo fi = new FileInfo( ConnLogFileName);
                return fi.LastWriteTimeUtc;
            }
        }

        /// <summary>
        /// CreateDefaultConnLogFile stamps this time when it restarts the log, and
        /// CreateLogArchiveName builds the archive name from it.
        /// </summary>
        public DateTime LogCreationTime
        {
            get
            {
                FileInfo fi = new FileInfo( ConnLogFileName);
                return fi.CreationTimeUtc;
            }
        }

        #endregion

        public bool CreateDefaultWhiteListIPFile()
        {
            bool bRet = false;
            bRet = CreateDefaultFile( WhiteListIPFileName, "whitelist");
            return bRet;
        }


        public bool LoadWhiteListIPList()
        {
            bool bRet = false;

            try
            {
                // The file time is read first and stored only after deserializing. A write that
                // lands during the read leaves a later time on disk, which triggers another read
                // on the next call.
                DateTime lastWriteTime = WhiteListIPLastWrite;
                if ( this.m_dtWhiteListIPLastWrite < lastWriteTime)
                {
                    // A missing whitelist file keeps the current list and still counts as success.
                    if ( System.IO.File.Exists( this.WhiteListIPFileName))
                    {
                        XmlSerializer serializer = new XmlSerializer( typeof(whiteListIPList));
                        using( TextReader textReader = new StreamReader( this.WhiteListIPFileName))
                        {
                            m_WhiteListIPList = ( whiteListIPList)serializer.Deserialize( textReader);
                        }

                        m_WhiteListIPList.Sort();

                        m_dtWhiteListIPLastWrite = lastWriteTime;
                        bRet = true;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
                else
                {
                    bRet = true;
                }
            }
            catch( Exception)
            {
                // A failed parse leaves the previous list in place and does not advance the cached
                // time, so the next call tries again.
                bRet = false;
            }
            return bRet;
        }


        public bool CreateDefaultBlackListIPFile()
        {
            bool bRet = false;
            bRet = CreateDefaultFile( BlackListIPFileName, "blacklist");
            return bRet;
        }


        /// <summary>
        /// Uses the same time-gated reload as LoadWhiteListIPList, applied to the blacklist file.
        /// </summary>
        public bool LoadBlackListIPList()
        {
            bool bRet = false;

            try
            {
                DateTime lastWriteTime = BlackListIPLastWrite;
                if ( this.m_dtBlackListIPLastWrite < lastWriteTime)
                {
                    if ( System.IO.File.Exists( this.BlackListIPFileName))
                    {
                        XmlSerializer serializer = new XmlSerializer( typeof(blackListIPList));
                        using( TextReader textReader = new StreamReader( this.BlackListIPFileName))
                        {
                            m_BlackListIPList = ( blackListIPList)serializer.Deserialize( textReader);
                        }

                        m_BlackListIPList.Sort();
                        
                        m_dtBlackListIPLastWrite = lastWriteTime;
                        bRet = true;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
                else
                {
                    bRet = true;
                }
            }
            catch( Exception)
            {
                bRet = false;
            }
            return bRet;
        }

 
        public void BackupCurrentLog()
        {
            // The semaphore is held for the whole rename, so no connection-log write from this
            // process can run between the existence check and the move.
            m_ConnLogSemaphore.WaitOne();

            try
            {
                if( System.IO.File.Exists( ConnLogFileName))
                {
                    // File.Move does not overwrite, so an archive that already has this name is
                    // deleted first.
                    string sLogArchiveName = CreateLogArchiveName();
                    if( System.IO.File.Exists( sLogArchiveName))
                    {
                        System.IO.File.Delete( sLogArchiveName);
                    }                 
                    try
                    {
                        // Waits one second before the move. A failed move is ignored, and the log
                        // file stays where it is under its current name.
                        System.Threading.Thread.Sleep(1000);
                        System.IO.File.Move( ConnLogFileName, sLogArchiveName);
                    }
                    catch{}
                }
            }
            finally
            {
                m_ConnLogSemaphore.Release();
            }
        }

        /// <summary>
        /// Restarts the connection log by clearing the in-memory counts and writing an empty list
        /// over the file. Errors propagate after the semaphore is released.
        /// </summary>
        public bool CreateDefaultConnLogFile()
        {
            bool bRet = false;

            // Create a default xml file based on classes
            m_ConnLogSemaphore.WaitOne();

            try
            {
                m_connectionLogList.ClearList();

                XmlSerializer serializer = new XmlSerializer( typeof( connectionLogList));
                using( TextWriter textWriter = new StreamWriter( ConnLogFileName))
                {
                    serializer.Serialize( textWriter, m_connectionLogList);
                }

                // File.SetCreationTime takes local time, and the time set here is what the next
                // archive name is built from.
                System.IO.File.SetCreationTime( ConnLogFileName, System.DateTime.Now);
                // Caching the write time of the file just written keeps LoadConnectionLog from
                // reading it back.
                m_dtLogLastWriteTime = LogLastWriteTime;
                bRet = true;
            }
            finally
            {
                m_ConnLogSemaphore.Release();
            }
            
            return bRet;
        }


        /// <summary>
        /// Ensures the four pseudo-country rows exist, so their counts appear in the log even at
        /// zero. All four searches run before any add, and each index is used only to tell found
        /// from not found. The final sort restores the code order that the binary search in
        /// FindItemByCC needs.
        /// </summary>
        private void AddCustomLogItems()
        {
            LogItem liUnknown = new LogItem( XEF_UNKNOWN_CCODE, XEF_UNKNOWN_CNAME, 0, 0);
            int iUnknownFoundIndex = m_connectionLogList.FindItemByCC( liUnknown);

            LogItem liInternal = new LogItem( XEF_INTERNAL_CCODE, XEF_INTERNAL_CNAME, 0, 0);
            int iInternalFoundIndex = m_connectionLogList.FindItemByCC( liInternal);

            LogItem liBlackList = new LogItem( XEF_BLACKLIST_CCODE, XEF_BLACKLIST_CNAME, 0, 0);
            int iBlackListFoundIndex = this.m_connectionLogList.FindItemByCC( liBlackList);
			
            LogItem liWhiteList = new LogItem( XEF_WHITELIST_CCODE, XEF_WHITELIST_CNAME, 0, 0);
            int iWhiteListFoundIndex = this.m_connectionLogList.FindItemByCC( liWhiteList);

            if( iUnknownFoundIndex < 0)
            { 
                m_connectionLogList.AddItem(liUnknown);
            }

            if( iBlackListFoundIndex < 0)
            { 
                m_connectionLogList.AddItem(liBlackList);
            }

            if( iWhiteListFoundIndex < 0)
            { 
                m_connectionLogList.AddItem(liWhiteList);
            }
            
            if( iInternalFoundIndex < 0)
            { 
                m_connectionLogList.AddItem(liInternal);
            }
            this.m_connectionLogList.SortByCC();
        }


        public bool LoadConnectionLog()
        {
			TALDAREN.Util.TALDARENDebug.TraceString( "ENTER LoadConnectionLog");
			bool bRet = false;

            try
            {
                if ( System.IO.File.Exists( ConnLogFileName))
                {
                    DateTime lastWriteTime = LogLastWriteTime;
                    if ( this.m_dtLogLastWriteTime < lastWriteTime)
                    {
                        // This is required to read contents written by other process
                        // NOTE: Reading and writing can occur at the same time this way.
                        XmlSerializer serializer = new XmlSerializer(typeof( connectionLogList));
                        FileStream fs= new FileStream( ConnLogFileName, FileMode.Open, FileAccess.Read,
                                                        FileShare.ReadWrite);
                        // Disposing the reader also closes fs.
                        using( TextReader textReader = new StreamReader( fs,
                                                        System.Text.Encoding.UTF8))
                        {
                            // The file replaces the in-memory counts entirely, so counts
                            // incremented since the last UpdateConnectionLog are lost.
                            this.m_connectionLogList = (connectionLogList)serializer.Deserialize( textReader);
                        }

                        m_dtLogLastWriteTime = lastWriteTime;
                        AddCustomLogItems();
                    }
                    bRet = true;
                }
                else
                {
                    // A missing log is recreated empty, which clears the in-memory counts and
                    // waits on the connection-log semaphore. So this method must not run while
                    // that semaphore is held.
                    bRet = CreateDefaultConnLogFile();
                }
            }
            catch( Exception e)
            {
				bRet = false;
                TALDAREN.Util.TALDARENDebug.TraceString( "LoadConnectionLog exception: " + e.Message);
            }
			TALDAREN.Util.TALDARENDebug.TraceString( "EXIT LoadConnectionLog");

            return bRet;
        }

 
        /// <summary>
        /// Writes an XML declaration and an empty root element named sTag, overwriting any existing
        /// file. WriteFullEndElement gives an open and close tag pair rather than a self-closed
        /// tag. A null encoding makes XmlTextWriter use UTF-8. Returns true or throws.
        /// </summary>
        public bool CreateDefaultFile( string sFileName, string sTag)
        {
            bool bRet = false;

            // Create a default xml file based on classes
            System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter( sFileName, null);
            xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
            xmlTextWriter.Indentation = 4;
            xmlTextWriter.WriteStartDocument();
            
            // default xml file content
            xmlTextWriter.WriteStartElement( sTag);
            xmlTextWriter.WriteFullEndElement();

            xmlTextWriter.Flush();
            xmlTextWriter.Close();
            bRet = true;

            return bRet;
        }

        public bool CreateDefaultBannedCCFile()
        {
            bool bRet = false;
            // The tag matches the XML root name of bannedCCList, so the empty file loads as an
            // empty list.
            bRet = CreateDefaultFile( BannedCCFileName, "bannedCC");
            return bRet;
        }

        public bool LoadBannedCCList()
        {
            bool bRet = false;

            try
            {
                DateTime lastWriteTime = BannedCCLastWrite;
                // A missing file skips the reload, and the method still returns true.
                if ( ( this.m_dtBannedCCLastWrite < lastWriteTime) && ( System.IO.File.Exists( this.BannedCCFileName)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(bannedCCList));
                    
                    using( TextReader textReader = new StreamReader( this.BannedCCFileName))
                    {
                        m_bannedCCList = (bannedCCList)serializer.Deserialize( textReader);
                    }

                    // Find on this list is a binary search, so this sort after each read is needed
                    // for the banned check in LookUpAndLog.
                    this.m_bannedCCList.Sort();

                    m_dtBannedCCLastWrite = lastWriteTime;
                }
                bRet = true;
            }
            catch( Exception)
            {
                bRet = false;
            }
            return bRet;
        }

        public bool LoadCountryIPList()
        {
            bool bRet = false;

            try
            {
                // CheckForFiles does not create this file; while it is absent, the country list
                // stays as it was and the call still succeeds.
                if( System.IO.File.Exists( CountryIPFileName))
                {
                    DateTime lastWriteTime = CountryIPLastWrite;
                    if ( this.m_dtCountryIPLastWrite < lastWriteTime)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(countryIPList));
                    
                        using( TextReader textReader = new StreamReader( CountryIPFileName))
                        {
                            m_countryIPList = (countryIPList)serializer.Deserialize( textReader);
                        }

                        this.m_countryIPList.Sort();
                        this.m_countryIPList.CreateUniqueCC();
   
                        m_dtCountryIPLastWrite = lastWriteTime;
                    }
                }
                bRet = true;
            }
            catch( Exception)
            {
                bRet = false;
            }
            return bRet;
        }

        public bool CreateDefaultEventLogFile()
        {
            bool bRet = false;

            // Create a default xml file based on classes
            m_EventLogSemaphore.WaitOne();

            try
            {
                this.m_eventLogList.ClearList();

                XmlSerializer serializer = new XmlSerializer( typeof( eventLOGlist));
                using( TextWriter textWriter = new StreamWriter( EventLOGFileName))
                {
                    serializer.Serialize( textWriter, m_eventLogList);
                }

                // Unlike CreateDefaultConnLogFile, this does not update the cached event-log time,
                // so the next LoadEventLOG rereads the empty file just written.
                System.IO.File.SetCreationTime( EventLOGFileName, System.DateTime.Now);
                bRet = true;
            }
            finally
            {
                m_EventLogSemaphore.Release();
            }

            return bRet;
        }

        public bool LoadEventLOG()
        {
            bool bRet = false;

            try
            {
                if( System.IO.File.Exists( EventLOGFileName))
                {
                    DateTime lastWriteTime = EventLOGLastWrite;
                    if ( this.m_dtEventLOGLastWrite < lastWriteTime)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(eventLOGlist));
                        using( TextReader textReader = new StreamReader( EventLOGFileName))
                        {
                            // A newer file replaces the in-memory events, so events added by
                            // LogEvent and not yet saved by SaveEventLOG are dropped.
                            m_eventLogList = (eventLOGlist)serializer.Deserialize( textReader);
                        }

                        m_eventLogList.Sort();
                
                        m_dtEventLOGLastWrite = lastWriteTime;
                    }
                }
                bRet = true;
            }
            catch( Exception)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IPCountry( string sAppPath)
        {
            m_sAppPath = sAppPath;

			// Empty lists let lookups and logging work before any file has been loaded.
			m_WhiteListIPList = new whiteListIPList();
			m_BlackListIPList = new blackListIPList();
			m_countryIPList = new countryIPList();
			m_bannedCCList = new bannedCCList();
			m_connectionLogList = new connectionLogList();
			m_eventLogList = new eventLOGlist();

            // MinValue is earlier than any file time, so the first Load of each file reads it.
            m_dtCountryIPLastWrite = DateTime.MinValue;
			m_dtWhiteListIPLastWrite = DateTime.MinValue;
			m_dtBlackListIPLastWrite = DateTime.MinValue;
			m_dtBannedCCLastWrite = DateTime.MinValue;
            m_dtLogLastWriteTime = DateTime.MinValue;
			m_dtEventLOGLastWrite = DateTime.MinValue;

            // Leftover signal files are removed at start-up; File.Delete does nothing when the
            // file is absent.
            RemoveLogResetSignalFile();
            RemoveLogRefreshSignalFile();
        }

        public string CreateLogArchiveName()
        {
            string sLogBackupName;

            DateTime creationTime = LogCreationTime;
            // The creation time is read in UTC and converted to local time for the name.
            DateTime dtTime = creationTime.ToLocalTime();
 
            // The name holds year, month and day, then hour, minute and second, then the
            // milliseconds padded to six digits. For example, a log created 7 ms past the second
            // ends in _000007.log.
            sLogBackupName = string.Format( "xe{0:d4}{1:d2}{2:d2}_{3:d2}{4:d2}{5:d2}_{6:d6}.log",
                                    dtTime.Year, dtTime.Month, dtTime.Day,
                                    dtTime.Hour, dtTime.Minute, dtTime.Second, dtTime.Millisecond);
            return m_sAppPath + "\\" + sLogBackupName;
        }


        /// <summary>
        /// Creates each missing connection log, event log, banned-code, whitelist or blacklist file
        /// as an empty file. Creating the connection log also clears the in-memory counts. Each
        /// creator returns true or throws, so the result is true unless an exception escapes.
        /// </summary>
        public bool CheckForFiles()
        {
            bool bRet = true;

            if ( !System.IO.File.Exists( this.ConnLogFileName))
            {
                bRet = CreateDefaultConnLogFile();
            }

            if ( !System.IO.File.Exists( this.EventLOGFileName))
            {
                bRet = CreateDefaultEventLogFile();
            }


            if ( !System.IO.File.Exists( this.BannedCCFileName))
            {
                bRet = CreateDefaultBannedCCFile();
            }

            if ( !System.IO.File.Exists( this.WhiteListIPFileName))
            {
                bRet = CreateDefaultWhiteListIPFile();
            }

            if ( !System.IO.File.Exists( this.BlackListIPFileName))
            {
                bRet = CreateDefaultBlackListIPFile();
            }
            return bRet;
        }

        /// <summary>
        /// Loads in a fixed order and stops at the first failure. So a bad whitelist file also
        /// keeps the blacklist, banned codes and both logs from refreshing on that call.
        /// </summary>
        public bool LoadLists()
        {
            bool bRet = false;

            bRet = LoadCountryIPList();
            if( bRet)
            {
                bRet = LoadWhiteListIPList();
            }

            if( bRet)
            {
                bRet = LoadBlackListIPList();
            }

            if( bRet)
            {
                bRet = LoadBannedCCList();
            }

            if( bRet)
            {
                bRet = LoadConnectionLog();
            }

            if( bRet)
            {
                bRet = LoadEventLOG();
            }

            TALDAREN.Util.TALDARENDebug.TraceString( "LoadLists bStatus = " + bRet.ToString());

            return bRet;
        }

        public void SignalLogReset()
        {
            // Creates the reset signal file, or truncates it if it exists;
            // RemoveLogResetSignalFile and the constructor delete it.
            System.IO.FileStream fs = System.IO.File.Create( this.ResetLogSignalFileName);
            fs.WriteByte( 65); // Just 1 byte...support f/w line ending. 
            fs.Close();
        }

        public void SignalLogRefresh()
        {
            // Does the same for the refresh signal file.
            System.IO.FileStream fs = System.IO.File.Create( this.RefreshLogSignalFileName);
            fs.WriteByte( 65); // Just 1 byte...support f/w line ending. 
            fs.Close();
        }

        public void RemoveLogResetSignalFile()
        {
            System.IO.File.Delete( this.ResetLogSignalFileName);
        }

        public void RemoveLogRefreshSignalFile()
        {
            System.IO.File.Delete( this.RefreshLogSignalFileName);
        }

        /// <summary>
        /// Call this every minute
        /// </summary>
        public void FlushConnectionLog()
        {
            // Order matters: the current counts are written first so the archive holds them, then
            // the file is renamed to its archive name, and only then is an empty log created. That
            // last step clears the counts and sets the creation time for the next archive name.
            // Each step takes and releases the semaphore on its own, so other threads can run
            // between steps.
            UpdateConnectionLog();
            BackupCurrentLog();
            CreateDefaultConnLogFile();
        }
        
        /// <summary>
        /// Call this once every N minutes.
        /// </summary>
        public void UpdateConnectionLog()
        {
			TALDAREN.Util.TALDARENDebug.TraceString( "ENTER UpdateConnectionLOG");
			m_ConnLogSemaphore.WaitOne();

			TALDAREN.Util.TALDARENDebug.TraceString( "LogName: " + this.ConnLogFileName);

			try
			{
				// Overwrites the log file with the in-memory counts. The cached write time is not
				// updated, so the next LoadConnectionLog rereads this file, replaces the list with
				// the copy and re-adds the pseudo-country rows.
				XmlSerializer serializer = new XmlSerializer( typeof(connectionLogList));
				using( TextWriter textWriter = new StreamWriter( this.ConnLogFileName))
				{
					serializer.Serialize( textWriter, m_connectionLogList);
				}
			}
			catch( Exception e)
			{
				TALDAREN.Util.TALDARENDebug.TraceString( "UpdateConnectionLog Exception: " + e.Message);
			}

			// The catch takes every Exception, so this release is reached after a failed write
			// too.
			m_ConnLogSemaphore.Release();
			TALDAREN.Util.TALDARENDebug.TraceString( "EXIT UpdateConnectionLOG");
        }

        public void SaveEventLOG()
        {
			m_EventLogSemaphore.WaitOne();

			TALDAREN.Util.TALDARENDebug.TraceString( "LogName: " + this.EventLOGFileName);

			try
			{
				// Writes the in-memory events over the event log. Like UpdateConnectionLog, it
				// leaves the cached write time alone, so the next LoadEventLOG reads the file
				// back.
				XmlSerializer serializer = new XmlSerializer( typeof(eventLOGlist));
				using( TextWriter textWriter = new StreamWriter( this.EventLOGFileName))
				{
					serializer.Serialize( textWriter, m_eventLogList);
				}
			}
			catch( Exception e)
			{
				TALDAREN.Util.TALDARENDebug.TraceString( "SaveEventLOG Exception: " + e.Message);
			}

			m_EventLogSemaphore.Release();
        }

        /// <summary>
        /// NOTE: Private and non-routable IP address ranges are summarize in RFC 1918
        /// Reference: http://www.microsoft.com/technet/Security/tools/p2-flt1.mspx
        /// </summary>
        public static bool IsNonRoutable(long lIP)
        {
            bool bRet = false;
            
            // 0.0.0.0 to 0.255.255.255 or
            if( ( UInt32.MinValue <= lIP) && ( lIP <= 0x00ffffff))
            {
                bRet = true;
            }
            // 127.0.0.0 to 127.255.255.255
            else if( (( 127 << 24) <= lIP) && ( lIP <= 0x7fffffff))
            {
                bRet = true;
            }
            // 10.00.0.0 to 10.255.255.255
            else if( (( 10 << 24) <= lIP) && ( lIP <= ( (10<<24) + 0xffffff)))
            {
                bRet = true;
            }
            // 172.16.0.0 to 172.31.255.255
            else if( ( 0xAC100000L <= lIP) && ( lIP <= 0xAC1FFFFFL))
            {
                bRet = true;
            }
            //192.168.0.0 to 192.168.255.255
            else if( ( 0xC0A80000L <= lIP) && ( lIP <= 0xC0A8FFFFL))
            {
                bRet = true;
            }
            return bRet;
        }


        /// <summary>
        /// Lookup and logs the given IP Address if needed.
        /// </summary>
        /// <returns>TRUE if known Banned; FALSE if unknown or NOT banned</returns>
        public bool LookUpAndLog( long lIPAddress)
        {
            bool bRet = false;  //default: can't determine or not banned
            bool bLookup = true;
            CountryIP countryIP = null;

            // Reloads changed files before taking the semaphore, because LoadConnectionLog may
            // recreate the log and wait on that same semaphore. The result is ignored, so after a
            // failed load the lookup uses the lists last read.
            LoadLists();
            m_ConnLogSemaphore.WaitOne();

            // The whitelist is checked first, so an address on both lists is counted as accepted
            // under !WL and not reported banned.
            ExceptionIP eip = m_WhiteListIPList.Find( lIPAddress);
            if ( eip == null)
            {
                bRet = false;  // not banned 
                bLookup = true; // must check other lists
            }
            else
            {
                m_connectionLogList.IncrementCount( XEF_WHITELIST_CCODE, XEF_WHITELIST_CNAME, true);
                bRet = false;   // not banned
                bLookup = false;
            }

            if( bLookup)
            {
                eip = m_BlackListIPList.Find( lIPAddress);
                if ( eip == null)
                {
                    bRet = false;  // not banned 
                    bLookup = true; // must check other lists
                }
                else
                {
                    m_connectionLogList.IncrementCount( XEF_BLACKLIST_CCODE, XEF_BLACKLIST_CNAME, false);
                    bRet = true;    // banned
                    bLookup = false;
                }
            }

            if( bLookup)
            {
                // Only addresses on neither IP list reach the country ranges.
                countryIP = m_countryIPList.Find( lIPAddress);
                if( countryIP == null)
                {
                    TALDAREN.Util.TALDARENDebug.TraceString( "countryIP is NULL");
                    if( IsNonRoutable( lIPAddress))
                    {
                        m_connectionLogList.IncrementCount( XEF_INTERNAL_CCODE, XEF_INTERNAL_CNAME, true);
                    }
                    else
                    {
                        m_connectionLogList.IncrementCount( XEF_UNKNOWN_CCODE, XEF_UNKNOWN_CNAME, true);
                    }
                    bRet = false;
                }
                else
                {
                    // A banned country's row counts a drop and any other country's row counts an
                    // accept. IncrementCount adds the row if the code is new.
                    bRet = m_bannedCCList.Find( countryIP.m_sCountrySHORT);
                    m_connectionLogList.IncrementCount( countryIP.m_sCountrySHORT, countryIP.m_sCountryLONG, !bRet);
                }
            }

            m_ConnLogSemaphore.Release();
            return bRet;
        }


        /// <summary>
        /// Country lookup only: it ignores both IP lists and logs nothing. A null result is what
        /// LookUpAndLog counts as no country match.
        /// </summary>
        public CountryIP LookUp( long lIPAddress)
        {
            CountryIP countryIP = null;

            LoadLists();

            countryIP = m_countryIPList.Find( lIPAddress);

            return countryIP;
        }

        public void LogEvent( long lIP, string sCountryLONG, string sEvent, string sRemark)
        {
            // Adds to the in-memory event list only, without taking the event-log semaphore; the
            // event reaches disk on the next SaveEventLOG.
            m_eventLogList.Add( lIP, sCountryLONG, sEvent, sRemark);
        }
    }
}
