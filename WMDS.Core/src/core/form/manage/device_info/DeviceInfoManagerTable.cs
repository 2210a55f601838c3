/*
 * Shows one device group's devices in a grid and turns custom-name edits into queued update work.
 * LoadData fetches the group's devices and AddTransDevice builds one row for each, preferring a
 * pending TaskDeviceInfo name over the device's stored name. The BindingSource holds all row
 * state, and every read goes through GetDeviceInfoDataList. SaveToDB commits the open edit, keeps
 * rows whose device still exists, clears the pending lists and adds one TaskDeviceInfo per changed
 * name, attaching the device to the UpdateDeviceInfo system task. The Load handler localizes the
 * headers and re-localizes them on each language change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using log4net;
using DorriLor.help.ui.datagrid;
using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.form.manage.device_info.data;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;
namespace WMDS.core.form.manage.device_info
{
    /// <summary>
    /// Grid of one device group's devices, one EditDeviceInfoCache row per device. Only the custom
    /// name column accepts edits; edits stay in the rows until SaveToDB.
    /// </summary>
    public class DeviceInfoManagerTable : UserControl
    {
        /// <summary>
        /// Shared by all instances; AddTransDevice writes its rejection warnings here.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(DeviceInfoManagerTable));

        private IContainer components;
        /// <summary>
        /// The grid's DataSource and the only place rows live; the sort handler reorders it and
        /// SaveToDB reads it.
        /// </summary>
        private BindingSource bsEditDeviceInfoDataList;
        private DataGridViewX dataGridViewX1;
        private DataGridViewTextBoxColumn colDeviceUID;
        private DataGridViewTextBoxColumn colDeviceIP;
        private DataGridViewTextBoxColumn colSerialNumber;
        private DataGridViewTextBoxColumn colDeviceName;
        private DataGridViewTextBoxColumn colReaderModule;
        private DataGridViewTextBoxColumn colKeypadType;
        /// <summary>
        /// The one column without ReadOnly, so it is the only cell a user can change; input is
        /// capped at 30 characters.
        /// </summary>
        private DataGridViewTextBoxColumn colCustomName;

        public DeviceInfoManagerTable()
        {
            // Builds the grid and wires the Load handler; rows stay empty until LoadData is
            // called.
            InitializeComponent();
        }
        private void EditDeviceInfoTable_Load(object sender, EventArgs e)
        {
            // Skips the language lookup and grid setup when the control is hosted in the designer.
            if (ProgramCore._IsDesignMode)
                return;
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            // After this subscription, each later language change re-runs the header update for
            // this control.
            language.SettingUpdated += language_SettingUpdated;
            // Runs the handler once directly, so the headers get localized text on first load and
            // not only after a later setting change.
            this.language_SettingUpdated(language, null);
            this.InitializeDataGridView();
        }
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // The sender must be a WMDSLanguage, or this cast throws.
            WMDSLanguage language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(this.colDeviceUID, language.DeviceTable_DeviceUID);
            FormStringHelper.SetUIText(this.colDeviceIP, language.DeviceTable_DeviceIP);
            FormStringHelper.SetUIText(this.colDeviceName, language.DeviceTable_DeviceName);
            FormStringHelper.SetUIText(this.colSerialNumber, language.DeviceTable_SerialNumber);
            FormStringHelper.SetUIText(this.colReaderModule, language.DeviceTable_DeviceReaderModule);
            FormStringHelper.SetUIText(this.colKeypadType, language.DeviceTable_DeviceKeypadType);
            FormStringHelper.SetUIText(this.colCustomName, language.DeviceTable_Alias);
        }
        public int LoadData(DeviceGroup deviceGroup)
        {
            // Rows are cleared first, so a null group or a null device list leaves an empty grid
            // and returns 0.
            this.bsEditDeviceInfoDataList.Clear();
            // Returns before any DAO call, leaving the grid empty as cleared above.
            if (deviceGroup == null)
            {
                return 0;
            }
            List<TransDevice> transDeviceList = TransDeviceDAO.GetInstance().GetTransDeviceListForGroup(deviceGroup);
            if (transDeviceList == null)
            {
                return 0;
            }
            int count = 0;
            foreach (TransDevice transDevice in transDeviceList)
            {
                // AddTransDevice returns false for a null device or an empty UID. For example, 5
                // devices with one empty UID give 4 rows and a return of 4.
                if (AddTransDevice(transDevice))
                {
                    count++;
                }
            }
            // Counts only the devices actually added; rejected devices are skipped without
            // stopping the loop.
            return count;
        }
        /// <summary>
        /// Always returns a new list, empty when there are no rows. The list is new, but its items
        /// are the same row objects the grid shows, so changing one changes the grid.
        /// </summary>
        public List<EditDeviceInfoCache> GetDeviceInfoDataList()
        {
            List<EditDeviceInfoCache> deviceInfoDataList = new List<EditDeviceInfoCache>();
            int count = this.bsEditDeviceInfoDataList.Count;
            for (int i = 0; i < count; i++)
            {
                // The cast holds because AddTransDevice only ever adds EditDeviceInfoCache
                // objects.
                EditDeviceInfoCache deviceInfoData = (EditDeviceInfoCache)this.bsEditDeviceInfoDataList[i];
                deviceInfoDataList.Add(deviceInfoData);
            }
            return deviceInfoDataList;
        }
        public void Clear()
        {
            foreach (EditDeviceInfoCache deviceInfoData in this.bsEditDeviceInfoDataList)
            {
                if (deviceInfoData == null)
                    continue;
                // Only blanks the names in memory. Nothing is stored until SaveToDB.
                deviceInfoData.DeviceCustomName = "";
            }
            // The rows raise no change notification, so the grid must be repainted to show the
            // blanked names.
            this.dataGridViewX1.Invalidate();
        }
        public int SaveToDB()
        {
            // Commits the cell still being edited, so a name typed but not yet confirmed is
            // included.
            this.dataGridViewX1.EndEdit();
            // Rows whose device can no longer be found by UID are already removed here.
            List<EditDeviceInfoCache> deviceInfoDataList = this.GetUpdatedDeviceInfoDataList();
            if (deviceInfoDataList == null)
            {
                return 0;
            }
            //clear temp file
            TaskDeviceInfoManagerDAO.GetInstance().ClearTaskDeviceInfoList();
            TaskCacheStatusManagerDAO.GetInstance().ClearTaskCacheStatusListForUpdatingDeviceInfo(false);
            // The two clears above run before this lookup, so they take effect even when no task
            // is found and 0 is returned. Because they clear the pending list, only rows re-added
            // in the loop below keep a pending name: a row edited back to its stored name gets no
            // new entry, so its earlier pending name is gone.
            Task task = SystemTaskDAO.GetInstance().GetSystemTask(TaskType.UpdateDeviceInfo);
            // With no UpdateDeviceInfo system task, nothing is queued and 0 is returned.
            if (task == null)
                return 0;
            int count = 0;
            foreach (EditDeviceInfoCache deviceInfoData in deviceInfoDataList) {
                if (deviceInfoData != null) {
                    string deviceUID = deviceInfoData.DeviceUID;
                    TransDevice transDevice = TransDeviceDAO.GetInstance().GetTransDevice(deviceUID);
                    // Only names that differ from the device's stored name are queued. The return
                    // value counts these, not all rows.
                    if (transDevice != null && !transDevice.EqualsDeviceCustomName(deviceInfoData.DeviceCustomName))
                    {
                        // Reuses the device's existing entry in the task, so each device appears
                        // in it only once.
                        TaskDevice taskDevice1 = task.GetTaskDevice(deviceUID);
                        if (taskDevice1 == null) {
                            // A device not yet in the task gets a new entry built from its current
                            // stored data.
                            taskDevice1 = TaskDevice.NewTaskDevice(transDevice);
                            task.AppendTaskDevice(taskDevice1);
                        }
                        // The new name is stored through its own DAO, keyed by UID, not on the
                        // task device; AddTransDevice reads it back by UID on the next load.
                        TaskDeviceInfo taskDeviceInfo1 = TaskDeviceInfo.NewTaskDeviceInfo(deviceUID, deviceInfoData.DeviceCustomName);
                        TaskDeviceInfoManagerDAO.GetInstance().AddTaskDeviceInfo(taskDeviceInfo1);
                        // Notifies listeners of this device so other views can refresh.
                        TransDeviceDAO.GetInstance().FireUpdatedDataEvent(transDevice);
                        count++;
                    }
                }
            }
            // Example: 3 rows where one name is unchanged and one device no longer exists returns
            // 1.
            return count;
        }

        public void InitializeDataGridView() { }
        private void dataGridViewX1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Every column uses Programmatic sort mode, so the grid never sorts itself and this
            // handler does the sorting. It passes the fixed "DeviceUID" string, the clicked column
            // and the BindingSource to the helper.
            DataGridViewColumn column = dataGridViewX1.Columns[e.ColumnIndex];
            DataGridViewSortingHelper.SortRows("DeviceUID", column, this.bsEditDeviceInfoDataList);
        }
        /// <summary>
        /// Counts the rows in the grid, skipping null entries.
        /// </summary>
        public int GetDeviceInfoDataCount()
        {
            // The copy includes every row, so the count below equals the row count unless a row is
            // null.
            List<EditDeviceInfoCache> deviceInfoDataList = this.GetDeviceInfoDataList();
            if (deviceInfoDataList == null)
            {
                return 0;
            }
            int count = 0;
            foreach (EditDeviceInfoCache deviceInfoData in deviceInfoDataList)
            {
                if (deviceInfoData == null)
                    continue;
                count++;
            }
            return count;
        }
        /// <summary>
        /// Rejects a null device or one with an empty UID and returns false. A pending edit for the
        /// UID takes priority over the device's stored name. A null name becomes "".
        /// </summary>
        public bool AddTransDevice(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                // transDevice is null here, so the message ends with an empty value.
                log.Warn("No transDevice is on AddTransDevice(transDevice=" + transDevice + ")");
                return false;
            }
            string deviceUID = transDevice.DeviceUID;
            if (string.IsNullOrEmpty(deviceUID))
            {
                log.Warn("[" + deviceUID + "]No deviceUID is on AddTransDevice(transDevice=" + transDevice + ")");
                return false;
            }
            // This already copies the stored custom name, but the value chosen below overwrites
            // it.
            EditDeviceInfoCache deviceInfoData = EditDeviceInfoCache.newDeviceInfoData(transDevice);
            if (deviceInfoData == null)
            {
                return false;
            }
            string deviceCustomName = "";
            // A pending entry is looked up by UID and wins even when its name is null or empty.
            TaskDeviceInfo taskDeviceInfoForDeviceUID = TaskDeviceInfoManagerDAO.GetInstance().GetTaskDeviceInfo(deviceUID);
            if (taskDeviceInfoForDeviceUID != null)
            {
                // Temp false marks a row whose name comes from a pending edit.
                deviceInfoData.Temp = false;
                // May be null; the check below turns it into "".
                deviceCustomName = taskDeviceInfoForDeviceUID.EditDeviceCustomName;
            }
            else
            {
                // Without a pending entry, an empty or null stored name leaves deviceCustomName as
                // "".
                deviceInfoData.Temp = true;
                if (!string.IsNullOrEmpty(transDevice.DeviceCustomName))
                {
                    deviceCustomName = transDevice.DeviceCustomName;
                }
            }
            if (deviceCustomName == null)
                deviceCustomName = "";
            deviceInfoData.DeviceCustomName = deviceCustomName;
            // Adding to the BindingSource makes the row appear in the grid at once.
            this.bsEditDeviceInfoDataList.Add((object)deviceInfoData);
            return true;
        }
        /// <summary>
        /// Keeps only rows whose UID still resolves to a device with that UID. Rows for devices
        /// that disappeared after loading are dropped from the save.
        /// </summary>
        private List<EditDeviceInfoCache> GetUpdatedDeviceInfoDataList()
        {
            List<EditDeviceInfoCache> deviceInfoDataList = new List<EditDeviceInfoCache>();
            List<EditDeviceInfoCache> deviceInfoDataAll = this.GetDeviceInfoDataList();
            if (deviceInfoDataAll == null)
            {
                return deviceInfoDataList;
            }
            foreach (EditDeviceInfoCache deviceInfoData in deviceInfoDataAll)
            {
                if (deviceInfoData == null)
                    continue;
                string deviceUID = deviceInfoData.DeviceUID;
                // Each row is looked up again at save time, so a device removed since LoadData is
                // skipped rather than queued.
                TransDevice transDevice = TransDeviceDAO.GetInstance().GetTransDevice(deviceUID);
                // The returned device must also report the same UID before its row is kept.
                if (transDevice == null || !transDevice.EqualsDeviceUID(deviceUID))
                    continue;
                deviceInfoDataList.Add(deviceInfoData);
            }
            return deviceInfoDataList;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource, so disposing it here releases the row list with
            // the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The custom name column is the only editable one and is limited to 30 characters.
        /// DataPropertyName strings must match EditDeviceInfoCache property names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle customNameCellStyle = new DataGridViewCellStyle();
            this.dataGridViewX1 = new DataGridViewX();
            this.bsEditDeviceInfoDataList = new BindingSource(this.components);
            this.colDeviceUID = new DataGridViewTextBoxColumn();
            this.colDeviceIP = new DataGridViewTextBoxColumn();
            this.colSerialNumber = new DataGridViewTextBoxColumn();
            this.colDeviceName = new DataGridViewTextBoxColumn();
            this.colReaderModule = new DataGridViewTextBoxColumn();
            this.colKeypadType = new DataGridViewTextBoxColumn();
            this.colCustomName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dataGridViewX1).BeginInit();
            ((ISupportInitialize)this.bsEditDeviceInfoDataList).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoGenerateColumns = false;
            this.dataGridViewX1.BackgroundColor = Color.White;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Segoe UI Symbol", 9F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.WindowText;
            headerCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new DataGridViewColumn[] {
                this.colDeviceUID,
                this.colDeviceIP,
                this.colSerialNumber,
                this.colDeviceName,
                this.colReaderModule,
                this.colKeypadType,
                this.colCustomName});
            this.dataGridViewX1.DataSource = this.bsEditDeviceInfoDataList;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Segoe UI Symbol", 9F);
            defaultCellStyle.ForeColor = SystemColors.WindowText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.WindowText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewX1.Dock = DockStyle.Fill;
            this.dataGridViewX1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
            this.dataGridViewX1.Location = new Point(0, 0);
            this.dataGridViewX1.Margin = new Padding(3, 5, 3, 5);
            this.dataGridViewX1.MultiSelect = false;
            this.dataGridViewX1.Name = "dataGridViewX1";
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("Segoe UI Symbol", 9F);
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowHeadersWidth = 28;
            rowsCellStyle.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewX1.RowsDefaultCellStyle = rowsCellStyle;
            this.dataGridViewX1.RowTemplate.Height = 24;
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewX1.Size = new Size(1219, 344);
            this.dataGridViewX1.TabIndex = 1;
            this.dataGridViewX1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewX1_ColumnHeaderMouseClick);
            // 
            // bsEditDeviceInfoDataList
            // 
            this.bsEditDeviceInfoDataList.DataSource = typeof(EditDeviceInfoCache);
            // 
            // colDeviceUID
            // 
            this.colDeviceUID.DataPropertyName = "DeviceUID";
            this.colDeviceUID.FillWeight = 120F;
            this.colDeviceUID.HeaderText = "Device UID";
            this.colDeviceUID.MinimumWidth = 100;
            this.colDeviceUID.Name = "colDeviceUID";
            this.colDeviceUID.ReadOnly = true;
            this.colDeviceUID.Resizable = DataGridViewTriState.True;
            this.colDeviceUID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceUID.Width = 120;
            // 
            // colDeviceIP
            // 
            this.colDeviceIP.DataPropertyName = "IPAddress";
            this.colDeviceIP.FillWeight = 110F;
            this.colDeviceIP.HeaderText = "Device IP";
            this.colDeviceIP.MinimumWidth = 50;
            this.colDeviceIP.Name = "colDeviceIP";
            this.colDeviceIP.ReadOnly = true;
            this.colDeviceIP.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceIP.Width = 110;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.DataPropertyName = "SerialNumber";
            this.colSerialNumber.FillWeight = 130F;
            this.colSerialNumber.HeaderText = "Serial Number";
            this.colSerialNumber.MinimumWidth = 50;
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.ReadOnly = true;
            this.colSerialNumber.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colSerialNumber.Width = 130;
            // 
            // colDeviceName
            // 
            this.colDeviceName.DataPropertyName = "DeviceName";
            this.colDeviceName.FillWeight = 200F;
            this.colDeviceName.HeaderText = "Device Name";
            this.colDeviceName.MinimumWidth = 50;
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.ReadOnly = true;
            this.colDeviceName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceName.Width = 200;
            // 
            // colReaderModule
            // 
            this.colReaderModule.DataPropertyName = "DeviceReaderModuleString";
            this.colReaderModule.FillWeight = 140F;
            this.colReaderModule.HeaderText = "Reader Module";
            this.colReaderModule.MinimumWidth = 50;
            this.colReaderModule.Name = "colReaderModule";
            this.colReaderModule.ReadOnly = true;
            this.colReaderModule.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colReaderModule.Width = 140;
            // 
            // colKeypadType
            // 
            this.colKeypadType.DataPropertyName = "DeviceKeypadTypeString";
            this.colKeypadType.FillWeight = 140F;
            this.colKeypadType.HeaderText = "Keypad Type";
            this.colKeypadType.MinimumWidth = 50;
            this.colKeypadType.Name = "colKeypadType";
            this.colKeypadType.ReadOnly = true;
            this.colKeypadType.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colKeypadType.Width = 140;
            // 
            // colCustomName
            // 
            this.colCustomName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colCustomName.DataPropertyName = "DeviceCustomName";
            customNameCellStyle.BackColor = Color.FromArgb(192, 255, 255);
            this.colCustomName.DefaultCellStyle = customNameCellStyle;
            this.colCustomName.FillWeight = 200F;
            this.colCustomName.HeaderText = "Custom Name";
            this.colCustomName.MaxInputLength = 30;
            this.colCustomName.MinimumWidth = 50;
            this.colCustomName.Name = "colCustomName";
            this.colCustomName.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // DeviceInfoManagerTable
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewX1);
            this.Font = new Font("Segoe UI Symbol", 9F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "DeviceInfoManagerTable";
            this.Size = new Size(1219, 344);
            this.Load += new EventHandler(this.EditDeviceInfoTable_Load);
            ((ISupportInitialize)this.dataGridViewX1).EndInit();
            ((ISupportInitialize)this.bsEditDeviceInfoDataList).EndInit();
            this.ResumeLayout(false);
        }
    }
}
