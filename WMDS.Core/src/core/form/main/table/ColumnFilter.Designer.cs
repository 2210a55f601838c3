namespace WMDS.core.form.main.table
{
    partial class ColumnFilter 
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.labColumnName = new DevComponents.DotNetBar.LabelX();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.labNote = new DevComponents.DotNetBar.LabelX();
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // labColumnName
            // 
            this.labColumnName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labColumnName.Location = new System.Drawing.Point(13, 52);
            this.labColumnName.Name = "labColumnName";
            this.labColumnName.Size = new System.Drawing.Size(265, 23);
            this.labColumnName.TabIndex = 0;
            this.labColumnName.Text = "Column Name";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(13, 82);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(237, 24);
            this.txtFilter.TabIndex = 1;
            // 
            // labNote
            // 
            this.labNote.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labNote.Location = new System.Drawing.Point(13, 117);
            this.labNote.Name = "labNote";
            this.labNote.Size = new System.Drawing.Size(265, 23);
            this.labNote.TabIndex = 5;
            this.labNote.Text = "Clear string to remove filter";
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei UI", 8.765218F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOK,
            this.btnCancel});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(316, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barDevice.TabIndex = 6;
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
            // ColumnFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 158);
            this.Controls.Add(this.barDevice);
            this.Controls.Add(this.labNote);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.labColumnName);
            this.Name = "ColumnFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ColumnFilter";
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevComponents.DotNetBar.LabelX labColumnName;
        private System.Windows.Forms.TextBox txtFilter;
        private DevComponents.DotNetBar.LabelX labNote;
        private DevComponents.DotNetBar.Bar barDevice;
        private DevComponents.DotNetBar.ButtonItem btnOK;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
    }
}
