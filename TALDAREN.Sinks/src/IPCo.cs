/*
 * Acts as a COM-registered inbound SMTP command sink for the Exchange transport event system. For
 * each command, the connection IP is converted to a number and passed to the shared IPCountry
 * object to be looked up and logged. When that lookup returns true and the feature set is not
 * free, the session is dropped with the configured SMTP response. All working objects live in
 * static fields set by the constructor, so every instance, timer tick and file-watcher callback
 * shares them. Watchers on the assembly's directory react to .sig files, which flush or refresh
 * the connection log, and to .config files, which reload the configuration, while a timer
 * refreshes the log periodically.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

using Microsoft.Exchange.Transport.EventInterop;
using Microsoft.Exchange.Transport.EventWrappers;

using TALDAREN.IP;
using TALDAREN.Util;

namespace TALDAREN.Sinks
{
    [ ProgId( "TALDAREN.Sinks.IPCo" )]
	[ ClassInterface( ClassInterfaceType.AutoDispatch )]
	[ Guid( "A140D0CB-BC20-4f50-8815-82589EF095A0" ) ]
    [ ComVisible( true ) ]
    public class IPCo : ISmtpInCommandSink, IEventIsCacheable
    {
        /// <summary>
        /// Used as both the due time and the period of the log timer, so the first tick comes one
        /// minute after construction.
        /// </summary>
        public const int XEF_UPDATE_PERIOD = 60000; // Miliseconds

        /// <summary>
        /// Static and shared by every instance; each constructor call replaces it.
        /// </summary>
        private static FeatureSet m_FSet;
        private static XEFilterManConfig m_xefConfig;
        private static IPCountry m_IPCountry;

        /// <summary>
        /// DateTime.MinValue means the timer has not yet updated the log, which makes TimerTick
        /// update unconditionally.
        /// </summary>
        private static DateTime m_dtLogFileLastUpdate;

        private static FileSystemWatcher m_SignalFileWatcher;
        private static FileSystemWatcher m_ConfigFileWatcher;
        private static bool m_bConfigFileChanged;
        /// <summary>
        /// Used as a non-blocking gate in SignalFileCreate, inside a Monitor lock on the same
        /// object.
        /// </summary>
        private static AutoResetEvent m_CreateEvent;

        private static Timer m_TimerUpdateLog;

        void IEventIsCacheable.IsCacheable()
        {
            // Mark the interface as cachable
            return;
        }

        /// <summary>
        /// Any exception during setup is traced and swallowed, so fields assigned after the failing
        /// step are not set by this call.
        /// </summary>
        public IPCo()
        {
            // Constructor - initialization        

            // Initialize defaults
            m_bConfigFileChanged = false;
            m_dtLogFileLastUpdate = DateTime.MinValue;

            try
            {            
                TALDARENDebug.TraceString( "Before create objects IPCo ctor" );

                // The same path is rebuilt in ConfigFileChange when the configuration is reloaded.
                String sConfigFilePath = Path.Combine( AppPath, "XEFilterMan.exe" );

                // Instantiate objects
                m_IPCountry = new IPCountry( AppPath);                
                // Created signaled so that the first signal-file handler can pass the gate.
                m_CreateEvent = new AutoResetEvent( true );
                m_xefConfig = new XEFilterManConfig( sConfigFilePath );
                m_FSet = new FeatureSet( m_xefConfig );
       
                // Setup FileSystemWatchers
                TALDARENDebug.TraceString( "Before setup SignalFileWatcher" );
                m_SignalFileWatcher = new System.IO.FileSystemWatcher();
                m_SignalFileWatcher.Path = AppPath;
                // Only the Changed event is subscribed; with this NotifyFilter, writing a .sig
                // file raises it, possibly more than once per save.
                m_SignalFileWatcher.Filter = "*.sig";
                m_SignalFileWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;
                // With no synchronizing object, handlers run on thread-pool threads, concurrently
                // with timer ticks and SMTP callbacks.
                m_SignalFileWatcher.SynchronizingObject = null;
                m_SignalFileWatcher.Changed += new FileSystemEventHandler( SignalFileCreate );
                m_SignalFileWatcher.EnableRaisingEvents = true;

                TALDARENDebug.TraceString( "Before setup ConfigFileWatcher" );
                m_ConfigFileWatcher = new System.IO.FileSystemWatcher();
                m_ConfigFileWatcher.Path = AppPath;
                m_ConfigFileWatcher.Filter = "*.config";
                m_ConfigFileWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;
                m_ConfigFileWatcher.SynchronizingObject = null;
                m_ConfigFileWatcher.Changed += new FileSystemEventHandler( ConfigFileChange );
                m_ConfigFileWatcher.EnableRaisingEvents = true;

                CreateUpdateLogTimer();
            }
            catch( Exception e )
            {
                TALDARENDebug.TraceString( "IPCo::ctor exception" + e.Message );
            }

            TALDARENDebug.TraceString( "EXIT CTOR" );
        }
        
        /// <summary>
        /// Destructor
        /// </summary>
        ~IPCo()
        {                        
        }
        
        /// <summary>
        /// Get the path to the current application's containing directory 
        /// </summary>
        public string AppPath
        {
            get 
            {
                string sExePath = string.Empty;

                try
                {
                    AssemblyName CurAssemblyName;                    

                    Assembly CurAssembly = Assembly.GetExecutingAssembly();
                    CurAssemblyName = CurAssembly.GetName();

                    string codeBase = CurAssemblyName.CodeBase;
                    sExePath = Path.GetDirectoryName( codeBase );
                    sExePath = sExePath.Replace( @"file:\", "" ).Replace( "file:", "" );
                }                
                catch( Exception )
                {
                    
                }
              
                return sExePath;
            }
        }

        public string BuildPath( String sFName )
        {
            // Joins with a backslash, so an empty AppPath yields a path like \name, rooted on the
            // current drive.
            String sFPath = String.Format( "{0}\\{1}", AppPath, sFName );

            return sFPath;
        }   

        /// <summary>
        /// Create a periodic timer used to update the connection log
        /// </summary>
        private void CreateUpdateLogTimer()
        {
            // Create an instance of the timer callback
            TimerCallback timerCB = new TimerCallback( TimerTick );

            // Add timer to execution queue
            m_TimerUpdateLog = new System.Threading.Timer( timerCB, null, XEF_UPDATE_PERIOD, XEF_UPDATE_PERIOD );
        }
       
        /// <summary>
        /// Stop the connection log update timer
        /// </summary>
        private void DestroyUpdateLogTimer()
        {
            // Stop receiving timer events
            m_TimerUpdateLog.Dispose();            
        }

        /// <summary>
        /// Only this method sets m_dtLogFileLastUpdate, so refreshes triggered by signal files do
        /// not affect the guard below.
        /// </summary>
        public void TimerTick( object StateInfo )
        {
            bool bShouldUpdateLog = true;
           
            // Always update immediately after loading config so we have a clean slate to go on
            if( m_dtLogFileLastUpdate == DateTime.MinValue )
            {
                bShouldUpdateLog = true;
            }
            else
            {
                // Skips a tick that comes less than 2 s after the previous update; for example, an
                // update at 10:00:00 blocks a tick at 10:00:01 but not one at 10:00:02.
                if( DateTime.Now < m_dtLogFileLastUpdate.AddSeconds( 2 ) )
                {
                    bShouldUpdateLog = false;
                }
            }
            
            if( bShouldUpdateLog )
            {
                m_IPCountry.UpdateConnectionLog();
                m_dtLogFileLastUpdate = DateTime.Now;
            }
            
            TALDARENDebug.TraceString( "Update connection log timer tick EXIT" );
        }
        
        /// <summary>
        /// Handles reset.sig by flushing the log and refresh.sig by updating it, deleting each
        /// signal file once it is handled.
        /// </summary>
        private void SignalFileCreate( object sender, FileSystemEventArgs e )
        {            
            TALDARENDebug.TraceString( "Detected SIGNAL file: " + e.Name );

            // The Monitor serializes handlers; WaitOne with a zero timeout returns at once, and
            // false means the event was not signaled, so this notification is only traced.
            Monitor.Enter( m_CreateEvent );
            bool bGotLock = m_CreateEvent.WaitOne( 0, false );

            if( bGotLock )
            {
                // A case-insensitive comparison on the file name alone, since e.Name is relative
                // to the watched directory.
                if( string.Compare( e.Name, IPCountry.RESETSIGNAL_FNAME, true ) == 0 )
                {
                    m_IPCountry.FlushConnectionLog();
                    m_IPCountry.RemoveLogResetSignalFile();
                    TALDARENDebug.TraceString( "reset.sig handled" );
                }

                if( string.Compare( e.Name, IPCountry.REFRESHSIGNAL_FNAME, true ) == 0 )
                {
                    m_IPCountry.UpdateConnectionLog();
                    m_IPCountry.RemoveLogRefreshSignalFile();
                    TALDARENDebug.TraceString( "refresh.sig handled" );
                }
            }
            else
            {
                TALDARENDebug.TraceString( "Couldn't acquire event lock!" );                
            }

            if( bGotLock )
            {
                // Signals the event again so the next notification can pass the gate.
                m_CreateEvent.Set();
            }

            Monitor.Exit( m_CreateEvent );
        }

        private void ConfigFileChange( object sender, FileSystemEventArgs e )
        {
            // Runs on a thread-pool thread, so the delay holds up only this callback.
            Thread.Sleep( 250 ); // Wait for the other thread's file save operation to finish

            String sConfigFilePath = Path.Combine( AppPath, "XEFilterMan.exe" );      
            // Replaces the shared reference; a concurrent SMTP callback reads either the old or
            // the new configuration object.
            m_xefConfig = new XEFilterManConfig( sConfigFilePath );
        }

        //TALDAREN DLL entry point
        void ISmtpInCommandSink.OnSmtpInCommand( object server, object session, MailMsg message, ISmtpInCommandContext context )
        {          
            // Wraps the raw COM message and context objects so that the IP and response properties
            // can be used.
            Message emailMessage = new Message( message );
            SmtpInCommandContext sendEventMessage = new SmtpInCommandContext( context );
            long connectionIPAddr = 0L;
            bool bIPInRange = false;
            
            // The finally block releases the context's COM reference on every path, including the
            // throw that consumes the event.
            try
            {
                TALDARENDebug.TraceString( "ENTER OnSmtpInCommand" );

                string sConnectionIP = emailMessage.ConnectionIPAddress;
                connectionIPAddr = IPConvert.DottedIPStringToLong( sConnectionIP );

                TALDARENDebug.TraceString( "Before LOOKUPANDLOG" );
                // A true result is the only thing that leads to the session being refused.
                bIPInRange = m_IPCountry.LookUpAndLog( connectionIPAddr );
                TALDARENDebug.TraceString( "After LOOKUPANDLOG" );
                
                if( bIPInRange )
                {                    
                    // When the feature set is free, a matching IP is still logged but the command
                    // is allowed through.
                    if( !m_FSet.IsFree )
                    {
                        //We need to send NoAccessEmail message and ACCESS DENIED response
                        string sDeliveryMessage = string.Format( "{0} {1}\r\n", ( m_xefConfig.SMTPResponseCODE ).ToString(), m_xefConfig.SMTPResponse );

                        sendEventMessage.Response = sDeliveryMessage;
                        sendEventMessage.SmtpStatusCode = m_xefConfig.SMTPResponseCODE;
                        // Tells Exchange to drop the session; the COMException thrown next carries
                        // the EXPE_S_CONSUMED HRESULT back through interop so that the command is
                        // treated as consumed.
                        sendEventMessage.CommandStatus = (uint)ProtocolEventConstants.EXPE_DROP_SESSION;

                        //Send custom exception to the exchange, so that the filtered messages will not be delivered to the recipients.
                        throw new COMException( "Event is consumed", ProtocolEventConstants.EXPE_S_CONSUMED );                        
                    }                    
                }
            }
            finally
            {                                                                                      
                //Release the objects if passed from Exchange
                if( context != null )
                    Marshal.ReleaseComObject( context );                                
            }           
        }        
    }
}
