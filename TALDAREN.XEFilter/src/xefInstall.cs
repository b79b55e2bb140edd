/*
 * Runs as a custom installer step that reads the emailaddr and installdir parameters after the
 * base install, prepares XEFilterMan.exe.config beside the installed executable and builds a
 * FeatureSet from it. When that feature set reports the free edition, the address is sent to a
 * download page over HTTP and then saved in the config as the registered e-mail. Setup failures
 * are rethrown as InstallException, while the HTTP post swallows every error.
 * CreateDefaultXEFconfig must run before the IsFree check because it is what assigns m_FSet.
 */
using System;
using System.Collections;
using System.Net;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using TALDAREN.IP;

namespace TALDAREN.XEFilter
{
    /// <summary>
    /// Lets installer tools discover this class and call its Install, Commit, Rollback and
    /// Uninstall overrides.
    /// </summary>
    [RunInstaller(true)]
    public class xefInstall : Installer
    {
        private const string TEST_DOWNLOAD_URL	= "http://192.168.0.71/TALDARENWebDev4/XEFPro/Lib/XEFDownload.asp";
        private const string REAL_DOWNLOAD_URL  = @"http://www.xefdownload.example/XEFPro/Lib/XEFDownload.asp";

        private IContainer components = null;
        /// <summary>
        /// Assigned only in CreateDefaultXEFconfig, so it stays null until that method succeeds.
        /// </summary>
        private FeatureSet m_FSet = null;
        private XEFilterManConfig m_xefConfig = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
        #region Constructor
        public xefInstall()
        {
            InitializeComponent();
        }
        #endregion
        #region private methods
        private void CreateDefaultXEFconfig(string sInstallDir)
        {
            // When upgrading, an existing XEFilterMan.config is renamed to XEFilterMan.exe.config
            // instead of creating a new default one.

            string sConfigBase = string.Format(@"{0}\XEFilterMan.config", sInstallDir);
            // With sInstallDir C:\App these become C:\App\XEFilterMan.config,
            // C:\App\XEFilterMan.exe.config and C:\App\XEFilterMan.exe.
            string sConfigExt = sInstallDir + @"\XEFilterMan.exe.config";
            string sXefFullPath = string.Format(@"{0}\XEFilterMan.exe", sInstallDir);
            bool bConfigMoved = false;
            try
            {
                // The rename needs the old file present and the target absent, so an existing
                // .exe.config is never overwritten.
                if (File.Exists(sConfigBase) == true && File.Exists(sConfigExt) == false) 
                {
                    File.Move(sConfigBase, sConfigExt);
                    bConfigMoved = true;
                }
                m_xefConfig = new XEFilterManConfig(sXefFullPath);
                // A default is written only when nothing was moved, and any error from
                // CreateDefault is ignored so setup continues.
                if (bConfigMoved == false)
                {
                    try { m_xefConfig.CreateDefault("XEFilterMan.exe.config"); }
                    catch (Exception) { }
                }
                m_FSet = new FeatureSet(m_xefConfig); 
            }
            catch (Exception ex)
            {
                throw new System.Configuration.Install.InstallException("Unable to finalize install.", ex);
            }
        }

        private string PostEmailAddress(string sEmail)
        {
            string sUrl = REAL_DOWNLOAD_URL;
            string sReturnString = string.Empty;

            // don't bother user if we fail

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl + "?em=" + Uri.EscapeDataString(sEmail));
                request.Credentials = CredentialCache.DefaultCredentials;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Stream ReceiveStream = response.GetResponseStream();
                    StreamReader readStream = new StreamReader(ReceiveStream, System.Text.Encoding.UTF8);
                    sReturnString = readStream.ReadToEnd();

                    readStream.Close();
                }
            }
            catch (Exception) { /* DONT THROW */ }

            // Stays empty when the request or read fails; Install ignores this value either way.
            return sReturnString;
        }

        public void SaveAddress(string sInstallDir, string sEmailAddr)
        {
            string sXefFullPath = string.Format(@"{0}\XEFilterMan.exe", sInstallDir);
            // This local instance, not the field, receives the address and saves it.
            XEFilterManConfig m_xefConfig = new XEFilterManConfig(sXefFullPath);

            try
            {
                m_xefConfig.RegisteredEmail = sEmailAddr;
                m_xefConfig.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new System.Configuration.Install.InstallException("Unable to save e-mail address.", ex);
            }
        }
        #endregion
        #region overridden methods
        public override void Install(IDictionary stateSaver)
        {
            try
            {
                base.Install(stateSaver);

                string sEmailAddr = Context.Parameters["emailaddr"];
                string sInstallDir = Context.Parameters["installdir"];
                
                sEmailAddr = sEmailAddr.Trim();

                // If either value is empty, nothing beyond the base install happens.
                if (sEmailAddr.Length > 0 && sInstallDir.Length > 0)
                {
                    CreateDefaultXEFconfig(sInstallDir);

                    // Only the free edition posts and stores the address, and the post runs before
                    // the save.
                    if (m_FSet.IsFree)
                    {
                        PostEmailAddress(sEmailAddr);
                        SaveAddress(sInstallDir, sEmailAddr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures already wrapped by the helper methods are wrapped again here.
                throw new System.Configuration.Install.InstallException("Unable to finalize install.", ex);
            }
        }

        public override void Uninstall(IDictionary stateSaver)
        {
            base.Uninstall (stateSaver);
        }

        public override void Rollback(IDictionary stateSaver)
        {
            base.Rollback(stateSaver);
        }

        public override void Commit(IDictionary stateSaver)
        {
            base.Commit (stateSaver);
        }
        #endregion
    }
}
