/*
 * Shows a project's properties as a read-only two-column grid of label and value. On Load the
 * panel subscribes to the language object and runs its handler once, which sets the column
 * headers, the Yes, No and None words and every row label. SetProjectDescription then reads a
 * ProjectDescription, turns text fields into strings and feature flags into Yes or No words, and
 * writes them into the shared MDSProjectPropertyValue. That helper wraps a KeyNameValueTable keyed
 * by MDSProjectPropertyID and returns the visible rows in enum order. The panel copies those rows
 * into the BindingSource that the grid is bound to.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form;
using WMDS.core.form.help;
using WMDS.core.form.task;
using WMDS.core.mds_adc;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.zip;
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.data;
#endregion

namespace WMDS.core.form.task.detail.project
{
    public class MDSPropertyPanel : UserControl
    {
        /// <summary>
        /// Stays null until the language handler or SetProjectDescription fills it.
        /// SetProjectDescription tests for null to decide whether it must fetch the word itself.
        /// </summary>
        private String m_NoneString = null;
        /// <summary>
        /// Only the language handler assigns this and m_NoString. GetYesNoString reads both when it
        /// turns each feature flag into row text.
        /// </summary>
        private String m_YesString = null;
        private String m_NoString = null;
        /// <summary>
        /// Holds the last project that passed both checks in SetProjectDescription, and becomes
        /// null again after a null project or one whose Exists is false.
        /// </summary>
        private ProjectDescription m_ProjectDescription = null;

        private IContainer components = null;
        private BindingSource bsKeyNameValueItem;
        private DataGridViewX dataGridViewX1;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colValue;

        /// <summary>
        /// One instance lives as long as the panel. The language handler writes labels into it and
        /// SetProjectDescription writes values and visibility, so each call sees whatever earlier
        /// calls left behind.
        /// </summary>
        MDSProjectPropertyValue m_MDSProjectPropertyValue = new MDSProjectPropertyValue();

        /// <summary>
        /// Only builds the designer controls. Labels come from the Load handler, and data comes
        /// from SetProjectDescription.
        /// </summary>
        public MDSPropertyPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the Load event at the end of InitializeComponent.
        /// </summary>
        private void MDSProperty2Panel_Load(Object sender, EventArgs e)
        {
            // The designer also runs Load, so stop here before the panel subscribes to the runtime
            // language object.
            if (ProgramCore._IsDesignMode)
                return;

            WMDSLanguage iLang = WMDSLanguageHelper.GetWMDSLanguage();
            // Labels are rebuilt on every language change. The handler then runs once directly, so
            // the grid has names before the language changes for the first time.
            iLang.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(iLang, null);

            // InitializeComponent leaves BackgroundColor unset, so it is set here, at runtime
            // only, after the design-mode return.
            dataGridViewX1.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Applies the current UI language to the column headers, the yes/no/none words and every
        /// row label. The sender must be the WMDSLanguage instance, because the cast is
        /// unchecked.
        /// </summary>
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage iLang = (WMDSLanguage)sender;
            // These calls replace the literal "Name" and "Value" headers that InitializeComponent
            // assigns.
            FormStringHelper.SetUIText(colName, iLang.Commons_Name);
            FormStringHelper.SetUIText(colValue, iLang.Commons_Value);

            // Each word falls back to an English literal, so the row values still show text when a
            // translation is absent.
            m_NoneString = StringHelper.ToString(iLang.Commons_None, "None");
            m_YesString = StringHelper.ToString(iLang.Commons_Yes, "Yes");
            m_NoString = StringHelper.ToString(iLang.Commons_No, "No");

            // Each label is stored in the shared table under its enum id. SetProjectDescription
            // never touches labels, so they persist across project changes until the next language
            // update.
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.ProjectName, StringHelper.ToString(iLang.Project_ProjectName));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.DeviceModel, StringHelper.ToString(iLang.ProjectProperty_DeviceModel));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.OperatingSystem, StringHelper.ToString(iLang.ProjectProperty_OperatingSystem));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.ReaderModule, StringHelper.ToString(iLang.ProjectProperty_ReaderModule));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.KeypadType, StringHelper.ToString(iLang.ProjectProperty_KeypadType));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.FileEncryption, StringHelper.ToString(iLang.ProjectProperty_FileEncryption));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.UpdateOSImage, StringHelper.ToString(iLang.ProjectProperty_UpdateOSImage));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.UpdateHiddenPartition, StringHelper.ToString(iLang.ProjectProperty_UpdateHiddenPartition));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.UpdateSplash, StringHelper.ToString(iLang.ProjectProperty_UpdateSplash));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.SystemUpdate, StringHelper.ToString(iLang.ProjectProperty_SystemUpdate));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.FileTransfer, StringHelper.ToString(iLang.ProjectProperty_FileTransfer));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.AutoInstallation, StringHelper.ToString(iLang.ProjectProperty_AutoInstallation));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.AutoRun, StringHelper.ToString(iLang.ProjectProperty_AutoRun));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.BarcodeReader, StringHelper.ToString(iLang.ProjectProperty_BarcodeReader));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.RFIDReader, StringHelper.ToString(iLang.ProjectProperty_RFIDReader));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.ButtonAssignment, StringHelper.ToString(iLang.ProjectProperty_ButtonAssignment));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.ComPort, StringHelper.ToString(iLang.ProjectProperty_ComPort));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.WirelessManager, StringHelper.ToString(iLang.ProjectProperty_WirelessManager));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.WiFiSettings, StringHelper.ToString(iLang.ProjectProperty_WiFiSettings));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.CellularData, StringHelper.ToString(iLang.ProjectProperty_CellularData));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.TerminalEmulation, StringHelper.ToString(iLang.ProjectProperty_TerminalEmulation));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.AppLock, StringHelper.ToString(iLang.ProjectProperty_AppLock));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.TimeSynchronization, StringHelper.ToString(iLang.ProjectProperty_TimeSynchronization));
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.RebootAfterDeployment, StringHelper.ToString(iLang.ProjectProperty_RebootAfterDeployment));
            // This label is a fixed literal, so it does not follow the UI language.
            m_MDSProjectPropertyValue.SetKeyName(MDSProjectPropertyID.ADC_Version, "ADC_Version");
        }

        /// <summary>
        /// Fills the grid from the project. A null project or one whose Exists is false empties the
        /// grid, forgets the project and returns false. Otherwise it returns true.
        /// </summary>
        public Boolean SetProjectDescription(ProjectDescription projectDescription)
        {
            // Clearing the binding source empties the grid, so an absent project never leaves the
            // previous project's rows on screen.
            if (projectDescription == null){
                bsKeyNameValueItem.Clear();
                m_ProjectDescription = null;
                return false;
            }

            // A project whose Exists is false is treated the same as a null one.
            if (!projectDescription.Exists){
                bsKeyNameValueItem.Clear();
                m_ProjectDescription = null;
                return false;
            }
            // The project is stored only after both checks pass, and the rest of the method reads
            // it through this field.
            m_ProjectDescription = projectDescription;


            // SetProjectDescription can be called before Load has run the language handler, so the
            // None word is fetched here. Unlike the handler, this path has no English fallback.
            if (m_NoneString == null)
                m_NoneString = WMDSLanguageHelper.GetWMDSLanguage().Commons_None;

            // Text rows start as the None word and flag rows start as false. The block below
            // overwrites these values from the project.
            String name = m_NoneString;
            String device_model = m_NoneString;
            String os = m_NoneString;
            String module = m_NoneString;
            String key = m_NoneString;
            Boolean encrypted = false;
            Boolean updateOS = false;
            Boolean updatePartiion = false;
            Boolean updateSplash = false;
            Boolean timeSync = false;

            Boolean reboot = false;
            Boolean fileTransfer = false;
            Boolean autoInstall = false;
            Boolean autoRun = false;
            Boolean com = false;
            Boolean barcode = false;
            Boolean btnAssig = false;
            Boolean rfid = false;
            Boolean wireless = false;
            Boolean wifi = false;
            Boolean mobile = false;
            Boolean telnet = false;
            Boolean appLock = false;
            Boolean systemUpdate = false;

            String ADC_Version = "";

            if (m_ProjectDescription != null)
            {
                // Visibility is kept in the shared m_MDSProjectPropertyValue rather than rebuilt
                // on each call. Only MDS and ADC change it here, and other task types leave it as
                // it is.
                switch (m_ProjectDescription.TaskType)
                {
                    // For an MDS project only the SystemUpdate row is hidden. Its value is still
                    // written below, and GetKeyNameValueItemList drops it because it is hidden.
                    case TaskType.MDS:
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.SystemUpdate, false);
                        break;

                    // For an ADC project seven rows are hidden: OS image, hidden partition,
                    // splash, RFID reader, time sync, COM port and file encryption.
                    case TaskType.ADC:
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.UpdateOSImage, false);
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.UpdateHiddenPartition, false);
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.UpdateSplash, false);
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.RFIDReader, false);
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.TimeSynchronization, false);
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.ComPort, false);
                        m_MDSProjectPropertyValue.SetKeyVisible(MDSProjectPropertyID.FileEncryption, false);
                        break;
                }

                // Empty text and any casing of "none" both show as the localized None word. For
                // example, "NONE" shows as the same text as a missing value.
                name = GetPropertyString(m_ProjectDescription.ProjectName, m_NoneString);
                // Worked trace: a DeviceModel of "none" or "" both become m_NoneString, while any
                // other model text goes through unchanged.
                device_model = GetPropertyString(m_ProjectDescription.DeviceModel, m_NoneString);
                os = GetPropertyString(m_ProjectDescription.DeviceOSString, m_NoneString);
                module = GetPropertyString(m_ProjectDescription.ReaderModuleString, m_NoneString);
                key = GetPropertyString(m_ProjectDescription.KeypadString, m_NoneString);
                // The feature flags come from two places. Some are on the description itself and
                // the rest are on its nested Description object.
                encrypted = m_ProjectDescription.Encryped;
                updateOS = m_ProjectDescription.UpdateOS;
                updatePartiion = m_ProjectDescription.UpdatePartition;
                updateSplash = m_ProjectDescription.UpdateSplash;
                timeSync = m_ProjectDescription.TimeSync;

                // Reboot and the flags after it read m_ProjectDescription.Description without a
                // null check, so that nested object must be present for any project that passes
                // the Exists check.
                reboot = m_ProjectDescription.Description.Reboot;
                fileTransfer = m_ProjectDescription.Description.FileTransfer;
                autoInstall = m_ProjectDescription.Description.AutoInstallation;
                autoRun = m_ProjectDescription.Description.AutoRun;
                com = m_ProjectDescription.Description.ComPort;
                barcode = m_ProjectDescription.Description.BarcodeReader;
                btnAssig = m_ProjectDescription.Description.ButtonAssignment;
                rfid = m_ProjectDescription.Description.RFIDReader;
                wireless = m_ProjectDescription.Description.Wireless;
                wifi = m_ProjectDescription.Description.WiFi;
                mobile = m_ProjectDescription.Description.CellularData;
                telnet = m_ProjectDescription.Description.Telnet;
                appLock = m_ProjectDescription.Description.AppLock;
                // SystemUpdate sits among the nested reads, but it comes from the description
                // itself.
                systemUpdate = m_ProjectDescription.SystemUpdate;

                // ADC_Version is copied without GetPropertyString, so "none" in any casing is not
                // mapped here. Its row passes m_NoneString as the default below.
                ADC_Version = m_ProjectDescription.ADC_Version;
            }

            // Values are written in a fixed sequence, but this sequence does not decide row order.
            // GetKeyNameValueItemList orders rows by the enum values.
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.ProjectName, name, m_NoneString);
            // Each text row passes the None word as the default argument to SetKeyValue.
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.DeviceModel, device_model, m_NoneString);
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.OperatingSystem, os, m_NoneString);
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.ReaderModule, module, m_NoneString);
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.KeypadType, key, m_NoneString);
            // The yes/no rows pass an empty default, and the text rows pass the localized None
            // word.
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.FileEncryption, GetYesNoString(encrypted), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.UpdateOSImage, GetYesNoString(updateOS), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.UpdateHiddenPartition, GetYesNoString(updatePartiion), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.UpdateSplash, GetYesNoString(updateSplash), "");

            // The SystemUpdate value is written even for MDS projects, whose SystemUpdate row was
            // hidden above.
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.SystemUpdate, GetYesNoString(systemUpdate), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.FileTransfer, GetYesNoString(fileTransfer), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.AutoInstallation, GetYesNoString(autoInstall), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.AutoRun, GetYesNoString(autoRun), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.ComPort, GetYesNoString(com), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.BarcodeReader, GetYesNoString(barcode), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.ButtonAssignment, GetYesNoString(btnAssig), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.RFIDReader, GetYesNoString(rfid), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.WirelessManager, GetYesNoString(wireless), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.WiFiSettings, GetYesNoString(wifi), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.CellularData, GetYesNoString(mobile), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.TerminalEmulation, GetYesNoString(telnet), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.AppLock, GetYesNoString(appLock), "");

            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.TimeSynchronization, GetYesNoString(timeSync), "");
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.RebootAfterDeployment, GetYesNoString(reboot), "");
            // The ADC_Version row is written for every task type. For task types that do not hide
            // it, it appears as the last row because its id is the last one labelled in the
            // language handler.
            m_MDSProjectPropertyValue.SetKeyValue(MDSProjectPropertyID.ADC_Version, ADC_Version, m_NoneString);
            // The binding source is emptied before rows are added again, so repeated calls replace
            // the rows instead of adding to them.
            bsKeyNameValueItem.Clear();
            // A new list is built on each call from the labels, values and visibility stored in
            // the shared helper.
            List<KeyNameValueItem> list = m_MDSProjectPropertyValue.GetKeyNameValueItemList();
            // The GetKeyNameValueItemList shown below always returns a new list, so this test only
            // guards the loop.
            if (list != null)
            {
                foreach (KeyNameValueItem item in list)
                {
                    // Rows are added one at a time in list order, which is the numeric order of
                    // MDSProjectPropertyID.
                    bsKeyNameValueItem.Add(item);
                }
            }
            // True means a project was stored and the grid was refilled from it.
            return true;
        }

        /// <summary>
        /// Returns the localized Yes or No word that the language handler last stored.
        /// </summary>
        private String GetYesNoString(Boolean bTrue)
        {
            // Because the words come from the last language update, a flag's row text follows the
            // UI language that was active when SetProjectDescription ran.
            if (bTrue)
                return m_YesString;
            return m_NoString;
        }

        /// <summary>
        /// Maps null, empty or any casing of "none" to defaultString. Any other text is returned
        /// unchanged.
        /// </summary>
        private String GetPropertyString(String str, String defaultString)
        {
            // Null and "" both yield defaultString, so callers get one display word for a missing
            // value.
            if (String.IsNullOrEmpty(str))
                return defaultString;

            // The comparison lowers the text first, so "None", "NONE" and "none" all become
            // defaultString. Text such as "None1" does not match and is returned unchanged.
            if (str.ToLower().Equals("none"))
                return defaultString;

            return str;
        }

        /// <summary>
        /// Standard control disposal. Only the designer container is released here, and the
        /// language subscription made in Load is not removed.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Disposing the components container also releases the BindingSource created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is bound to bsKeyNameValueItem, and AutoGenerateColumns is
        /// false, so only colName and colValue appear, bound to the Name and Value properties of
        /// KeyNameValueItem. The grid is read-only, selects one full row at a time and blocks
        /// adding, deleting and resizing. The value column fills the width left after the 200-pixel
        /// name column. The Load handler is attached last, so it is in place before the control
        /// first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.bsKeyNameValueItem = new BindingSource(this.components);
            this.dataGridViewX1 = new DataGridViewX();
            this.colName = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.bsKeyNameValueItem)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            //
            // bsKeyNameValueItem
            //
            this.bsKeyNameValueItem.DataSource = typeof(KeyNameValueItem);
            //
            // dataGridViewX1
            //
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeColumns = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoGenerateColumns = false;
            this.dataGridViewX1.ColumnHeadersHeight = 28;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewX1.Columns.AddRange(new DataGridViewColumn[] {
                this.colName,
                this.colValue});
            this.dataGridViewX1.DataSource = this.bsKeyNameValueItem;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewX1.Dock = DockStyle.Fill;
            this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
            this.dataGridViewX1.Location = new Point(0, 0);
            this.dataGridViewX1.MultiSelect = false;
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewX1.RowTemplate.Height = 24;
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new Size(568, 188);
            this.dataGridViewX1.TabIndex = 0;
            //
            // colName
            //
            this.colName.DataPropertyName = "Name";
            this.colName.FillWeight = 200F;
            this.colName.HeaderText = "Name";
            this.colName.MinimumWidth = 200;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 200;
            //
            // colValue
            //
            this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.DataPropertyName = "Value";
            this.colValue.HeaderText = "Value";
            this.colValue.MinimumWidth = 100;
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            //
            // MDSPropertyPanel
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.dataGridViewX1);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "MDSPropertyPanel";
            this.Size = new Size(568, 188);
            this.Load += new EventHandler(this.MDSProperty2Panel_Load);
            ((ISupportInitialize)(this.bsKeyNameValueItem)).EndInit();
            ((ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Wraps a KeyNameValueTable and keys it by MDSProjectPropertyID instead of by int. One row per
    /// enum member holds a label, a value and a visibility flag.
    /// </summary>
    public class MDSProjectPropertyValue
    {
        /// <summary>
        /// The table is keyed by int. Every method below casts the enum id to its numeric value
        /// before calling the table.
        /// </summary>
        private KeyNameValueTable m_KeyNameValueTable = new KeyNameValueTable();

        public MDSProjectPropertyValue()
        {
        }

        /// <summary>
        /// The label is stored under the numeric id. For example, whatever number ProjectName has
        /// in the enum becomes its key in the table.
        /// </summary>
        public void SetKeyName(MDSProjectPropertyID id, String  name)
        {
            m_KeyNameValueTable.SetKeyName((int)id, name);
        }

        /// <summary>
        /// Forwards the value together with a default string. What the table does with the default
        /// is decided inside KeyNameValueTable.
        /// </summary>
        public void SetKeyValue(MDSProjectPropertyID id, String value, String defaultString)
        {
            m_KeyNameValueTable.SetKeyValue((int)id, value, defaultString);
        }

        /// <summary>
        /// The panel itself converts flags to Yes or No text and calls the string overload, so it
        /// does not use this overload.
        /// </summary>
        public void SetKeyValue(MDSProjectPropertyID id, Boolean value)
        {
            m_KeyNameValueTable.SetKeyValue((int)id, value);
        }

        /// <summary>
        /// Like the Boolean overload, this forwards the value unchanged under the cast id.
        /// </summary>
        public void SetKeyValue(MDSProjectPropertyID id, int value)
        {
            m_KeyNameValueTable.SetKeyValue((int)id, value);
        }

        /// <summary>
        /// Visibility is stored per id. GetKeyNameValueItemList later uses it to leave rows out of
        /// the result.
        /// </summary>
        public void SetKeyVisible(MDSProjectPropertyID id, Boolean visible)
        {
            m_KeyNameValueTable.SetkeyVisible((int)id, visible);
        }

        /// <summary>
        /// Builds the visible rows. Ids with no stored item, or whose item is hidden, are skipped.
        /// The result is never null and may be empty.
        /// </summary>
        public List<KeyNameValueItem> GetKeyNameValueItemList()
        {
            // The result is built again on every call, so callers get a new list each time.
            List<KeyNameValueItem> result = new List<KeyNameValueItem>();
            // Enum.GetValues returns the members sorted by numeric value. Row order therefore
            // follows the values in MDSProjectPropertyID, and renumbering that enum reorders the
            // grid.
            Array allIds = Enum.GetValues(typeof(MDSProjectPropertyID));
            // This test only guards the loop, because GetValues is given an enum type here.
            if (allIds != null)
            {
                foreach (MDSProjectPropertyID id in allIds)
                {
                    // The lookup uses the same int cast as the setters. An id that has never been
                    // written can yield null, and the next test skips it.
                    KeyNameValueItem item = m_KeyNameValueTable.GetKeyNameValueItem((int)id);
                    // A row is returned only if an item exists for the id and the item reports
                    // itself visible. Hidden rows remain stored and keep their values.
                    if ((item != null) && (item.isVisible()))
                    {
                        result.Add(item);
                    }
                }
            }
            // The list may be empty if no visible item has been stored, but it is never null.
            return result;
        }
    }
}
