/*
 * Checks startup behaviour. ProgramCore.IsRan must report true while another handle holds the
 * app's lock file exclusively, and false once that handle is released. WMDSSettingHelper.Init must
 * leave languages, a log folder and a positive deployment port in place. A shown SplashForm must
 * hide after ProgramCore._bSplashEnabled is cleared.
 */
using System;
using System.IO;
using DorriLor.commons.help.file.setting;
using WMDS.core.form.other;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;
using Xunit;

namespace WMDS.Tests
{
    /// <summary>
    /// xUnit never runs classes of one collection in parallel, and all WMDSData classes share
    /// static settings and data folders.
    /// </summary>
    [Collection("WMDSData")]
    public class StartupTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the test folder is initialised before
        /// every test.
        /// </summary>
        public StartupTests() { WMDSTestFolder.Init(); }

        /// <summary>
        /// Calls Ui.Pump(100) up to 300 times while the condition is false, then evaluates the
        /// condition once more; a condition that never becomes true yields false after the 300th
        /// pump.
        /// </summary>
        private static bool PumpUntil(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++) Ui.Pump(100);
            return condition();
        }

        [Fact]
        public void SecondInstanceIsRefused()
        {
            string lockFile = Path.GetTempPath() + "\\" + WMDSProductFactory.GetAppName() + ".temp";
            // FileShare.None keeps the lock file open exclusively until the using block ends,
            // which is the state in which IsRan is expected to be true.
            using (new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.True(ProgramCore.IsRan());
            }
            Assert.False(ProgramCore.IsRan());
        }

        [Fact]
        public void FirstStartCreatesTheSettingsAndLanguageFiles()
        {
            Ui.Run(delegate
            {
                WMDSSettingHelper.Init();
                Assert.NotEmpty(LanguageHelper.GetExistLanguageEnglishNameList(WMDSFilePath.GetLanguagePath()));
                Assert.NotEmpty(WMDSLanguageHelper.GetWMDSLanguage().Button_OK);
                Assert.True(Directory.Exists(WMDSFilePath.GetLogPath()));
                Assert.True(WMDSSetting.GetInstance().DeploymentServerPort > 0);
            });
        }

        [Fact]
        public void SplashClosesWhenTheFlagTurnsFalse()
        {
            Ui.Run(delegate
            {
                // The flag is static and must be true before Show, or the splash is not expected
                // to stay up.
                ProgramCore._bSplashEnabled = true;
                using (SplashForm splash = new SplashForm())
                {
                    splash.Show();
                    // WaitOne(0) only polls the event, so it never blocks between pumps.
                    Assert.True(PumpUntil(() => SplashForm.s_Displayed.WaitOne(0)));
                    Ui.Pump(300);
                    Assert.True(splash.Visible);
                    ProgramCore._bSplashEnabled = false;
                    try
                    {
                        Assert.True(PumpUntil(() => !splash.Visible));
                    }
                    finally
                    {
                        // Restored in finally so a failed wait does not leave the shared static
                        // flag false for later tests.
                        ProgramCore._bSplashEnabled = true;
                    }
                }
            });
        }
    }
}
