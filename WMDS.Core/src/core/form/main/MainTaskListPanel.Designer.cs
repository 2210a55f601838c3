namespace WMDS.core.form.main
{
    partial class MainTaskListPanel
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainTaskListPanel));
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnTitle = new DevComponents.DotNetBar.ButtonItem();
            this.labTitle = new DevComponents.DotNetBar.LabelItem();
            this.btnEditTask = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteTask = new DevComponents.DotNetBar.ButtonItem();
            this.warningBox1 = new DevComponents.DotNetBar.Controls.WarningBox();
            this.panTaskListTable = new WMDS.core.form.main.table.MainTaskListTablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnTitle,
            this.labTitle,
            this.btnEditTask,
            this.btnDeleteTask});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(850, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barDevice.TabIndex = 17;
            this.barDevice.TabStop = false;
            this.barDevice.Text = "bar1";
            // 
            // btnTitle
            // 
            this.btnTitle.DisabledImage = global::MidaNor.Properties.Resources.Task_Task24;
            this.btnTitle.Enabled = false;
            this.btnTitle.Image = global::MidaNor.Properties.Resources.Task_Task24;
            this.btnTitle.Name = "btnTitle";
            // 
            // labTitle
            // 
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "Title";
            // 
            // btnEditTask
            // 
            this.btnEditTask.Image = global::MidaNor.Properties.Resources.Task_UpdateTask24;
            this.btnEditTask.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnEditTask.Name = "btnEditTask";
            this.btnEditTask.Text = "Edit Task";
            this.btnEditTask.Click += new System.EventHandler(this.btnEditTask_Click);
            // 
            // btnDeleteTask
            // 
            this.btnDeleteTask.Image = global::MidaNor.Properties.Resources.Button_Delete24;
            this.btnDeleteTask.Name = "btnDeleteTask";
            this.btnDeleteTask.Text = "Delete Task";
            this.btnDeleteTask.Click += new System.EventHandler(this.btnDeleteTask_Click);
            // 
            // warningBox1
            // 
            this.warningBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(219)))), ((int)(((byte)(249)))));
            this.warningBox1.CloseButtonVisible = false;
            this.warningBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.warningBox1.Image = ((System.Drawing.Image)(resources.GetObject("warningBox1.Image")));
            this.warningBox1.Location = new System.Drawing.Point(0, 235);
            this.warningBox1.Name = "warningBox1";
            this.warningBox1.OptionsButtonVisible = false;
            this.warningBox1.Size = new System.Drawing.Size(850, 33);
            this.warningBox1.TabIndex = 1;
            this.warningBox1.Text = "<b>Warning</b> control with <i>text-markup</i> support";
            // 
            // panTaskListTable
            // 
            this.panTaskListTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTaskListTable.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panTaskListTable.Location = new System.Drawing.Point(0, 33);
            this.panTaskListTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panTaskListTable.Name = "panTaskListTable";
            this.panTaskListTable.Size = new System.Drawing.Size(850, 202);
            this.panTaskListTable.TabIndex = 0;
            this.panTaskListTable.TaskCellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.panTaskListTable_TaskCellDoubleClick);
            this.panTaskListTable.TaskSelectionChanged += new System.EventHandler(this.panTaskListTable_TaskSelectionChanged);
            // 
            // MainTaskListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panTaskListTable);
            this.Controls.Add(this.warningBox1);
            this.Controls.Add(this.barDevice);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainTaskListPanel";
            this.Size = new System.Drawing.Size(850, 268);
            this.Load += new System.EventHandler(this.MainTaskListPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar barDevice;
        private DevComponents.DotNetBar.ButtonItem btnTitle;
        private DevComponents.DotNetBar.LabelItem labTitle;
        private DevComponents.DotNetBar.ButtonItem btnEditTask;
        private DevComponents.DotNetBar.ButtonItem btnDeleteTask;
        private DevComponents.DotNetBar.Controls.WarningBox warningBox1;
        private WMDS.core.form.main.table.MainTaskListTablePanel panTaskListTable;
    }
}
