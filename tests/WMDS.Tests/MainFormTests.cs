using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceAgent;
using MidaNor.core.log;
using WMDS.core.data.dao;
using WMDS.core.form;
using WMDS.core.form.main;
using WMDS.core.form.other;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.server.broadcast;
using WMDS.core.system.server.Deployment;
using WMDS.core.system.trans.data;
using WMDS.info;
using Xunit;

namespace WMDS.Tests
{
    [Collection("WMDSData")]
    public class MainFormTests
    {
        public MainFormTests() { WMDSTestFolder.Init(); }

        /// <summary>
        /// The main window as ProgramCore builds it: the log, the splash form modal on a thread
        /// of its own, the settings, then the window, with the deployment server set to this
        /// machine and the network dialog off. The log box stays empty while the splash form's
        /// thread pumps (under Mono the main thread's text box waits for ever when it scrolls
        /// then) and is filled once the splash has closed; the earlier start's log is archived; a
        /// stand-in device that connects shows in the device list, online, then offline.
        /// </summary>
        [Fact]
        public void ConnectingDeviceShowsInTheDeviceList()
        {
            int port = DeploymentServerFixture.Port;
            MainForm form = null;
            TextBox logBox = null;
            bool? splashClosedWhenFilled = null;
            // An earlier start's log file, then this start's (ProgramCore.init_log): the window
            // archives the earlier one.
            string logPath = WMDSFilePath.GetLogPath();
            LogManagerEx.GetInstance().Configure(logPath, "wmds");
            log4net.LogManager.GetLogger(typeof(MainFormTests)).Info("earlier start");
            string earlierLog = Directory.GetFiles(logPath, "wmds_*.txt").Single();
            Thread.Sleep(1100);
            LogManagerEx.GetInstance().Configure(logPath, "wmds");
            ProgramCore._bSplashEnabled = true;
            SplashForm.s_Displayed.Reset();
            SplashForm.s_Closed.Reset();
            Thread splash = new Thread(delegate ()
            {
                using (SplashForm splashForm = new SplashForm())
                {
                    splashForm.ShowDialog();
                }
            });
            splash.Start();
            Assert.True(SplashForm.s_Displayed.WaitOne(30000));
            Ui.Run(delegate
            {
                WMDSSettingHelper.Init();
                WMDSSetting setting = WMDSSetting.GetInstance();
                setting.DeploymentServerIP = "127.0.0.1";
                setting.DeploymentServerPort = port;
                setting.ShowDialogAtStartup = false;
                setting.BroadcastEnabled = false;
                logBox = Ui.Find<TextBox>(LogForm.GetInstance(), "txtLog");
                logBox.TextChanged += delegate { splashClosedWhenFilled = splashClosedWhenFilled ?? SplashForm.s_Closed.WaitOne(0); };
                log4net.LogManager.GetLogger(typeof(MainFormTests)).Info("main window test starts");
                Ui.Answer();
                form = new MainForm();
                form.Show();
                Assert.Equal("", logBox.Text);
            });
            try
            {
                // The toolbar shows once the window has subscribed to the servers and started them.
                Ui.Until(() => DeploymentServer.GetInstance().IsBusy() && Ui.Find<Control>(form, "panMainToolbar").Visible, 30);
                Assert.True(splash.Join(0));
                Assert.Equal(true, splashClosedWhenFilled);
                Assert.Contains("main window test starts", Ui.Run(() => logBox.Text));
                Assert.False(File.Exists(earlierLog));
                using (ZipArchive zip = ZipFile.OpenRead(Directory.GetFiles(logPath, "wmds_*.zip").Single()))
                {
                    Assert.Equal(Path.GetFileName(earlierLog), zip.Entries.Single().Name);
                }
                Agent agent = new Agent("main-1", "Device main-1", "RS50", Path.Combine(WMDSTestFolder.Root, "main-1"));
                agent.Connect("127.0.0.1", port);
                MainContextPanel panel = null;
                Ui.Run(delegate { panel = Ui.Find<MainContextPanel>(form, "panMainContext"); });
                Ui.Until(() => MainContextPanelTests.CurrentTable(panel).GetDeviceList().Any(d => d.DeviceUID == "main-1" && d.DeviceConnected), 30);
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                TransDevice device = TransDeviceDAO.GetInstance().GetTransDevice("main-1");
                Assert.Equal(language.DeviceTable_OnLine, device.DeviceConnectedString);
                agent.Close();
                Ui.Until(() => device.DeviceConnectedString == language.DeviceTable_OffLine, 30);
                Assert.Equal(0, Ui.Unexpected);
            }
            finally
            {
                // The program ends here; the test process goes on, so the window lets go of the
                // servers it subscribed to.
                Ui.Run(delegate
                {
                    foreach (object server in new object[] { DeploymentServer.GetInstance(), BroadcastServer.GetInstance() })
                    {
                        foreach (EventInfo e in server.GetType().GetEvents())
                        {
                            e.RemoveEventHandler(server, Delegate.CreateDelegate(e.EventHandlerType, form, e.Name));
                        }
                    }
                    form.Dispose();
                });
            }
        }
    }
}
