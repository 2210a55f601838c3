/*
 * Shows a dialog where the user picks a device group from a combo box and edits that group's
 * device entries in an embedded DeviceInfoManagerTable. On load it applies language texts,
 * subscribes to later language updates and fills the combo box. Setting the combo selection fires
 * SelectedIndexChanged, which loads the table for the chosen group; Reload reuses that same
 * handler. OK writes the table to the database before closing with DialogResult.OK, while Cancel
 * closes without saving. SelectedDeviceGroupUID must be set before the form loads to preselect a
 * group.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.form;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;

namespace WMDS.core.form.manage.device_info {
    public class DeviceInfoManagerDialog : System.Windows.Forms.Form {

        public DeviceInfoManagerDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// Returns at once in design mode, so the designer never reaches the language settings or
        /// the group DAO.
        /// </summary>
        private void EditDeviceInfoDialog_Load(object sender, EventArgs e) {
            if (ProgramCore._IsDesignMode) {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new EventHandler(language_SettingUpdated);
            // Calls the handler directly once so the current texts show now; the subscribed event
            // only covers later setting updates.
            language_SettingUpdated(language, null);
            this.Text = language.Features_EditDeviceAlias;
            // Runs after the texts are set, because filling the combo box selects an item and so
            // loads the table at once.
            this.cmbDeviceGroup_Init();
        }

        private void language_SettingUpdated(object sender, EventArgs e) {
            WMDSLanguage language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(labDeviceGroup, language.Features_DeviceGroup);
            FormStringHelper.SetUIText(btnReload, language.Button_Reload);
            FormStringHelper.SetUIText(btnClear, language.Button_Clear);
            FormStringHelper.SetUIText(btnOK, language.Button_OK);
            FormStringHelper.SetUIText(btnCancel, language.Button_Cancel);
        }

        private void btnReload_Click(object sender, EventArgs e) {
            // Reloads the table for the group that is selected now by calling the selection
            // handler directly with null event args.
            this.cmbDeviceGroup_SelectedIndexChanged(this.cmbDeviceGroup, null);
        }

        private void btnClear_Click(object sender, EventArgs e) {
            // Clears only the table on screen; the database changes only if OK is pressed
            // afterwards.
            panDeviceInfoManagerTable.Clear();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Saves first; if SaveToDB throws, the lines below never run and the dialog stays
            // open.
            panDeviceInfoManagerTable.SaveToDB();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Lists every group, system groups included, and picks the one whose UID equals
        /// SelectedDeviceGroupUID, else the first. With groups [A, B, C] and SelectedDeviceGroupUID
        /// equal to B's UID, selectedIndex becomes 1. If several groups match, the last match wins.
        /// With a null or empty list the combo stays empty, no item is selected and the table is
        /// not loaded.
        /// </summary>
        private void cmbDeviceGroup_Init() {
            cmbDeviceGroup.Items.Clear();
            int index = 0;
            int selectedIndex = 0;
            var deviceGroupList = DeviceGroupDAO.GetInstance().GetDeviceGroupWithSystemGroupList(true);
            if (deviceGroupList != null && deviceGroupList.Count > 0) {
                foreach (DeviceGroup deviceGroup in deviceGroupList) {
                    this.cmbDeviceGroup.Items.Add(deviceGroup);
                    if (string.IsNullOrEmpty(this.SelectedDeviceGroupUID) == false && deviceGroup.DeviceGroupUID == this.SelectedDeviceGroupUID) {
                        selectedIndex = index;
                    }
                    // Counts every added item, so selectedIndex always matches the item's position
                    // in the combo box.
                    index++;
                }
            }
            if (this.cmbDeviceGroup.Items.Count > 0) {
                this.cmbDeviceGroup.SelectedIndex = selectedIndex;
            }
        }

        private void cmbDeviceGroup_SelectedIndexChanged(object sender, EventArgs e) {
            DeviceGroup selectedDeviceGroup = null;
            if (this.cmbDeviceGroup.Items.Count > 0) {
                selectedDeviceGroup = (DeviceGroup)this.cmbDeviceGroup.SelectedItem;
            }
            // Receives null when the combo box is empty.
            panDeviceInfoManagerTable.LoadData(selectedDeviceGroup);
        }


        /// <summary>
        /// Read only in cmbDeviceGroup_Init during Load; a change made after the dialog has loaded
        /// has no effect on the selection.
        /// </summary>
        public string SelectedDeviceGroupUID { get; set; }

        /// <summary>
        /// Reports the current combo selection, not SelectedDeviceGroupUID; returns null when the
        /// list is empty or nothing is selected.
        /// </summary>
        public string GetSelectedDeviceGroupUID() {
            if (this.cmbDeviceGroup.Items.Count <= 0) {
                return null;
            }
            DeviceGroup deviceGroup = (DeviceGroup)this.cmbDeviceGroup.SelectedItem;
            if (deviceGroup != null) {
                return deviceGroup.DeviceGroupUID;
            }
            return null;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnReload = new DevComponents.DotNetBar.ButtonItem();
            this.btnClear = new DevComponents.DotNetBar.ButtonItem();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.panGroupInfo = new System.Windows.Forms.Panel();
            this.cmbDeviceGroup = new System.Windows.Forms.ComboBox();
            this.labDeviceGroup = new DevComponents.DotNetBar.LabelX();
            this.panDeviceInfoManagerTable = new WMDS.core.form.manage.device_info.DeviceInfoManagerTable();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            this.panGroupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnReload,
            this.btnClear,
            this.btnOK,
            this.btnCancel});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(1036, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barDevice.TabIndex = 37;
            this.barDevice.TabStop = false;
            this.barDevice.Text = "bar1";
            // 
            // btnReload
            // 
            this.btnReload.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReload.Image = global::MidaNor.Properties.Resources.Button_Resume24;
            this.btnReload.Name = "btnReload";
            this.btnReload.Text = "Reload";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnClear
            // 
            this.btnClear.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnClear.Image = global::MidaNor.Properties.Resources.Button_Clear24;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
            // panGroupInfo
            // 
            this.panGroupInfo.BackColor = System.Drawing.Color.White;
            this.panGroupInfo.Controls.Add(this.cmbDeviceGroup);
            this.panGroupInfo.Controls.Add(this.labDeviceGroup);
            this.panGroupInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panGroupInfo.Location = new System.Drawing.Point(0, 33);
            this.panGroupInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panGroupInfo.Name = "panGroupInfo";
            this.panGroupInfo.Size = new System.Drawing.Size(1036, 64);
            this.panGroupInfo.TabIndex = 39;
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
            // 
            // 
            // 
            this.labDeviceGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDeviceGroup.Location = new System.Drawing.Point(10, 3);
            this.labDeviceGroup.Name = "labDeviceGroup";
            this.labDeviceGroup.Size = new System.Drawing.Size(300, 23);
            this.labDeviceGroup.TabIndex = 4;
            this.labDeviceGroup.Text = "Device Group";
            // 
            // panDeviceInfoManagerTable
            // 
            this.panDeviceInfoManagerTable.BackColor = System.Drawing.Color.White;
            this.panDeviceInfoManagerTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDeviceInfoManagerTable.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panDeviceInfoManagerTable.Location = new System.Drawing.Point(0, 97);
            this.panDeviceInfoManagerTable.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.panDeviceInfoManagerTable.Name = "panDeviceInfoManagerTable";
            this.panDeviceInfoManagerTable.Size = new System.Drawing.Size(1036, 355);
            this.panDeviceInfoManagerTable.TabIndex = 40;
            // 
            // DeviceInfoManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 452);
            this.Controls.Add(this.panDeviceInfoManagerTable);
            this.Controls.Add(this.panGroupInfo);
            this.Controls.Add(this.barDevice);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "DeviceInfoManagerDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Device Name";
            this.Load += new System.EventHandler(this.EditDeviceInfoDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.panGroupInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar barDevice;
        private DevComponents.DotNetBar.ButtonItem btnReload;
        private DevComponents.DotNetBar.ButtonItem btnOK;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
        private DevComponents.DotNetBar.ButtonItem btnClear;
        private System.Windows.Forms.Panel panGroupInfo;
        private System.Windows.Forms.ComboBox cmbDeviceGroup;
        private DevComponents.DotNetBar.LabelX labDeviceGroup;
        private DeviceInfoManagerTable panDeviceInfoManagerTable;
    }
}
