/*
 * Lets the user set a password, confirm it, and choose which features it protects, using a
 * checkbox tree, then writes those choices into the shared security setting instance. On load the
 * panel applies the current language, copies the stored setting into the text boxes and tree
 * nodes, and enables or disables the tree depending on whether a password is present. Leaf clicks
 * recompute the root node's three-state check from its descendants, and a click on the root pushes
 * its state down to them. OnOK validates the two password boxes and copies every control's state
 * back into the setting.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;
using DorriLor.commons.help.file.setting;

namespace WMDS.core.form.option_security {
    public partial class OptionSecurityPanel : UserControl {
        public DevComponents.DotNetBar.SuperTabItem TabItem { get; set; }

        public OptionSecurityPanel() {
            this.InitializeComponent();
        }

        private void OptionSecurityPanel_Load(object sender, EventArgs e) {
            // In design mode the language and setting singletons are not touched, so the designer
            // can render the control.
            if (ProgramCore._IsDesignMode) {
                return;
            }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            // The handler is subscribed for later language changes and also called once right
            // away, so the texts are correct before the first change event. The handler casts its
            // sender, so the language object must be passed as sender here.
            language.SettingUpdated += this.language_SettingUpdated;
            this.language_SettingUpdated(language, null);

            this.BackColor = System.Drawing.Color.White;
            // Settings load before CheckEnterPassword runs, so the enabled state reflects the
            // stored password: an empty stored password leaves the confirm box and the whole tree
            // disabled.
            this.LoadSettingSecurity();
            this.CheckEnterPassword();
        }

        /// <summary>
        /// Sets the label and node captions from the language object given as sender. Both
        /// preference nodes get the same caption, and the device-management node uses the
        /// edit-alias text.
        /// </summary>
        private void language_SettingUpdated(object sender, EventArgs e) {
            WMDSLanguage language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(this.labEnterPassword, language.SecurityMessage_EnterPassword);
            FormStringHelper.SetUIText(this.labConfirmPassword, language.SecurityMessage_ConfirmPassword);

            FormStringHelper.SetUIText(this.nodeAlwaysAskForPassword, language.SecurityMessage_AlwaysAskForPassword);
            FormStringHelper.SetUIText(this.nodePasswordProtectedFeatures, language.SecurityMessage_PasswordProtectedFeatures);

            FormStringHelper.SetUIText(this.nodeSyncProject, language.Features_SynchronizeProjects);
            FormStringHelper.SetUIText(this.nodeDeploy, language.Features_Deploy);
            FormStringHelper.SetUIText(this.nodeTask, language.Features_Task);
            FormStringHelper.SetUIText(this.nodeAddTask, language.Features_AddTask);
            FormStringHelper.SetUIText(this.nodeEditTask, language.Features_EditTask);
            FormStringHelper.SetUIText(this.nodeDeleteTask, language.Features_DeleteTask);
            FormStringHelper.SetUIText(this.nodeOpenWMDSBarcode, language.Features_OpenWMDSBarcode);
            FormStringHelper.SetUIText(this.nodeOpenPDF, language.Features_OpenPDF);
            FormStringHelper.SetUIText(this.nodeInstallWMDSAgent, language.Features_InstallWMDSAgent);

            FormStringHelper.SetUIText(this.nodePreferences, language.Features_Preferences);
            FormStringHelper.SetUIText(this.nodePreferences2, language.Features_Preferences);
            FormStringHelper.SetUIText(this.nodeRegistration, language.Features_Registration);
            FormStringHelper.SetUIText(this.nodeSecurity, language.Features_Security);

            FormStringHelper.SetUIText(this.nodeRemoveSelectedDevice, language.Features_RemoveSelectedDevice);
            FormStringHelper.SetUIText(this.nodeDeviceGroup, language.Features_DeviceGroup);
            FormStringHelper.SetUIText(this.nodeAddDeviceGroup, language.Features_AddDeviceGroup);
            FormStringHelper.SetUIText(this.nodeEditDeviceGroup, language.Features_EditDeviceGroup);
            FormStringHelper.SetUIText(this.nodeDeleteDeviceGroup, language.Features_DeleteDeviceGroup);

            FormStringHelper.SetUIText(this.nodeLog, language.Log_Title);
            FormStringHelper.SetUIText(this.nodeOpenLog, language.Features_OpenLog);
            FormStringHelper.SetUIText(this.nodeOpenLogFolder, language.Features_OpenLogFolder);

            FormStringHelper.SetUIText(this.nodeManage, language.DeviceGroup_Manage);
            FormStringHelper.SetUIText(this.nodeManageDeviceGroup, language.DeviceGroup_ManageDeviceGroup);
            FormStringHelper.SetUIText(this.nodeManageDevice, language.Features_EditDeviceAlias);
            FormStringHelper.SetUIText(this.nodeFindMyDevice, language.Features_FindMyDevice);
            FormStringHelper.SetUIText(this.nodeRebootDevice, language.Features_RebootDevice);
            FormStringHelper.SetUIText(this.nodeRemoteDesktop, language.Features_RemoteDesktop);
            FormStringHelper.SetUIText(this.nodeSystemExit, language.Features_SystemExit);
        }

        private void txtEnterPasswor_TextChanged(object sender, EventArgs e) {
            this.CheckEnterPassword();
        }

        private void txtConfirmPassword_TextChanged(object sender, EventArgs e) {
            // Removes the red highlight OnOK puts on the confirm box, so it clears as soon as the
            // user edits that box.
            this.ClearHighlightColor();
        }

        private void advTree1_BeforeCollapse(object sender, AdvTreeNodeCancelEventArgs e) {
            // Cancelling every collapse keeps the whole tree expanded, so every feature checkbox
            // stays visible.
            e.Cancel = true;
        }

        private void LoadSettingSecurity() {
            WMDSSecuritySetting setting = AbstractXMLSetting<WMDSSecuritySetting>.GetInstance();

            // Both boxes get the stored password, so reopening and pressing OK passes the match
            // check without retyping.
            this.txtEnterPasswor.Text = setting.Security_Password;
            this.txtConfirmPassword.Text = setting.Security_Password;

            this.nodeAlwaysAskForPassword.Checked = setting.Security_AlwaysAskForPassword;

            this.nodeSyncProject.Checked = setting.Security_SyncProject;
            this.nodeDeploy.Checked = setting.Security_Deploy;
            this.nodeAddTask.Checked = setting.Security_AddTask;
            this.nodeEditTask.Checked = setting.Security_EditTask;
            this.nodeDeleteTask.Checked = setting.Security_DeleteTask;
            this.nodeOpenWMDSBarcode.Checked = setting.Security_OpenWMDSBarcode;
            this.nodeOpenPDF.Checked = setting.Security_OpenPDF;
            this.nodeInstallWMDSAgent.Checked = setting.Security_InstallWMDSAgent;

            this.nodePreferences2.Checked = setting.Security_Preferences;
            this.nodeSecurity.Checked = setting.Security_Preferences_Security;
            // When the product check is true the registration node is hidden and its checked state
            // is not loaded from the setting. OnOK still reads and stores that node's Checked
            // value either way.
            if (WMDSProductFactory.IsValderiaProduct()) {
                this.nodeRegistration.Visible = false;
            } else {
                this.nodeRegistration.Visible = true;
                this.nodeRegistration.Checked = setting.Security_Preferences_Registration;
            }

            this.nodeRemoveSelectedDevice.Checked = setting.Security_RemoveSelectedDevice;
            this.nodeAddDeviceGroup.Checked = setting.Security_AddDeviceGroup;
            this.nodeEditDeviceGroup.Checked = setting.Security_EditDeviceGroup;
            this.nodeDeleteDeviceGroup.Checked = setting.Security_DeleteDeviceGroup;

            this.nodeOpenLog.Checked = setting.Security_OpenLog;
            this.nodeOpenLogFolder.Checked = setting.Security_OpenLogFolder;

            this.nodeManageDeviceGroup.Checked = setting.Security_ManageDeviceGroup;
            this.nodeManageDevice.Checked = setting.Security_ManageDevice;
            this.nodeFindMyDevice.Checked = setting.Security_FindMyDevice;
            this.nodeRebootDevice.Checked = setting.Security_RebootDevice;
            this.nodeRemoteDesktop.Checked = setting.Security_RemoteDesktop;

            this.nodeSystemExit.Checked = setting.Security_SystemExit;

            // Setting Checked on the leaves does not update the root, so its Checked, Unchecked or
            // Indeterminate state is computed here from the loaded leaves.
            this.SetNodeCheckState(this.nodePasswordProtectedFeatures);
        }

        /// <summary>
        /// Returns false and saves nothing when a non-empty password has an empty or different
        /// confirmation. An empty password skips both checks and is stored as is. The comparison is
        /// ordinal and case-sensitive, so "Abc" and "abc" do not match.
        /// </summary>
        public Boolean OnOK() {
            String password = this.txtEnterPasswor.Text;
            if (!string.IsNullOrEmpty(password)) {
                String confirmPassword = this.txtConfirmPassword.Text;
                if (string.IsNullOrEmpty(confirmPassword)) {
                    this.highlighter1.SetHighlightColor(this.txtConfirmPassword, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                    return false;
                }
                if (!password.Equals(confirmPassword)) {
                    this.highlighter1.SetHighlightColor(this.txtConfirmPassword, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                    return false;
                }
            }
            // Reached only on success. It clears any red highlight left by an earlier failed
            // attempt.
            this.highlighter1.SetHighlightColor(this.txtConfirmPassword, DevComponents.DotNetBar.Validator.eHighlightColor.None);

            // Writes go to the shared setting instance that LoadSettingSecurity read from. This
            // method does not persist that instance itself.
            WMDSSecuritySetting setting = AbstractXMLSetting<WMDSSecuritySetting>.GetInstance();
            setting.Security_Password = password;

            setting.Security_AlwaysAskForPassword = this.nodeAlwaysAskForPassword.Checked;

            setting.Security_SyncProject = this.nodeSyncProject.Checked;
            setting.Security_Deploy = this.nodeDeploy.Checked;
            setting.Security_AddTask = this.nodeAddTask.Checked;
            setting.Security_EditTask = this.nodeEditTask.Checked;
            setting.Security_DeleteTask = this.nodeDeleteTask.Checked;
            setting.Security_OpenWMDSBarcode = this.nodeOpenWMDSBarcode.Checked;
            setting.Security_OpenPDF = this.nodeOpenPDF.Checked;
            setting.Security_InstallWMDSAgent = this.nodeInstallWMDSAgent.Checked;

            setting.Security_Preferences = this.nodePreferences2.Checked;
            setting.Security_Preferences_Registration = this.nodeRegistration.Checked;
            setting.Security_Preferences_Security = this.nodeSecurity.Checked;

            setting.Security_RemoveSelectedDevice = this.nodeRemoveSelectedDevice.Checked;
            setting.Security_AddDeviceGroup = this.nodeAddDeviceGroup.Checked;
            setting.Security_EditDeviceGroup = this.nodeEditDeviceGroup.Checked;
            setting.Security_DeleteDeviceGroup = this.nodeDeleteDeviceGroup.Checked;

            setting.Security_OpenLog = this.nodeOpenLog.Checked;
            setting.Security_OpenLogFolder = this.nodeOpenLogFolder.Checked;

            setting.Security_ManageDeviceGroup = this.nodeManageDeviceGroup.Checked;
            setting.Security_ManageDevice = this.nodeManageDevice.Checked;
            setting.Security_FindMyDevice = this.nodeFindMyDevice.Checked;
            setting.Security_RebootDevice = this.nodeRebootDevice.Checked;
            setting.Security_RemoteDesktop = this.nodeRemoteDesktop.Checked;

            setting.Security_SystemExit = this.nodeSystemExit.Checked;


            return true;
        }



        /// <summary>
        /// Clearing the confirm box when the password is empty means a later non-empty password
        /// always needs a fresh confirmation. The clear also raises the confirm box's TextChanged,
        /// which removes any red highlight.
        /// </summary>
        private void CheckEnterPassword() {
            Boolean bEnabled = !String.IsNullOrEmpty(this.txtEnterPasswor.Text);
            if (!bEnabled) {
                this.txtConfirmPassword.Text = "";
            }
            this.txtConfirmPassword.Enabled = bEnabled;

            this.nodeAlwaysAskForPassword.Enabled = bEnabled;
            this.nodePasswordProtectedFeatures.Enabled = bEnabled;

            this.SetSubNodeEnabled(this.nodePasswordProtectedFeatures, bEnabled);
        }

        private void ClearHighlightColor() {
            this.highlighter1.SetHighlightColor(this.txtConfirmPassword, DevComponents.DotNetBar.Validator.eHighlightColor.None);
        }

        /// <summary>
        /// The root's CheckState is read as the handler finds it. Checked or Indeterminate becomes
        /// a full Checked and checks every descendant that shows a checkbox. Any other state
        /// unchecks them all.
        /// </summary>
        private void nodePasswordProtectedFeatures_NodeClick(object sender, EventArgs e) {
            if (this.nodePasswordProtectedFeatures.CheckState == CheckState.Indeterminate ||
                this.nodePasswordProtectedFeatures.CheckState == CheckState.Checked) {
                this.nodePasswordProtectedFeatures.CheckState = CheckState.Checked;
                this.SetSubNodeCheckState(this.nodePasswordProtectedFeatures, true);
            } else {
                this.SetSubNodeCheckState(this.nodePasswordProtectedFeatures, false);
            }
        }

        /// <summary>
        /// Shared by the leaf feature nodes, so any such click re-derives the root's tri-state from
        /// all of its descendants.
        /// </summary>
        private void node_NodeClick(object sender, EventArgs e) {
            this.SetNodeCheckState(this.nodePasswordProtectedFeatures);
        }

        /// <summary>
        /// Maps the two counts to the root state. For example, counts of 4 and 4 give Checked, 4
        /// and 0 give Unchecked, and 4 and 2 give Indeterminate. Both counts start at zero, so a
        /// node with no children ends up Checked.
        /// </summary>
        private void SetNodeCheckState(Node node0) {
            int iNodeCount = 0;
            int iNodeCheckedCount = 0;
            this.SetNodeCheckState(node0, ref iNodeCount, ref iNodeCheckedCount);

            if (iNodeCount == iNodeCheckedCount) {
                node0.CheckState = CheckState.Checked;
            } else if (iNodeCheckedCount == 0) {
                node0.CheckState = CheckState.Unchecked;
            } else {
                node0.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Walks depth first through all descendants and accumulates into the caller's counters by
        /// ref. Only nodes that show a checkbox add to the total, while any node whose CheckState
        /// is Checked adds to the checked count. Group nodes such as Task show no checkbox and are
        /// not counted.
        /// </summary>
        private void SetNodeCheckState(Node node0, ref int iNodeCount, ref int iNodeCheckedCount) {
            if (node0 == null) {
                return;
            }
            if (!node0.HasChildNodes) {
                return;
            }
            foreach (Node node in node0.Nodes) {
                if (node.HasChildNodes) {
                    this.SetNodeCheckState(node, ref iNodeCount, ref iNodeCheckedCount);
                }

                if (node.CheckBoxVisible) {
                    iNodeCount++;
                }
                if (node.CheckState == CheckState.Checked) {
                    iNodeCheckedCount++;
                }
            }
        }

        /// <summary>
        /// Recurses into child groups before handling each node. Only nodes that show a checkbox
        /// are changed, so group headers without one keep their state.
        /// </summary>
        private void SetSubNodeCheckState(Node node0, bool bChecked) {
            if (node0 == null) {
                return;
            }
            if (!node0.HasChildNodes) {
                return;
            }

            foreach (Node node in node0.Nodes) {
                if (node.HasChildNodes) {
                    this.SetSubNodeCheckState(node, bChecked);
                }

                if (node.CheckBoxVisible) {
                    node.Checked = bChecked;
                }
            }
        }


        /// <summary>
        /// Unlike the check-state walk, this sets Enabled on every descendant, group headers
        /// included, so whole sections grey out together.
        /// </summary>
        private void SetSubNodeEnabled(Node node0, bool bEnabled) {
            if (node0 == null) {
                return;
            }
            if (!node0.HasChildNodes) {
                return;
            }

            foreach (Node node in node0.Nodes) {
                if (node.HasChildNodes) {
                    this.SetSubNodeEnabled(node, bEnabled);
                }

                node.Enabled = bEnabled;
            }
        }
    }
}
