/*
 * Shows all MDS and ADC projects found under the configured project folders as one sorted column
 * of image buttons, lets the user pick one, and keeps that pick in the XML settings.
 * LoadProjectDescription rebuilds the list on Load and again whenever the two file system watchers
 * report a relevant change. Those reports only start a two second timer, so a burst of changes
 * costs one reload. A click, real or simulated after a reload, unchecks all buttons, checks the
 * clicked one, stores its name under SelectedMDS or SelectedADC, saves the settings and raises the
 * matching selection event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using log4net;
using DevComponents.DotNetBar;
using DorriLor.commons.help;
using DorriLor.commons.help.@file.setting;
using WMDS.core.data.obj.task.type;
using WMDS.core.mds_adc;
using WMDS.core.mds_adc.help;
using WMDS.core.device.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.main.list
{
    public partial class MainProjectContentListPanel : UserControl
    {
        private static ILog log = LogManager.GetLogger(typeof(MainProjectContentListPanel));

        public DevComponents.DotNetBar.SuperTabItem TabItem {
            get; set;
        }

        /// <summary>
        /// Set only through SetLastSelectedProject. When a reload finds no button to select, it
        /// keeps the project chosen before the reload, which may no longer be listed.
        /// </summary>
        public ProjectDescription SelectedProject
        {
            get; private set;
        }

        /// <summary>
        /// Both events are raised with this panel as sender and null event data; FireProjectChanged
        /// decides which one.
        /// </summary>
        public event EventHandler ProjectSelectionMDSChanged;
        public event EventHandler ProjectSelectionADCChanged;

        public MainProjectContentListPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skipped in the designer. Any exception from loading is only logged, and the watchers are
        /// then never started; a failure part way through leaves whatever buttons were added so
        /// far.
        /// </summary>
        private void MainProjectContentListPanel_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
            {
                return;
            }

            try
            {
                LoadProjectDescription();
                InitFileSystemWatcher();
            }
            catch (Exception ex)
            {
                log.Warn("There is ex on MainProjectContentListPanel_Load()", ex);
            }
        }

        /// <summary>
        /// Turns one description into a button, or null when the description or its name is
        /// missing. TaskType is written into the description here, from its OS type, before the
        /// name check; GetProjectButtonItem and SetLastSelectedProject rely on that value.
        /// </summary>
        private ProjectButtonItem NewMDSButtonItem(ProjectDescription projectDescription)
        {
            if (projectDescription == null)
            {
                return null;
            }

            // Set TaskType by DeviceOSType
            DeviceOSType deviceOSType = projectDescription.DeviceOSTypeID;
            // CE and WEH devices map to MDS, Android to ADC, and any other OS type to Unknown,
            // which is saved under neither settings key.
            switch (deviceOSType)
            {
                case DeviceOSType.CE:
                case DeviceOSType.WEH:
                    projectDescription.TaskType = TaskType.MDS;
                    break;

                case DeviceOSType.Android:
                    projectDescription.TaskType = TaskType.ADC;
                    break;

                default:
                    projectDescription.TaskType = TaskType.Unknown;
                    break;
            }

            string projectName = projectDescription.ProjectName;
            if (string.IsNullOrEmpty(projectName))
            {
                return null;
            }

            ProjectButtonItem buttonItemProject = new ProjectButtonItem();
            buttonItemProject.Text = projectName;
            buttonItemProject.Click += new System.EventHandler(this.buttonItem_Click);
            buttonItemProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItemProject.ProjectDescription = projectDescription;
            // Buttons start unchecked; LoadProjectDescription later checks one by simulating a
            // click.
            buttonItemProject.Image = GetButtonImage(buttonItemProject, false);
            return buttonItemProject;
        }

        /// <summary>
        /// Picks the icon from the OS type, not from TaskType: Android gets the ADC pair and every
        /// other OS gets the MDS pair, with selected choosing the Selected32 image. A null button
        /// or description always gets MDS_Unselected32.
        /// </summary>
        private Image GetButtonImage(ProjectButtonItem projectButtonItem, bool selected)
        {
            if (projectButtonItem == null)
            {
                return MidaNor.Properties.Resources.MDS_Unselected32;
            }

            ProjectDescription projectDescription = projectButtonItem.ProjectDescription;
            if (projectDescription == null)
            {
                return MidaNor.Properties.Resources.MDS_Unselected32;
            }

            DeviceOSType deviceOSType = projectDescription.DeviceOSTypeID;
            switch (deviceOSType)
            {
                case DeviceOSType.Android:
                    if (selected)
                    {
                        // ADC_Selected32
                        return MidaNor.Properties.Resources.ADC_Selected32;
                    }
                    else
                    {
                        // ADC_Unselected32
                        return MidaNor.Properties.Resources.ADC_Unselected32;
                    }
            }

            // MDS
            if (selected)
            {
                // MDS_Selected32
                return MidaNor.Properties.Resources.MDS_Selected32;
            }

            // MDS_Unselected32
            return MidaNor.Properties.Resources.MDS_Unselected32;
        }

        /// <summary>
        /// Handles real clicks and the simulated one from LoadProjectDescription, which passes null
        /// event data; the sender must be a ProjectButtonItem. Clicking the button that is already
        /// checked does nothing, so the settings are not saved again and no event fires.
        /// </summary>
        private void buttonItem_Click(object sender, EventArgs e)
        {
            ProjectButtonItem buttonItem = (ProjectButtonItem)sender;
            if (buttonItem.Checked)
            {
                return;
            }

            // Unchecking every button first leaves the clicked one as the only checked item.
            SetButtonItemUnchecked();

            buttonItem.Checked = true;
            buttonItem.Image = GetButtonImage(buttonItem, true);
            ProjectDescription projectDescription = buttonItem.ProjectDescription;
            if (projectDescription != null)
            {
                SetLastSelectedProject(projectDescription);
            }

            log.Info("Selected MDS-Project[" + buttonItem.Text + "]");
        }

        /// <summary>
        /// Every item in panProjectList must be a ProjectButtonItem or the foreach cast throws.
        /// Clicks are wired only on ProjectButtonItems, which exist only after
        /// LoadProjectDescription has cleared the designer's plain placeholder button.
        /// </summary>
        private void SetButtonItemUnchecked()
        {
            // Multi-Selected is not allowed
            foreach (ProjectButtonItem projectButtonItem in panProjectList.Items)
            {
                projectButtonItem.Checked = false;
                projectButtonItem.Image = GetButtonImage(projectButtonItem, false);
            }
        }

        /**
         * Save ProjectName in the settings
         */
        private void SetLastSelectedProject(ProjectDescription projectDescription)
        {
            // The property is assigned before the null check, so a null argument clears the
            // current selection without saving settings or raising an event.
            SelectedProject = projectDescription;
            if (SelectedProject == null)
            {
                log.Warn("No ProjectDescription is on SetLastSelectedMDS(null)");
                return;
            }

            // The two keys are kept exclusive: storing one name clears the other, and
            // LoadProjectDescription uses that to decide which kind to restore. Unknown matches
            // neither case, so both keys keep their old values, yet the settings are still saved
            // and an event still fires.
            switch (SelectedProject.TaskType)
            {
                case TaskType.MDS:
                    AbstractXMLSetting<WMDSSetting>.GetInstance().SelectedMDS = SelectedProject.ProjectName;
                    AbstractXMLSetting<WMDSSetting>.GetInstance().SelectedADC = null;
                    break;

                case TaskType.ADC:
                    AbstractXMLSetting<WMDSSetting>.GetInstance().SelectedMDS = null;
                    AbstractXMLSetting<WMDSSetting>.GetInstance().SelectedADC = SelectedProject.ProjectName;
                    break;
            }

            AbstractXMLSetting<WMDSSetting>.GetInstance().Save(false);

            FireProjectChanged(SelectedProject.TaskType);
        }

        /// <summary>
        /// An MDS selection raises ProjectSelectionMDSChanged and stops, provided it has
        /// subscribers. Every other path, including ADC and Unknown, goes on to
        /// ProjectSelectionADCChanged if that has subscribers.
        /// </summary>
        private void FireProjectChanged(TaskType taskType)
        {
            if (taskType == TaskType.MDS && ProjectSelectionMDSChanged != null)
            {
                ProjectSelectionMDSChanged(this, null);
                return;
            }

            if (ProjectSelectionADCChanged != null)
            {
                ProjectSelectionADCChanged(this, null);
            }
        }

        /// <summary>
        /// Linear search for the button whose description has both the given TaskType and exactly
        /// the given name, compared case-sensitively. Returns null for an empty name, an empty
        /// panel or no match. Item names are never null here because NewMDSButtonItem drops
        /// descriptions without one.
        /// </summary>
        private ButtonItem GetProjectButtonItem(TaskType taskType, string projectName)
        {
            if (string.IsNullOrEmpty(projectName))
            {
                return null;
            }

            if (panProjectList.Items.Count == 0)
            {
                return null;
            }

            foreach (ProjectButtonItem projectButtonItem in panProjectList.Items)
            {
                ProjectDescription projectDescription = projectButtonItem.ProjectDescription;

                if (projectDescription != null)
                {
                    TaskType itemTaskType = projectDescription.TaskType;
                    string itemProjectName = projectDescription.ProjectName;

                    if (itemTaskType == taskType && itemProjectName.Equals(projectName))
                    {
                        return projectButtonItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// For Valderia or Android-only products only the ADC folder is watched. This matches
        /// LoadMDSDescription, which returns no MDS projects for them.
        /// </summary>
        private void InitFileSystemWatcher()
        {
            bool isValderiaProduct = WMDSProductFactory.IsValderiaProduct();
            bool isAndroidProjectOnly = WMDSProductFactory.IsAndroidProjectOnly();
            if (isValderiaProduct || isAndroidProjectOnly)
            {
                OpenFileSystemWatcherADC();
                return;
            }

            OpenFileSystemWatcherMDS();
            OpenFileSystemWatcherADC();
        }

        /// <summary>
        /// Events are switched off before the path is changed. If the MDS folder is missing, the
        /// watcher stays off and MDS changes go unnoticed.
        /// </summary>
        private void OpenFileSystemWatcherMDS()
        {
            fileSystemWatcherMDS.EnableRaisingEvents = false;

            string mdsPath = WMDSFilePath.GetMDSPath();
            if (!Directory.Exists(mdsPath))
            {
                log.Debug("No MDS Path " + mdsPath);
                return;
            }

            fileSystemWatcherMDS.Path = mdsPath;

            /*
             * 監視するフォルダ内のファイルやフォルダ名の変更
             * LastAccess : 最終アクセス日時の変更
             * LastWrite  : 最終書込日時の変更
             * CreationTime : 作成日時の変更
             * DirectoryName : ディレクトリ名の変更
             * FileName : ファイル名の変更
             * Size : ファイルやフォルダのサイズ変更
             */
            // ファイル名とフォルダ名の変更を監視する
            fileSystemWatcherMDS.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.DirectoryName
                | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess
                | NotifyFilters.CreationTime | NotifyFilters.Security);

            // Include subdirtories
            // Include FileName of subdirtories
            fileSystemWatcherMDS.IncludeSubdirectories = true;
            log.Info("Watcher " + mdsPath);

            //監視を開始する
            fileSystemWatcherMDS.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Same setup as OpenFileSystemWatcherMDS, for the ADC folder and all its subfolders. When
        /// the folder is missing it returns before setting Path.
        /// </summary>
        private void OpenFileSystemWatcherADC()
        {
            /*
             * 監視するフォルダ内のファイルやフォルダ名の変更
             * LastAccess : 最終アクセス日時の変更
             * LastWrite  : 最終書込日時の変更
             * CreationTime : 作成日時の変更
             * DirectoryName : ディレクトリ名の変更
             * FileName : ファイル名の変更
             * Size : ファイルやフォルダのサイズ変更
             */
            fileSystemWatcherADC.IncludeSubdirectories = false;

            string adcPath = WMDSFilePath.GetADCPath();
            if (!Directory.Exists(adcPath))
            {
                log.Debug("No ADC Path " + adcPath);
                return;
            }

            fileSystemWatcherADC.Path = adcPath;

            // ファイル名とフォルダ名の変更を監視する
            fileSystemWatcherADC.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.DirectoryName
                | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess
                | NotifyFilters.CreationTime | NotifyFilters.Security);

            // Include subdirtories
            // Include FileName of subdirtories
            fileSystemWatcherADC.IncludeSubdirectories = true;
            log.Info("Watcher " + adcPath);

            //監視を開始する
            fileSystemWatcherADC.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Runs once per burst. The timer is stopped first so it does not tick again, and the flag
        /// makes fileSystemWatcher_Changed ignore any change reported while the reload runs.
        /// </summary>
        private void timerFileSystemUpdate_Tick(object sender, EventArgs e)
        {
            timerFileSystemUpdate.Enabled = false;

            bTimerFileSystemUpdateTicking = true;
            LoadProjectDescription();
            bTimerFileSystemUpdateTicking = false;
        }

        /// <summary>
        /// Each direct subfolder of the ADC folder is passed to ProjectDescriptionHelper as a
        /// candidate project; returns null when the folder is missing.
        /// </summary>
        private List<ProjectDescription> LoadADCDescription()
        {
            string adcPath = WMDSFilePath.GetADCPath();
            if (!Directory.Exists(adcPath))
            {
                return null;
            }

            string[] projectPathes = Directory.GetDirectories(adcPath);
            List<ProjectDescription> adcList = ProjectDescriptionHelper.GetProjectDescriptionList(ProjectDescriptionType.ADC, projectPathes);
            return adcList;
        }

        /// <summary>
        /// Returns null for Valderia or Android-only products, matching InitFileSystemWatcher, and
        /// also when the MDS folder is missing. Otherwise each direct subfolder is a candidate MDS
        /// project.
        /// </summary>
        private List<ProjectDescription> LoadMDSDescription()
        {
            bool isValderiaProduct = WMDSProductFactory.IsValderiaProduct();
            bool isAndroidProjectOnly = WMDSProductFactory.IsAndroidProjectOnly();
            if (isValderiaProduct || isAndroidProjectOnly)
            {
                return null;
            }

            string mdsPath = WMDSFilePath.GetMDSPath();
            if (!Directory.Exists(mdsPath))
            {
                return null;
            }

            string[] projectPathes = Directory.GetDirectories(mdsPath);
            List<ProjectDescription> mdsList = ProjectDescriptionHelper.GetProjectDescriptionList(ProjectDescriptionType.MDS, projectPathes);
            return mdsList;
        }

        /// <summary>
        /// Rebuilds the whole list, then reselects a project. A saved name is read only when its
        /// own list is non-empty, so with no MDS projects a stale SelectedMDS is ignored. Example:
        /// SelectedMDS "A" with SelectedADC empty looks up MDS project A. If both names are set or
        /// both are empty, the first button after sorting is clicked. If the named project is gone,
        /// nothing is clicked.
        /// </summary>
        private void LoadProjectDescription()
        {
            // Clearing also removes the placeholder button added in InitializeComponent, leaving
            // only ProjectButtonItems.
            panProjectList.Items.Clear();

            string lastSelectedMDSItemName = null;
            string lastSelectedADCItemName = null;
            List<ProjectDescription> projectDescriptionList = new List<ProjectDescription>();

            List<ProjectDescription> mdsList = LoadMDSDescription();
            List<ProjectDescription> adcList = LoadADCDescription();

            if (mdsList != null && mdsList.Count > 0)
            {
                lastSelectedMDSItemName = AbstractXMLSetting<WMDSSetting>.GetInstance().SelectedMDS;
                foreach (ProjectDescription p in mdsList)
                {
                    projectDescriptionList.Add(p);
                }
            }
            if (adcList != null && adcList.Count > 0)
            {
                lastSelectedADCItemName = AbstractXMLSetting<WMDSSetting>.GetInstance().SelectedADC;
                foreach (ProjectDescription p in adcList)
                {
                    projectDescriptionList.Add(p);
                }
            }

            // MDS and ADC projects are merged before sorting, so the comparer's order decides how
            // the two kinds interleave.
            if (projectDescriptionList != null && projectDescriptionList.Count > 0)
            {
                // Sort
                projectDescriptionList.Sort(new ProjectDescriptionComparer());

                foreach (ProjectDescription projectDescription in projectDescriptionList)
                {
                    // Descriptions without a name come back null and are left out.
                    ButtonItem projectButtonItem = NewMDSButtonItem(projectDescription);
                    if (projectButtonItem != null)
                    {
                        panProjectList.Items.Add(projectButtonItem);
                    }
                }
            }

            if (panProjectList.Items.Count > 0)
            {
                bool isMDSStringNullOrEmpty = StringHelper.IsNullOrEmpty(lastSelectedMDSItemName);
                bool isADCStringNullOrEmpty = StringHelper.IsNullOrEmpty(lastSelectedADCItemName);

                ButtonItem itemToFire = null;
                if (!isMDSStringNullOrEmpty && isADCStringNullOrEmpty)
                {
                    // Only the MDS name is set
                    itemToFire = GetProjectButtonItem(TaskType.MDS, lastSelectedMDSItemName);
                }
                else if (isMDSStringNullOrEmpty && !isADCStringNullOrEmpty)
                {
                    // Only the ADC name is set
                    itemToFire = GetProjectButtonItem(TaskType.ADC, lastSelectedADCItemName);
                }
                else
                {
                    // Both names are set, or both are empty
                    itemToFire = (ButtonItem)panProjectList.Items[0];
                }

                // Because every rebuilt button starts unchecked, this simulated click saves the
                // settings and raises a selection event on each reload that finds a button, even
                // when that project was already selected.
                if (itemToFire != null)
                {
                    buttonItem_Click(itemToFire, null);
                }
            }

            panProjectList.RecalcLayout();
            panProjectList.Update();
            Update();
        }

        #region LoadFileSystemWatcherProject
        /// <summary>
        /// Lets List.Sort order descriptions by ProjectDescription.CompareTo; the untyped overload
        /// casts with as and passes the pair on to the typed one.
        /// </summary>
        private class ProjectDescriptionComparer : IComparer, IComparer<ProjectDescription>
        {
            public int Compare(object x, object y)
            {
                ProjectDescription projectDescriptionX = x as ProjectDescription;
                ProjectDescription projectDescriptionY = y as ProjectDescription;
                return Compare(projectDescriptionX, projectDescriptionY);
            }

            public int Compare(ProjectDescription x, ProjectDescription y)
            {
                return x.CompareTo(y);
            }
        }

        /// <summary>
        /// True only while timerFileSystemUpdate_Tick is reloading the list.
        /// </summary>
        private bool bTimerFileSystemUpdateTicking = false;

        /// <summary>
        /// Debounces watcher events, which arrive on the UI thread because InitializeComponent sets
        /// SynchronizingObject to this panel. The first relevant event starts the 2000 ms timer,
        /// and later ones are dropped until it ticks. Events for existing files other than .json or
        /// .xml are ignored. Any path that is not an existing file passes, including folders and
        /// deleted files. Example: saving notes.txt is ignored, while saving project.xml or
        /// deleting notes.txt starts the timer.
        /// </summary>
        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (timerFileSystemUpdate.Enabled)
            {
                // Timer is counting, not again
                return;
            }
            if (bTimerFileSystemUpdateTicking)
            {
                // timerFileSystemUpdate_Tick is running
                return;
            }

            if (e != null)
            {
                string fullPath = e.FullPath;
                if (IsFile(fullPath) && IsProjectFile(fullPath) == false)
                {
                    return;
                }
            }

            timerFileSystemUpdate.Enabled = true;
        }

        /// <summary>
        /// Renames that end in an existing file are ignored, whatever the extension. Other renames,
        /// such as a project folder, take the Changed path with null event data, so the file filter
        /// is skipped.
        /// </summary>
        private void fileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (IsFile(e.FullPath))
            {
                // e.FullPath is file
                return;
            }

            // e.FullPath is directory
            fileSystemWatcher_Changed(sender, null);
        }

        /// <summary>
        /// Only an existing file counts; an empty path, a missing path or a directory returns
        /// false.
        /// </summary>
        private bool IsFile(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                return false;
            }
            return File.Exists(fullPath);
        }

        /// <summary>
        /// Accepts a path whose lowercased extension contains .json or .xml, so .JSON and .xml both
        /// count. If FileInfo throws on the path, the error is logged and the extension stays null,
        /// giving false.
        /// </summary>
        private bool IsProjectFile(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                return false;
            }

            string extension = null;

            try
            {
                FileInfo fileInfo = new FileInfo(fullPath);
                if (fileInfo == null)
                {
                    return false;
                }
                extension = fileInfo.Extension;
            }
            catch (Exception ex)
            {
                log.Error("New FileInfo(" + fullPath + ") error", ex);
            }

            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }

            extension = extension.ToLower();
            if (extension.LastIndexOf(".json") >= 0)
            {
                return true;
            }
            if (extension.LastIndexOf(".xml") >= 0)
            {
                return true;
            }

            // Not MDS related file is found
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Button that carries the ProjectDescription it was built from; the panel reads it for icons,
    /// lookups and saving the selection.
    /// </summary>
    public class ProjectButtonItem : DevComponents.DotNetBar.ButtonItem
    {
        public ProjectDescription ProjectDescription { get; set; }

        /// <summary>
        /// Unknown when no description is attached; otherwise the TaskType that NewMDSButtonItem
        /// wrote into the description.
        /// </summary>
        public TaskType TaskType
        {
            get
            {
                if (ProjectDescription == null)
                {
                    return TaskType.Unknown;
                }

                return ProjectDescription.TaskType;
            }
        }
    }
}
