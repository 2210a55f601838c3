namespace WMDS.core.form.main.list
{
    partial class MainProjectContentListPanel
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
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.panProjectList = new DevComponents.DotNetBar.ItemPanel();
            this.fileSystemWatcherMDS = new System.IO.FileSystemWatcher();
            this.fileSystemWatcherADC = new System.IO.FileSystemWatcher();
            this.timerFileSystemUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherMDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherADC)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Checked = true;
            this.buttonItem1.Image = global::MidaNor.Properties.Resources.MDS_Selected32;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // panProjectList
            // 
            this.panProjectList.AutoScroll = true;
            this.panProjectList.BackgroundStyle.Class = "ItemPanel";
            this.panProjectList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panProjectList.ContainerControlProcessDialogKey = true;
            this.panProjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panProjectList.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
            this.panProjectList.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panProjectList.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.panProjectList.Location = new System.Drawing.Point(0, 0);
            this.panProjectList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panProjectList.Name = "panProjectList";
            this.panProjectList.Size = new System.Drawing.Size(517, 350);
            this.panProjectList.TabIndex = 1;
            // 
            // fileSystemWatcherMDS
            // 
            this.fileSystemWatcherMDS.EnableRaisingEvents = true;
            this.fileSystemWatcherMDS.SynchronizingObject = this;
            this.fileSystemWatcherMDS.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher_Renamed);
            this.fileSystemWatcherMDS.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcherMDS.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcherMDS.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            // 
            // fileSystemWatcherADC
            // 
            this.fileSystemWatcherADC.EnableRaisingEvents = true;
            this.fileSystemWatcherADC.SynchronizingObject = this;
            this.fileSystemWatcherADC.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher_Renamed);
            this.fileSystemWatcherADC.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcherADC.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcherADC.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            // 
            // timerFileSystemUpdate
            // 
            this.timerFileSystemUpdate.Interval = 2000;
            this.timerFileSystemUpdate.Tick += new System.EventHandler(this.timerFileSystemUpdate_Tick);
            // 
            // MainProjectContentListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panProjectList);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainProjectContentListPanel";
            this.Size = new System.Drawing.Size(517, 350);
            this.Load += new System.EventHandler(this.MainProjectContentListPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherMDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherADC)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ItemPanel panProjectList;
        private System.IO.FileSystemWatcher fileSystemWatcherMDS;
        private System.IO.FileSystemWatcher fileSystemWatcherADC;
        private System.Windows.Forms.Timer timerFileSystemUpdate;
    }
}
