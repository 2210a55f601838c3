/*
 * Shows the devices of one task as rows in a DataGridViewX bound to a BindingSource of TaskDevice
 * objects. Callers pass a task to SetTask, which refills the binding source and selects the first
 * row. On Load the control takes its column headers from the language setting, sets them again
 * whenever that setting updates, and repaints the grid whenever the device DAO reports a change.
 * Clicking a column header sorts the rows through a sorting helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using log4net;

namespace WMDS.core.form.main.table
{
    public class ColumnState
    {
        ///////////////////
        //
        // Field
        //
        ///////////////////
        public String ColText { get; set; }

        public String ColName { get; set; }

        public bool ColVisible { get; set; }

        public String ColPName { get; set; }

        public String ColFilter { get; set; }
    }

    public class MainTaskDeviceListTablePanel : UserControl
    {
        ///////////////////
        //
        // Field
        //
        ///////////////////
        private static ILog log = LogManager.GetLogger(typeof(MainTaskDeviceListTablePanel));

        private IContainer components;
        private DataGridViewX dataGridViewX1;
        private BindingSource bsTaskDeviceList;
        private DataGridViewTextBoxColumn colTaskName;
        private DataGridViewTextBoxColumn colDeviceUID;
        private DataGridViewTextBoxColumn coldDeviceIP;
        private DataGridViewTextBoxColumn colSerialNumber;
        private DataGridViewTextBoxColumn colDeviceName;
        private DataGridViewTextBoxColumn colDeviceReaderModule;
        private DataGridViewTextBoxColumn colDeviceKeypadType;
        private DataGridViewTextBoxColumn colDeploymentMessage;
        private DataGridViewTextBoxColumn colTaskActivatedDate;
        private DataGridViewTextBoxColumn colDeploymentStartedDate;
        private DataGridViewTextBoxColumn colDeploymentEndedDate;
        private DataGridViewTextBoxColumn colDeploymentUsedTime;

        ///////////////////
        //
        // Property
        //
        ///////////////////
        public override ContextMenu ContextMenu
        {
            // The override forwards to the inner grid, so a menu assigned to this panel opens on
            // right-click over the grid, which is docked to fill the whole control.
            get { return dataGridViewX1.ContextMenu; }
            set { dataGridViewX1.ContextMenu = value; }
        }

        ///////////////////
        //
        // construct function
        //
        ///////////////////
        public MainTaskDeviceListTablePanel()
        {
            InitializeComponent();
        }

        ////////////////////////
        //
        // Event
        //
        ////////////////////////
        private void MainTaskDeviceListTablePanel_Load(object sender, EventArgs e)
        {
            // Skipped at design time so the language helper and the DAO instance are never touched
            // there.
            if (ProgramCore._IsDesignMode)
                return;

            try
            {
                var language = WMDS.core.setting.help.WMDSLanguageHelper.GetWMDSLanguage();
                language.SettingUpdated += language_SettingUpdated;
                // Called once right after subscribing so the headers are localized now, not only
                // on the next settings update.
                language_SettingUpdated(language, null);

                dataGridViewX1.BackgroundColor = Color.White;

                // The handler only repaints, so changed values of the bound TaskDevice objects
                // show on redraw. Rows are only ever added by SetTask, so devices added to or
                // removed from the task need another SetTask call.
                WMDS.core.data.dao.TransDeviceDAO.GetInstance().DataChanged += TransDeviceChanged;
            }
            catch (Exception exp)
            {
                // If any setup step fails, the failure is logged and the grid keeps the English
                // header texts set in InitializeComponent.
                log.Warn("Load() error", exp);
            }
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // The cast assumes the sender is the WMDSLanguage instance, as passed by the Load
            // handler, and throws for any other sender.
            var setting = (WMDS.core.setting.WMDSLanguage)sender;

            WMDS.core.form.help.FormStringHelper.SetUIText(colTaskName, setting.Task_TaskName);
            WMDS.core.form.help.FormStringHelper.SetUIText(colDeviceUID, setting.DeviceTable_DeviceUID);
            WMDS.core.form.help.FormStringHelper.SetUIText(coldDeviceIP, setting.DeviceTable_DeviceIP);
            WMDS.core.form.help.FormStringHelper.SetUIText(colSerialNumber, setting.DeviceTable_SerialNumber);
            WMDS.core.form.help.FormStringHelper.SetUIText(colDeviceName, setting.DeviceTable_DeviceName);
            WMDS.core.form.help.FormStringHelper.SetUIText(colDeviceReaderModule, setting.DeviceTable_DeviceReaderModule);
            WMDS.core.form.help.FormStringHelper.SetUIText(colDeviceKeypadType, setting.DeviceTable_DeviceKeypadType);

            WMDS.core.form.help.FormStringHelper.SetUIText(colDeploymentMessage, setting.TaskDeviceMessage_TheStatusOfLastDeviceDeployment);
            WMDS.core.form.help.FormStringHelper.SetUIText(colTaskActivatedDate, setting.TaskDevice_TaskActivatedDate);
            WMDS.core.form.help.FormStringHelper.SetUIText(colDeploymentStartedDate, setting.TaskDevice_DeploymentStartedDate);
            WMDS.core.form.help.FormStringHelper.SetUIText(colDeploymentEndedDate, setting.TaskDevice_DeploymentEndedDate);
            WMDS.core.form.help.FormStringHelper.SetUIText(colDeploymentUsedTime, setting.TaskDevice_DeploymentUsedTime);
        }

        /// <summary>
        /// The change type and changed object are ignored; every change causes the same full
        /// repaint.
        /// </summary>
        private void TransDeviceChanged(core.data.dao.type.DataChangedEventType type, object obj)
        {
            dataGridViewX1.Invalidate();
        }

        /// <summary>
        /// set the Task to show the TransDeviceList
        /// </summary>
        /// <param name="task"></param>
        public void SetTask(data.obj.task.Task task)
        {
            // Clearing first means a null task or a null device list leaves an empty grid rather
            // than the previous task's rows.
            bsTaskDeviceList.Clear();

            if (task == null)
            {
                return;
            }

            var taskDeviceList = task.GetTaskDeviceList();
            if (taskDeviceList == null)
            {
                return;
            }

            // A failure partway through stops the loop. For example, if the third Add throws, the
            // first two devices stay listed and the rest are missing.
            try
            {
                foreach (var taskDevice in taskDeviceList)
                {
                    bsTaskDeviceList.Add(taskDevice);
                }
            }
            catch (Exception exp)
            {
                log.Warn("SetTask(task=" + task + ") error", exp);
            }
            
            // Selects the first row only when at least one device was added, because setting
            // Position on an empty source has no row to point to.
            if (bsTaskDeviceList.Count > 0)
                bsTaskDeviceList.Position = 0;
        }

        private void dataGridViewX1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn newColumn = dataGridViewX1.Columns[e.ColumnIndex];

            //DEVICE UID
            DorriLor.help.ui.datagrid.DataGridViewSortingHelper.SortRows("DeviceUID", newColumn, bsTaskDeviceList);
        }

        ////////////////////////
        //
        // Designer
        //
        ////////////////////////
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the twelve declared columns appear, each bound
        /// through DataPropertyName to a TaskDevice property. The message column fills the leftover
        /// width. The activated-date column starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.dataGridViewX1 = new DataGridViewX();
            this.bsTaskDeviceList = new BindingSource(this.components);
            this.colTaskName = new DataGridViewTextBoxColumn();
            this.colDeviceUID = new DataGridViewTextBoxColumn();
            this.coldDeviceIP = new DataGridViewTextBoxColumn();
            this.colSerialNumber = new DataGridViewTextBoxColumn();
            this.colDeviceName = new DataGridViewTextBoxColumn();
            this.colDeviceReaderModule = new DataGridViewTextBoxColumn();
            this.colDeviceKeypadType = new DataGridViewTextBoxColumn();
            this.colDeploymentMessage = new DataGridViewTextBoxColumn();
            this.colTaskActivatedDate = new DataGridViewTextBoxColumn();
            this.colDeploymentStartedDate = new DataGridViewTextBoxColumn();
            this.colDeploymentEndedDate = new DataGridViewTextBoxColumn();
            this.colDeploymentUsedTime = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((ISupportInitialize)(this.bsTaskDeviceList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoGenerateColumns = false;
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
                this.colTaskName,
                this.colDeviceUID,
                this.coldDeviceIP,
                this.colSerialNumber,
                this.colDeviceName,
                this.colDeviceReaderModule,
                this.colDeviceKeypadType,
                this.colDeploymentMessage,
                this.colTaskActivatedDate,
                this.colDeploymentStartedDate,
                this.colDeploymentEndedDate,
                this.colDeploymentUsedTime});
            this.dataGridViewX1.DataSource = this.bsTaskDeviceList;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Segoe UI Symbol", 9F);
            defaultCellStyle.ForeColor = SystemColors.WindowText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.WindowText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewX1.Dock = DockStyle.Fill;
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
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.ShowEditingIcon = false;
            this.dataGridViewX1.Size = new Size(1585, 341);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewX1_ColumnHeaderMouseClick);
            // 
            // bsTaskDeviceList
            // 
            this.bsTaskDeviceList.DataSource = typeof(WMDS.core.data.obj.task.TaskDevice);
            // 
            // colTaskName
            // 
            this.colTaskName.DataPropertyName = "TaskName";
            this.colTaskName.FillWeight = 200F;
            this.colTaskName.HeaderText = "Task Name";
            this.colTaskName.MinimumWidth = 50;
            this.colTaskName.Name = "colTaskName";
            this.colTaskName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colTaskName.Width = 200;
            // 
            // colDeviceUID
            // 
            this.colDeviceUID.DataPropertyName = "DeviceUID";
            this.colDeviceUID.FillWeight = 120F;
            this.colDeviceUID.HeaderText = "Device UID";
            this.colDeviceUID.MinimumWidth = 50;
            this.colDeviceUID.Name = "colDeviceUID";
            this.colDeviceUID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceUID.Width = 120;
            // 
            // coldDeviceIP
            // 
            this.coldDeviceIP.DataPropertyName = "DeviceIP";
            this.coldDeviceIP.HeaderText = "Device IP";
            this.coldDeviceIP.MinimumWidth = 50;
            this.coldDeviceIP.Name = "coldDeviceIP";
            this.coldDeviceIP.ReadOnly = true;
            this.coldDeviceIP.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.DataPropertyName = "SerialNumber";
            this.colSerialNumber.FillWeight = 130F;
            this.colSerialNumber.HeaderText = "Serial Number";
            this.colSerialNumber.MinimumWidth = 50;
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colSerialNumber.Width = 130;
            // 
            // colDeviceName
            // 
            this.colDeviceName.DataPropertyName = "DeviceDisplayName";
            this.colDeviceName.FillWeight = 160F;
            this.colDeviceName.HeaderText = "Device Name";
            this.colDeviceName.MinimumWidth = 50;
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.ReadOnly = true;
            this.colDeviceName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceName.Width = 160;
            // 
            // colDeviceReaderModule
            // 
            this.colDeviceReaderModule.DataPropertyName = "DeviceReaderModuleString";
            this.colDeviceReaderModule.FillWeight = 140F;
            this.colDeviceReaderModule.HeaderText = "Reader Module";
            this.colDeviceReaderModule.MinimumWidth = 50;
            this.colDeviceReaderModule.Name = "colDeviceReaderModule";
            this.colDeviceReaderModule.ReadOnly = true;
            this.colDeviceReaderModule.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceReaderModule.Width = 140;
            // 
            // colDeviceKeypadType
            // 
            this.colDeviceKeypadType.DataPropertyName = "DeviceKeypadTypeString";
            this.colDeviceKeypadType.FillWeight = 140F;
            this.colDeviceKeypadType.HeaderText = "Keypad Type";
            this.colDeviceKeypadType.MinimumWidth = 50;
            this.colDeviceKeypadType.Name = "colDeviceKeypadType";
            this.colDeviceKeypadType.ReadOnly = true;
            this.colDeviceKeypadType.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeviceKeypadType.Width = 140;
            // 
            // colDeploymentMessage
            // 
            this.colDeploymentMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDeploymentMessage.DataPropertyName = "DeploymentMessage";
            this.colDeploymentMessage.FillWeight = 300F;
            this.colDeploymentMessage.HeaderText = "Message";
            this.colDeploymentMessage.MinimumWidth = 100;
            this.colDeploymentMessage.Name = "colDeploymentMessage";
            this.colDeploymentMessage.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // colTaskActivatedDate
            // 
            this.colTaskActivatedDate.DataPropertyName = "TaskActivatedDate";
            this.colTaskActivatedDate.FillWeight = 150F;
            this.colTaskActivatedDate.HeaderText = "Activated Date";
            this.colTaskActivatedDate.MinimumWidth = 50;
            this.colTaskActivatedDate.Name = "colTaskActivatedDate";
            this.colTaskActivatedDate.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colTaskActivatedDate.Visible = false;
            this.colTaskActivatedDate.Width = 150;
            // 
            // colDeploymentStartedDate
            // 
            this.colDeploymentStartedDate.DataPropertyName = "DeploymentStartedDate";
            this.colDeploymentStartedDate.FillWeight = 150F;
            this.colDeploymentStartedDate.HeaderText = "Started Date";
            this.colDeploymentStartedDate.MinimumWidth = 50;
            this.colDeploymentStartedDate.Name = "colDeploymentStartedDate";
            this.colDeploymentStartedDate.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeploymentStartedDate.Width = 150;
            // 
            // colDeploymentEndedDate
            // 
            this.colDeploymentEndedDate.DataPropertyName = "DeploymentEndedDate";
            this.colDeploymentEndedDate.FillWeight = 150F;
            this.colDeploymentEndedDate.HeaderText = "Ended Date";
            this.colDeploymentEndedDate.MinimumWidth = 50;
            this.colDeploymentEndedDate.Name = "colDeploymentEndedDate";
            this.colDeploymentEndedDate.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colDeploymentEndedDate.Width = 150;
            // 
            // colDeploymentUsedTime
            // 
            this.colDeploymentUsedTime.DataPropertyName = "DeploymentUsedTime";
            this.colDeploymentUsedTime.HeaderText = "Used Time";
            this.colDeploymentUsedTime.MinimumWidth = 50;
            this.colDeploymentUsedTime.Name = "colDeploymentUsedTime";
            this.colDeploymentUsedTime.ReadOnly = true;
            this.colDeploymentUsedTime.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // MainTaskDeviceListTablePanel
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewX1);
            this.Font = new Font("Segoe UI Symbol", 9F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "MainTaskDeviceListTablePanel";
            this.Size = new Size(1585, 341);
            this.Load += new EventHandler(this.MainTaskDeviceListTablePanel_Load);
            ((ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((ISupportInitialize)(this.bsTaskDeviceList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
