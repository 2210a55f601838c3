namespace WMDS.core.form.option_security {
    partial class OptionSecurityPanel {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            advTree1 = new DevComponents.AdvTree.AdvTree();
            nodeAlwaysAskForPassword = new DevComponents.AdvTree.Node();
            nodePasswordProtectedFeatures = new DevComponents.AdvTree.Node();
            nodeSyncProject = new DevComponents.AdvTree.Node();
            nodeDeploy = new DevComponents.AdvTree.Node();
            nodeTask = new DevComponents.AdvTree.Node();
            nodeAddTask = new DevComponents.AdvTree.Node();
            nodeEditTask = new DevComponents.AdvTree.Node();
            nodeDeleteTask = new DevComponents.AdvTree.Node();
            nodeOpenWMDSBarcode = new DevComponents.AdvTree.Node();
            nodeOpenPDF = new DevComponents.AdvTree.Node();
            nodeInstallWMDSAgent = new DevComponents.AdvTree.Node();
            nodePreferences = new DevComponents.AdvTree.Node();
            nodePreferences2 = new DevComponents.AdvTree.Node();
            nodeSecurity = new DevComponents.AdvTree.Node();
            nodeRegistration = new DevComponents.AdvTree.Node();
            nodeDevice = new DevComponents.AdvTree.Node();
            nodeRemoveSelectedDevice = new DevComponents.AdvTree.Node();
            nodeDeviceGroup = new DevComponents.AdvTree.Node();
            nodeAddDeviceGroup = new DevComponents.AdvTree.Node();
            nodeEditDeviceGroup = new DevComponents.AdvTree.Node();
            nodeDeleteDeviceGroup = new DevComponents.AdvTree.Node();
            nodeLog = new DevComponents.AdvTree.Node();
            nodeOpenLog = new DevComponents.AdvTree.Node();
            nodeOpenLogFolder = new DevComponents.AdvTree.Node();
            nodeManage = new DevComponents.AdvTree.Node();
            nodeManageDeviceGroup = new DevComponents.AdvTree.Node();
            nodeManageDevice = new DevComponents.AdvTree.Node();
            nodeFindMyDevice = new DevComponents.AdvTree.Node();
            nodeRebootDevice = new DevComponents.AdvTree.Node();
            nodeRemoteDesktop = new DevComponents.AdvTree.Node();
            nodeSystemExit = new DevComponents.AdvTree.Node();
            nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            txtConfirmPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEnterPasswor = new DevComponents.DotNetBar.Controls.TextBoxX();
            labConfirmPassword = new DevComponents.DotNetBar.LabelX();
            labEnterPassword = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(advTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // highlighter1
            // 
            highlighter1.ContainerControl = this;
            highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.advTree1.BackColor = System.Drawing.SystemColors.Window;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree1.DoubleClickTogglesNode = false;
            this.advTree1.DragDropEnabled = false;
            this.advTree1.DragDropNodeCopyEnabled = false;
            this.advTree1.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highlighter1.SetHighlightOnFocus(this.advTree1, true);
            this.advTree1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree1.Location = new System.Drawing.Point(6, 112);
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeAlwaysAskForPassword,
            this.nodePasswordProtectedFeatures});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.PathSeparator = ";";
            this.advTree1.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
            this.advTree1.Size = new System.Drawing.Size(326, 253);
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.TabIndex = 2;
            this.advTree1.TouchEnabled = false;
            this.advTree1.BeforeCollapse += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.advTree1_BeforeCollapse);
            // 
            // nodeAlwaysAskForPassword
            // 
            this.nodeAlwaysAskForPassword.CheckBoxVisible = true;
            this.nodeAlwaysAskForPassword.Name = "nodeAlwaysAskForPassword";
            this.nodeAlwaysAskForPassword.Text = "Always Ask For Password";
            // 
            // nodePasswordProtectedFeatures
            // 
            this.nodePasswordProtectedFeatures.CheckBoxVisible = true;
            this.nodePasswordProtectedFeatures.Expanded = true;
            this.nodePasswordProtectedFeatures.Name = "nodePasswordProtectedFeatures";
            this.nodePasswordProtectedFeatures.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeSyncProject,
            this.nodeDeploy,
            this.nodeTask,
            this.nodeOpenWMDSBarcode,
            this.nodeInstallWMDSAgent,
            this.nodePreferences,
            this.nodeDevice,
            this.nodeLog,
            this.nodeManage,
            this.nodeSystemExit});
            this.nodePasswordProtectedFeatures.Text = "Password-protected features";
            this.nodePasswordProtectedFeatures.NodeClick += new System.EventHandler(this.nodePasswordProtectedFeatures_NodeClick);
            // 
            // nodeSyncProject
            // 
            this.nodeSyncProject.CheckBoxVisible = true;
            this.nodeSyncProject.Expanded = true;
            this.nodeSyncProject.Name = "nodeSyncProject";
            this.nodeSyncProject.Text = "Sync Project";
            this.nodeSyncProject.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeDeploy
            // 
            this.nodeDeploy.CheckBoxVisible = true;
            this.nodeDeploy.Expanded = true;
            this.nodeDeploy.Name = "nodeDeploy";
            this.nodeDeploy.Text = "Deploy";
            this.nodeDeploy.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeTask
            // 
            this.nodeTask.Expanded = true;
            this.nodeTask.Name = "nodeTask";
            this.nodeTask.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeAddTask,
            this.nodeEditTask,
            this.nodeDeleteTask});
            this.nodeTask.Text = "Task";
            // 
            // nodeAddTask
            // 
            this.nodeAddTask.CheckBoxVisible = true;
            this.nodeAddTask.Expanded = true;
            this.nodeAddTask.Name = "nodeAddTask";
            this.nodeAddTask.Text = "Add task";
            this.nodeAddTask.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeEditTask
            // 
            this.nodeEditTask.CheckBoxVisible = true;
            this.nodeEditTask.Expanded = true;
            this.nodeEditTask.Name = "nodeEditTask";
            this.nodeEditTask.Text = "Edit task";
            this.nodeEditTask.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeDeleteTask
            // 
            this.nodeDeleteTask.CheckBoxVisible = true;
            this.nodeDeleteTask.Expanded = true;
            this.nodeDeleteTask.Name = "nodeDeleteTask";
            this.nodeDeleteTask.Text = "Delete task";
            this.nodeDeleteTask.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeOpenWMDSBarcode
            // 
            this.nodeOpenWMDSBarcode.Expanded = true;
            this.nodeOpenWMDSBarcode.Name = "nodeOpenWMDSBarcode";
            this.nodeOpenWMDSBarcode.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeOpenPDF});
            this.nodeOpenWMDSBarcode.Text = "Open WMDS Barcode";
            // 
            // nodeOpenPDF
            // 
            this.nodeOpenPDF.CheckBoxVisible = true;
            this.nodeOpenPDF.Expanded = true;
            this.nodeOpenPDF.Name = "nodeOpenPDF";
            this.nodeOpenPDF.Text = "Open PDF";
            this.nodeOpenPDF.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeInstallWMDSAgent
            // 
            this.nodeInstallWMDSAgent.CheckBoxVisible = true;
            this.nodeInstallWMDSAgent.Expanded = true;
            this.nodeInstallWMDSAgent.Name = "nodeInstallWMDSAgent";
            this.nodeInstallWMDSAgent.Text = "Install WMDS-Agent";
            this.nodeInstallWMDSAgent.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodePreferences
            // 
            this.nodePreferences.Expanded = true;
            this.nodePreferences.Name = "nodePreferences";
            this.nodePreferences.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodePreferences2,
            this.nodeSecurity,
            this.nodeRegistration});
            this.nodePreferences.Text = "Preferences";
            // 
            // nodePreferences2
            // 
            this.nodePreferences2.CheckBoxVisible = true;
            this.nodePreferences2.Expanded = true;
            this.nodePreferences2.Name = "nodePreferences2";
            this.nodePreferences2.Text = "Preferences";
            this.nodePreferences2.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeSecurity
            // 
            this.nodeSecurity.CheckBoxVisible = true;
            this.nodeSecurity.Expanded = true;
            this.nodeSecurity.Name = "nodeSecurity";
            this.nodeSecurity.Text = "Security";
            this.nodeSecurity.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeRegistration
            // 
            this.nodeRegistration.CheckBoxVisible = true;
            this.nodeRegistration.Expanded = true;
            this.nodeRegistration.Name = "nodeRegistration";
            this.nodeRegistration.Text = "Registration";
            this.nodeRegistration.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeDevice
            // 
            this.nodeDevice.Expanded = true;
            this.nodeDevice.Name = "nodeDevice";
            this.nodeDevice.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeRemoveSelectedDevice,
            this.nodeDeviceGroup});
            this.nodeDevice.Text = "Device";
            // 
            // nodeRemoveSelectedDevice
            // 
            this.nodeRemoveSelectedDevice.CheckBoxVisible = true;
            this.nodeRemoveSelectedDevice.Expanded = true;
            this.nodeRemoveSelectedDevice.Name = "nodeRemoveSelectedDevice";
            this.nodeRemoveSelectedDevice.Text = "Remove selected device(s)";
            this.nodeRemoveSelectedDevice.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeDeviceGroup
            // 
            this.nodeDeviceGroup.Expanded = true;
            this.nodeDeviceGroup.Name = "nodeDeviceGroup";
            this.nodeDeviceGroup.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeAddDeviceGroup,
            this.nodeEditDeviceGroup,
            this.nodeDeleteDeviceGroup});
            this.nodeDeviceGroup.Text = "Device group";
            // 
            // nodeAddDeviceGroup
            // 
            this.nodeAddDeviceGroup.CheckBoxVisible = true;
            this.nodeAddDeviceGroup.Expanded = true;
            this.nodeAddDeviceGroup.Name = "nodeAddDeviceGroup";
            this.nodeAddDeviceGroup.Text = "Add device group";
            this.nodeAddDeviceGroup.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeEditDeviceGroup
            // 
            this.nodeEditDeviceGroup.CheckBoxVisible = true;
            this.nodeEditDeviceGroup.Expanded = true;
            this.nodeEditDeviceGroup.Name = "nodeEditDeviceGroup";
            this.nodeEditDeviceGroup.Text = "Edit device group";
            this.nodeEditDeviceGroup.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeDeleteDeviceGroup
            // 
            this.nodeDeleteDeviceGroup.CheckBoxVisible = true;
            this.nodeDeleteDeviceGroup.Expanded = true;
            this.nodeDeleteDeviceGroup.Name = "nodeDeleteDeviceGroup";
            this.nodeDeleteDeviceGroup.Text = "Delete device group";
            this.nodeDeleteDeviceGroup.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeLog
            // 
            this.nodeLog.Expanded = true;
            this.nodeLog.Name = "nodeLog";
            this.nodeLog.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeOpenLog,
            this.nodeOpenLogFolder});
            this.nodeLog.Text = "Log";
            // 
            // nodeOpenLog
            // 
            this.nodeOpenLog.CheckBoxVisible = true;
            this.nodeOpenLog.Expanded = true;
            this.nodeOpenLog.Name = "nodeOpenLog";
            this.nodeOpenLog.Text = "Open Log";
            this.nodeOpenLog.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeOpenLogFolder
            // 
            this.nodeOpenLogFolder.CheckBoxVisible = true;
            this.nodeOpenLogFolder.Expanded = true;
            this.nodeOpenLogFolder.Name = "nodeOpenLogFolder";
            this.nodeOpenLogFolder.Text = "Open Log Folder";
            this.nodeOpenLogFolder.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeManage
            // 
            this.nodeManage.Expanded = true;
            this.nodeManage.Name = "nodeManage";
            this.nodeManage.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeManageDeviceGroup,
            this.nodeManageDevice,
            this.nodeFindMyDevice,
            this.nodeRebootDevice,
            this.nodeRemoteDesktop});
            this.nodeManage.Text = "Manage";
            // 
            // nodeManageDeviceGroup
            // 
            this.nodeManageDeviceGroup.CheckBoxVisible = true;
            this.nodeManageDeviceGroup.Expanded = true;
            this.nodeManageDeviceGroup.Name = "nodeManageDeviceGroup";
            this.nodeManageDeviceGroup.Text = "Manage Device Group";
            // 
            // nodeManageDevice
            // 
            this.nodeManageDevice.CheckBoxVisible = true;
            this.nodeManageDevice.Expanded = true;
            this.nodeManageDevice.Name = "nodeManageDevice";
            this.nodeManageDevice.Text = "Manage Device";
            // 
            // nodeFindMyDevice
            // 
            this.nodeFindMyDevice.CheckBoxVisible = true;
            this.nodeFindMyDevice.Expanded = true;
            this.nodeFindMyDevice.Name = "nodeFindMyDevice";
            this.nodeFindMyDevice.Text = "Find My Device";
            // 
            // nodeRebootDevice
            // 
            this.nodeRebootDevice.CheckBoxVisible = true;
            this.nodeRebootDevice.Expanded = true;
            this.nodeRebootDevice.Name = "nodeRebootDevice";
            this.nodeRebootDevice.Text = "Reboot Device";
            // 
            // nodeRemoteDesktop
            // 
            this.nodeRemoteDesktop.CheckBoxVisible = true;
            this.nodeRemoteDesktop.Expanded = true;
            this.nodeRemoteDesktop.Name = "nodeRemoteDesktop";
            this.nodeRemoteDesktop.Text = "Remote Desktop";
            this.nodeRemoteDesktop.Visible = false;
            // 
            // nodeSystemExit
            // 
            this.nodeSystemExit.CheckBoxVisible = true;
            this.nodeSystemExit.Expanded = true;
            this.nodeSystemExit.Name = "nodeSystemExit";
            this.nodeSystemExit.Text = "Exit";
            this.nodeSystemExit.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Border.Class = "TextBoxBorder";
            this.txtConfirmPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.highlighter1.SetHighlightOnFocus(this.txtConfirmPassword, true);
            this.txtConfirmPassword.Location = new System.Drawing.Point(6, 79);
            this.txtConfirmPassword.MaxLength = 32;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(328, 23);
            this.txtConfirmPassword.TabIndex = 1;
            this.txtConfirmPassword.TextChanged += new System.EventHandler(this.txtConfirmPassword_TextChanged);
            // 
            // txtEnterPasswor
            // 
            this.txtEnterPasswor.Border.Class = "TextBoxBorder";
            this.txtEnterPasswor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEnterPasswor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.highlighter1.SetHighlightOnFocus(this.txtEnterPasswor, true);
            this.txtEnterPasswor.Location = new System.Drawing.Point(6, 29);
            this.txtEnterPasswor.MaxLength = 32;
            this.txtEnterPasswor.Name = "txtEnterPasswor";
            this.txtEnterPasswor.Size = new System.Drawing.Size(328, 23);
            this.txtEnterPasswor.TabIndex = 0;
            this.txtEnterPasswor.TextChanged += new System.EventHandler(this.txtEnterPasswor_TextChanged);
            // 
            // labConfirmPassword
            // 
            this.labConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labConfirmPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labConfirmPassword.Location = new System.Drawing.Point(6, 56);
            this.labConfirmPassword.Name = "labConfirmPassword";
            this.labConfirmPassword.Size = new System.Drawing.Size(328, 23);
            this.labConfirmPassword.TabIndex = 10;
            this.labConfirmPassword.Text = "Confirm password";
            // 
            // labEnterPassword
            // 
            this.labEnterPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labEnterPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labEnterPassword.Location = new System.Drawing.Point(6, 5);
            this.labEnterPassword.Name = "labEnterPassword";
            this.labEnterPassword.Size = new System.Drawing.Size(328, 23);
            this.labEnterPassword.TabIndex = 7;
            this.labEnterPassword.Text = "Enter password (maximum 32 characters)";
            // 
            // OptionSecurityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.labConfirmPassword);
            this.Controls.Add(this.txtEnterPasswor);
            this.Controls.Add(this.labEnterPassword);
            this.Controls.Add(this.advTree1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OptionSecurityPanel";
            this.Size = new System.Drawing.Size(343, 374);
            this.Load += new System.EventHandler(this.OptionSecurityPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(advTree1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.Node nodeAlwaysAskForPassword;
        private DevComponents.AdvTree.Node nodePasswordProtectedFeatures;
        private DevComponents.AdvTree.Node nodeDeploy;
        private DevComponents.AdvTree.Node nodeTask;
        private DevComponents.AdvTree.Node nodeAddTask;
        private DevComponents.AdvTree.Node nodeEditTask;
        private DevComponents.AdvTree.Node nodeDeleteTask;
        private DevComponents.AdvTree.Node nodeOpenWMDSBarcode;
        private DevComponents.AdvTree.Node nodeOpenPDF;
        private DevComponents.AdvTree.Node nodeInstallWMDSAgent;
        private DevComponents.AdvTree.Node nodePreferences;
        private DevComponents.AdvTree.Node nodePreferences2;
        private DevComponents.AdvTree.Node nodeSecurity;
        private DevComponents.AdvTree.Node nodeRegistration;
        private DevComponents.AdvTree.Node nodeDevice;
        private DevComponents.AdvTree.Node nodeRemoveSelectedDevice;
        private DevComponents.AdvTree.Node nodeDeviceGroup;
        private DevComponents.AdvTree.Node nodeAddDeviceGroup;
        private DevComponents.AdvTree.Node nodeEditDeviceGroup;
        private DevComponents.AdvTree.Node nodeDeleteDeviceGroup;
        private DevComponents.AdvTree.Node nodeSystemExit;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConfirmPassword;
        private DevComponents.DotNetBar.LabelX labConfirmPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEnterPasswor;
        private DevComponents.DotNetBar.LabelX labEnterPassword;
        private DevComponents.AdvTree.Node nodeSyncProject;
        private DevComponents.AdvTree.Node nodeLog;
        private DevComponents.AdvTree.Node nodeOpenLog;
        private DevComponents.AdvTree.Node nodeOpenLogFolder;
        private DevComponents.AdvTree.Node nodeManage;
        private DevComponents.AdvTree.Node nodeManageDeviceGroup;
        private DevComponents.AdvTree.Node nodeManageDevice;
        private DevComponents.AdvTree.Node nodeFindMyDevice;
        private DevComponents.AdvTree.Node nodeRebootDevice;
        private DevComponents.AdvTree.Node nodeRemoteDesktop;
    }
}
