namespace WMDS.core.form.main.table
{
    partial class MainTaskListTablePanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.bsTaskList = new System.Windows.Forms.BindingSource(this.components);
            this.colSelected = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.colTaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskStatusType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskDeviceCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTaskSchedule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaskList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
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
            this.colTaskName,
            this.colTaskContent,
            this.colTaskStatusType,
            this.colTaskDeviceCount,
            this.colTaskEnabled,
            this.colTaskSchedule,
            this.colTaskMessage});
            this.dataGridViewX1.DataSource = this.bsTaskList;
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
            this.dataGridViewX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            this.dataGridViewX1.Size = new System.Drawing.Size(1158, 377);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellDoubleClick);
            this.dataGridViewX1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewX1_ColumnHeaderMouseClick);
            this.dataGridViewX1.SelectionChanged += new System.EventHandler(this.dataGridViewX1_SelectionChanged);
            this.dataGridViewX1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.dataGridViewX1_MouseWheel);
            // 
            // bsTaskList
            // 
            this.bsTaskList.DataSource = typeof(WMDS.core.data.obj.task.Task);
            // 
            // colSelected
            // 
            this.colSelected.Checked = true;
            this.colSelected.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.colSelected.CheckValue = "N";
            this.colSelected.DataPropertyName = "UI_Selected";
            this.colSelected.FillWeight = 25F;
            this.colSelected.Frozen = true;
            this.colSelected.HeaderText = "";
            this.colSelected.MinimumWidth = 25;
            this.colSelected.Name = "colSelected";
            this.colSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSelected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colSelected.Width = 25;
            // 
            // colTaskName
            // 
            this.colTaskName.DataPropertyName = "TaskName";
            this.colTaskName.FillWeight = 250F;
            this.colTaskName.HeaderText = "Name";
            this.colTaskName.MinimumWidth = 50;
            this.colTaskName.Name = "colTaskName";
            this.colTaskName.ReadOnly = true;
            this.colTaskName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colTaskName.Width = 250;
            // 
            // colTaskContent
            // 
            this.colTaskContent.DataPropertyName = "TaskContent";
            this.colTaskContent.FillWeight = 300F;
            this.colTaskContent.HeaderText = "Task Content";
            this.colTaskContent.MinimumWidth = 50;
            this.colTaskContent.Name = "colTaskContent";
            this.colTaskContent.ReadOnly = true;
            this.colTaskContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colTaskContent.Width = 300;
            // 
            // colTaskStatusType
            // 
            this.colTaskStatusType.DataPropertyName = "TaskStatusTypeName";
            this.colTaskStatusType.FillWeight = 120F;
            this.colTaskStatusType.HeaderText = "Task Status";
            this.colTaskStatusType.MinimumWidth = 50;
            this.colTaskStatusType.Name = "colTaskStatusType";
            this.colTaskStatusType.ReadOnly = true;
            this.colTaskStatusType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colTaskStatusType.Width = 120;
            // 
            // colTaskDeviceCount
            // 
            this.colTaskDeviceCount.DataPropertyName = "TaskDeviceCount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTaskDeviceCount.DefaultCellStyle = dataGridViewCellStyle5;
            this.colTaskDeviceCount.FillWeight = 140F;
            this.colTaskDeviceCount.HeaderText = "Device Count";
            this.colTaskDeviceCount.MinimumWidth = 50;
            this.colTaskDeviceCount.Name = "colTaskDeviceCount";
            this.colTaskDeviceCount.ReadOnly = true;
            this.colTaskDeviceCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colTaskDeviceCount.Width = 140;
            // 
            // colTaskEnabled
            // 
            this.colTaskEnabled.DataPropertyName = "TaskEnabled";
            this.colTaskEnabled.FillWeight = 80F;
            this.colTaskEnabled.HeaderText = "Enabled";
            this.colTaskEnabled.MinimumWidth = 20;
            this.colTaskEnabled.Name = "colTaskEnabled";
            this.colTaskEnabled.ReadOnly = true;
            this.colTaskEnabled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colTaskEnabled.Visible = false;
            this.colTaskEnabled.Width = 80;
            // 
            // colTaskSchedule
            // 
            this.colTaskSchedule.DataPropertyName = "TaskSchedule";
            this.colTaskSchedule.FillWeight = 250F;
            this.colTaskSchedule.HeaderText = "Schedule";
            this.colTaskSchedule.MinimumWidth = 50;
            this.colTaskSchedule.Name = "colTaskSchedule";
            this.colTaskSchedule.ReadOnly = true;
            this.colTaskSchedule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colTaskSchedule.Visible = true;
            this.colTaskSchedule.Width = 250;
            // 
            // colTaskMessage
            // 
            this.colTaskMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTaskMessage.DataPropertyName = "TaskMessage";
            this.colTaskMessage.FillWeight = 300F;
            this.colTaskMessage.HeaderText = "Message";
            this.colTaskMessage.MinimumWidth = 50;
            this.colTaskMessage.Name = "colTaskMessage";
            this.colTaskMessage.ReadOnly = true;
            this.colTaskMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // MainTaskListTablePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewX1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainTaskListTablePanel";
            this.Size = new System.Drawing.Size(1158, 377);
            this.Load += new System.EventHandler(this.MainTaskListTablePanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaskList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.BindingSource bsTaskList;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskStatusType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskDeviceCount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTaskEnabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskSchedule;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskMessage;
    }
}
