/*
 * Shows barcodes that encode the deployment server address and exports them, with that address, to
 * a PDF. Setting2UI loads the default address, the custom address and the mode from the shared
 * WMDSSetting instance. Each change to the mode or to the custom fields then runs SetBarcode.
 * SetBarcode validates through IsOK, asks the report library's helper for barcode tags, shows them
 * in the panel and keeps the list for the PDF. Save2File copies the fields back to the same
 * settings instance and saves it on Clear, before a PDF is made and when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using Validator = DevComponents.DotNetBar.Validator;

using log4net;

using DorriLor.commons.help.file.setting;

using WMDS.core.form.help;
using WMDS.core.form.option_security;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

using WMDSProductCoreLib;

using WMDSReportLib.core;
using WMDSReportLib.core.barcode;
using WMDSReportLib.core.barcode.help;
using WMDSReportLib.core.setting;

namespace WMDS.core.form.barcode
{
	/// <summary>
	/// A Windows Forms dialog whose behaviour runs from the event handlers wired in
	/// InitializeComponent.
	/// </summary>
	public class ServerBarcodeDialog : Form
	{
		/// <summary>
		/// Shared by all instances; used only to log a failure to start the PDF viewer.
		/// </summary>
		private static ILog log = LogManager.GetLogger(typeof(ServerBarcodeDialog));

		/// <summary>
		/// Filled by the last SetBarcode that passed IsOK and reused for the PDF, so it can be null
		/// until one runs.
		/// </summary>
		private List<BarcodeTag> m_BarcodeTagList = null;

		#region windows series
		private System.ComponentModel.IContainer components = null;
		private Bar barDevice;
		private ButtonItem btnOpenPDF;
		private SuperTabControl superTabControl1;
		private SuperTabControlPanel panGeneral;
		private SuperTabItem tabGeneral;
		private GroupBox gpanDeploymentServer;
		private Validator.Highlighter highlighter1;
		private ButtonX btnClear;
		private DevComponents.Editors.IntegerInput txtCustomServerPort;
		private DevComponents.DotNetBar.Controls.TextBoxX txtCustomServerIP;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkCustomValue;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDefaultValue;
		private DevComponents.DotNetBar.Controls.TextBoxX txtDefaultServerIP;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.Editors.IntegerInput txtDefaultServerPort;
		private DevComponents.DotNetBar.LabelX labelX1;
		/// <summary>
		/// Shows one labelled image per barcode tag; it is cleared before each rebuild and whenever
		/// validation fails.
		/// </summary>
		private BarcodeListPanel panBarcode;
		private ExpandableSplitter expandableSplitter1;

		public ServerBarcodeDialog()
		{
			InitializeComponent();
		}
		#endregion
		#region UI event
		/// <summary>
		/// Runs once when the form loads. It applies the texts first, then loads the saved
		/// settings, which also builds the first barcodes.
		/// </summary>
		private void LocationBarcodeDialog_Load(object sender, EventArgs e)
		{
			// Skips setting access and event wiring inside the designer.
			if (ProgramCore._IsDesignMode) { return; }

			#region #初始化多語系
			WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
			language.SettingUpdated += language_SettingUpdated;
			// Applies the current texts once. The handler casts sender, so it must be the
			// WMDSLanguage instance.
			language_SettingUpdated(language, null);
			#endregion

			this.Icon = WMDSInfo.KEY_ICON_BARCODE;

			Setting2UI();
		}

		/// <summary>
		/// Also runs whenever the language settings change, so the captions follow a language
		/// switch while the dialog is open.
		/// </summary>
		private void language_SettingUpdated(object sender, EventArgs e)
		{
			WMDSLanguage language = (WMDSLanguage)sender;
			FormStringHelper.SetUIText(this, language.Features_ServerBarcode);
			FormStringHelper.SetUIText(btnOpenPDF, language.Features_OpenPDF);

			FormStringHelper.SetUIText(tabGeneral, language.Button_General);
			FormStringHelper.SetUIText(gpanDeploymentServer, language.PreferencesNetwork_DeploymentServer);
			FormStringHelper.SetUIText(chkDefaultValue, language.PreferencesNetworkMessage_UseTheDefaultSettings);
			FormStringHelper.SetUIText(chkCustomValue, language.PreferencesNetworkMessage_UseTheCustomSettings);
		}
		#endregion

		#region inner method
		private void Setting2UI()
		{
			// Reads from the same singleton that Save2File writes to, so the dialog shows what was
			// last saved.
			WMDSSetting setting = WMDSSetting.GetInstance();

			txtDefaultServerIP.Text = setting.DeploymentServerIP;
			txtDefaultServerPort.Value = setting.DeploymentServerPort;

			// Load the mode and custom fields after the default address. Their change events call
			// SetBarcode, which reads the default address when custom mode is off.
			chkCustomValue.Checked = setting.DeploymentServerBarcodeUseCustomSettings;

			txtCustomServerIP.Text = setting.DeploymentServerBarcodeCustomIP;
			txtCustomServerPort.Value = setting.DeploymentServerBarcodeCustomPort;
			// Change events fire only when a value actually differs. For example, if custom mode
			// is already off and the custom fields are unchanged, no event fires, so this call
			// makes sure barcodes are built at least once.
			SetBarcode();
		}
		/// <summary>
		/// Returns false only when bCheck is true and IsOK rejects the custom fields, and then
		/// nothing is written. Otherwise it copies every field to the settings instance, saves it
		/// and returns true.
		/// </summary>
		private bool Save2File(bool bCheck)
		{
			if (bCheck && !IsOK()) { return false; }

			WMDSSetting setting = WMDSSetting.GetInstance();

			#region #Server
			setting.DeploymentServerIP = txtDefaultServerIP.Text;
			setting.DeploymentServerPort = Convert.ToInt32(txtDefaultServerPort.Value);

			setting.DeploymentServerBarcodeUseCustomSettings = chkCustomValue.Checked;

			setting.DeploymentServerBarcodeCustomIP = txtCustomServerIP.Text.Trim();
			setting.DeploymentServerBarcodeCustomPort = Convert.ToInt32(txtCustomServerPort.Value);
			#endregion

			setting.Save(false);
			return true;
		}
		#endregion
		#region UI event
		private void btnClear_Click(object sender, EventArgs e)
		{
			txtCustomServerIP.Text = "";
			txtCustomServerPort.Value = 0;
			highlighter1.SetHighlightColor(txtCustomServerIP, Validator.eHighlightColor.None);
			highlighter1.SetHighlightColor(txtCustomServerPort, Validator.eHighlightColor.None);
			// In custom mode with both fields now empty, IsOK fails inside this call, so the panel
			// ends up with no barcodes.
			SetBarcode();

			// Saved without validation, so an empty custom address or a port of 0 is written as
			// is.
			Save2File(false);
		}
		#endregion
		private void btnOpenPDF_Click(object sender, EventArgs e)
		{
			// When this check returns false, the handler stops before anything is saved or
			// written.
			if (!OptionSecurityAskHelper.btnOpenPDFEnabled())
			{
				return;
			}
			// Validates before saving. On failure the empty custom fields are already highlighted
			// red and no PDF is made.
			if (!Save2File(true)) { return; }

			WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

			string pdfFile = WMDSFilePath.GetServerIpPdfFile();
			ServerSettingPdfReport report = new ServerSettingPdfReport(pdfFile);
			report.Title_Report = WMDSProductFactory.GetAppFullName();
			report.Title_Setting = language.PreferencesNetwork_DeploymentServer;
			report.Title_ServerIP = language.PreferencesNetwork_IP;
			report.Title_ServerPort = language.PreferencesNetwork_Port;

			// The PDF shows the address for the selected mode, the same one the barcodes were
			// built from.
			if (chkCustomValue.Checked)
			{
				report.ServerIP = txtCustomServerIP.Text;
				report.ServerPort = Convert.ToInt32(txtCustomServerPort.Value);
			}
			else
			{
				report.ServerIP = txtDefaultServerIP.Text;
				report.ServerPort = Convert.ToInt32(txtDefaultServerPort.Value);
			}
			report.Title_Barcode = language.Features_ServerBarcode;
			// Reuses the tags built by the last SetBarcode instead of building them again. The
			// list is null if the helper returned none.
			report.BarcodeTagList = m_BarcodeTagList;

			// Opening the viewer can fail; that is only logged and the written PDF stays.
			if (report.OpenReport())
			{
				try
				{
					// The file path is started directly, so the PDF opens in whatever application
					// the system associates with it.
					System.Diagnostics.Process.Start(pdfFile);
				}
				catch (Exception ex)
				{
					log.Warn("Process.Start(" + pdfFile + ") error", ex);
				}
			}
		}

		/// <summary>
		/// The default box has no handler of its own, so this keeps the two radio-style boxes
		/// exclusive and enables the custom fields only in custom mode.
		/// </summary>
		private void chkCustomValue_CheckedChanged(object sender, EventArgs e)
		{
			bool useCustom = chkCustomValue.Checked;

			if (useCustom)
			{
				chkDefaultValue.Checked = false;
			}
			else
			{
				chkDefaultValue.Checked = true;
			}

			txtCustomServerIP.Enabled = useCustom;
			txtCustomServerPort.Enabled = useCustom;
			btnClear.Enabled = useCustom;

			SetBarcode();
		}
		/// <summary>
		/// Rebuilds the barcode panel for the address of the selected mode. It is called at load,
		/// on a mode change, on every custom field edit and after Clear.
		/// </summary>
		private void SetBarcode()
		{
			// On failure IsOK has already cleared the panel, and m_BarcodeTagList keeps the list
			// from the last valid address.
			if (!IsOK()) { return; }

			panBarcode.ClearBarcodeItems();

			string ip = null;
			int port = 0;
			if (chkCustomValue.Checked)
			{
				ip = txtCustomServerIP.Text;
				port = Convert.ToInt32(txtCustomServerPort.Value);
			}
			else
			{
				ip = txtDefaultServerIP.Text;
				port = Convert.ToInt32(txtDefaultServerPort.Value);
			}
			string title = WMDSLanguageHelper.GetWMDSLanguage().BarcodeSetting_Barcode;

			// If the helper returns null, the panel stays empty and the PDF later receives a null
			// list.
			m_BarcodeTagList = WMDSReportLib.core.barcode.help.BarocdeImageHelper.GetServerBarocdeTagList(ip, port);
			if (m_BarcodeTagList != null)
			{
				int i = 0;
				foreach (BarcodeTag barcodeTag in m_BarcodeTagList)
				{
					// Labels are numbered from 1, as in "title 1", "title 2".
					panBarcode.AddBarcode(title + " " + (i + 1), barcodeTag.BarcodeImage);
					i++;
				}
			}
		}
		/// <summary>
		/// Checks only that the custom fields are filled, not the address format; text of only
		/// spaces passes string.IsNullOrEmpty. Example: in custom mode with a non-empty IP and port
		/// 0, only the port turns red, iEmpty becomes 1 and the method returns false.
		/// </summary>
		private bool IsOK()
		{
			// In default mode the custom fields are not used, so their highlights are cleared and
			// the check always passes.
			if (!chkCustomValue.Checked)
			{
				highlighter1.SetHighlightColor(txtCustomServerIP, Validator.eHighlightColor.None);
				highlighter1.SetHighlightColor(txtCustomServerPort, Validator.eHighlightColor.None);
				return true;
			}

			int iEmpty = 0;
			if (string.IsNullOrEmpty(txtCustomServerIP.Text))
			{
				highlighter1.SetHighlightColor(txtCustomServerIP, Validator.eHighlightColor.Red);
				iEmpty++;
			}
			else
			{
				highlighter1.SetHighlightColor(txtCustomServerIP, Validator.eHighlightColor.None);
			}

			// The port box has MinValue 0 and AllowEmptyState false, so 0 stands for an empty
			// port.
			if (txtCustomServerPort.Value == 0)
			{
				highlighter1.SetHighlightColor(txtCustomServerPort, Validator.eHighlightColor.Red);
				iEmpty++;
			}
			else
			{
				highlighter1.SetHighlightColor(txtCustomServerPort, Validator.eHighlightColor.None);
			}

			if (iEmpty > 0)
			{
				// Removes the barcodes shown for the last valid address so none appear for
				// incomplete input.
				panBarcode.ClearBarcodeItems();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Shared by the custom IP TextChanged and custom port ValueChanged events, so each
		/// keystroke or port step rebuilds the barcodes.
		/// </summary>
		private void CustomTextChanged(object sender, EventArgs e)
		{
			SetBarcode();
		}

		private void ServerBarcodeDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves on every close without validation, even when the custom fields are empty.
			Save2File(false);
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout that also wires the handlers for Load, FormClosing, the mode box, both
		/// custom fields, Clear and Open PDF. The default IP box is read-only and the default port
		/// box is disabled, so only settings fill them. The custom fields and Clear start disabled
		/// and the default box starts checked, matching default mode until Setting2UI runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.barDevice = new DevComponents.DotNetBar.Bar();
			this.btnOpenPDF = new DevComponents.DotNetBar.ButtonItem();
			this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
			this.panGeneral = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.gpanDeploymentServer = new System.Windows.Forms.GroupBox();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.txtDefaultServerPort = new DevComponents.Editors.IntegerInput();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.txtDefaultServerIP = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.chkCustomValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDefaultValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtCustomServerPort = new DevComponents.Editors.IntegerInput();
			this.btnClear = new DevComponents.DotNetBar.ButtonX();
			this.txtCustomServerIP = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.tabGeneral = new DevComponents.DotNetBar.SuperTabItem();
			this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
			this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.panBarcode = new global::WMDS.core.form.barcode.BarcodeListPanel();
			((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
			this.superTabControl1.SuspendLayout();
			this.panGeneral.SuspendLayout();
			this.gpanDeploymentServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDefaultServerPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomServerPort)).BeginInit();
			this.SuspendLayout();
			// 
			// barDevice
			// 
			this.barDevice.AntiAlias = true;
			this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
			this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOpenPDF});
			this.barDevice.Location = new System.Drawing.Point(0, 0);
			this.barDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.barDevice.Name = "barDevice";
			this.barDevice.Size = new System.Drawing.Size(854, 33);
			this.barDevice.Stretch = true;
			this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barDevice.TabIndex = 38;
			this.barDevice.TabStop = false;
			this.barDevice.Text = "bar1";
			// 
			// btnOpenPDF
			// 
			this.btnOpenPDF.Image = global::MidaNor.Properties.Resources.Button_OpenPDF24;
			this.btnOpenPDF.Name = "btnOpenPDF";
			this.btnOpenPDF.Text = "Open PDF";
			this.btnOpenPDF.Click += new System.EventHandler(this.btnOpenPDF_Click);
			// 
			// superTabControl1
			// 
			this.superTabControl1.ControlBox.CloseBox.Name = "";
			this.superTabControl1.ControlBox.MenuBox.Name = "";
			this.superTabControl1.ControlBox.Name = "";
			this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
			this.superTabControl1.ControlBox.Visible = false;
			this.superTabControl1.Controls.Add(this.panGeneral);
			this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.superTabControl1.Location = new System.Drawing.Point(0, 33);
			this.superTabControl1.Name = "superTabControl1";
			this.superTabControl1.ReorderTabsEnabled = true;
			this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Bold);
			this.superTabControl1.SelectedTabIndex = 0;
			this.superTabControl1.Size = new System.Drawing.Size(362, 451);
			this.superTabControl1.TabFont = new System.Drawing.Font("Segoe UI Symbol", 9F);
			this.superTabControl1.TabIndex = 0;
			this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabGeneral});
			this.superTabControl1.Text = "superTabControl1";
			// 
			// panGeneral
			// 
			this.panGeneral.Controls.Add(this.gpanDeploymentServer);
			this.panGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panGeneral.Location = new System.Drawing.Point(0, 30);
			this.panGeneral.Name = "panGeneral";
			this.panGeneral.Size = new System.Drawing.Size(362, 421);
			this.panGeneral.TabIndex = 1;
			this.panGeneral.TabItem = this.tabGeneral;
			// 
			// gpanDeploymentServer
			// 
			this.gpanDeploymentServer.BackColor = System.Drawing.Color.White;
			this.gpanDeploymentServer.Controls.Add(this.labelX2);
			this.gpanDeploymentServer.Controls.Add(this.txtDefaultServerPort);
			this.gpanDeploymentServer.Controls.Add(this.labelX1);
			this.gpanDeploymentServer.Controls.Add(this.txtDefaultServerIP);
			this.gpanDeploymentServer.Controls.Add(this.chkCustomValue);
			this.gpanDeploymentServer.Controls.Add(this.chkDefaultValue);
			this.gpanDeploymentServer.Controls.Add(this.txtCustomServerPort);
			this.gpanDeploymentServer.Controls.Add(this.btnClear);
			this.gpanDeploymentServer.Controls.Add(this.txtCustomServerIP);
			this.gpanDeploymentServer.Location = new System.Drawing.Point(8, 11);
			this.gpanDeploymentServer.Name = "gpanDeploymentServer";
			this.gpanDeploymentServer.Size = new System.Drawing.Size(315, 198);
			this.gpanDeploymentServer.TabIndex = 30;
			this.gpanDeploymentServer.TabStop = false;
			this.gpanDeploymentServer.Text = "Deployment Server";
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(213, 116);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(9, 23);
			this.labelX2.TabIndex = 5;
			this.labelX2.Text = ":";
			// 
			// txtDefaultServerPort
			// 
			this.txtDefaultServerPort.AllowEmptyState = false;
			this.txtDefaultServerPort.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txtDefaultServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDefaultServerPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.txtDefaultServerPort.Enabled = false;
			this.highlighter1.SetHighlightOnFocus(this.txtDefaultServerPort, true);
			this.txtDefaultServerPort.Location = new System.Drawing.Point(227, 55);
			this.txtDefaultServerPort.MaxValue = 65535;
			this.txtDefaultServerPort.MinValue = 0;
			this.txtDefaultServerPort.Name = "txtDefaultServerPort";
			this.txtDefaultServerPort.ShowUpDown = true;
			this.txtDefaultServerPort.Size = new System.Drawing.Size(71, 23);
			this.txtDefaultServerPort.TabIndex = 2;
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(212, 54);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(9, 23);
			this.labelX1.TabIndex = 40;
			this.labelX1.Text = ":";
			// 
			// txtDefaultServerIP
			// 
			this.txtDefaultServerIP.Border.Class = "TextBoxBorder";
			this.txtDefaultServerIP.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.highlighter1.SetHighlightOnFocus(this.txtDefaultServerIP, true);
			this.txtDefaultServerIP.Location = new System.Drawing.Point(26, 55);
			this.txtDefaultServerIP.MaxLength = 15;
			this.txtDefaultServerIP.Name = "txtDefaultServerIP";
			this.txtDefaultServerIP.ReadOnly = true;
			this.txtDefaultServerIP.Size = new System.Drawing.Size(185, 23);
			this.txtDefaultServerIP.TabIndex = 1;
			this.txtDefaultServerIP.Text = "0.0.0.0";
			// 
			// chkCustomValue
			// 
			this.chkCustomValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkCustomValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkCustomValue.Location = new System.Drawing.Point(4, 89);
			this.chkCustomValue.Name = "chkCustomValue";
			this.chkCustomValue.Size = new System.Drawing.Size(227, 23);
			this.chkCustomValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.chkCustomValue.TabIndex = 3;
			this.chkCustomValue.Text = "Use the custom settings";
			this.chkCustomValue.CheckedChanged += new System.EventHandler(this.chkCustomValue_CheckedChanged);
			// 
			// chkDefaultValue
			// 
			this.chkDefaultValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDefaultValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkDefaultValue.Checked = true;
			this.chkDefaultValue.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDefaultValue.CheckValue = "Y";
			this.chkDefaultValue.Location = new System.Drawing.Point(4, 29);
			this.chkDefaultValue.Name = "chkDefaultValue";
			this.chkDefaultValue.Size = new System.Drawing.Size(227, 23);
			this.chkDefaultValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.chkDefaultValue.TabIndex = 0;
			this.chkDefaultValue.Text = "Use the default settings";
			// 
			// txtCustomServerPort
			// 
			this.txtCustomServerPort.AllowEmptyState = false;
			this.txtCustomServerPort.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txtCustomServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtCustomServerPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.txtCustomServerPort.Enabled = false;
			this.highlighter1.SetHighlightOnFocus(this.txtCustomServerPort, true);
			this.txtCustomServerPort.Location = new System.Drawing.Point(227, 118);
			this.txtCustomServerPort.MaxValue = 65535;
			this.txtCustomServerPort.MinValue = 0;
			this.txtCustomServerPort.Name = "txtCustomServerPort";
			this.txtCustomServerPort.ShowUpDown = true;
			this.txtCustomServerPort.Size = new System.Drawing.Size(71, 23);
			this.txtCustomServerPort.TabIndex = 5;
			this.txtCustomServerPort.ValueChanged += new System.EventHandler(this.CustomTextChanged);
			// 
			// btnClear
			// 
			this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnClear.Location = new System.Drawing.Point(26, 159);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(107, 23);
			this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnClear.TabIndex = 6;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtCustomServerIP
			// 
			this.txtCustomServerIP.Border.Class = "TextBoxBorder";
			this.txtCustomServerIP.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtCustomServerIP.Enabled = false;
			this.highlighter1.SetHighlightOnFocus(this.txtCustomServerIP, true);
			this.txtCustomServerIP.Location = new System.Drawing.Point(25, 117);
			this.txtCustomServerIP.MaxLength = 30;
			this.txtCustomServerIP.Name = "txtCustomServerIP";
			this.txtCustomServerIP.Size = new System.Drawing.Size(185, 23);
			this.txtCustomServerIP.TabIndex = 4;
			this.txtCustomServerIP.TextChanged += new System.EventHandler(this.CustomTextChanged);
			// 
			// tabGeneral
			// 
			this.tabGeneral.AttachedControl = this.panGeneral;
			this.tabGeneral.GlobalItem = false;
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Text = "General";
			// 
			// highlighter1
			// 
			this.highlighter1.ContainerControl = this.panGeneral;
			this.highlighter1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			// 
			// expandableSplitter1
			// 
			this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
			this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
			this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.Location = new System.Drawing.Point(362, 33);
			this.expandableSplitter1.Name = "expandableSplitter1";
			this.expandableSplitter1.Size = new System.Drawing.Size(6, 451);
			this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.expandableSplitter1.TabIndex = 40;
			this.expandableSplitter1.TabStop = false;
			// 
			// panBarcode
			// 
			this.panBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panBarcode.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
			this.panBarcode.Location = new System.Drawing.Point(362, 33);
			this.panBarcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panBarcode.Name = "panBarcode";
			this.panBarcode.Size = new System.Drawing.Size(492, 451);
			this.panBarcode.TabIndex = 39;
			// 
			// ServerBarcodeDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(854, 484);
			this.Controls.Add(this.expandableSplitter1);
			this.Controls.Add(this.panBarcode);
			this.Controls.Add(this.superTabControl1);
			this.Controls.Add(this.barDevice);
			this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerBarcodeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Server Barcode";
			this.Load += new System.EventHandler(this.LocationBarcodeDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerBarcodeDialog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
			this.superTabControl1.ResumeLayout(false);
			this.panGeneral.ResumeLayout(false);
			this.gpanDeploymentServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDefaultServerPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomServerPort)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
