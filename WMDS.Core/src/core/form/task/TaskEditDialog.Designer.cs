namespace WMDS.core.form.task
{
    partial class TaskEditDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Bar barDevice;
        private DevComponents.DotNetBar.ButtonItem btnOK;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
        private TaskEditPanel panTaskEdit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditDialog));
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.panTaskEdit = new TaskEditPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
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
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(894, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barDevice.TabIndex = 35;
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
            // panTaskEdit
            // 
            this.panTaskEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTaskEdit.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panTaskEdit.Location = new System.Drawing.Point(0, 33);
            this.panTaskEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panTaskEdit.Name = "panTaskEdit";
            this.panTaskEdit.Size = new System.Drawing.Size(894, 479);
            this.panTaskEdit.TabIndex = 37;
            // 
            // TaskEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 512);
            this.Controls.Add(this.panTaskEdit);
            this.Controls.Add(this.barDevice);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "TaskEditDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MDSS-Task";
            this.Load += new System.EventHandler(this.TaskEditDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
