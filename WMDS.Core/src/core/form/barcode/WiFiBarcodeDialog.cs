/*
 * Builds Wi-Fi barcodes from the settings panel on the left and shows them in the list panel on
 * the right. Each SettingChanged from that panel clears and refills the list, and it saves the
 * settings when they pass IsOK. The tags from that rebuild stay in a field. The Open PDF button
 * then passes them, with the panel's current values and language titles, to a PDF report and tries
 * to open the written file. Load attaches the language handler and calls Setting2UI on the panel;
 * closing saves valid settings once more.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using log4net;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Principal;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.form.help;


using WMDS.info;

using WMDSReportLib.core.barcode;
using WMDSReportLib.core.barcode.help;

using WMDSReportLib.core.setting;

namespace WMDS.core.form.barcode
{
    public class WiFiBarcodeDialog : System.Windows.Forms.Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WiFiBarcodeDialog));

        /// <summary>
        /// Written only by InitBarcode and read only by btnOpenPDF_Click. When a setting fails
        /// IsOK, the panel is cleared but this field keeps the previous list.
        /// </summary>
        private List<BarcodeTag> m_BarcodeTagList;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Bar barDevice;

        private DevComponents.DotNetBar.ButtonItem btnOpenPDF;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private WiFiSettingPanel panWiFiSetting;
        private BarcodeListPanel panBarcode;

        /// <summary>
        /// Only creates the controls. The language text, icon and setting load happen in the Load
        /// handler, so design mode can skip them.
        /// </summary>
        public WiFiBarcodeDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();            
        } 

        private void WiFiBarcodeDialog_Load(object sender, EventArgs e)
        {
            // Skips the setting and language calls while the form is shown in the designer.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new EventHandler(language_SettingUpdated);
            // Runs the handler once now, so the form gets its text at load and not only after a
            // later language update.
            this.language_SettingUpdated(language, null);

            this.Icon = WMDSInfo.KEY_ICON_BARCODE;

            this.panWiFiSetting.Setting2UI();
        }

        void language_SettingUpdated(object sender, EventArgs e)
        {
            // The cast requires the sender to be the WMDSLanguage instance; any other sender
            // throws here.
            WMDSLanguage val = (WMDSLanguage)sender;

            FormStringHelper.SetUIText(this, val.Features_WiFiBarcode);
        }

        private void panWiFiSetting_SettingChanged(object sender, EventArgs e)
        {
            // Wired in InitializeComponent, so each change reported by the settings panel rebuilds
            // the barcode list.
            InitBarcode();
        }

        private void WiFiBarcodeDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings that fail IsOK are not saved, but the close still goes ahead.
            if (!panWiFiSetting.IsOK()) return;

            panWiFiSetting.Save2Setting();            
        }

        private void btnOpenPDF_Click(object sender, EventArgs e)
        {
            // Checked first, so invalid settings neither write a PDF nor open one.
            if (!panWiFiSetting.IsOK()) return;

            // The PDF is only written when the security option allows it.
            if (!core.form.option_security.OptionSecurityAskHelper.btnOpenPDFEnabled()) return;

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

            // The report path comes from WMDSFilePath, and the same path is handed to
            // Process.Start below.
            string file = WMDSFilePath.GetWiFiSettingPdfFile();
            WMDSReportLib.core.setting.WiFiSettingPdfReport rep = new WMDSReportLib.core.setting.WiFiSettingPdfReport(file);
            rep.Title_Report = WMDSProductFactory.GetAppFullName();
            rep.Title_Setting = language.BarcodeSetting_WiFiSetting;
            rep.Title_NetworkName = language.BarcodeSetting_NetworkName;
            rep.Title_SecurityTypeName = language.BarcodeSetting_SecurityType;
            rep.Title_EncryptionTypeName = language.BarcodeSetting_EncryptionType;
            rep.Title_NetworkSecurityKey = language.BarcodeSetting_NetworkSecurityKey;
            // The values are read from the panel at click time, while the barcode list below was
            // built at the last valid SettingChanged.
            rep.NetworkName = panWiFiSetting.GetNetworkName();
            // The security and encryption types become display names here, while InitBarcode
            // passes the same values to the barcode helper as int.
            rep.SecurityTypeName = DorriLor.commons.type.WiFiSecurityTypeHelper.GetWiFiSecurityTypeName(panWiFiSetting.GetSecurityType());
            rep.EncryptionTypeName = DorriLor.commons.type.WiFiEncryptionTypeHelper.GetWiFiEncryptionTypeName(panWiFiSetting.GetEncryptionType());
            rep.NetworkSecurityKey = panWiFiSetting.GetNetworkSecurityKey(); ;
            rep.Title_Barcode = language.Features_WiFiBarcode;
            // Holds the tags from the last InitBarcode call that got past IsOK; it is null until
            // such a call has run.
            rep.BarcodeTagList = m_BarcodeTagList;
            
            // The file is opened only when OpenReport returns true; a failure to launch the viewer
            // is only logged.
            if (rep.OpenReport())
            {
                try
                {
                    // Process.Start with a file path hands the path to the shell, which opens it
                    // in the program registered for its type.
                    Process.Start(file);
                }
                catch (Exception ex)
                {
                    log.Warn("Process.Start(" + file + ") error",ex);
                }
            }
        }

        /// <summary>
        /// Rebuilds the barcode list after every setting change. Invalid settings clear the list
        /// and skip saving.
        /// </summary>
        private void InitBarcode()
        {
            // Gates both the barcode build and the save below, so settings that fail IsOK leave
            // the list empty and are not saved.
            if (!panWiFiSetting.IsOK())
            {
                panBarcode.ClearBarcodeItems();
                return;
            }

            string name = this.panWiFiSetting.GetNetworkName();
            DorriLor.commons.type.WiFiSecurityType security_type = panWiFiSetting.GetSecurityType();
            DorriLor.commons.type.WiFiEncryptionType enc_type = panWiFiSetting.GetEncryptionType();
            string security_key = panWiFiSetting.GetNetworkSecurityKey();

            // Clears first so old barcodes never mix with the new ones.
            panBarcode.ClearBarcodeItems();
            string strBasic = WMDSLanguageHelper.GetWMDSLanguage().BarcodeSetting_Barcode;
            // The two enum values are cast to int for the helper. A null result leaves the list
            // empty, but the settings are still saved below.
            m_BarcodeTagList = BarocdeImageHelper.GetWiFiBarocdeTagList(name, (int)security_type, (int)enc_type, security_key);
            if (m_BarcodeTagList != null)
            {
                int i = 0;
                foreach (BarcodeTag tag in m_BarcodeTagList)
                {
                    // Labels count from 1, e.g. with two tags: "<text> 1" and "<text> 2".
                    panBarcode.AddBarcode(strBasic + " " + Convert.ToString(i + 1), tag.BarcodeImage);
                    i++;
                }
            }
            // Valid settings are saved on each change, not only when the form closes.
            panWiFiSetting.Save2Setting();
        }
        
        
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only an explicit Dispose call frees the designer container. The base class is called
            // in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        /// <summary>
        /// Besides layout, this method wires the four handlers that drive the form: Load,
        /// FormClosing, the button's Click for the PDF export, and the panel's SettingChanged for
        /// the barcode rebuild.
        /// </summary>
        private void InitializeComponent()
        {
            barDevice = new DevComponents.DotNetBar.Bar();
            btnOpenPDF = new DevComponents.DotNetBar.ButtonItem();
            expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            panBarcode = new WMDS.core.form.barcode.BarcodeListPanel();
            panWiFiSetting = new WMDS.core.form.barcode.WiFiSettingPanel();
            ((System.ComponentModel.ISupportInitialize)(barDevice)).BeginInit();
            SuspendLayout();
            // 
            // barDevice
            // 
            barDevice.AntiAlias = true;
            barDevice.Dock = DockStyle.Top;
            barDevice.Font = new Font("Microsoft JhengHei", 9F);
            barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { btnOpenPDF });
            barDevice.Location = new Point(0, 0);
            barDevice.Margin = new Padding(3, 4, 3, 4);
            barDevice.Name = "barDevice";
            barDevice.Size = new Size(864, 33);
            barDevice.Stretch = true;
            barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            barDevice.TabIndex = 40;
            barDevice.TabStop = false;
            barDevice.Text = "bar1";
            // 
            // btnOpenPDF
            // 
            btnOpenPDF.Image = MidaNor.Properties.Resources.Button_OpenPDF24;
            btnOpenPDF.Name = "btnOpenPDF";
            btnOpenPDF.Text = "Open PDF";
            btnOpenPDF.Click += new System.EventHandler(btnOpenPDF_Click);
            // 
            // expandableSplitter1
            // 
            expandableSplitter1.BackColor2 = Color.FromArgb(101, 147, 207);
            expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelItemBackground;
            expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelItemBackground2;
            expandableSplitter1.ExpandFillColor = Color.FromArgb(101, 147, 207);
            expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelItemBackground;
            expandableSplitter1.ExpandLineColor = Color.FromArgb(0, 0, 0);
            expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandableSplitter1.GripDarkColor = Color.FromArgb(0, 0, 0);
            expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandableSplitter1.GripLightColor = Color.FromArgb(227, 239, 255);
            expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.HotBackColor = Color.FromArgb(252, 151, 61);
            expandableSplitter1.HotBackColor2 = Color.FromArgb(255, 184, 94);
            expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            expandableSplitter1.HotExpandFillColor = Color.FromArgb(101, 147, 207);
            expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelItemBackground;
            expandableSplitter1.HotExpandLineColor = Color.FromArgb(0, 0, 0);
            expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandableSplitter1.HotGripDarkColor = Color.FromArgb(101, 147, 207);
            expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelItemBackground;
            expandableSplitter1.HotGripLightColor = Color.FromArgb(227, 239, 255);
            expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.Location = new Point(376, 33);
            expandableSplitter1.Name = "expandableSplitter1";
            expandableSplitter1.Size = new Size(6, 475);
            expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            expandableSplitter1.TabIndex = 42;
            expandableSplitter1.TabStop = false;
            // 
            // panBarcode
            // 
            panBarcode.Dock = DockStyle.Fill;
            panBarcode.Font = new Font("Segoe UI Symbol", 9F);
            panBarcode.Location = new Point(376, 33);
            panBarcode.Margin = new Padding(3, 4, 3, 4);
            panBarcode.Name = "panBarcode";
            panBarcode.Size = new Size(488, 475);
            panBarcode.TabIndex = 41;
            // 
            // panWiFiSetting
            // 
            panWiFiSetting.Dock = DockStyle.Left;
            panWiFiSetting.Location = new Point(0, 33);
            panWiFiSetting.Name = "panWiFiSetting";
            panWiFiSetting.Size = new Size(376, 475);
            panWiFiSetting.TabIndex = 0;
            panWiFiSetting.TabItem = null;
            panWiFiSetting.SettingChanged += new System.EventHandler(panWiFiSetting_SettingChanged);
            // 
            // WiFiBarcodeDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(864, 508);
            Controls.Add(expandableSplitter1);
            Controls.Add(panBarcode);
            Controls.Add(panWiFiSetting);
            Controls.Add(barDevice);
            Font = new Font("Segoe UI Symbol", 9F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WiFiBarcodeDialog";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "WiFi Barcode";
            Load += new System.EventHandler(WiFiBarcodeDialog_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(WiFiBarcodeDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(barDevice)).EndInit();
            ResumeLayout(false);
        }
    }
}
