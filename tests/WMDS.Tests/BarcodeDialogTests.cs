/*
 * Drives the server-address and Wi-Fi barcode dialogs and the agent package setup. The two server
 * tests and the Wi-Fi test set fields on the WMDSSetting singleton, delete the PDF they expect,
 * then pass the dialog to ShowAndOpenPdf. That method decodes each barcode image in the dialog's
 * list with ZXing and calls the private PDF handler. The joined labels are parsed back with the
 * report library's helpers and compared with the settings. The WMDSData collection keeps these
 * tests from running at the same time as the other classes that share those singletons and the
 * temp folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DorriLor.commons.type;
using WMDS.core.agent;
using WMDS.core.form.barcode;
using WMDS.core.setting;
using WMDS.info;
using WMDSReportLib.core.barcode.help;
using WMDSReportLib.core.barcode.wifi;
using WMDSReportLib.core.help;
using Xunit;
using ZXing;

namespace WMDS.Tests
{
    [Collection("WMDSData")]
    public class BarcodeDialogTests
    {
        /// <summary>
        /// Calling the empty WMDSTestFolder.Init runs that class's static constructor on first use,
        /// so the temp data folder and the UI thread exist before any test here.
        /// </summary>
        public BarcodeDialogTests()
        {
            WMDSTestFolder.Init();
            PdfSetupHelper.Init();
        }

        /// <summary>
        /// Reads a private instance field by reflection. A name that is not declared on the
        /// object's runtime type gives null from GetField, and GetValue then throws a
        /// NullReferenceException.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Shows the dialog, decodes the barcodes its list shows and joins their labels, then
        /// presses its PDF button. PATH points at the test folder during the press, so no viewer is
        /// found to start.
        /// </summary>
        private static string ShowAndOpenPdf(Form dialog)
        {
            using (dialog)
            {
                dialog.Show();
                Application.DoEvents();
                // The list is two private fields deep: the barcode panel, then its item panel.
                var items = ((ItemPanel)Field(Field(dialog, "panBarcode"), "itemPanelBarcode")).Items;
                // Labels are joined with no separator and parsed by the callers, so an empty list
                // gives "". ZXing returns null for an image it cannot read, which would then throw
                // at .Text.
                string labels = string.Concat(items.Cast<ButtonItem>().Select(b => new BarcodeReader().Decode((Bitmap)b.Image).Text));
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", WMDSTestFolder.Root);
                try
                {
                    dialog.GetType().GetMethod("btnOpenPDF_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
                finally
                {
                    // Restored in finally, so a throwing handler (it surfaces from Invoke as a
                    // TargetInvocationException) does not leave the process PATH changed for later
                    // tests.
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                dialog.Close();
                return labels;
            }
        }

        private static string ShowServerDialog(string ip, int port)
        {
            // Custom settings are switched on so the barcodes are expected to carry the IP and
            // port given here. The old PDF is deleted so the later File.Exists check sees only a
            // file this press wrote.
            WMDSSetting setting = WMDSSetting.GetInstance();
            setting.DeploymentServerBarcodeUseCustomSettings = true;
            setting.DeploymentServerBarcodeCustomIP = ip;
            setting.DeploymentServerBarcodeCustomPort = port;
            File.Delete(WMDSFilePath.GetServerIpPdfFile());
            return ShowAndOpenPdf(new ServerBarcodeDialog());
        }

        [Fact]
        public void ServerBarcodesDecodeToTheCustomAddressAndThePdfIsWritten()
        {
            Ui.Run(delegate
            {
                string labels = ShowServerDialog("127.0.0.1", 4668);
                Assert.Equal(new[] { "127.0.0.1", "4668" }, BarcodeLabelReaderHelper.ReadBarcodeData(labels).BarcodeData);
                Assert.True(File.Exists(WMDSFilePath.GetServerIpPdfFile()));
            });
        }

        [Fact]
        public void EmptyCustomIpShowsNoBarcodesAndWritesNoPdf()
        {
            Ui.Run(delegate
            {
                // An empty IP is expected to leave the list empty, so the labels are "", and no
                // PDF is expected to be written.
                Assert.Equal("", ShowServerDialog("", 4668));
                Assert.False(File.Exists(WMDSFilePath.GetServerIpPdfFile()));
            });
        }

        [Fact]
        public void WiFiBarcodesDecodeToTheSettingAndThePdfIsWritten()
        {
            Ui.Run(delegate
            {
                WMDSSetting setting = WMDSSetting.GetInstance();
                setting.WiFiBarcodeNetworkName = "Lab-Net";
                setting.WiFiBarcodeSecurityType = WiFiSecurityType.WPA2_Personal;
                setting.WiFiBarcodeEncryptionType = WiFiEncryptionType.AES;
                setting.WiFiBarcodeNetworkSecurityKey = "secret-key";
                File.Delete(WMDSFilePath.GetWiFiSettingPdfFile());

                // The decoded labels are parsed as one Wi-Fi record, and each field must match the
                // setting made above.
                WiFiBarcodeData data = WiFiBarcodeDataHelper.ToWiFiBarcodeData(ShowAndOpenPdf(new WiFiBarcodeDialog()));
                Assert.Equal("Lab-Net", data.NetworkName);
                Assert.Equal(WiFiSecurityType.WPA2_Personal, data.SecurityType);
                Assert.Equal(WiFiEncryptionType.AES, data.EncryptionType);
                Assert.Equal("secret-key", data.NetworkSecurityKey);
                Assert.True(File.Exists(WMDSFilePath.GetWiFiSettingPdfFile()));
            });
        }

        [Fact]
        public void AgentPackageIsWrittenToAgentSetup()
        {
            // Runs without Ui.Run because no form is shown. The apk is expected to hold the
            // placeholder text, read from the agent setup folder with a Windows path separator.
            Assert.True(WMDSAgentFileCreatingWork.InitSetupFile());
            Assert.True(WMDSAgentFileCreatingWork.Exist());
            Assert.Equal("Placeholder WMDSAgentAndroid.apk", File.ReadAllText(WMDSFilePath.GetAgentSetupPath() + "\\WMDSAgentAndroid.apk"));
        }
    }
}
