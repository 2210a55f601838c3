/*
 * Holds a password and one boolean permission flag per application function. Each property carries
 * Category and DisplayName attributes, so a property grid lists them all under "Security" with
 * readable labels. The class passes itself as the type argument of AbstractXMLSetting, and the
 * constructor gives the base class its file path and turns encryption on. Unlike WMDSSetting, no
 * property has a default-value attribute, so a new instance has every flag false and a null
 * password until values are assigned.
 */
using DorriLor.commons.help.file.setting;
using System.ComponentModel;

namespace WMDS.core.setting
{
    /// <summary>
    /// Per-function permission flags, stored encrypted because the password lives in the same
    /// object.
    /// </summary>
    public class WMDSSecuritySetting : AbstractXMLSetting<WMDSSecuritySetting>
    {
        /// <summary>
        /// Both base members are set here, before the caller gets the object, so callers never
        /// configure the path or the encryption themselves.
        /// </summary>
        public WMDSSecuritySetting()
        {
            // Uses the same settings file path as the other settings classes; only the Encrypted
            // flag differs.
            var filePath = WMDS.info.WMDSFilePath.GetSettingPath(); ;
            base.SetFilePath(filePath);
            base.Encrypted = true;
        }

        [Category("Security")]
        [DisplayName("Password")]
        public string Security_Password { get; set; }

        /// <summary>
        /// Stored beside the per-function flags; nothing in this class links it to them or to the
        /// password.
        /// </summary>
        [Category("Security")]
        [DisplayName("Always ask for password")]
        public bool Security_AlwaysAskForPassword { get; set; }

        [Category("Security")]
        [DisplayName("Sync Project")]
        public bool Security_SyncProject { get; set; }

        [Category("Security")]
        [DisplayName("Deploy")]
        public bool Security_Deploy { get; set; }

        [Category("Security")]
        [DisplayName("Open WMDS Barcode")]
        public bool Security_OpenWMDSBarcode { get; set; }

        [Category("Security")]
        [DisplayName("Open PDF")]
        public bool Security_OpenPDF { get; set; }

        [Category("Security")]
        [DisplayName("Install WMDS-Agent")]
        public bool Security_InstallWMDSAgent { get; set; }

        [Category("Security")]
        [DisplayName("Preferences")]
        public bool Security_Preferences { get; set; }

        /// <summary>
        /// The property name nests this under Preferences, but the grid shows only the DisplayName
        /// "Security", which is also the category name.
        /// </summary>
        [Category("Security")]
        [DisplayName("Security")]
        public bool Security_Preferences_Security { get; set; }

        [Category("Security")]
        [DisplayName("Registration")]
        public bool Security_Preferences_Registration { get; set; }

        /// <summary>
        /// Add, Edit and Delete are separate flags, so each task action can be allowed or denied on
        /// its own.
        /// </summary>
        [Category("Security")]
        [DisplayName("Add task")]
        public bool Security_AddTask { get; set; }

        [Category("Security")]
        [DisplayName("Edit task")]
        public bool Security_EditTask { get; set; }

        [Category("Security")]
        [DisplayName("Delete task")]
        public bool Security_DeleteTask { get; set; }

        [Category("Security")]
        [DisplayName("Remove selected device")]
        public bool Security_RemoveSelectedDevice { get; set; }

        /// <summary>
        /// The device-group actions are likewise independent, and Manage Device Group below is one
        /// more separate flag rather than a combination of these.
        /// </summary>
        [Category("Security")]
        [DisplayName("Add device group")]
        public bool Security_AddDeviceGroup { get; set; }

        [Category("Security")]
        [DisplayName("Edit device group")]
        public bool Security_EditDeviceGroup { get; set; }

        [Category("Security")]
        [DisplayName("Delete device group")]
        public bool Security_DeleteDeviceGroup { get; set; }
        
        [Category("Security")]
        [DisplayName("Open log")]
        public bool Security_OpenLog { get; set; }

        [Category("Security")]
        [DisplayName("Open Log Folder")]
        public bool Security_OpenLogFolder { get; set; }

        [Category("Security")]
        [DisplayName("Manage Device Group")]
        public bool Security_ManageDeviceGroup { get; set; }

        [Category("Security")]
        [DisplayName("Manage Device")]
        public bool Security_ManageDevice { get; set; }

        [Category("Security")]
        [DisplayName("Find My Device")]
        public bool Security_FindMyDevice { get; set; }

        [Category("Security")]
        [DisplayName("Reboot Device")]
        public bool Security_RebootDevice { get; set; }

        /// <summary>
        /// Shown as "Remote Desktop" in a property grid, separate from "Reboot Device" above.
        /// </summary>
        [Category("Security")]
        [DisplayName("Remote Desktop")]
        public bool Security_RemoteDesktop { get; set; }

        /// <summary>
        /// Code refers to this flag as Security_SystemExit, while the grid shows only the label
        /// "Exit".
        /// </summary>
        [Category("Security")]
        [DisplayName("Exit")]
        public bool Security_SystemExit { get; set; }

    }
}
