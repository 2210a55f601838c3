namespace WMDS.core.form.table
{
    partial class DeviceListTableSmallPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.bsDeviceCoreInfo = new System.Windows.Forms.BindingSource(this.components);
            this.colSelected = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.colDeviceUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialNumber = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colDeviceName = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colDeviceOSType = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colDeviceReaderModule = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colDeviceKeypadType = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDeviceCoreInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowDrop = true;
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelected,
            this.colDeviceUID,
            this.colIPAddress,
            this.colSerialNumber,
            this.colDeviceName,
            this.colDeviceOSType,
            this.colDeviceReaderModule,
            this.colDeviceKeypadType});
            this.dataGridViewX1.DataSource = this.bsDeviceCoreInfo;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewX1.MultiSelect = false;
            this.dataGridViewX1.Name = "dataGridViewX1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowHeadersWidth = 28;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewX1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewX1.RowTemplate.Height = 24;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.ShowEditingIcon = false;
            this.dataGridViewX1.Size = new System.Drawing.Size(1048, 188);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellContentDoubleClick);
            this.dataGridViewX1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewX1_ColumnHeaderMouseClick);
            this.dataGridViewX1.SelectionChanged += new System.EventHandler(this.dataGridViewX1_SelectionChanged);
            this.dataGridViewX1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewX1_DragDrop);
            this.dataGridViewX1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewX1_DragEnter);
            this.dataGridViewX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewX1_MouseDown);
            this.dataGridViewX1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewX1_MouseMove);
            this.dataGridViewX1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.dataGridViewX1_MouseWheel);
            // 
            // bsDeviceCoreInfo
            // 
            this.bsDeviceCoreInfo.DataSource = typeof(WMDS.core.system.trans.data.TransDevice);
            // 
            // colSelected
            // 
            this.colSelected.Checked = true;
            this.colSelected.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.colSelected.CheckValue = "N";
            this.colSelected.DataPropertyName = "UI_SmallSelected";
            this.colSelected.FillWeight = 25F;
            this.colSelected.Frozen = true;
            this.colSelected.HeaderText = "";
            this.colSelected.MinimumWidth = 25;
            this.colSelected.Name = "colSelected";
            this.colSelected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colSelected.Width = 25;
            // 
            // colDeviceUID
            // 
            this.colDeviceUID.DataPropertyName = "DeviceUID";
            this.colDeviceUID.FillWeight = 120F;
            this.colDeviceUID.HeaderText = "Device UID";
            this.colDeviceUID.MinimumWidth = 50;
            this.colDeviceUID.Name = "colDeviceUID";
            this.colDeviceUID.ReadOnly = true;
            this.colDeviceUID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDeviceUID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colDeviceUID.Width = 120;
            // 
            // colIPAddress
            // 
            this.colIPAddress.DataPropertyName = "IPAddress";
            this.colIPAddress.FillWeight = 110F;
            this.colIPAddress.HeaderText = "Device IP";
            this.colIPAddress.MinimumWidth = 50;
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.ReadOnly = true;
            this.colIPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colIPAddress.Width = 110;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.DataPropertyName = "SerialNumber";
            this.colSerialNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.colSerialNumber.FillWeight = 130F;
            this.colSerialNumber.HeaderText = "Serial Number";
            this.colSerialNumber.MinimumWidth = 50;
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.ReadOnly = true;
            this.colSerialNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSerialNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colSerialNumber.Width = 130;
            // 
            // colDeviceName
            // 
            this.colDeviceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDeviceName.DataPropertyName = "DeviceDisplayName";
            this.colDeviceName.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDeviceName.HeaderText = "Device Name";
            this.colDeviceName.MinimumWidth = 50;
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.ReadOnly = true;
            this.colDeviceName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDeviceName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colDeviceOSType
            // 
            this.colDeviceOSType.DataPropertyName = "DeviceOSTypeString";
            this.colDeviceOSType.DefaultCellStyle = dataGridViewCellStyle7;
            this.colDeviceOSType.FillWeight = 95F;
            this.colDeviceOSType.HeaderText = "OS Type";
            this.colDeviceOSType.MinimumWidth = 50;
            this.colDeviceOSType.Name = "colDeviceOSType";
            this.colDeviceOSType.ReadOnly = true;
            this.colDeviceOSType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDeviceOSType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colDeviceOSType.Visible = false;
            this.colDeviceOSType.Width = 95;
            // 
            // colDeviceReaderModule
            // 
            this.colDeviceReaderModule.DataPropertyName = "DeviceReaderModuleString";
            this.colDeviceReaderModule.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDeviceReaderModule.FillWeight = 140F;
            this.colDeviceReaderModule.HeaderText = "Reader Module";
            this.colDeviceReaderModule.MinimumWidth = 50;
            this.colDeviceReaderModule.Name = "colDeviceReaderModule";
            this.colDeviceReaderModule.ReadOnly = true;
            this.colDeviceReaderModule.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDeviceReaderModule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colDeviceReaderModule.Width = 140;
            // 
            // colDeviceKeypadType
            // 
            this.colDeviceKeypadType.DataPropertyName = "DeviceKeypadTypeString";
            this.colDeviceKeypadType.DefaultCellStyle = dataGridViewCellStyle9;
            this.colDeviceKeypadType.FillWeight = 140F;
            this.colDeviceKeypadType.HeaderText = "Keypad Type";
            this.colDeviceKeypadType.MinimumWidth = 50;
            this.colDeviceKeypadType.Name = "colDeviceKeypadType";
            this.colDeviceKeypadType.ReadOnly = true;
            this.colDeviceKeypadType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDeviceKeypadType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colDeviceKeypadType.Width = 140;
            // 
            // DeviceListTableSmallPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewX1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DeviceListTableSmallPanel";
            this.Size = new System.Drawing.Size(1048, 188);
            this.Load += new System.EventHandler(this.DeviceGroupDeviceListPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDeviceCoreInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.BindingSource bsDeviceCoreInfo;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPAddress;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colSerialNumber;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colDeviceName;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colDeviceOSType;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colDeviceReaderModule;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colDeviceKeypadType;




    }
}
