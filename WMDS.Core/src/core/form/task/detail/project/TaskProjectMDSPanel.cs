/*
 * Lets the user choose an MDS project from a drop-down list and shows its description in the
 * property panel. Load hooks the label to language updates, then refills the combo from
 * ProjectDescriptionHelper with the selection handler suppressed, before selecting the preset name
 * or the first item. A handled selection either reads the task's stored description file (in
 * Update mode when the choice equals the first name set) or asks the helper by name. The caller
 * should set the edit type and the selected name before Load, and later call IsOK to validate and
 * NeedSyncProject to compare against the task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ProgramCore = WMDS.ProgramCore;
using WMDS.core.form.task.type;
using WMDS.core.form.help;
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
    public partial class TaskProjectMDSPanel : UserControl
    {
        /// <summary>
        /// Read by the selection handler; Update mode is the only case that reads from the task's
        /// stored description file.
        /// </summary>
        private TaskEditType m_TaskEditType;
        /// <summary>
        /// Holds the first non-empty name passed to SetSelectedMDSName. It is never overwritten
        /// afterwards and marks the project the task started with.
        /// </summary>
        private string m_MDSNameFirst = null;
        /// <summary>
        /// The live choice. It is set by SetSelectedMDSName and by each handled combo change, and
        /// is the value IsOK and NeedSyncProject check.
        /// </summary>
        private string m_MDSNameSelected = null;

        public SuperTabItem TabItem { get; set; }

        /// <summary>
        /// Held false during refilling so that clearing and adding items does not load descriptions
        /// too early.
        /// </summary>
        private bool m_bDoMDSProject_SelectedIndexChanged = true;
        public TaskProjectMDSPanel()
        {
            InitializeComponent();
        }

        private void TaskMDSPanel_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode) return;

            WMDSLanguage wmdsLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            wmdsLanguage.SettingUpdated += this.language_SettingUpdated;
            // The direct call applies the current language right away; the event covers later
            // changes.
            this.language_SettingUpdated(wmdsLanguage, null);
            this.cmbMDSProject_Init();
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage wmdsLanguage = (WMDSLanguage)sender;

            this.labMDSProject.Text = StringHelper.ToString(wmdsLanguage.Project_MDSProject);
        }

        private void cmbMDSProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.m_bDoMDSProject_SelectedIndexChanged) return;
            // Items are project name strings, and the value is null when no item is selected.
            string mdsName = (string)cmbMDSProject.SelectedItem;
            m_MDSNameSelected = mdsName;

            ProjectDescription projectDescription = null;
            // Example: when updating a task first named "M1", returning to "M1" after trying "M2"
            // reads M1's description from the task path rather than from the helper.
            if (m_TaskEditType == TaskEditType.Update && !string.IsNullOrEmpty(m_MDSNameFirst) 
                && m_MDSNameFirst == m_MDSNameSelected)
            {
                string srcPath = TaskZipPathHelper.GetProjectDescriptionFilePath(TaskType.MDS, m_MDSNameSelected);
                if (!string.IsNullOrEmpty(srcPath) && File.Exists(srcPath))
                    projectDescription = ProjectDescription.ReadEx(srcPath);
            }

            // Covers non-Update modes, a changed name, and a missing or unreadable file.
            if (projectDescription == null)
                projectDescription = ProjectDescriptionHelper.GetMDSProjectDescriptionByProjectName(m_MDSNameSelected);
            this.panMDSProperty.SetProjectDescription(projectDescription);
        }

        private void cmbMDSProject_Init()
        {
            this.m_bDoMDSProject_SelectedIndexChanged = false;
            this.cmbMDSProject.Items.Clear();

            // A null or empty list leaves the property panel cleared and no item selected.
            List<ProjectDescription> projectDescriptionList = ProjectDescriptionHelper.GetMDSProjectDescriptionList();
            if (projectDescriptionList == null)
            {
                this.panMDSProperty.SetProjectDescription(null);
                return;
            }

            foreach (ProjectDescription projectDescription in projectDescriptionList)
            {
                string name = projectDescription.ProjectName;
                this.cmbMDSProject.Items.Add(name);
            }

            if (this.cmbMDSProject.Items.Count <= 0)
            {
                this.panMDSProperty.SetProjectDescription(null);
                return;
            }
                
            // Enabled before the selection is made so the chosen project's description loads.
            this.m_bDoMDSProject_SelectedIndexChanged = true;

            if (string.IsNullOrEmpty(m_MDSNameSelected))
            {
                this.cmbMDSProject.SelectedIndex = 0;
            } else
            {
                // An unknown preset leaves SelectedItem null, so the first project is used.
                // Example: preset "Z" with items {"P","Q"} selects "P".
                this.cmbMDSProject.SelectedItem = m_MDSNameSelected;
                if (this.cmbMDSProject.SelectedItem == null)
                    this.cmbMDSProject.SelectedIndex = 0;
            }
        }

        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }
        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;

            if (taskEditType == TaskEditType.Add
                || taskEditType == TaskEditType.Update)
            {
                this.cmbMDSProject.Enabled = true;
            }
            else
            {
                this.cmbMDSProject.Enabled = true;
            }
        }

        public void SetSelectedMDSName(string mdsName)
        {
            this.m_MDSNameSelected = mdsName;

            // Only the first non-empty name becomes the original used for the Update comparison.
            if (string.IsNullOrEmpty(this.m_MDSNameFirst))
                this.m_MDSNameFirst = mdsName;
        }
        public string GetSelectedMDSName()
        {
            return this.m_MDSNameSelected;
        }

        public bool IsOK(Task task)
        {
            string mdsName = this.GetSelectedMDSName();
            // Fails when no name is set or the helper no longer has a project by that name. The
            // combo turns red on failure and is cleared on success.
            bool bError = true;
            if (!string.IsNullOrEmpty(mdsName) && ProjectDescriptionHelper.GetMDSProjectDescriptionByProjectName(mdsName) != null)
                bError = false;

            if (bError)
            {
                highlighter1.SetHighlightColor(cmbMDSProject, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return false;
            }
            else
            {
                highlighter1.SetHighlightColor(cmbMDSProject, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }

            return true;
        }

        public void ClearHighlightColor()
        {
            highlighter1.SetHighlightColor(cmbMDSProject, DevComponents.DotNetBar.Validator.eHighlightColor.None);
        }

        public bool NeedSyncProject(Task task)
        {
            if (task == null)
                return false;

            string mdsName = this.GetSelectedMDSName();
            if (string.IsNullOrEmpty(mdsName))
                return false;

            string projectName = task.ProjectName;
            if (string.IsNullOrEmpty(projectName))
                return false;

            // Compared ordinally. Example: task "P" with selection "Q" returns true, while a
            // selection of "P" or missing names return false.
            if (projectName.Equals(mdsName))
                return false;

            return true;
        }
    }
}
