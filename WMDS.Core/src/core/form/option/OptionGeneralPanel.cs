/*
 * Hosts the General page of the options UI and moves values between its controls and the shared
 * WMDSSetting instance. On Load it sets translated captions, hides the MDS row for two product
 * kinds, sets the backup controls' enabled state from the stored ReadOnly value, and starts
 * timerLoad. The first tick calls Setting2UI, which fills the controls with isSetting2UI raised,
 * so CheckedChanged handlers can tell loading apart from user input. The owner calls
 * SettingChanged to learn whether any field differs and OnOK to write the fields back. All three
 * read the same singleton and convert the restart combo index to a stored 1..24 hour value. The
 * language buttons add, update or delete language files and keep the display-language list in
 * step.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using WMDS.core.form.help;
using WMDS.core.register;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option
{
    /// <summary>
    /// OptionGeneralPanel is a class of General Option page
    /// </summary>
    public class OptionGeneralPanel : System.Windows.Forms.UserControl
    {
        #region field.

        /// <summary>
        /// True only while Setting2UI fills the controls. The CheckedChanged handlers read it to
        /// tell loading apart from a user click, so the remote-desktop message is not shown on
        /// load.
        /// </summary>
        private bool isSetting2UI = false;

        /// <summary>
        /// Container that owns timerLoad, which is created with it in InitializeComponent. Dispose
        /// releases it, and the timer with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerLoad;
        /// <summary>
        /// Draws a focus highlight on each control registered through SetHighlightOnFocus in
        /// InitializeComponent. It takes no part in loading, comparing or saving values.
        /// </summary>
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private ButtonX btnBrowseMDSLocation;
        private LabelX labMDSLocation;
        /// <summary>
        /// Read-only path box for the MDS folder. Setting2UI fills it from WMDSFilePath.GetMDSPath,
        /// only the browse dialog changes it, and OnOK saves it through SetMDSPath. SettingChanged
        /// compares it with setting.MDSPath only while it is visible.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtMDSLocation;

        private LabelX labDisplayLanguage;
        /// <summary>
        /// List of language English names held as plain strings, so SelectedItem is cast to string
        /// wherever it is read. Setting2UI puts the default culture name at index 0, and Add
        /// appends new names at the end.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDisplayLanguage;
        private ButtonX btnDeleteDisplayLanguage;
        private ButtonX btnUpdateDisplayLanguage;
        private ButtonX btnAddDisplayLanguage;
        private ButtonX btnBrowseDataLocation;
        private LabelX labDataLocation;
        /// <summary>
        /// Unlike the MDS and ADC paths, OnOK assigns this text straight to WMDSDataPath.
        /// SettingChanged compares the raw text with that property, with no path normalising.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataLocation;
        private ButtonX btnBrowseADCLocation;
        private LabelX labADCLocation;
        /// <summary>
        /// Filled from WMDSFilePath.GetADCPath but compared in SettingChanged with setting.ADCPath.
        /// For an untouched page to count as unchanged, the two must give the same text.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtADCLocation;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutoClearTaskStatusAtStartup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutoClearGeneratedReports;
        /// <summary>
        /// The backup controls follow this box through its Click and DoubleClick handlers, not
        /// CheckedChanged. Setting Checked from code therefore leaves their enabled state alone.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReadOnly;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBackUpWMDSData;
        /// <summary>
        /// Integer input with MinValue 1, MaxValue 100, designer default 20 and AllowEmptyState
        /// false. OnOK saves its Value as AutoBackUpWMDSDataSize.
        /// </summary>
        private DevComponents.Editors.IntegerInput txtBackUpWMDSDataSize;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableRemoteDesktop;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSkipMemoryProtectionMode;
        /// <summary>
        /// Holds 24 one-hour ranges, "00:00~01:00" at index 0 through "23:00~24:00" at index 23.
        /// Setting2UI, OnOK and SettingChanged all convert between this index and the stored value
        /// by adding or subtracting one.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbRestartAtTime;


        /// <summary>
        /// The 24 items of cbbRestartAtTime in list order. Their Text is set in
        /// InitializeComponent, and nothing else in this class reads them.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;

        /// <summary>
        /// Gets the linked superTabItem, set Linked superTabItem when the SuperTabControl is created.
        /// </summary>
        public SuperTabItem TabItem { get; set; }
        #endregion

        #region form function.

        /// <summary>
        /// Constructor.
        /// </summary>
        public OptionGeneralPanel()
        {
            // Creates and lays out the controls and wires the event handlers. No setting is read
            // here, so a newly built panel shows designer defaults until Load and the first timer
            // tick have run.
            InitializeComponent();
        }
        #endregion   

        #region event function.

        /// <summary>
        /// Wired to the control's Load event in InitializeComponent. Captions and the visibility
        /// and enabled states are set here. Values are filled later from the timer, once this
        /// handler has returned.
        /// </summary>
        private void PreferencesGeneralPanel_Load(object sender, EventArgs e)
        {
            // Check HMI design.
            if (ProgramCore._IsDesignMode)
            {
                // In the designer nothing that reads settings or language files may run.
                return;
            }

            // Nothing in this class removes this SettingUpdated handler, so the subscription stays
            // on that language object.
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            //WMDSLanguage支持事件
            language.SettingUpdated += language_SettingUpdated;
            // The handler is called directly once so the texts are set now. The subscription above
            // keeps them current when the language changes later.
            language_SettingUpdated(language, null);

            // This is set after the design-mode return, so the designer keeps the Control colour
            // while the running panel is white.
            this.BackColor = System.Drawing.Color.White;

            // Both checks are made once per Load. The Add and Update handlers call
            // IsValderiaProduct again themselves to pick the language class they pass to the
            // dialog.
            bool isValderiaProduct = WMDSProductFactory.IsValderiaProduct();
            bool isAndroidProjectOnly = WMDSProductFactory.IsAndroidProjectOnly();
            // Both of these product kinds hide the MDS location row. SettingChanged compares the
            // MDS path only while the text box is visible.
            if (isValderiaProduct || isAndroidProjectOnly)
            {
                this.labMDSLocation.Visible = false;
                this.txtMDSLocation.Visible = false;
                this.btnBrowseMDSLocation.Visible = false;
            }
            else
            {
                this.labMDSLocation.Visible = true;
                this.txtMDSLocation.Visible = true;
                this.btnBrowseMDSLocation.Visible = true;
            }

            //Set The State Of BackupInCaseWMDSModuleInjectFail Object
            if (WMDSSetting.GetInstance().ReadOnly)
            {
                //Disable
                this.chkBackUpWMDSData.Enabled = false;
                // These enabled states come from the stored value and stay until chkReadOnly is
                // clicked. Setting2UI later sets chkReadOnly.Checked from the same stored value,
                // so the two agree when the page opens.
                this.txtBackUpWMDSDataSize.Enabled = false;
            }
            else 
            {
                //Enable
                this.chkBackUpWMDSData.Enabled = true;
                this.txtBackUpWMDSDataSize.Enabled = true;
            }

            // Setting2UI does not run inside Load. It runs from the first tick of timerLoad (30 ms
            // interval), after Load has returned.
            timerLoad.Enabled = true;
        }
        #endregion

        #region function.

        /// <summary>
        /// 控件Text变化了
        /// </summary>
        void language_SettingUpdated(object sender, EventArgs e)
        {
            // Load passes the language object as sender. A sender of any other type would make
            // this cast throw InvalidCastException.
            WMDSLanguage l = (WMDSLanguage)sender;
            // The expiry text for the remote-desktop key is added to the checkbox caption after
            // the translated label text.
            String text = l.PreferencesGeneral_EnableRemoteDesktop + WMDSCustomerKeyHelper.GetExpiredDateString(WMDSCustomerKey.DateType.RemoteResktop);
            FormStringHelper.SetUIText(this.chkEnableRemoteDesktop, text);
            
            // Every caption goes through FormStringHelper.SetUIText. The designer texts in
            // InitializeComponent show only until this handler first runs.
            FormStringHelper.SetUIText(this.labDisplayLanguage, l.PreferencesGeneralMessage_ChooseADisplayLanguage);
            FormStringHelper.SetUIText(this.btnAddDisplayLanguage, l.Button_Add);
            FormStringHelper.SetUIText(this.btnUpdateDisplayLanguage, l.Button_Update);
            FormStringHelper.SetUIText(this.btnDeleteDisplayLanguage, l.Button_Delete);
            FormStringHelper.SetUIText(this.labMDSLocation, l.PreferencesGeneral_MDSLocation);
            // The Browse captions are the translated word with a literal "..." appended, the same
            // for all three browse buttons.
            FormStringHelper.SetUIText(this.btnBrowseMDSLocation, l.Button_Browse + "...");
            FormStringHelper.SetUIText(this.labADCLocation, l.PreferencesGeneral_ADCLocation);
            FormStringHelper.SetUIText(this.btnBrowseADCLocation, l.Button_Browse + "...");
            FormStringHelper.SetUIText(this.labDataLocation, l.PreferencesGeneral_DataLocation);
            FormStringHelper.SetUIText(this.btnBrowseDataLocation, l.Button_Browse + "...");
            FormStringHelper.SetUIText(this.chkAutoClearTaskStatusAtStartup, l.PreferencesGeneral_AutoClearTaskStatusAtStartup);
            FormStringHelper.SetUIText(this.chkAutoClearGeneratedReports, l.PreferencesGeneral_AutoClearGeneratedReports);
            FormStringHelper.SetUIText(this.chkReadOnly, l.PreferencesGeneral_ReadOnly);
            FormStringHelper.SetUIText(this.chkBackUpWMDSData, l.PreferencesGeneral_AutoBackUpWMDSData);
            // No caption is set for cbbRestartAtTime or txtBackUpWMDSDataSize. The hour ranges
            // keep their fixed designer text in every language.
            FormStringHelper.SetUIText(this.chkSkipMemoryProtectionMode, l.PreferencesGeneral_SkipMemoryProtectionMode);
            
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before anything else, so Setting2UI runs once per Load.
            timerLoad.Enabled = false;
            // A Windows Forms timer raises Tick through the message loop on the UI thread, so
            // Setting2UI can touch the controls directly.
            Setting2UI();
        }

        private void btnBrowseMDSLocation_Click(object sender, EventArgs e)
        {
            // ShowNewFolderButton is false in all three browse handlers. The text box changes only
            // on OK, and it is read-only, so this dialog is the only way to edit the path.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = this.txtMDSLocation.Text;
            dlg.ShowNewFolderButton = false;

            // Cancel leaves the text as it was, so SettingChanged sees no edit on this row.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The new path reaches the setting only when OnOK runs. Until then SettingChanged
                // reports it as different from setting.MDSPath.
                this.txtMDSLocation.Text = dlg.SelectedPath;
            }
        }

        private void btnBrowseADCLocation_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = this.txtADCLocation.Text;
            dlg.ShowNewFolderButton = false;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // As with the MDS path, the chosen folder stays only in the text box until OnOK
                // saves it through SetADCPath.
                this.txtADCLocation.Text = dlg.SelectedPath;
            }
        }

        private void btnBrowseDataLocation_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = this.txtDataLocation.Text;
            dlg.ShowNewFolderButton = false;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // OnOK saves the folder exactly as the dialog returned it, into WMDSDataPath.
                this.txtDataLocation.Text = dlg.SelectedPath;
            }
        }

        private void chkReadOnly_Click(object sender, EventArgs e)
        {
            // Both the click and double-click handlers apply Load's rule: the backup checkbox and
            // size are enabled exactly while read-only is unchecked, since no backup is made while
            // the program is read-only.
            if (!chkReadOnly.Checked)
            {
                this.chkBackUpWMDSData.Enabled = true;
                this.txtBackUpWMDSDataSize.Enabled = true;
            }
            else 
            { 
                this.chkBackUpWMDSData.Enabled = false;
                this.txtBackUpWMDSDataSize.Enabled = false;
            }
        }

        private void chkReadOnly_DoubleClick(object sender, EventArgs e)
        {
            if (!chkReadOnly.Checked)
            {
                this.chkBackUpWMDSData.Enabled = true;
                this.txtBackUpWMDSDataSize.Enabled = true;
            }
            else
            {
                this.chkBackUpWMDSData.Enabled = false;
                this.txtBackUpWMDSDataSize.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Copies the stored values into the controls. It mostly reads WMDSSetting but writes to it
        /// in two cases: a display language that matches no list item, and a RestartAtTime of 0.
        /// CheckedChanged or SelectedIndexChanged handlers raised while it fills the controls run
        /// with isSetting2UI true.
        /// </summary>
        private void Setting2UI()
        {
            WMDSSetting setting = WMDSSetting.GetInstance();

            //1 Update UI when load form.
            #region 1 Update UI when load form.
            isSetting2UI = true;
            #region 1.1 Display Language.
            // Clearing and refilling changes the selection, which can raise
            // cmbDisplayLanguage_SelectedIndexChanged during load. That updates the Delete button
            // and may call CreateSavingLanguageFile.
            this.cmbDisplayLanguage.Items.Clear();

            string defaultLanguage = LanguageHelper.GetDefaultCultureEnglishName();
            this.cmbDisplayLanguage.Items.Add(defaultLanguage);

            //Existing-language file add by user.
            List<string> existingLanguageList = LanguageHelper.GetExistLanguageEnglishNameList(WMDSFilePath.GetLanguagePath());
            // A null list leaves only the default entry in the drop-down.
            if (existingLanguageList != null)
            {
                // Example: with default "English" and files for "English" and "French", Remove
                // drops the first "English", so the list becomes English, French and the default
                // appears once. A name not in the list is left alone.
                existingLanguageList.Remove(defaultLanguage); //Index:0
                foreach (string existingLanguage in existingLanguageList)
                {
                    this.cmbDisplayLanguage.Items.Add(existingLanguage);
                }
            }

            //Select a language
            bool isSelect = false;
            // The value from GetDisplayLanguage is tried first and the DisplayLanguage property
            // second. Either one is used only if it exactly matches an item in the list.
            string displayLanguage = setting.GetDisplayLanguage(); //db version
            // Matching below uses string ==, so case and spacing must agree exactly. A stored
            // "english" does not select an "English" item.
            if (!string.IsNullOrEmpty(displayLanguage))
            {
                foreach (string language in cmbDisplayLanguage.Items)
                {
                    if (language == displayLanguage)
                    {
                        this.cmbDisplayLanguage.SelectedItem = language;
                        isSelect = true;
                        break;
                    }
                }
            }

            if (!isSelect)
            {
                string _displayLanguage = setting.DisplayLanguage; //setting.xml
                if (!string.IsNullOrEmpty(_displayLanguage))
                {
                    foreach (string language in cmbDisplayLanguage.Items)
                    {
                        if (language == _displayLanguage)
                        {
                            this.cmbDisplayLanguage.SelectedItem = language;
                            isSelect = true;
                            break;
                        }
                    }
                }
            }

            // When neither value matches an item, the default language is written back through
            // SetDisplayLanguage and selected.
            if (!isSelect)
            {
                //defaultLanguage UpdateTo DB
                setting.SetDisplayLanguage(defaultLanguage);
                // Index 0 is the default entry added first, so this selects the value that was
                // just saved.
                this.cmbDisplayLanguage.SelectedIndex = 0;
            }
            #endregion
            #region 1.2 MDS Location.
            // The shown path comes from WMDSFilePath, while SettingChanged compares with
            // setting.MDSPath.
            this.txtMDSLocation.Text = WMDSFilePath.GetMDSPath();
            #endregion
            #region 1.3 ADC Location.
            this.txtADCLocation.Text = WMDSFilePath.GetADCPath();
            #endregion
            #region 1.4 Data Location.
            this.txtDataLocation.Text = WMDSFilePath.GetWMDSDataPath();
            #endregion
            #region 1.5 Enable Remote Desktop
            bool isExpired = WMDSCustomerKeyHelper.IsExpired(WMDSCustomerKey.DateType.RemoteResktop);
            // An expired remote-desktop key disables and unchecks the box whatever was stored. A
            // later OnOK therefore saves false for EnableRemoteDesktop.
            this.chkEnableRemoteDesktop.Enabled = isExpired == true ? false : true;
            this.chkEnableRemoteDesktop.Checked = isExpired == true ? false : setting.EnableRemoteDesktop;
            #endregion
            #region 1.6 Auto clear Task-Status at Start Up
            // Setting Checked from code does not raise the Click handlers, so each box here takes
            // the stored value without side effects beyond its own CheckedChanged.
            this.chkAutoClearTaskStatusAtStartup.Checked = setting.AutoClearTaskStatusAtStartup;
            #endregion
            #region 1.7 Auto clear generated reports
            this.chkAutoClearGeneratedReports.Checked = setting.AutoClearGeneratedReports;
            #endregion
            #region 1.8 Read only
            // Because Click is not raised, the backup controls keep the enabled state Load gave
            // them from this same stored value.
            this.chkReadOnly.Checked = setting.ReadOnly;
            #endregion
            #region 1.9 Auto backup WMDSData
            this.chkBackUpWMDSData.Checked = setting.AutoBackUpWMDSData;
            // The size control accepts 1..100 (see InitializeComponent), so a stored 0 is shown as
            // 20 rather than set below MinValue.
            if (setting.AutoBackUpWMDSDataSize == 0)
            {
                // Only the control shows 20. The setting keeps 0 until SettingChanged replaces it
                // or OnOK saves the control's value.
                this.txtBackUpWMDSDataSize.Value = 20;
            }
            else
            {
                this.txtBackUpWMDSDataSize.Value = setting.AutoBackUpWMDSDataSize;
            }
            #endregion
            #region 1.10 Skip Memory Protection Mode
            // Setting Checked raises CheckedChanged, which enables or disables cbbRestartAtTime to
            // match the loaded value.
            this.chkSkipMemoryProtectionMode.Checked = setting.SkipMemoryProtectionMode;
            // RestartAtTime is kept as 1..24 and the combo index is that value minus one. A stored
            // 0 counts as unset and is replaced by 4 in the setting itself, so index 3
            // ("03:00~04:00") is shown. A stored value above 24 has no matching item, and setting
            // SelectedIndex to it throws ArgumentOutOfRangeException.
            setting.RestartAtTime = setting.RestartAtTime == 0 ? 4 : setting.RestartAtTime;
            this.cbbRestartAtTime.SelectedIndex = setting.RestartAtTime - 1;
           
            #endregion
            // If anything above throws, this line is not reached and the flag stays true. Later
            // user clicks on the remote-desktop box would then not show its message.
            isSetting2UI = false;
            #endregion
        }



        /// <summary>
        /// Saves the UI values to the setting.
        /// </summary>
        public void OnOK()
        {
            // Writes every control back to the shared setting without calling SettingChanged
            // first, so unchanged values are written as well. When the setting is persisted is up
            // to WMDSSetting.
            WMDSSetting setting = WMDSSetting.GetInstance();
            #region 1 save setting.
            #region 1.1 Save setting profile
            // SelectedItem is null if no language is selected, and null is then passed to
            // SetDisplayLanguage.
            string language = (string)this.cmbDisplayLanguage.SelectedItem;
            setting.SetDisplayLanguage(language);
            // The MDS path is saved even when its row is hidden. The text box then holds whatever
            // Setting2UI loaded.
            setting.SetMDSPath(this.txtMDSLocation.Text);
            setting.SetADCPath(this.txtADCLocation.Text);
            setting.WMDSDataPath = this.txtDataLocation.Text; //not format. {txtDataLocation: =.\data\} and {setting.xml WMDSDataPath: .\data\}

            setting.EnableRemoteDesktop = this.chkEnableRemoteDesktop.Checked;
            setting.AutoClearTaskStatusAtStartup = this.chkAutoClearTaskStatusAtStartup.Checked;
            setting.AutoClearGeneratedReports = this.chkAutoClearGeneratedReports.Checked;
            setting.AutoBackUpWMDSData = this.chkBackUpWMDSData.Checked;
            // Value comes from the 1..100 input, so a stored 0 is replaced by the shown number
            // once this runs.
            setting.AutoBackUpWMDSDataSize = txtBackUpWMDSDataSize.Value;
            // ReadOnly_Backup is derived from the old stored ReadOnly and the new box value before
            // ReadOnly is overwritten. Old true and new false gives 1, old false and new true
            // gives 2, old true and new true gives 1, and old false and new false gives 0. So it
            // is 1 whenever the old value was true.
            if (setting.ReadOnly != this.chkReadOnly.Checked && setting.ReadOnly == true && this.chkReadOnly.Checked == false)
            {
                setting.ReadOnly_Backup = 1;
            }
            else if (setting.ReadOnly != this.chkReadOnly.Checked && setting.ReadOnly == false && this.chkReadOnly.Checked == true)
            {
                setting.ReadOnly_Backup = 2;
            }
            else if (setting.ReadOnly == this.chkReadOnly.Checked && setting.ReadOnly == true && this.chkReadOnly.Checked == true)
            {
                setting.ReadOnly_Backup = 1;
            }
            else
            {
                setting.ReadOnly_Backup = 0;
            }
            // This must come after the ReadOnly_Backup block, which reads the old value.
            setting.ReadOnly = this.chkReadOnly.Checked;
            setting.SkipMemoryProtectionMode = this.chkSkipMemoryProtectionMode.Checked;
            // The index is saved plus one. For example, "03:00~04:00" is index 3 and is saved as
            // 4. With nothing selected the index is -1, which saves 0, and Setting2UI later turns
            // 0 into 4.
            setting.RestartAtTime = this.cbbRestartAtTime.SelectedIndex + 1;
            #endregion
            #endregion

        }
        
        /// <summary>
        /// 判断用户是否修改.
        /// </summary>
        /// <returns></returns>
        public bool SettingChanged()
        {
            // Returns true at the first field that differs from the stored setting, so later
            // fields are not compared once one differs.
            WMDSSetting setting = WMDSSetting.GetInstance();
            #region 1 UI.
            #region 1.1 Display Language.
            // This compares against the DisplayLanguage property, not GetDisplayLanguage, which
            // Setting2UI reads first.
            string displayLanguage = (string)this.cmbDisplayLanguage.SelectedItem;
            // If both the property and the selection are null, != is false and this row counts as
            // unchanged.
            if (setting.DisplayLanguage != displayLanguage)
            {
                return true;
            }
            #endregion
            #region 1.2 Data Location.
            string databaseLocation = this.txtDataLocation.Text;
            // Plain string comparison: a path with and without a trailing backslash counts as
            // different.
            if ( setting.WMDSDataPath != databaseLocation)
            {
                return true;
            }
            #endregion
            #region 1.3 ADC Location.
            string adcLocation = this.txtADCLocation.Text;
            if (setting.ADCPath != adcLocation)
            {
                return true;
            }
            #endregion
            #region 1.4 MDS Location.
            if (this.txtMDSLocation.Visible == true)
            {
                string mdsLocation = this.txtMDSLocation.Text;
                if (setting.MDSPath != mdsLocation)
                {
                    return true;
                }
            }
            #endregion
            #region 1.4.1 Enable Remote Desktop
            bool enableRemoteDesktop = this.chkEnableRemoteDesktop.Checked;
            // After Setting2UI unchecks the box for an expired key, a stored true differs from it.
            // This reports a change before the user touches the page.
            if (setting.EnableRemoteDesktop != enableRemoteDesktop)
            {
                return true;
            }
            #endregion
            #region 1.5 Auto clear Task-Status at Start Up
            bool autoClearTaskStatusAtStartup = this.chkAutoClearTaskStatusAtStartup.Checked;
            if (setting.AutoClearTaskStatusAtStartup != autoClearTaskStatusAtStartup)
            {
                return true;
            }
            #endregion
            #region 1.1.6 Auto clear generated reports
            bool autoClearGeneratedReports = this.chkAutoClearGeneratedReports.Checked;
            if (setting.AutoClearGeneratedReports != autoClearGeneratedReports)
            {
                return true;
            }
            #endregion
            #region 1.1.7 Read only
            bool readOnly = this.chkReadOnly.Checked;
            if (setting.ReadOnly != readOnly)
            {
                return true;
            }
            #endregion
            #region 1.1.8 Auto backup WMDSData
            bool autoBackupWMDSData = this.chkBackUpWMDSData.Checked;
            if (setting.AutoBackUpWMDSData != autoBackupWMDSData)
            {
                return true;
            }
            int autoBackupWMDSDataSize = this.txtBackUpWMDSDataSize.Value;
            // A stored size of 0 is replaced by 20 in the setting and counts as unchanged,
            // matching the 20 that Setting2UI shows for 0. So this check can write to the setting
            // as well as read it.
            if (setting.AutoBackUpWMDSDataSize == 0)
            {
                // For a stored 0 with 35 in the box, this writes 20 and moves on without
                // returning, so the 35 is not reported by this check.
                setting.AutoBackUpWMDSDataSize = 20;
            }
            else if (setting.AutoBackUpWMDSDataSize != autoBackupWMDSDataSize)
            {
                return true;
            }
            #endregion
            #region 1.1.9 Skip Memory Protection Mode
            bool skipMemoryProtectionMode = this.chkSkipMemoryProtectionMode.Checked;
            if (setting.SkipMemoryProtectionMode != skipMemoryProtectionMode)
            {
                return true;
            }
            // SelectedIndex is -1 with nothing selected, which compares as 0.
            int restartAtTime = this.cbbRestartAtTime.SelectedIndex;
            // The combo index is compared plus one to match the stored 1..24 value.
            if (setting.RestartAtTime != restartAtTime + 1)
            {
                return true;
            }

            #endregion
            #endregion
            // Reached only when none of the compared fields differs.
            return false;
        }
        #region 1 Display Language
        /// <summary>
        /// Runs on every selection change, including those made by Setting2UI, Delete and Add, not
        /// only user picks.
        /// </summary>
        private void cmbDisplayLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete stays enabled only for a language that is neither the default nor has a
            // LanguageResource. Both tests can only switch isEnable off.
            bool isEnable = true;
            // With nothing selected this is null. Null is then compared with the default name and
            // passed to GetLanguageResource.
            string language = (string)this.cmbDisplayLanguage.SelectedItem;
            if (language == LanguageHelper.GetDefaultCultureEnglishName())
            {
                isEnable = false;
            }

            //View WMDSLanguage Information
            LanguageResource value = WMDSLanguageHelper.GetLanguageResource(language);
            if (value != null)
            {
                isEnable = false;
                // For a language that has a LanguageResource, CreateSavingLanguageFile(false) runs
                // each time it is selected.
                value.CreateSavingLanguageFile(false);
            }

            this.btnDeleteDisplayLanguage.Enabled = isEnable;
        }

        private void btnDeleteDisplayLanguage_Click(object sender, EventArgs e)
        {
            string selectedLanguage = (string)this.cmbDisplayLanguage.SelectedItem;
            if (!string.IsNullOrEmpty(selectedLanguage))
            {
                // The list entry is removed only when DeleteLanguageFile reports success.
                // Otherwise the list is left as it was.
                bool isSucceedDeleteFile = LanguageHelper.DeleteLanguageFile(WMDSFilePath.GetLanguagePath(), selectedLanguage);
                if (isSucceedDeleteFile)
                {
                    // The index is read before Remove, because removing the selected item changes
                    // the selection. Example: deleting the entry at index 2 selects index 1.
                    int index = this.cmbDisplayLanguage.SelectedIndex;
                    this.cmbDisplayLanguage.Items.Remove(selectedLanguage);
                    // The previous entry is selected after the removal. The default at index 0 has
                    // its delete button disabled, so index - 1 normally stays at 0 or above.
                    this.cmbDisplayLanguage.SelectedIndex = index - 1;
                }
            }
        }

        private void btnAddDisplayLanguage_Click(object sender, EventArgs e)
        {
            OptionLanguageDialog dlg = new OptionLanguageDialog();
            dlg.IsAdded = true;
            // The name of the currently selected language is passed to the dialog and used below
            // to build the language file name.
            dlg.SelectedName = (string)cmbDisplayLanguage.SelectedItem;

            #region 1.1 Save Current Language.
            // Unlike Update, this object is not linked to the current language through
            // UpdateEventForm, and ReLoad is not called on it.
            WMDSLanguage currentLanguage = WMDSLanguageHelper.NewWMDSLanguage(true);
            string languageFilePath = WMDSFilePath.GetLanguagePath();
            // The file name is built from the name selected before the dialog opens, not from a
            // name the dialog may return.
            string languageFileName = LanguageHelper.GetSimplifyLanguageFileName(dlg.SelectedName);
            // The file path and name are set only when both are non-empty. Otherwise
            // currentLanguage keeps what NewWMDSLanguage(true) gave it.
            if (!StringHelper.IsNullOrEmpty(languageFilePath) && !StringHelper.IsNullOrEmpty(languageFileName))
            {
                currentLanguage.SetFilePath(languageFilePath);
                currentLanguage.SetFileName(languageFileName);
            }
            #endregion

            if (WMDSProductFactory.IsValderiaProduct())
            {
                // For this product the dialog receives a WMDSLanguageValderia copied from
                // currentLanguage through CloneAttributeForm, instead of currentLanguage itself.
                WMDSLanguageValderia languageValderia = new WMDSLanguageValderia();
                languageValderia = (WMDSLanguageValderia)languageValderia.CloneAttributeForm(currentLanguage);
                dlg.SetSelectedLanguageSetting(languageValderia);
            }
            else
            {
                dlg.SetSelectedLanguageSetting(currentLanguage);
            }

            // Only a dialog closed with OK adds the returned name to the list and selects it.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Items.Add does not check for duplicates, so a returned name already in the list
                // appears twice.
                this.cmbDisplayLanguage.Items.Add(dlg.SelectedName);
                this.cmbDisplayLanguage.SelectedItem = dlg.SelectedName;
            }
            dlg = null;
        }

        private void btnUpdateDisplayLanguage_Click(object sender, EventArgs e)
        {
            OptionLanguageDialog dlg = new OptionLanguageDialog();
            dlg.IsAdded = false;
            // Update edits the selected language in place, so nothing is added to the list
            // whatever the dialog returns.
            dlg.SelectedName = (string)cmbDisplayLanguage.SelectedItem;

            WMDSLanguage oldLanguage = WMDSLanguageHelper.GetWMDSLanguage(); //Do not execute {oldLanguage = null} after using this object.
            WMDSLanguage currentLanguage = WMDSLanguageHelper.NewWMDSLanguage(true);
            // The new object takes over from the live language object, so the live object must not
            // be nulled here (see the note above).
            currentLanguage.UpdateEventForm(oldLanguage);
            string languageFilePath = WMDSFilePath.GetLanguagePath();
            string languageFileName = LanguageHelper.GetSimplifyLanguageFileName(dlg.SelectedName);
            if (!StringHelper.IsNullOrEmpty(languageFilePath) && !StringHelper.IsNullOrEmpty(languageFileName))
            {
                // Only the file name is set here before ReLoad. The path is not set, unlike in the
                // Add handler, which sets both. ReLoad runs only when both the path and the name
                // are non-empty.
                currentLanguage.SetFileName(languageFileName);
                currentLanguage.ReLoad();
            }
            
            if (WMDSProductFactory.IsValderiaProduct())
            {
                WMDSLanguageValderia languageValderia = new WMDSLanguageValderia();
               languageValderia = (WMDSLanguageValderia)languageValderia.CloneAttributeForm(currentLanguage);                
                dlg.SetSelectedLanguageSetting(languageValderia);
            }
            else
            {
                dlg.SetSelectedLanguageSetting(currentLanguage);
            }

            dlg.ShowDialog(this);
            dlg = null;
        }

        #endregion 
        /// <summary>
        /// Remote Desktop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEnableRemoteDesktop_CheckedChanged(object sender, EventArgs e)
        {
            // InitializeComponent wires this handler only to chkEnableRemoteDesktop. A sender of
            // another type would make the cast throw.
            DevComponents.DotNetBar.Controls.CheckBoxX chk = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
            bool isChecked = chk.Checked;
            // The message and shortcut table are shown only when the user checks the box, not when
            // Setting2UI loads it.
            if ( isChecked && !isSetting2UI)
            {
                // The message is the translated text followed by a fixed shortcut table that is
                // not translated.
                MessageBox.Show(WMDSLanguageHelper.GetWMDSLanguage().PreferencesGeneralMessage_EnableRemoteDesktop
                                    +"  \n\n Action\t\t Shortcut\n---------------------------------------------\n Home\t\t: Alt+h | Middle-click\n BACK\t\t: Alt+b | Right-click\n APP_SWITCH\t: Alt+s | 4th-click\n MENU\t\t: Alt+m\n VOLUME_UP\t: Alt+(up)\n VOLUME_DOWN\t: Alt+(down)");
            }
            

        }
        /// <summary>
        /// 判断是否启用2种Restart Time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSkipMemoryProtectionMode_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the remote-desktop handler, this one ignores isSetting2UI, because the
            // combo's enabled state must follow loaded values as well as clicks.
            DevComponents.DotNetBar.Controls.CheckBoxX chk = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
            bool isChecked = chk.Checked;
            // The restart hour can be chosen only while memory-protection skipping is off.
            this.cbbRestartAtTime.Enabled = !isChecked;
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Among the objects created in InitializeComponent, only timerLoad is placed in
            // components. The child controls are disposed by base.Dispose as part of the control
            // tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.btnBrowseMDSLocation = new DevComponents.DotNetBar.ButtonX();
            this.txtMDSLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbDisplayLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnDeleteDisplayLanguage = new DevComponents.DotNetBar.ButtonX();
            this.btnUpdateDisplayLanguage = new DevComponents.DotNetBar.ButtonX();
            this.btnAddDisplayLanguage = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowseDataLocation = new DevComponents.DotNetBar.ButtonX();
            this.txtDataLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowseADCLocation = new DevComponents.DotNetBar.ButtonX();
            this.txtADCLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkAutoClearTaskStatusAtStartup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAutoClearGeneratedReports = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkReadOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBackUpWMDSData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBackUpWMDSDataSize = new DevComponents.Editors.IntegerInput();
            this.chkEnableRemoteDesktop = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSkipMemoryProtectionMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labMDSLocation = new DevComponents.DotNetBar.LabelX();
            this.labDisplayLanguage = new DevComponents.DotNetBar.LabelX();
            this.labDataLocation = new DevComponents.DotNetBar.LabelX();
            this.labADCLocation = new DevComponents.DotNetBar.LabelX();
            this.cbbRestartAtTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackUpWMDSDataSize)).BeginInit();
            this.SuspendLayout();
            // 
            // timerLoad
            // 
            this.timerLoad.Interval = 30;
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // btnBrowseMDSLocation
            // 
            this.btnBrowseMDSLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseMDSLocation.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.highlighter1.SetHighlightOnFocus(this.btnBrowseMDSLocation, true);
            this.btnBrowseMDSLocation.Location = new System.Drawing.Point(369, 237);
            this.btnBrowseMDSLocation.Name = "btnBrowseMDSLocation";
            this.btnBrowseMDSLocation.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseMDSLocation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnBrowseMDSLocation.TabIndex = 9;
            this.btnBrowseMDSLocation.Text = "Browse...";
            this.btnBrowseMDSLocation.Click += new System.EventHandler(this.btnBrowseMDSLocation_Click);
            // 
            // txtMDSLocation
            // 
            // 
            // 
            // 
            this.txtMDSLocation.Border.Class = "TextBoxBorder";
            this.txtMDSLocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.txtMDSLocation, true);
            this.txtMDSLocation.Location = new System.Drawing.Point(10, 237);
            this.txtMDSLocation.Name = "txtMDSLocation";
            this.txtMDSLocation.ReadOnly = true;
            this.txtMDSLocation.Size = new System.Drawing.Size(353, 23);
            this.txtMDSLocation.TabIndex = 8;
            this.txtMDSLocation.TabStop = false;
            // 
            // cmbDisplayLanguage
            // 
            this.cmbDisplayLanguage.DisplayMember = "Text";
            this.cmbDisplayLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDisplayLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayLanguage.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbDisplayLanguage, true);
            this.cmbDisplayLanguage.ItemHeight = 17;
            this.cmbDisplayLanguage.Location = new System.Drawing.Point(10, 33);
            this.cmbDisplayLanguage.Name = "cmbDisplayLanguage";
            this.cmbDisplayLanguage.Size = new System.Drawing.Size(353, 23);
            this.cmbDisplayLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDisplayLanguage.TabIndex = 0;
            this.cmbDisplayLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayLanguage_SelectedIndexChanged);
            // 
            // btnDeleteDisplayLanguage
            // 
            this.btnDeleteDisplayLanguage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteDisplayLanguage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.highlighter1.SetHighlightOnFocus(this.btnDeleteDisplayLanguage, true);
            this.btnDeleteDisplayLanguage.Location = new System.Drawing.Point(176, 67);
            this.btnDeleteDisplayLanguage.Name = "btnDeleteDisplayLanguage";
            this.btnDeleteDisplayLanguage.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteDisplayLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDeleteDisplayLanguage.TabIndex = 3;
            this.btnDeleteDisplayLanguage.Text = "Delete";
            this.btnDeleteDisplayLanguage.Click += new System.EventHandler(this.btnDeleteDisplayLanguage_Click);
            // 
            // btnUpdateDisplayLanguage
            // 
            this.btnUpdateDisplayLanguage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpdateDisplayLanguage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.highlighter1.SetHighlightOnFocus(this.btnUpdateDisplayLanguage, true);
            this.btnUpdateDisplayLanguage.Location = new System.Drawing.Point(93, 67);
            this.btnUpdateDisplayLanguage.Name = "btnUpdateDisplayLanguage";
            this.btnUpdateDisplayLanguage.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateDisplayLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnUpdateDisplayLanguage.TabIndex = 2;
            this.btnUpdateDisplayLanguage.Text = "Update";
            this.btnUpdateDisplayLanguage.Click += new System.EventHandler(this.btnUpdateDisplayLanguage_Click);
            // 
            // btnAddDisplayLanguage
            // 
            this.btnAddDisplayLanguage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddDisplayLanguage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.highlighter1.SetHighlightOnFocus(this.btnAddDisplayLanguage, true);
            this.btnAddDisplayLanguage.Location = new System.Drawing.Point(10, 67);
            this.btnAddDisplayLanguage.Name = "btnAddDisplayLanguage";
            this.btnAddDisplayLanguage.Size = new System.Drawing.Size(75, 23);
            this.btnAddDisplayLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAddDisplayLanguage.TabIndex = 1;
            this.btnAddDisplayLanguage.Text = "Add";
            this.btnAddDisplayLanguage.Click += new System.EventHandler(this.btnAddDisplayLanguage_Click);
            // 
            // btnBrowseDataLocation
            // 
            this.btnBrowseDataLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseDataLocation.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.highlighter1.SetHighlightOnFocus(this.btnBrowseDataLocation, true);
            this.btnBrowseDataLocation.Location = new System.Drawing.Point(369, 121);
            this.btnBrowseDataLocation.Name = "btnBrowseDataLocation";
            this.btnBrowseDataLocation.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseDataLocation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnBrowseDataLocation.TabIndex = 5;
            this.btnBrowseDataLocation.Text = "Browse...";
            this.btnBrowseDataLocation.Click += new System.EventHandler(this.btnBrowseDataLocation_Click);
            // 
            // txtDataLocation
            // 
            // 
            // 
            // 
            this.txtDataLocation.Border.Class = "TextBoxBorder";
            this.txtDataLocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.txtDataLocation, true);
            this.txtDataLocation.Location = new System.Drawing.Point(10, 121);
            this.txtDataLocation.Name = "txtDataLocation";
            this.txtDataLocation.ReadOnly = true;
            this.txtDataLocation.Size = new System.Drawing.Size(353, 23);
            this.txtDataLocation.TabIndex = 4;
            this.txtDataLocation.TabStop = false;
            // 
            // btnBrowseADCLocation
            // 
            this.btnBrowseADCLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseADCLocation.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.highlighter1.SetHighlightOnFocus(this.btnBrowseADCLocation, true);
            this.btnBrowseADCLocation.Location = new System.Drawing.Point(369, 186);
            this.btnBrowseADCLocation.Name = "btnBrowseADCLocation";
            this.btnBrowseADCLocation.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseADCLocation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnBrowseADCLocation.TabIndex = 7;
            this.btnBrowseADCLocation.Text = "Browse...";
            this.btnBrowseADCLocation.Click += new System.EventHandler(this.btnBrowseADCLocation_Click);
            // 
            // txtADCLocation
            // 
            // 
            // 
            // 
            this.txtADCLocation.Border.Class = "TextBoxBorder";
            this.txtADCLocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.txtADCLocation, true);
            this.txtADCLocation.Location = new System.Drawing.Point(10, 186);
            this.txtADCLocation.Name = "txtADCLocation";
            this.txtADCLocation.ReadOnly = true;
            this.txtADCLocation.Size = new System.Drawing.Size(353, 23);
            this.txtADCLocation.TabIndex = 6;
            this.txtADCLocation.TabStop = false;
            // 
            // chkAutoClearTaskStatusAtStartup
            // 
            this.chkAutoClearTaskStatusAtStartup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.chkAutoClearTaskStatusAtStartup, true);
            this.chkAutoClearTaskStatusAtStartup.Location = new System.Drawing.Point(10, 297);
            this.chkAutoClearTaskStatusAtStartup.Name = "chkAutoClearTaskStatusAtStartup";
            this.chkAutoClearTaskStatusAtStartup.Size = new System.Drawing.Size(353, 23);
            this.chkAutoClearTaskStatusAtStartup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAutoClearTaskStatusAtStartup.TabIndex = 10;
            this.chkAutoClearTaskStatusAtStartup.Text = "Auto clear Task-Status at Startup";
            // 
            // chkAutoClearGeneratedReports
            // 
            this.chkAutoClearGeneratedReports.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.chkAutoClearGeneratedReports, true);
            this.chkAutoClearGeneratedReports.Location = new System.Drawing.Point(10, 321);
            this.chkAutoClearGeneratedReports.Name = "chkAutoClearGeneratedReports";
            this.chkAutoClearGeneratedReports.Size = new System.Drawing.Size(353, 23);
            this.chkAutoClearGeneratedReports.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAutoClearGeneratedReports.TabIndex = 11;
            this.chkAutoClearGeneratedReports.Text = "Auto clear generated reports";
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.chkReadOnly, true);
            this.chkReadOnly.Location = new System.Drawing.Point(10, 369);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(353, 23);
            this.chkReadOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkReadOnly.TabIndex = 11;
            this.chkReadOnly.Text = "Read only";
            this.chkReadOnly.Click += new System.EventHandler(this.chkReadOnly_Click);
            this.chkReadOnly.DoubleClick += new System.EventHandler(this.chkReadOnly_DoubleClick);
            // 
            // chkBackUpWMDSData
            // 
            this.chkBackUpWMDSData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.chkBackUpWMDSData, true);
            this.chkBackUpWMDSData.Location = new System.Drawing.Point(10, 345);
            this.chkBackUpWMDSData.Name = "chkBackUpWMDSData";
            this.chkBackUpWMDSData.Size = new System.Drawing.Size(353, 23);
            this.chkBackUpWMDSData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBackUpWMDSData.TabIndex = 11;
            this.chkBackUpWMDSData.Text = "Auto backup WMDSData";
            // 
            // txtBackUpWMDSDataSize
            // 
            this.txtBackUpWMDSDataSize.AllowEmptyState = false;
            // 
            // 
            // 
            this.txtBackUpWMDSDataSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBackUpWMDSDataSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtBackUpWMDSDataSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.highlighter1.SetHighlightOnFocus(this.txtBackUpWMDSDataSize, true);
            this.txtBackUpWMDSDataSize.Location = new System.Drawing.Point(369, 345);
            this.txtBackUpWMDSDataSize.MaxValue = 100;
            this.txtBackUpWMDSDataSize.MinValue = 1;
            this.txtBackUpWMDSDataSize.Name = "txtBackUpWMDSDataSize";
            this.txtBackUpWMDSDataSize.ShowUpDown = true;
            this.txtBackUpWMDSDataSize.Size = new System.Drawing.Size(80, 23);
            this.txtBackUpWMDSDataSize.TabIndex = 12;
            this.txtBackUpWMDSDataSize.Value = 20;
            // 
            // chkEnableRemoteDesktop
            // 
            this.chkEnableRemoteDesktop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.chkEnableRemoteDesktop, true);
            this.chkEnableRemoteDesktop.Location = new System.Drawing.Point(10, 274);
            this.chkEnableRemoteDesktop.Name = "chkEnableRemoteDesktop";
            this.chkEnableRemoteDesktop.Size = new System.Drawing.Size(353, 23);
            this.chkEnableRemoteDesktop.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkEnableRemoteDesktop.TabIndex = 55;
            this.chkEnableRemoteDesktop.Text = "Enable Remote Desktop - Trial";
            this.chkEnableRemoteDesktop.CheckedChanged += new System.EventHandler(this.chkEnableRemoteDesktop_CheckedChanged);
            // 
            // chkSkipMemoryProtectionMode
            // 
            this.chkSkipMemoryProtectionMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.chkSkipMemoryProtectionMode, true);
            this.chkSkipMemoryProtectionMode.Location = new System.Drawing.Point(10, 393);
            this.chkSkipMemoryProtectionMode.Name = "chkSkipMemoryProtectionMode";
            this.chkSkipMemoryProtectionMode.Size = new System.Drawing.Size(241, 23);
            this.chkSkipMemoryProtectionMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkSkipMemoryProtectionMode.TabIndex = 56;
            this.chkSkipMemoryProtectionMode.Text = "Skip Memory Protection Mode -  Run at ";
            this.chkSkipMemoryProtectionMode.CheckedChanged += new System.EventHandler(this.chkSkipMemoryProtectionMode_CheckedChanged);
            // 
            // labMDSLocation
            // 
            this.labMDSLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMDSLocation.Location = new System.Drawing.Point(10, 212);
            this.labMDSLocation.Name = "labMDSLocation";
            this.labMDSLocation.Size = new System.Drawing.Size(338, 23);
            this.labMDSLocation.TabIndex = 48;
            this.labMDSLocation.Text = "MDS Location";
            // 
            // labDisplayLanguage
            // 
            this.labDisplayLanguage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDisplayLanguage.Location = new System.Drawing.Point(10, 7);
            this.labDisplayLanguage.Name = "labDisplayLanguage";
            this.labDisplayLanguage.Size = new System.Drawing.Size(338, 23);
            this.labDisplayLanguage.TabIndex = 47;
            this.labDisplayLanguage.Text = "Choose a display language";
            // 
            // labDataLocation
            // 
            this.labDataLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDataLocation.Location = new System.Drawing.Point(10, 96);
            this.labDataLocation.Name = "labDataLocation";
            this.labDataLocation.Size = new System.Drawing.Size(338, 23);
            this.labDataLocation.TabIndex = 51;
            this.labDataLocation.Text = "Data Location";
            // 
            // labADCLocation
            // 
            this.labADCLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labADCLocation.Location = new System.Drawing.Point(10, 161);
            this.labADCLocation.Name = "labADCLocation";
            this.labADCLocation.Size = new System.Drawing.Size(338, 23);
            this.labADCLocation.TabIndex = 54;
            this.labADCLocation.Text = "ADC Location";
            // 
            // cbbRestartAtTime
            // 
            this.cbbRestartAtTime.DisplayMember = "Text";
            this.cbbRestartAtTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbRestartAtTime.FormattingEnabled = true;
            this.cbbRestartAtTime.ItemHeight = 17;
            this.cbbRestartAtTime.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11,
            this.comboItem12,
            this.comboItem13,
            this.comboItem14,
            this.comboItem15,
            this.comboItem16,
            this.comboItem17,
            this.comboItem18,
            this.comboItem19,
            this.comboItem20,
            this.comboItem21,
            this.comboItem22,
            this.comboItem23,
            this.comboItem24});
            this.cbbRestartAtTime.Location = new System.Drawing.Point(268, 393);
            this.cbbRestartAtTime.Name = "cbbRestartAtTime";
            this.cbbRestartAtTime.Size = new System.Drawing.Size(101, 23);
            this.cbbRestartAtTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbbRestartAtTime.TabIndex = 58;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "00:00~01:00";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "01:00~02:00";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "02:00~03:00";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "03:00~04:00";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "04:00~05:00";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "05:00~06:00";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "06:00~07:00";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "07:00~08:00";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "08:00~09:00";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "09:00~10:00";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "10:00~11:00";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "11:00~12:00";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "12:00~13:00";
            // 
            // comboItem14
            // 
            this.comboItem14.Text = "13:00~14:00";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "14:00~15:00";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "15:00~16:00";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "16:00~17:00";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "17:00~18:00";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "18:00~19:00";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "19:00~20:00";
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "20:00~21:00";
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "21:00~22:00";
            // 
            // comboItem23
            // 
            this.comboItem23.Text = "22:00~23:00";
            // 
            // comboItem24
            // 
            this.comboItem24.Text = "23:00~24:00";
            // 
            // OptionGeneralPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cbbRestartAtTime);
            this.Controls.Add(this.chkSkipMemoryProtectionMode);
            this.Controls.Add(this.chkEnableRemoteDesktop);
            this.Controls.Add(this.chkAutoClearGeneratedReports);
            this.Controls.Add(this.chkReadOnly);
            this.Controls.Add(this.chkBackUpWMDSData);
            this.Controls.Add(this.txtBackUpWMDSDataSize);
            this.Controls.Add(this.chkAutoClearTaskStatusAtStartup);
            this.Controls.Add(this.btnBrowseADCLocation);
            this.Controls.Add(this.labADCLocation);
            this.Controls.Add(this.txtADCLocation);
            this.Controls.Add(this.btnBrowseDataLocation);
            this.Controls.Add(this.labDataLocation);
            this.Controls.Add(this.txtDataLocation);
            this.Controls.Add(this.btnBrowseMDSLocation);
            this.Controls.Add(this.labMDSLocation);
            this.Controls.Add(this.txtMDSLocation);
            this.Controls.Add(this.labDisplayLanguage);
            this.Controls.Add(this.cmbDisplayLanguage);
            this.Controls.Add(this.btnDeleteDisplayLanguage);
            this.Controls.Add(this.btnUpdateDisplayLanguage);
            this.Controls.Add(this.btnAddDisplayLanguage);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OptionGeneralPanel";
            this.Size = new System.Drawing.Size(519, 425);
            this.Load += new System.EventHandler(this.PreferencesGeneralPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBackUpWMDSDataSize)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
