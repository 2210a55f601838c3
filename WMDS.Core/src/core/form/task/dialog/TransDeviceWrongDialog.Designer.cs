namespace WMDS.core.form.task.dialog
{
    partial class TransDeviceWrongDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransDeviceWrongDialog));
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.panTitle = new System.Windows.Forms.Panel();
            this.labMessageCancel = new DevComponents.DotNetBar.LabelX();
            this.labMessageOK = new DevComponents.DotNetBar.LabelX();
            this.labMessage = new DevComponents.DotNetBar.LabelX();
            this.panTaskDeviceList = new WMDS.core.form.table.DeviceListTableSmallPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            this.panTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOK,
            this.btnCancel});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(894, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barDevice.TabIndex = 36;
            this.barDevice.TabStop = false;
            this.barDevice.Text = "bar1";
            // 
            // btnOK
            // 
            this.btnOK.Image = global::MidaNor.Properties.Resources.Button_OK24;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::MidaNor.Properties.Resources.Button_Cancel24;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panTitle
            // 
            this.panTitle.Controls.Add(this.labMessageCancel);
            this.panTitle.Controls.Add(this.labMessageOK);
            this.panTitle.Controls.Add(this.labMessage);
            this.panTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTitle.Location = new System.Drawing.Point(0, 33);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(894, 97);
            this.panTitle.TabIndex = 37;
            // 
            // labMessageCancel
            // 
            this.labMessageCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labMessageCancel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMessageCancel.Location = new System.Drawing.Point(21, 62);
            this.labMessageCancel.Name = "labMessageCancel";
            this.labMessageCancel.Size = new System.Drawing.Size(860, 23);
            this.labMessageCancel.TabIndex = 2;
            this.labMessageCancel.Text = "Click Cancel to cancel the Task";
            // 
            // labMessageOK
            // 
            this.labMessageOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labMessageOK.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMessageOK.Location = new System.Drawing.Point(21, 38);
            this.labMessageOK.Name = "labMessageOK";
            this.labMessageOK.Size = new System.Drawing.Size(860, 23);
            this.labMessageOK.TabIndex = 1;
            this.labMessageOK.Text = "Click OK to cancel these Device";
            // 
            // labMessage
            // 
            this.labMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMessage.Font = new System.Drawing.Font("Segoe UI Symbol", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMessage.Location = new System.Drawing.Point(12, 8);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(869, 23);
            this.labMessage.TabIndex = 0;
            this.labMessage.Text = "These device use same MDS-Project";
            // 
            // panTaskDeviceList
            // 
            this.panTaskDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTaskDeviceList.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panTaskDeviceList.Location = new System.Drawing.Point(0, 130);
            this.panTaskDeviceList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panTaskDeviceList.Name = "panTaskDeviceList";
            this.panTaskDeviceList.SelectedVisible = false;
            this.panTaskDeviceList.Size = new System.Drawing.Size(894, 382);
            this.panTaskDeviceList.TabIndex = 38;
            // 
            // TransDeviceWrongDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 512);
            this.Controls.Add(this.panTaskDeviceList);
            this.Controls.Add(this.panTitle);
            this.Controls.Add(this.barDevice);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "TaskDeviceWrongDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Task";
            this.Load += new System.EventHandler(this.TaskDeviceErrorDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.panTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar barDevice;
        private DevComponents.DotNetBar.ButtonItem btnOK;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
        private System.Windows.Forms.Panel panTitle;
        private WMDS.core.form.table.DeviceListTableSmallPanel panTaskDeviceList;
        private DevComponents.DotNetBar.LabelX labMessage;
        private DevComponents.DotNetBar.LabelX labMessageOK;
        private DevComponents.DotNetBar.LabelX labMessageCancel;
    }
}
