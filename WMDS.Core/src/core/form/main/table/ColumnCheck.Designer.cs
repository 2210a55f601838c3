namespace WMDS.core.form.main.table
{
    partial class ColumnCheck
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpCheckBox = new System.Windows.Forms.CheckedListBox();
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCheckBox
            // 
            this.grpCheckBox.FormattingEnabled = true;
            this.grpCheckBox.Location = new System.Drawing.Point(30, 63);
            this.grpCheckBox.Name = "grpCheckBox";
            this.grpCheckBox.Size = new System.Drawing.Size(426, 384);
            this.grpCheckBox.TabIndex = 0;
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei UI", 8.765218F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOK,
            this.btnCancel});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(484, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barDevice.TabIndex = 4;
            this.barDevice.TabStop = false;
            this.barDevice.Text = "barDevice";
            // 
            // btnOK
            // 
            this.btnOK.BeginGroup = true;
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
            // ColumnCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 472);
            this.Controls.Add(this.barDevice);
            this.Controls.Add(this.grpCheckBox);
            this.Name = "ColumnCheck";
            this.Text = "ColumnCheck";
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckedListBox grpCheckBox;
        private DevComponents.DotNetBar.Bar barDevice;
        private DevComponents.DotNetBar.ButtonItem btnOK;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
    }
}
