/*
 * Lets the user pick an ADC project from a drop-down and shows that project's description in the
 * property panel below it. On Load it subscribes to language updates for the label, then fills the
 * combo from ProjectDescriptionHelper with the selection handler switched off, and finally selects
 * the preset name or the first item. Each handled selection loads a description. In Update mode,
 * when the choice equals the first name that was set, the description is read from the task's
 * stored file; otherwise it comes from the helper. The owner should call SetTaskEditType and
 * SetSelectedADCName before Load, then use IsOK and NeedSyncProject when saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ProgramCore = WMDS.ProgramCore;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.mds_adc;
using WMDS.core.mds_adc.help;
using WMDS.core.data.obj.task;
using TaskZipPathHelper = WMDS.core.zip.TaskZipPathHelper;
using TaskType = WMDS.core.data.obj.task.type.TaskType;
using DorriLor.commons.help;

namespace WMDS.core.form.task.detail.project
{
    public partial class TaskProjectADCPanel : UserControl
    {
        /// <summary>
        /// Set by SetTaskEditType. Together with an unchanged first name, Update makes the
        /// selection handler read the stored description file instead of the helper's copy.
        /// </summary>
        private TaskEditType m_TaskEditType;
        /// <summary>
        /// The first non-empty name given to SetSelectedADCName. Later calls never replace it, so
        /// it keeps identifying the project the task was opened with.
        /// </summary>
        private string m_ADCNameFirst = null;
        /// <summary>
        /// The current choice. It is written by SetSelectedADCName and by each handled combo
        /// change, and read by IsOK and NeedSyncProject.
        /// </summary>
        private string m_ADCNameSelected = null;

        public SuperTabItem TabItem { get; set; }

        /// <summary>
        /// Cleared while the combo is refilled, so that Clear and Add do not load descriptions
        /// against a half-built list.
        /// </summary>
        private bool m_bDoMDSProject_SelectedIndexChanged = true;
        public TaskProjectADCPanel()
        {
            InitializeComponent();
        }

        private void TaskProjectADCPanel_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode) return;
            WMDSLanguage wmdsLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            wmdsLanguage.SettingUpdated += this.language_SettingUpdated;
            // Calling the handler directly sets the label text now; the subscription keeps it
            // current on later language changes.
            this.language_SettingUpdated(wmdsLanguage, null);
            this.cmbADCProject_Init();
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage wmdsLanguage = (WMDSLanguage)sender;
            this.labADCProject.Text = StringHelper.ToString(wmdsLanguage.Project_ADCProject);
        }

        private void cmbADCProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.m_bDoMDSProject_SelectedIndexChanged) return;

            // Items are project name strings, so this cast holds; the value is null when nothing
            // is selected.
            string adcName = (string)this.cmbADCProject.SelectedItem;

            m_ADCNameSelected = adcName;

            ProjectDescription projectDescription = null;

            // Example: in Update mode with first name "A", picking "B" loads B from the helper,
            // and switching back to "A" reads A's file under the task path again.
            if (m_TaskEditType == TaskEditType.Update && !string.IsNullOrEmpty(m_ADCNameFirst)
                && m_ADCNameFirst == m_ADCNameSelected)
            {
                string srcPath = TaskZipPathHelper.GetProjectDescriptionFilePath(TaskType.MDS, m_ADCNameSelected);
                if (!string.IsNullOrEmpty(srcPath) && File.Exists(srcPath))
                    projectDescription = ProjectDescription.ReadEx(srcPath);
            }

            // Falls back to the helper when not updating, when the name differs, or when the file
            // is missing or ReadEx gave null.
            if (projectDescription == null)
                projectDescription = ProjectDescriptionHelper.GetADCProjectDescriptionByProjectName(m_ADCNameSelected);
            this.panADCProperty.SetProjectDescription(projectDescription);
        }

        private void cmbADCProject_Init()
        {
            this.m_bDoMDSProject_SelectedIndexChanged = false;
            this.cmbADCProject.Items.Clear();

            // Both a null list and an empty list end with the property panel cleared and nothing
            // selected.
            List<ProjectDescription> projectDescriptionList = ProjectDescriptionHelper.GetADCProjectDescriptionList();
            if (projectDescriptionList == null)
            {
                this.panADCProperty.SetProjectDescription(null);
                return;
            }

            foreach (ProjectDescription projectDescription in projectDescriptionList)
            {
                string name = projectDescription.ProjectName;
                this.cmbADCProject.Items.Add(name);
            }

            if (this.cmbADCProject.Items.Count <= 0)
            {
                this.panADCProperty.SetProjectDescription(null);
                return;
            }

            // Turned back on before the selection is made, so the assignment below loads the
            // matching description.
            this.m_bDoMDSProject_SelectedIndexChanged = true;

            if (string.IsNullOrEmpty(m_ADCNameSelected))
            {
                this.cmbADCProject.SelectedIndex = 0;
            }
            else
            {
                // A preset name that is not in the list leaves SelectedItem null. Example: preset
                // "X" with items {"A","B"} ends up selecting "A".
                this.cmbADCProject.SelectedItem = m_ADCNameSelected;
                if (this.cmbADCProject.SelectedItem == null)
                    this.cmbADCProject.SelectedIndex = 0;
            }
        }

        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }
        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;

            // Only Add and Update leave the combo usable; any other edit type locks the choice.
            if (taskEditType == TaskEditType.Add
                || taskEditType == TaskEditType.Update)
            {
                this.cmbADCProject.Enabled = true;
            }
            else
            {
                this.cmbADCProject.Enabled = false;
            }
        }

        public void SetSelectedADCName(string adcName)
        {
            this.m_ADCNameSelected = adcName;

            // Only the first non-empty name is kept as the original, which Update mode compares
            // against.
            if (string.IsNullOrEmpty(this.m_ADCNameFirst))
                this.m_ADCNameFirst = adcName;
        }
        public string GetSelectedADCName()
        {
            return this.m_ADCNameSelected;
        }

        public bool IsOK(Task task)
        {
            string adcName = this.GetSelectedADCName();
            // Valid only when a name is set and the helper still returns a project for it. On
            // success the red highlight is cleared.
            bool bError = true;
            if (!string.IsNullOrEmpty(adcName) && ProjectDescriptionHelper.GetADCProjectDescriptionByProjectName(adcName) != null)
                bError = false;

            if (bError)
            {
                highlighter1.SetHighlightColor(cmbADCProject, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return false;
            }
            else
            {
                highlighter1.SetHighlightColor(cmbADCProject, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }

            return true;
        }

        public void ClearHighlightColor()
        {
            highlighter1.SetHighlightColor(cmbADCProject, DevComponents.DotNetBar.Validator.eHighlightColor.None);
        }

        public bool NeedSyncProject(Task task)
        {
            if (task == null)
                return false;

            string adcName = this.GetSelectedADCName();
            if (string.IsNullOrEmpty(adcName))
                return false;

            string projectName = task.ProjectName;
            if (string.IsNullOrEmpty(projectName))
                return false;

            // string.Equals is ordinal here. Example: task "A" with selection "B" returns true,
            // while selection "A" or an empty name returns false.
            if (projectName.Equals(adcName))
                return false;

            return true;
        }

        public void SetEnabled(bool bEnabled)
        {
            // Disables both the control and its property panel.
            this.Enabled = bEnabled;
            this.panADCProperty.Enabled = bEnabled;
        }
    }
}
