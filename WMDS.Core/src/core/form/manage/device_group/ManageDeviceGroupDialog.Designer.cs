namespace WMDS.core.form.manage.device_group
{
	partial class ManageDeviceGroupDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timerInit;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator2;
		private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
		private DevComponents.DotNetBar.Bar barDevice;
		private DevComponents.DotNetBar.ButtonItem btnOK;
		private DevComponents.DotNetBar.ButtonItem btnCancel;
		private DevComponents.DotNetBar.ButtonItem btnAdd;
		private DevComponents.DotNetBar.ButtonItem btnEdit;
		private DevComponents.DotNetBar.ButtonItem btnDelete;
		private System.Windows.Forms.Panel panGroupInfo;
		private System.Windows.Forms.ComboBox cmbDeviceGroup;
		private DevComponents.DotNetBar.LabelX labDeviceGroup;
		private DevComponents.DotNetBar.Controls.TextBoxX txtDeviceGroupName;
		private DevComponents.DotNetBar.LabelX labDeviceGroupName;
		private WMDS.core.form.table.Device2ListSmallPanel panEditDeviceList;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDeviceGroupDialog));
			this.timerInit = new System.Windows.Forms.Timer(this.components);
			this.requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("Your error message here");
			this.requiredFieldValidator2 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("Your error message here");
			this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
			this.txtDeviceGroupName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.panEditDeviceList = new WMDS.core.form.table.Device2ListSmallPanel();
			this.barDevice = new DevComponents.DotNetBar.Bar();
			this.btnAdd = new DevComponents.DotNetBar.ButtonItem();
			this.btnEdit = new DevComponents.DotNetBar.ButtonItem();
			this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
			this.btnOK = new DevComponents.DotNetBar.ButtonItem();
			this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
			this.panGroupInfo = new System.Windows.Forms.Panel();
			this.cmbDeviceGroup = new System.Windows.Forms.ComboBox();
			this.labDeviceGroup = new DevComponents.DotNetBar.LabelX();
			this.labDeviceGroupName = new DevComponents.DotNetBar.LabelX();
			((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
			this.panGroupInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerInit
			// 
			this.timerInit.Tick += new System.EventHandler(this.timerInit_Tick);
			// 
			// requiredFieldValidator1
			// 
			this.requiredFieldValidator1.ErrorMessage = "Your error message here";
			this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			// 
			// requiredFieldValidator2
			// 
			this.requiredFieldValidator2.ErrorMessage = "Your error message here";
			this.requiredFieldValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.requiredFieldValidator2.IsEmptyStringValid = true;
			// 
			// highlighter1
			// 
			this.highlighter1.ContainerControl = this;
			this.highlighter1.LicenseKey = "YOUR-LICENSE-KEY";
			// 
			// txtDeviceGroupName
			// 
			this.txtDeviceGroupName.Border.Class = "TextBoxBorder";
			this.txtDeviceGroupName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.highlighter1.SetHighlightOnFocus(this.txtDeviceGroupName, true);
			this.txtDeviceGroupName.Location = new System.Drawing.Point(10, 78);
			this.txtDeviceGroupName.Name = "txtDeviceGroupName";
			this.txtDeviceGroupName.Size = new System.Drawing.Size(300, 23);
			this.txtDeviceGroupName.TabIndex = 3;
			this.txtDeviceGroupName.WatermarkEnabled = false;
			// 
			// panEditDeviceList
			// 
			this.panEditDeviceList.BackColor = System.Drawing.Color.White;
			this.panEditDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panEditDeviceList.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
			this.highlighter1.SetHighlightOnFocus(this.panEditDeviceList, true);
			this.panEditDeviceList.Location = new System.Drawing.Point(0, 144);
			this.panEditDeviceList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.panEditDeviceList.Name = "panEditDeviceList";
			this.panEditDeviceList.Size = new System.Drawing.Size(894, 368);
			this.panEditDeviceList.TabIndex = 32;
			// 
			// barDevice
			// 
			this.barDevice.AntiAlias = true;
			this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
			this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.btnAdd,
			this.btnEdit,
			this.btnDelete,
			this.btnOK,
			this.btnCancel});
			this.barDevice.Location = new System.Drawing.Point(0, 0);
			this.barDevice.Name = "barDevice";
			this.barDevice.Size = new System.Drawing.Size(894, 33);
			this.barDevice.Stretch = true;
			this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.barDevice.TabIndex = 30;
			this.barDevice.TabStop = false;
			this.barDevice.Text = "bar1";
			// 
			// btnAdd
			// 
			this.btnAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnAdd.Image = MidaNor.Properties.Resources.Button_Add24;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnEdit.Image = MidaNor.Properties.Resources.Button_Update24;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnDelete.Image = MidaNor.Properties.Resources.Button_Delete24;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.BeginGroup = true;
			this.btnOK.Image = MidaNor.Properties.Resources.Button_OK24;
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Image = MidaNor.Properties.Resources.Button_Cancel24;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panGroupInfo
			// 
			this.panGroupInfo.BackColor = System.Drawing.Color.White;
			this.panGroupInfo.Controls.Add(this.cmbDeviceGroup);
			this.panGroupInfo.Controls.Add(this.labDeviceGroup);
			this.panGroupInfo.Controls.Add(this.txtDeviceGroupName);
			this.panGroupInfo.Controls.Add(this.labDeviceGroupName);
			this.panGroupInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panGroupInfo.Location = new System.Drawing.Point(0, 33);
			this.panGroupInfo.Margin = new System.Windows.Forms.Padding(0);
			this.panGroupInfo.Name = "panGroupInfo";
			this.panGroupInfo.Size = new System.Drawing.Size(894, 111);
			this.panGroupInfo.TabIndex = 31;
			// 
			// cmbDeviceGroup
			// 
			this.cmbDeviceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeviceGroup.FormattingEnabled = true;
			this.cmbDeviceGroup.Location = new System.Drawing.Point(13, 28);
			this.cmbDeviceGroup.Name = "cmbDeviceGroup";
			this.cmbDeviceGroup.Size = new System.Drawing.Size(297, 23);
			this.cmbDeviceGroup.TabIndex = 11;
			this.cmbDeviceGroup.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceGroup_SelectedIndexChanged);
			// 
			// labDeviceGroup
			// 
			this.labDeviceGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labDeviceGroup.Location = new System.Drawing.Point(10, 3);
			this.labDeviceGroup.Name = "labDeviceGroup";
			this.labDeviceGroup.Size = new System.Drawing.Size(300, 23);
			this.labDeviceGroup.TabIndex = 4;
			this.labDeviceGroup.Text = "Device Group";
			// 
			// labDeviceGroupName
			// 
			this.labDeviceGroupName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labDeviceGroupName.Location = new System.Drawing.Point(10, 54);
			this.labDeviceGroupName.Name = "labDeviceGroupName";
			this.labDeviceGroupName.Size = new System.Drawing.Size(300, 23);
			this.labDeviceGroupName.TabIndex = 2;
			this.labDeviceGroupName.Text = "Device Group Name";
			// 
			// ManageDeviceGroupDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(894, 512);
			this.Controls.Add(this.panEditDeviceList);
			this.Controls.Add(this.panGroupInfo);
			this.Controls.Add(this.barDevice);
			this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimizeBox = false;
			this.Name = "ManageDeviceGroupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Device Group";
			this.Load += new System.EventHandler(this.DeviceGroupEditDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
			this.panGroupInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
