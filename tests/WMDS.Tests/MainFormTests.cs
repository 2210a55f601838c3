using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceAgent;
using WMDS.core.form;
using WMDS.core.form.main;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.server.broadcast;
using WMDS.core.system.server.Deployment;
using Xunit;

namespace WMDS.Tests
{
    [Collection("WMDSData")]
    public class MainFormTests
    {
        public MainFormTests() { WMDSTestFolder.Init(); }

        /// <summary>
        /// The main window as ProgramCore builds it after the settings, with the deployment server
        /// set to this machine and the network dialog off: a stand-in device that connects shows
        /// in its device list.
        /// </summary>
        [Fact]
        public void ConnectingDeviceShowsInTheDeviceList()
        {
            int port = DeploymentServerFixture.Port;
            MainForm form = null;
            Ui.Run(delegate
            {
                WMDSSettingHelper.Init();
                WMDSSetting setting = WMDSSetting.GetInstance();
                setting.DeploymentServerIP = "127.0.0.1";
                setting.DeploymentServerPort = port;
                setting.ShowDialogAtStartup = false;
                setting.BroadcastEnabled = false;
                Ui.Answer();
                form = new MainForm();
                form.Show();
            });
            try
            {
                // The toolbar shows once the window has subscribed to the servers and started them.
                Ui.Until(() => DeploymentServer.GetInstance().IsBusy() && Ui.Find<Control>(form, "panMainToolbar").Visible, 30);
                Agent agent = new Agent("main-1", "Device main-1", "RS50", Path.Combine(WMDSTestFolder.Root, "main-1"));
                agent.Connect("127.0.0.1", port);
                MainContextPanel panel = null;
                Ui.Run(delegate { panel = Ui.Find<MainContextPanel>(form, "panMainContext"); });
                Ui.Until(() => MainContextPanelTests.CurrentTable(panel).GetDeviceList().Any(d => d.DeviceUID == "main-1" && d.DeviceConnected), 30);
                agent.Close();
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
