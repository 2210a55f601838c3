/*
 * Provides a panel for entering the Wi-Fi details of a barcode: network name, security type,
 * encryption type and security key. On load it applies the current language's text, subscribes to
 * later language changes, sets enabled state and resets the inputs. Setting2UI copies the shared
 * WMDSSetting instance into the controls, and Save2Setting writes them back and saves. Edits to
 * the name, the key or either list, and the Clear button, raise SettingChanged through
 * FireSettingChanged. The encryption list is rebuilt from the selected security type, so security
 * must always be chosen before encryption. IsOK checks the name and key and marks failures with
 * the highlighter.
 */
using DorriLor.commons.help.data;
using DorriLor.commons.type;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WMDS.core.form.barcode
{
    public class WiFiSettingPanel : UserControl
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNetworkName;
        private DevComponents.DotNetBar.LabelX labNetworkName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNetworkSecurityKey;
        private DevComponents.DotNetBar.LabelX labNetworkSecurityKey;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private DevComponents.DotNetBar.LabelX labSecurityType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSecurityType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEncryptionType;
        private DevComponents.DotNetBar.LabelX labEncryptionType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkShowCharacters;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;

        /// <summary>
        /// Raised with this panel as sender. Programmatic assignments in UI_Init and Setting2UI
        /// also raise it, because they go through the same change handlers. It is never raised in
        /// design mode.
        /// </summary>
        public event EventHandler SettingChanged;
        public DevComponents.DotNetBar.SuperTabItem TabItem { get; set; }

        public WiFiSettingPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs only at run time. Labels are filled before UI_Init, and the enabled state is set
        /// from the name before the lists are built.
        /// </summary>
        private void WiFiGeneralPanel_Load(object sender, EventArgs e)
        {
            // Returning here keeps the designer from reading the language and setting singletons
            // or filling the lists from the helpers.
            if (ProgramCore._IsDesignMode) { return; }

            setting.WMDSLanguage language = WMDS.core.setting.help.WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new EventHandler(language_SettingUpdated);
            // Called once directly so the current language's text is shown. The subscription only
            // covers later changes. The sender must be the language object because the handler
            // casts it.
            language_SettingUpdated(language, null);

            this.BackColor = System.Drawing.Color.White;
            UI_UpdateEnabled();
            UI_Init();
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            setting.WMDSLanguage language = (setting.WMDSLanguage)sender;

            form.help.FormStringHelper.SetUIText(this.labNetworkName, language.BarcodeSetting_NetworkName);
            form.help.FormStringHelper.SetUIText(this.labSecurityType, language.BarcodeSetting_SecurityType);
            form.help.FormStringHelper.SetUIText(this.labEncryptionType, language.BarcodeSetting_EncryptionType);
            form.help.FormStringHelper.SetUIText(this.labNetworkSecurityKey, language.BarcodeSetting_NetworkSecurityKey);
            form.help.FormStringHelper.SetUIText(this.chkShowCharacters, language.BarcodeSetting_ShowCharacters);
            form.help.FormStringHelper.SetUIText(this.btnClear, language.Button_Clear);
        }

        /// <summary>
        /// The name decides whether every other input is enabled, so enabled state is refreshed on
        /// each edit.
        /// </summary>
        private void txtNetworkName_TextChanged(object sender, EventArgs e)
        {
            this.UI_UpdateEnabled();
            // The enabled state is updated before listeners run, so a listener calling IsOK sees
            // the key box's state for the new name.
            this.FireSettingChanged(e);
        }

        private void txtNetworkKey_TextChanged(object sender, EventArgs e)
        {
            this.FireSettingChanged(e);
        }

        /// <summary>
        /// Reset comes before saving so the cleared values are what gets persisted.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.UI_Init();
            this.Save2Setting();
            this.FireSettingChanged(e);
        }

        private void chkShowCharacters_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShowCharacters.Checked)
            {
                // '\0' turns masking off, so the key shows as plain text.
                this.txtNetworkSecurityKey.PasswordChar = '\0';
            }
            else
            {
                // Masking is restored whenever the box is unchecked.
                this.txtNetworkSecurityKey.PasswordChar = '*';
            }
        }

        /// <summary>
        /// The encryption choices depend on the security type, so the encryption list is rebuilt
        /// and its selection reset whenever the security type changes.
        /// </summary>
        private void cmbSecurityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbEncryptionType_init();
            this.FireSettingChanged(e);
        }

        private void cmbEncryptionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FireSettingChanged(e);
        }

        /// <summary>
        /// Each assignment here can raise SettingChanged through the change handlers, so listeners
        /// may see several events during one reset.
        /// </summary>
        private void UI_Init()
        {
            // If the name had text, this raises TextChanged, which disables the other inputs
            // through UI_UpdateEnabled.
            this.txtNetworkName.Text = "";
            this.cmbSecurityType_init();
            // After Items.Clear the selection is gone, so the earlier index change already rebuilt
            // this list. This call rebuilds it once more from the final security selection.
            this.cmbEncryptionType_init();
            this.txtNetworkSecurityKey.Text = "";
            // The mask is set directly because unchecking the box on the next line only fires
            // CheckedChanged if it was checked.
            this.txtNetworkSecurityKey.PasswordChar = '*';
            this.chkShowCharacters.Checked = false;
        }

        private void UI_UpdateEnabled()
        {
            // Trimmed, so a name of only spaces, such as "  ", keeps the other inputs disabled.
            bool enable = !string.IsNullOrEmpty(this.txtNetworkName.Text.Trim());
            this.cmbSecurityType.Enabled = enable;
            this.cmbEncryptionType.Enabled = enable;
            this.txtNetworkSecurityKey.Enabled = enable;
            this.chkShowCharacters.Enabled = enable;
            this.btnClear.Enabled = enable;
        }

        /// <summary>
        /// The second entry of the helper's list becomes the default selection.
        /// </summary>
        private void cmbSecurityType_init()
        {
            // Items are KeyNameItem objects. The getters and setters cast to that type, so any
            // other item type would make them throw.
            this.cmbSecurityType.Items.Clear();
            List<KeyNameItem> list = WiFiSecurityTypeHelper.GetWiFiSecurityTypeList();
            foreach (KeyNameItem o in list)
            {
                this.cmbSecurityType.Items.Add(o);
            }
            if (this.cmbSecurityType.Items.Count > 0)
            {
                // Index 1 needs at least two entries, because the count check only guards against
                // an empty list. The change raises SelectedIndexChanged, which rebuilds the
                // encryption list.
                this.cmbSecurityType.SelectedIndex = 1;
            }
        }

        private void cmbEncryptionType_init()
        {
            // With no security selection the encryption list is emptied, so GetEncryptionType then
            // returns Undefined.
            if (this.cmbSecurityType.Items.Count == 0 || this.cmbSecurityType.SelectedItem == null)
            {
                this.cmbEncryptionType.Items.Clear();
                return;
            }
            KeyNameItem o = (KeyNameItem)this.cmbSecurityType.SelectedItem;
            this.cmbEncryptionType.Items.Clear();
            // The selected item's ID is cast to WiFiSecurityType, so the helper returns only the
            // encryption types allowed for that security type.
            List<KeyNameItem> list = WiFiEncryptionTypeHelper.GetWiFiEncryptionTypeList((WiFiSecurityType)o.ID);
            foreach (KeyNameItem item in list)
            {
                this.cmbEncryptionType.Items.Add(item);
            }
            if (this.cmbEncryptionType.Items.Count > 0)
            {
                // As with the security list, the second entry is the default, and at least two
                // entries are needed.
                this.cmbEncryptionType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Security type must be applied before encryption type. Selecting it rebuilds the
        /// encryption list, which would discard an encryption type set earlier.
        /// </summary>
        public void Setting2UI()
        {
            setting.WMDSSetting setting = WMDS.core.setting.WMDSSetting.GetInstance();
            // Setting the name first updates enabled state through TextChanged. SelectedItem can
            // still be set on a disabled combo box, so the order does not block the list
            // assignments.
            this.txtNetworkName.Text = setting.WiFiBarcodeNetworkName;
            this.SetSecurityType(setting.WiFiBarcodeSecurityType);
            this.SetEncryptionType(setting.WiFiBarcodeEncryptionType);
            // A stored key is shown even when the name is blank, although the key box then stays
            // disabled.
            this.txtNetworkSecurityKey.Text = setting.WiFiBarcodeNetworkSecurityKey;
            // CheckedChanged only fires on a real change. If the box was already unchecked, the
            // mask set by UI_Init stays.
            this.chkShowCharacters.Checked = false;
        }

        public void Save2Setting()
        {
            setting.WMDSSetting setting = WMDS.core.setting.WMDSSetting.GetInstance();
            // The name is stored untrimmed, so surrounding spaces are kept in the setting.
            setting.WiFiBarcodeNetworkName = this.txtNetworkName.Text;
            // Undefined is stored when the list is empty or nothing is selected.
            setting.WiFiBarcodeSecurityType = this.GetSecurityType();
            setting.WiFiBarcodeEncryptionType = this.GetEncryptionType();
            setting.WiFiBarcodeNetworkSecurityKey = this.txtNetworkSecurityKey.Text;
            setting.Save(false);
        }

        public string GetNetworkName()
        {
            return this.txtNetworkName.Text;
        }

        /// <summary>
        /// Returns Undefined when the list is empty or nothing is selected.
        /// </summary>
        public WiFiSecurityType GetSecurityType()
        {
            if (this.cmbSecurityType.Items.Count == 0)
            {
                return WiFiSecurityType.Undefined;
            }

            // SelectedItem is null after Items.Clear until an index is set, which is why the null
            // case below exists.
            KeyNameItem item = (KeyNameItem)this.cmbSecurityType.SelectedItem;
            if (item == null)
            {
                return WiFiSecurityType.Undefined;
            }
            else
            {
                return (WiFiSecurityType)item.ID;
            }
        }

        /// <summary>
        /// A type not in the list leaves the current selection unchanged.
        /// </summary>
        public void SetSecurityType(WiFiSecurityType type)
        {
            if (this.cmbSecurityType.Items.Count == 0)
            {
                return;
            }

            // Items are matched by comparing their ID with the enum's integer value, and the first
            // match is selected. Selecting a different item rebuilds the encryption list through
            // SelectedIndexChanged.
            foreach (KeyNameItem item in this.cmbSecurityType.Items)
            {
                if (item.ID == (int)type)
                {
                    this.cmbSecurityType.SelectedItem = item;
                    return;
                }
            }
        }

        public WiFiEncryptionType GetEncryptionType()
        {
            if (this.cmbEncryptionType.Items.Count == 0)
            {
                return WiFiEncryptionType.Undefined;
            }

            KeyNameItem item = (KeyNameItem)this.cmbEncryptionType.SelectedItem;
            if (item == null)
            {
                return WiFiEncryptionType.Undefined;
            }
            else
            {
                return (WiFiEncryptionType)item.ID;
            }
        }

        /// <summary>
        /// Must run after the security type is set, because that rebuilds this list. A type not in
        /// the list leaves the selection unchanged.
        /// </summary>
        public void SetEncryptionType(WiFiEncryptionType type)
        {
            if (this.cmbEncryptionType.Items.Count == 0)
            {
                return;
            }

            // Matching works the same way as in SetSecurityType. If the value is not found, the
            // default chosen by cmbEncryptionType_init remains.
            foreach (KeyNameItem item in this.cmbEncryptionType.Items)
            {
                if (item.ID == (int)type)
                {
                    this.cmbEncryptionType.SelectedItem = item;
                    return;
                }
            }
        }

        public string GetNetworkSecurityKey()
        {
            return this.txtNetworkSecurityKey.Text;
        }

        public bool IsShowCharacters()
        {
            return this.chkShowCharacters.Checked;
        }

        /// <summary>
        /// Every field is checked, with no early return, so each highlight is set or cleared on
        /// every call.
        /// </summary>
        public bool IsOK()
        {
            // Counts failing fields so that every check runs before the result is decided.
            int errCnt = 0;

            // Not trimmed, unlike UI_UpdateEnabled. A name of only spaces passes here, and because
            // the key box is then disabled, no key is required.
            if (string.IsNullOrEmpty(this.txtNetworkName.Text))
            {
                this.highlighter1.SetHighlightColor(this.txtNetworkName, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                errCnt++;
            }
            else
            {
                this.highlighter1.SetHighlightColor(this.txtNetworkName, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }

            // A key is only required while its box is enabled, which means while the name has
            // non-space text.
            if (this.txtNetworkSecurityKey.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtNetworkSecurityKey.Text))
                {
                    this.highlighter1.SetHighlightColor(this.txtNetworkSecurityKey, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                    errCnt++;
                }
                else
                {
                    this.highlighter1.SetHighlightColor(this.txtNetworkSecurityKey, DevComponents.DotNetBar.Validator.eHighlightColor.None);
                }
            }
            else
            {
                this.highlighter1.SetHighlightColor(this.txtNetworkSecurityKey, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }

            // Any failure gives false. For example, the name "Home" with an empty, enabled key box
            // gives errCnt = 1, so the result is false.
            if(errCnt > 0)
            {
                return false;
            }
            return true;
        }

        private void FireSettingChanged(EventArgs e)
        {
            if (ProgramCore._IsDesignMode) { return; }

            // No subscribers means there is nothing to invoke, and invoking a null delegate would
            // throw.
            if (this.SettingChanged == null)
            {
                return;
            }
            this.SettingChanged(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their change handlers. The two combo boxes, the
        /// key box and the checkbox start disabled until UI_UpdateEnabled runs on load. The name is
        /// limited to 30 characters and the key to 50. The combo boxes use DropDownList style, so
        /// only listed items can be chosen. The designer text on labels and buttons is replaced by
        /// language text at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNetworkName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labNetworkName = new DevComponents.DotNetBar.LabelX();
            this.txtNetworkSecurityKey = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labNetworkSecurityKey = new DevComponents.DotNetBar.LabelX();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.labSecurityType = new DevComponents.DotNetBar.LabelX();
            this.cmbSecurityType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbEncryptionType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labEncryptionType = new DevComponents.DotNetBar.LabelX();
            this.chkShowCharacters = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.SuspendLayout();
            // txtNetworkName
            this.txtNetworkName.Border.Class = "TextBoxBorder";
            this.txtNetworkName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.txtNetworkName, true);
            this.txtNetworkName.Location = new System.Drawing.Point(14, 33);
            this.txtNetworkName.MaxLength = 30;
            this.txtNetworkName.Name = "txtNetworkName";
            this.txtNetworkName.Size = new System.Drawing.Size(186, 22);
            this.txtNetworkName.TabIndex = 0;
            this.txtNetworkName.TextChanged += new System.EventHandler(this.txtNetworkName_TextChanged);
            // labNetworkName
            this.labNetworkName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labNetworkName.Location = new System.Drawing.Point(13, 9);
            this.labNetworkName.Name = "labNetworkName";
            this.labNetworkName.Size = new System.Drawing.Size(242, 23);
            this.labNetworkName.TabIndex = 30;
            this.labNetworkName.Text = "Network Name (SSID)";
            // txtNetworkSecurityKey
            this.txtNetworkSecurityKey.Border.Class = "TextBoxBorder";
            this.txtNetworkSecurityKey.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNetworkSecurityKey.Enabled = false;
            this.highlighter1.SetHighlightOnFocus(this.txtNetworkSecurityKey, true);
            this.txtNetworkSecurityKey.Location = new System.Drawing.Point(14, 193);
            this.txtNetworkSecurityKey.MaxLength = 50;
            this.txtNetworkSecurityKey.Name = "txtNetworkSecurityKey";
            this.txtNetworkSecurityKey.Size = new System.Drawing.Size(242, 22);
            this.txtNetworkSecurityKey.TabIndex = 3;
            this.txtNetworkSecurityKey.TextChanged += new System.EventHandler(this.txtNetworkKey_TextChanged);
            // labNetworkSecurityKey
            this.labNetworkSecurityKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labNetworkSecurityKey.Location = new System.Drawing.Point(13, 169);
            this.labNetworkSecurityKey.Name = "labNetworkSecurityKey";
            this.labNetworkSecurityKey.Size = new System.Drawing.Size(242, 23);
            this.labNetworkSecurityKey.TabIndex = 32;
            this.labNetworkSecurityKey.Text = "Network Security Key";
            // btnClear
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClear.Location = new System.Drawing.Point(181, 248);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // labSecurityType
            this.labSecurityType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSecurityType.Location = new System.Drawing.Point(13, 60);
            this.labSecurityType.Name = "labSecurityType";
            this.labSecurityType.Size = new System.Drawing.Size(242, 23);
            this.labSecurityType.TabIndex = 35;
            this.labSecurityType.Text = "Security Type";
            // cmbSecurityType
            this.cmbSecurityType.DisplayMember = "Text";
            this.cmbSecurityType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSecurityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecurityType.Enabled = false;
            this.cmbSecurityType.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbSecurityType, true);
            this.cmbSecurityType.ItemHeight = 16;
            this.cmbSecurityType.Location = new System.Drawing.Point(15, 85);
            this.cmbSecurityType.Name = "cmbSecurityType";
            this.cmbSecurityType.Size = new System.Drawing.Size(240, 22);
            this.cmbSecurityType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSecurityType.TabIndex = 1;
            this.cmbSecurityType.SelectedIndexChanged += new System.EventHandler(this.cmbSecurityType_SelectedIndexChanged);
            // cmbEncryptionType
            this.cmbEncryptionType.DisplayMember = "Text";
            this.cmbEncryptionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEncryptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncryptionType.Enabled = false;
            this.cmbEncryptionType.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbEncryptionType, true);
            this.cmbEncryptionType.ItemHeight = 16;
            this.cmbEncryptionType.Location = new System.Drawing.Point(15, 139);
            this.cmbEncryptionType.Name = "cmbEncryptionType";
            this.cmbEncryptionType.Size = new System.Drawing.Size(240, 22);
            this.cmbEncryptionType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbEncryptionType.TabIndex = 2;
            this.cmbEncryptionType.SelectedIndexChanged += new System.EventHandler(this.cmbEncryptionType_SelectedIndexChanged);
            // labEncryptionType
            this.labEncryptionType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labEncryptionType.Location = new System.Drawing.Point(13, 114);
            this.labEncryptionType.Name = "labEncryptionType";
            this.labEncryptionType.Size = new System.Drawing.Size(242, 23);
            this.labEncryptionType.TabIndex = 37;
            this.labEncryptionType.Text = "EncryptionType";
            // chkShowCharacters
            this.chkShowCharacters.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowCharacters.Enabled = false;
            this.chkShowCharacters.Location = new System.Drawing.Point(14, 222);
            this.chkShowCharacters.Name = "chkShowCharacters";
            this.chkShowCharacters.Size = new System.Drawing.Size(242, 23);
            this.chkShowCharacters.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkShowCharacters.TabIndex = 4;
            this.chkShowCharacters.Text = "Show characters";
            this.chkShowCharacters.CheckedChanged += new System.EventHandler(this.chkShowCharacters_CheckedChanged);
            // highlighter1
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // WiFiSettingPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkShowCharacters);
            this.Controls.Add(this.cmbEncryptionType);
            this.Controls.Add(this.labEncryptionType);
            this.Controls.Add(this.cmbSecurityType);
            this.Controls.Add(this.labSecurityType);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtNetworkSecurityKey);
            this.Controls.Add(this.labNetworkSecurityKey);
            this.Controls.Add(this.txtNetworkName);
            this.Controls.Add(this.labNetworkName);
            this.Name = "WiFiSettingPanel";
            this.Size = new System.Drawing.Size(342, 463);
            this.Load += new System.EventHandler(this.WiFiGeneralPanel_Load);
            this.ResumeLayout(false);

        }
    }
}
