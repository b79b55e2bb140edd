/*
 * Reads and writes the manager's settings as string key/value pairs in the appSettings section of
 * a .NET Configuration, opened either for the running program or from a given path. Each typed
 * property goes through GetValue, which returns a fixed default when the key is absent, and
 * SetValue, which rewrites a key only when its value differs and then raises HasChanged. Nothing
 * reaches the disk until SaveChanges, which clears that flag again. The licence methods build on
 * the same properties: ActivateNow stores email, code and date only after IsActivated accepts
 * them.
 */
namespace TALDAREN.IP
{
	using System;
	using System.Configuration;
	using System.IO;

	using TALDAREN.Utils;

	/// <summary>
	/// The XE-Filter Manager settings, kept as appSettings keys of XEFilterMan.exe.config
	/// </summary>
	public class XEFilterManConfig
	{
		#region Constants

		public const string DEFAULT_SMTP_RESPONSE		= "Access denied";
		public const uint	DEFAULT_SMTP_RESPONSE_CODE	= 550;
		public const int	DEFAULT_REFRESH_INTERVAL	= 300;		// seconds

		#endregion

		#region Private

		private Configuration m_Config;
		private bool m_bHasChanged;

		#endregion

		/// <summary>
		/// Held only in memory: no accessor writes it to the config, so it is false on each new
		/// instance.
		/// </summary>
		public bool m_bUseInternalWeb = false;

		#region Constructors

		/// <summary>
		/// Opens the config of the running program
		/// </summary>
		public XEFilterManConfig()
		{
			m_Config = ConfigurationManager.OpenExeConfiguration( ConfigurationUserLevel.None);
		}

		/// <summary>
		/// Opens the config of the given exe
		/// </summary>
		public XEFilterManConfig( string sExePath)
		{
			// The executable's path gets ".config" appended, so "XEFilterMan.exe" opens
			// "XEFilterMan.exe.config" beside it.
			m_Config = OpenConfigFile( sExePath + ".config");
		}

		#endregion

		#region Accessors

		public string RegisteredEmail
		{
			get { return GetValue( "RegisteredEmail", ""); }
			set { SetValue( "RegisteredEmail", value); }
		}

		public string AC
		{
			get { return GetValue( "AC", ""); }
			set { SetValue( "AC", value); }
		}

		public string DateActivated
		{
			get { return GetValue( "DateActivated", ""); }
			set { SetValue( "DateActivated", value); }
		}

		public string LastVerCheckDisplayed
		{
			get { return GetValue( "LastVerCheckDisplayed", ""); }
			set { SetValue( "LastVerCheckDisplayed", value); }
		}

		public string LastAnnounceDisplayed
		{
			get { return GetValue( "LastAnnounceDisplayed", ""); }
			set { SetValue( "LastAnnounceDisplayed", value); }
		}

		public string LastAnnounceDate
		{
			get { return GetValue( "LastAnnounceDate", ""); }
			set { SetValue( "LastAnnounceDate", value); }
		}

		public string LastIP2CDisplayed
		{
			get { return GetValue( "LastIP2CDisplayed", ""); }
			set { SetValue( "LastIP2CDisplayed", value); }
		}

		public string LastIP2CDate
		{
			get { return GetValue( "LastIP2CDate", ""); }
			set { SetValue( "LastIP2CDate", value); }
		}

		public string SMTPResponse
		{
			get { return GetValue( "SMTPResponse", DEFAULT_SMTP_RESPONSE); }
			set { SetValue( "SMTPResponse", value); }
		}

		public uint SMTPResponseCODE
		{
			// A missing key gives "550" and so 550; a stored value that is not an unsigned number
			// makes Convert.ToUInt32 throw here instead of falling back to the default.
			get { return Convert.ToUInt32( GetValue( "SMTPResponseCODE", DEFAULT_SMTP_RESPONSE_CODE.ToString())); }
			set { SetValue( "SMTPResponseCODE", value.ToString()); }
		}

		public int RefreshInterval
		{
			// A missing key gives 300 seconds; non-numeric stored text throws here too.
			get { return Convert.ToInt32( GetValue( "RefreshInterval", DEFAULT_REFRESH_INTERVAL.ToString())); }
			set { SetValue( "RefreshInterval", value.ToString()); }
		}

		public bool ExcludeInternalCount
		{
			// The setter stores bool.ToString, "True" or "False", which Convert.ToBoolean reads
			// back; any other stored text throws FormatException.
			get { return Convert.ToBoolean( GetValue( "ExcludeInternalCount", "False")); }
			set { SetValue( "ExcludeInternalCount", value.ToString()); }
		}

		public bool DebugTrace
		{
			get { return Convert.ToBoolean( GetValue( "DebugTrace", "False")); }
			set { SetValue( "DebugTrace", value.ToString()); }
		}

		public bool EnableEventLog
		{
			get { return Convert.ToBoolean( GetValue( "EnableEventLog", "False")); }
			set { SetValue( "EnableEventLog", value.ToString()); }
		}

