/*
 * Builds PDF and Excel reports in fresh temporary folders and reads them back. PdfPig extracts
 * page words and images, ZXing decodes the barcode images, and the report library's helpers parse
 * the decoded text into server or Wi-Fi data. Each test therefore checks both the printed values
 * and the round trip of the encoded data. Both task-status tests use one filler that adds two
 * items and opens the report. These tests use neither the UI thread nor the WMDSData collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using DorriLor.commons.type;
using UglyToad.PdfPig;
using WMDSReportLib.core.barcode;
using WMDSReportLib.core.barcode.help;
using WMDSReportLib.core.barcode.wifi;
using WMDSReportLib.core.help;
using WMDSReportLib.core.setting;
using WMDSReportLib.core.task_status;
using Xunit;
using ZXing;

namespace WMDS.Tests
{
    public class ReportTests
    {
        private static string NewFile(string name)
        {
            // PdfSetupHelper.Init runs before each report file is named, so every test has it in
            // place whichever test runs first.
            PdfSetupHelper.Init();
            // A new folder named by a GUID for each file keeps the outputs of different tests
            // apart.
            string dir = Path.Combine(Path.GetTempPath(), "wmds_report_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Decodes the barcode images drawn in the PDF, in page order, and joins their labels.
        /// </summary>
        private static string PdfBarcodes(PdfDocument pdf)
        {
            var labels = new List<string>();
            foreach (var image in pdf.GetPages().SelectMany(p => p.GetImages()))
            {
                byte[] png;
                // Images that PdfPig can convert are decoded as PNG; the others are read from
                // their raw bytes, which Image.FromStream must still recognise.
                byte[] bytes = image.TryGetPng(out png) ? png : image.RawBytes.ToArray();
                using (var bitmap = (Bitmap)Image.FromStream(new MemoryStream(bytes)))
                {
                    // Decode returns null when it finds no barcode, so reading Text fails the test
                    // on an image that is not a barcode.
                    labels.Add(new BarcodeReader().Decode(bitmap).Text);
                }
            }
            // Labels are joined with no separator, in page order; the parsing helpers receive this
            // single string.
            return string.Concat(labels);
        }

        [Fact]
        public void ServerSettingPdfHoldsIpAndBarcodesOfIpAndPort()
        {
            var report = new ServerSettingPdfReport(NewFile("server.pdf"))
            {
                Title_Report = "WMDS",
                ServerIP = "127.0.0.1",
                ServerPort = 4668,
                BarcodeTagList = BarocdeImageHelper.GetServerBarocdeTagList("127.0.0.1", 4668)
            };
            Assert.True(report.OpenReport());

            using (var pdf = PdfDocument.Open(report.FileName))
            {
                Assert.Equal(1, pdf.NumberOfPages);
                string words = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
                Assert.Contains("127.0.0.1", words);
                Assert.Contains("4668", words);
                var data = BarcodeLabelReaderHelper.ReadBarcodeData(PdfBarcodes(pdf));
                // The address and the port must both come back from the barcodes, in that order.
                Assert.Equal(new[] { "127.0.0.1", "4668" }, data.BarcodeData);
            }
        }

        [Fact]
        public void WiFiSettingPdfHoldsSettingsInDisplayLanguageAndBarcodesOfAll()
        {
            var report = new WiFiSettingPdfReport(NewFile("wifi.pdf"))
            {
                Title_Report = "無線LAN設定",
                NetworkName = "Lab-Net",
                SecurityTypeName = "WPA2-Personal",
                EncryptionTypeName = "AES",
                NetworkSecurityKey = "secret-key",
                BarcodeTagList = BarocdeImageHelper.GetWiFiBarocdeTagList("Lab-Net", (int)WiFiSecurityType.WPA2_Personal, (int)WiFiEncryptionType.AES, "secret-key")
            };
            Assert.True(report.OpenReport());

            using (var pdf = PdfDocument.Open(report.FileName))
            {
                Assert.Equal(1, pdf.NumberOfPages);
                string text = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
                // The key is printed masked: "secret-key" is expected as "secr" followed by six
                // asterisks, and the full key must not appear in the page text.
                foreach (string value in new[] { "無線LAN設定", "Lab-Net", "WPA2-Personal", "AES", "secr******" })
                {
                    Assert.Contains(value, text);
                }
                Assert.DoesNotContain("secret-key", text);
                // The full key and every setting must still come back from the barcodes, with the
                // type numbers parsed back into their enums.
                var data = WiFiBarcodeDataHelper.ToWiFiBarcodeData(PdfBarcodes(pdf));
                Assert.Equal("Lab-Net", data.NetworkName);
                Assert.Equal(WiFiSecurityType.WPA2_Personal, data.SecurityType);
                Assert.Equal(WiFiEncryptionType.AES, data.EncryptionType);
                Assert.Equal("secret-key", data.NetworkSecurityKey);
            }
        }

        [Fact]
        public void BarcodesAreNotBuiltWithoutPortOrKey()
        {
            // A port of 0 or an empty key yields null instead of a tag list.
            Assert.Null(BarocdeImageHelper.GetServerBarocdeTagList("127.0.0.1", 0));
            Assert.Null(BarocdeImageHelper.GetWiFiBarocdeTagList("Lab-Net", 2, 3, ""));
        }

        private static T TaskReport<T>(T report) where T : TaskStatusReport
        {
            report.Title_Report = "任務狀態報告";
            report.Title_DeviceName = "裝置名稱";
            foreach (string n in new[] { "1", "2" })
            {
                // The two items, UID-1 and UID-2, differ in name, message and used time, so each
                // cell can be traced to its item.
                report.AddTaskStatusReportInfo(new TaskStatusReportItem { DeviceUID = "UID-" + n, DeviceName = "Scanner " + n, TaskName = "Task A", DeploymentMessage = "Done " + n, DeploymentUsedTime = "00:0" + n });
            }
            Assert.True(report.OpenReport());
            return report;
        }

        [Fact]
        public void TaskStatusPdfListsEveryItem()
        {
            var report = TaskReport(new TaskStatusPdfReport(NewFile("task.pdf")));
            using (var pdf = PdfDocument.Open(report.FileName))
            {
                Assert.Equal(1, pdf.NumberOfPages);
                string text = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
                foreach (string value in new[] { "任務狀態報告", "裝置名稱", "Device UID", "UID-1", "Scanner 2", "Done 2", "00:02" })
                {
                    Assert.Contains(value, text);
                }
            }
        }

        [Fact]
        public void TaskStatusExcelListsEveryItemUnderTitles()
        {
            // The Excel report test requires ExcelExists to report true first.
            Assert.True(WMDSReportHelper.ExcelExists());
            var report = TaskReport(new TaskStatusExcelReport(NewFile("task.xls")));
            using (var book = new XLWorkbook(File.OpenRead(report.FileName)))
            {
                var sheet = book.Worksheet(1);
                Assert.Equal("任務狀態報告", sheet.Name);
                // Row 1 holds titles: Device UID, the device-name title set on the report, then
                // Serial Number. Items start at row 2, so the second item's name is in row 3,
                // column 2.
                Assert.Equal(new[] { "Device UID", "裝置名稱", "Serial Number" }, Enumerable.Range(1, 3).Select(c => sheet.Cell(1, c).GetString()));
                Assert.True(sheet.Cell(1, 1).Style.Font.Bold);
                Assert.Equal(50, sheet.Column(6).Width);
                Assert.Equal("Scanner 2", sheet.Cell(3, 2).GetString());
                // Column 10 holds the used time: the first item, in row 2, shows 00:01, and row 4,
                // past the two items, is empty.
                Assert.Equal("00:01", sheet.Cell(2, 10).GetString());
                Assert.Equal("", sheet.Cell(4, 1).GetString());
            }
        }
    }
}
