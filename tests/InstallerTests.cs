/*
 * Tests of the xefInstall installer run in fresh folders. Install copies the built manager exe
 * there and calls Install with an InstallContext carrying emailaddr and installdir. The tests then
 * read the resulting config through XEFilterManConfig.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using TALDAREN.IP;
using TALDAREN.XEFilter;
using Xunit;

namespace XEFilter.Tests
{
    public class InstallerTests
    {
        static string Install(string sDir, string sEmail)
        {
            File.Copy(Path.Combine(TestData.BinDir, "XEFilterMan.exe"), Path.Combine(sDir, "XEFilterMan.exe"), true);
            xefInstall installer = new xefInstall();
            installer.Context = new InstallContext(null, new[] { "emailaddr=" + sEmail, "installdir=" + sDir });
            installer.Install(new Hashtable());
            return Path.Combine(sDir, "XEFilterMan.exe");
        }

        [Fact]
        public void Install_CreatesTheConfigAndKeepsTheAddress()
        {
            string sDir = TestData.NewDir();
            string sExe = Install(sDir, " ");                    // an empty address changes nothing
            // A lone space counts as no address, so no config file is created at all.
            Assert.False(File.Exists(sExe + ".config"));

            // A second Install over the same folder with a real address creates the config with
            // its defaults and keeps the address.
            Install(sDir, "admin@example.com");
            XEFilterManConfig cfg = new XEFilterManConfig(sExe);
            Assert.Equal("admin@example.com", cfg.RegisteredEmail);
            Assert.Equal(300, cfg.RefreshInterval);
            Assert.True(new FeatureSet(cfg).IsFree);
        }

        [Fact]
        public void Install_RenamesTheOldConfig()
        {
            string sDir = TestData.NewDir();
            // An older config named XEFilterMan.config is renamed away. Its response carries over,
            // while the address given to Install replaces the old one.
            File.WriteAllText(Path.Combine(sDir, "XEFilterMan.config"), "<?xml version=\"1.0\"?><configuration><appSettings>"
                + "<add key=\"SMTPResponse\" value=\"Old response\" /><add key=\"RegisteredEmail\" value=\"old@example.com\" /></appSettings></configuration>");
            string sExe = Install(sDir, "admin@example.com");
            Assert.False(File.Exists(Path.Combine(sDir, "XEFilterMan.config")));
            XEFilterManConfig cfg = new XEFilterManConfig(sExe);
            Assert.Equal("Old response", cfg.SMTPResponse);
            Assert.Equal("admin@example.com", cfg.RegisteredEmail);
        }
    }
}
