/*
 * Shows one language's text strings in a property grid and saves them to a language file named
 * after the language picked in a combo box. The caller sets IsAdded, SelectedName and
 * SetSelectedLanguageSetting before showing the dialog, because Load binds the grid and fills the
 * combo from them. In add mode the combo lists only languages that have no file in the language
 * folder yet. Otherwise it shows SelectedName alone and locks it. OK saves a copy of the edited
 * setting and flags WMDSCashe, and Reset reloads the strings from a language resource or from
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorriLor.commons.help.file.setting;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option
{
    public partial class OptionLanguageDialog : Form
    {
        public OptionLanguageDialog()
        {
            InitializeComponent();
        }

        public bool IsAdded { get; set; }
        public string SelectedName { get; set; }
        #region Form Event

        /// <summary>
        /// Calling the handler once right after subscribing translates the captions now, and the
        /// subscription keeps them in step with later language updates.
        /// </summary>
        private void UpdateLanguageForm_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;
            WMDSLanguage wmdsLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            wmdsLanguage.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(wmdsLanguage, null);
            Icon = WMDSInfo.KEY_ICON_SETTING;
            cmbLanguage_Init();
            advPropertyGrid.SetPropertyColumnWidth(0, 200);
            advPropertyGrid.Select();
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            var setting = (WMDSLanguage)sender;
            this.SetUIText(setting.PreferencesGeneral_UpdateLanguage);
            btnOK.SetUIText(setting.Button_OK);
            btnCancel.SetUIText(setting.Button_Cancel);
            btnResetToDefault.SetUIText(setting.PreferencesGeneral_ResetToDefault);
        }
        #endregion
        #region Function
        /// <summary>
        /// Edited in place by the grid and by Reset. It stays null unless the caller sets it, and
        /// then OK does nothing.
        /// </summary>
        private WMDSLanguage m_SelectedLanguageSetting;
        public WMDSLanguage GetSelectedLanguageSetting()
        {
            return m_SelectedLanguageSetting;
        }

        public void SetSelectedLanguageSetting(WMDSLanguage wmdsLanguage)
        {
            this.m_SelectedLanguageSetting = wmdsLanguage;
        }

        private void cmbLanguage_Init()
        {
            advPropertyGrid.SelectedObject = m_SelectedLanguageSetting;
            cmbLanguage.Items.Clear();
            // Add mode: removing every name that already has a file leaves the addable ones. For
            // example, a full list of English, French and German with English on disk gives French
            // and German. Since the combo is sorted, index 0 is the first alphabetically.
            if (IsAdded)
            {
                List<string> lanNames = LanguageHelper.GetLanguageEnglishNameList();
                if (lanNames != null)
                {
                    List<String> oldLanNames = LanguageHelper.GetExistLanguageEnglishNameList(WMDSFilePath.GetLanguagePath());
                    if (oldLanNames != null)
                    {
                        foreach (string str in oldLanNames)
                            lanNames.Remove(str);
                    }
                    foreach (string name in lanNames)
                        cmbLanguage.Items.Add(name);
                }
                if (cmbLanguage.Items.Count > 0)
                    cmbLanguage.SelectedIndex = 0;
            }
            else
            {
                // Edit mode: the single, disabled item keeps the saved file name tied to the
                // language being edited.
                cmbLanguage.Items.Add(SelectedName);
                cmbLanguage.SelectedIndex = 0;
                cmbLanguage.Enabled = false;
            }
        }
        /// <summary>
        /// Runs when the selected index is set during init as well, so SelectedName reflects the
        /// preselected item.
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbLanguage.Items.Count > 0)
                SelectedName = (String)cmbLanguage.SelectedItem;
        }
        /// <summary>
        /// CommitEdit pushes an unfinished grid edit into the object first, and any exception from
        /// it is ignored. The save goes through a new WMDSLanguage filled by CloneAttributeForm and
        /// renamed from the selected combo item. Setting DialogResult ends a modal dialog without
        /// calling Close.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_SelectedLanguageSetting == null)
                return;
            try
            {
                advPropertyGrid.CommitEdit();
            }
            catch (Exception) { }
            var fileName = LanguageHelper.GetSimplifyLanguageFileName((string)cmbLanguage.SelectedItem);
            var languageSetting = (WMDSLanguage)new WMDSLanguage().CloneAttributeForm(m_SelectedLanguageSetting);
            languageSetting.SetFileName(fileName);
            languageSetting.Save(false);
            WMDSCashe.SelectedLanguageSettingUpdated = true;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            WMDSCashe.SelectedLanguageSettingUpdated = false;
            Close();
        }

        /// <summary>
        /// If the selected language has a resource, its text is imported. An empty text or a failed
        /// import leaves the setting unchanged. Without a resource, the built-in defaults are
        /// loaded. Reassigning SelectedObject makes the grid show the new values.
        /// </summary>
        private void btnResetToDefault_Click(object sender, EventArgs e)
        {
            LanguageResource resource = WMDSLanguageHelper.GetLanguageResource((string)cmbLanguage.SelectedItem);
            if (resource != null)
            {
                var setting = resource.ToStringFromResource();
                if (!String.IsNullOrEmpty(setting) && m_SelectedLanguageSetting.ImportData(setting, false))
                {
                    advPropertyGrid.SelectedObject = m_SelectedLanguageSetting;
                }
            }
            else
            {
                m_SelectedLanguageSetting.LoadFromDefaultValueEx(true);
                advPropertyGrid.SelectedObject = m_SelectedLanguageSetting;
            }
        }

        /// <summary>
        /// Commits any pending edit before the grid's child controls are cleared. Failures from
        /// either step are ignored.
        /// </summary>
        private void OptionLanguageDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                advPropertyGrid.CommitEdit();
                advPropertyGrid.Controls.Clear();
            }
            catch (Exception) { }
        }
        #endregion
    }
}