		/// <summary>
		/// True once any setter changed a value since construction or the last SaveChanges; setting
		/// an equal value leaves it as it was.
		/// </summary>
		public bool HasChanged
		{
			get { return m_bHasChanged; }
		}

		#endregion

		#region Methods

		public void SaveChanges()
		{
			m_Config.Save( ConfigurationSaveMode.Modified);
			// Cleared only after Save returns, so a save that throws leaves the flag set.
			m_bHasChanged = false;
		}

		/// <summary>
		/// Writes a config with the default values under the given name in the exe's folder
		/// </summary>
		public void CreateDefault( string sFileName)
		{
			string sPath = Path.Combine( Path.GetDirectoryName( m_Config.FilePath), sFileName);
			Configuration config = OpenConfigFile( sPath);
			KeyValueConfigurationCollection settings = config.AppSettings.Settings;
			string[,] aDefaults = {
				{ "RegisteredEmail", "" }, { "AC", "" }, { "DateActivated", "" },
				{ "SMTPResponse", DEFAULT_SMTP_RESPONSE }, { "SMTPResponseCODE", DEFAULT_SMTP_RESPONSE_CODE.ToString() },
				{ "RefreshInterval", DEFAULT_REFRESH_INTERVAL.ToString() }, { "ExcludeInternalCount", "False" },
				{ "DebugTrace", "False" }, { "EnableEventLog", "False" } };
			// GetLength(0) is the row count, nine here. Each key is removed before it is added, so
			// the file ends with one entry holding the default even if it already had the key. The
			// Last* keys are not written, and m_Config and HasChanged stay untouched.
			for( int i = 0; i < aDefaults.GetLength( 0); i++)
			{
				settings.Remove( aDefaults[i, 0]);
				settings.Add( aDefaults[i, 0], aDefaults[i, 1]);
			}
			config.Save( ConfigurationSaveMode.Modified);
		}

		#endregion

		#region Licence

		/// <summary>
		/// True only when email and activation date are present and the code decodes
		/// </summary>
		public static bool IsActivated( string sEmail, string sAC, string sDateActivated)
		{
			// If any of the three is null or empty, this returns false at once. The date is only
			// checked for presence; its value plays no part in the result.
			if( String.IsNullOrEmpty( sEmail) || String.IsNullOrEmpty( sDateActivated) || String.IsNullOrEmpty( sAC))
			{
				return false;
			}
			int iKeyID = 0, iInstNumber = 0, iMonth = 0, iDay = 0, iYear = 0;
			string sSerial = "";
			ACD acd = new ACD();
			// Only the status that Dacd returns decides the result; the key id, install number,
			// serial and date it fills in are discarded.
			return ( acd.Dacd( sAC, ref iKeyID, ref iInstNumber, ref sSerial, ref iMonth, ref iDay, ref iYear) == ACD.ACSTAT_SUCCESS);
		}

		/// <summary>
		/// Stores email, code and today's date when they activate the product
		/// </summary>
		public bool ActivateNow( string sEmail, string sAC)
		{
			// The short date follows the current culture's format, so the stored DateActivated
			// depends on the machine's regional settings.
			string sToday = DateTime.Now.ToShortDateString();
			bool bActivated = IsActivated( sEmail, sAC, sToday);
			// On failure nothing is written. On success the setters mark the config changed where
			// the values differ, but SaveChanges is still needed to keep them.
			if( bActivated)
			{
				RegisteredEmail = sEmail;
				AC = sAC;
				DateActivated = sToday;
			}
			return bActivated;
		}

		public void DeActivateNow()
		{
			// RegisteredEmail is kept; with AC and date empty, IsActivated returns false for the
			// stored values.
			AC = "";
			DateActivated = "";
		}

		#endregion

		#region Private methods

		private static Configuration OpenConfigFile( string sConfigPath)
		{
			ExeConfigurationFileMap map = new ExeConfigurationFileMap();
			map.ExeConfigFilename = sConfigPath;
			return ConfigurationManager.OpenMappedExeConfiguration( map, ConfigurationUserLevel.None);
		}

		private string GetValue( string sKey, string sDefault)
		{
			// The settings indexer gives null for an absent key, and only then is the default
			// used; a present key with an empty value returns that empty string.
			KeyValueConfigurationElement element = m_Config.AppSettings.Settings[sKey];
			return ( element == null) ? sDefault : element.Value;
		}

		private void SetValue( string sKey, string sValue)
		{
			// A missing key reads as null, so any non-null value creates it, while writing the
			// same text again leaves HasChanged alone. Remove before Add keeps a single entry per
			// key.
			if( GetValue( sKey, null) != sValue)
			{
				m_Config.AppSettings.Settings.Remove( sKey);
				m_Config.AppSettings.Settings.Add( sKey, sValue);
				m_bHasChanged = true;
			}
		}

		#endregion
	}
}
