/*
 * Covers the data layer: DAO singletons for devices, tasks, groups and task cache statuses, saving
 * to WMDSData.xml and loading it back, DeploymentPack and project serialization, and language
 * files. It also holds WMDSTestFolder, whose static constructor each test class triggers through
 * Init. That constructor moves settings and data into a fresh temp folder and starts the UI thread
 * before any test runs. The DAOs are shared for the whole run and never cleared, so each test uses
 * its own device UIDs. LoadDataFile reads a new WMDSData from disk, so checks on it see what was
 * written rather than the in-memory singleton.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorriLor.commons.help.file.setting;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.info;
using Xunit;

namespace WMDS.Tests
{
    /// <summary>
    /// Runs the program as started (product info set, not design mode) with its settings folder
    /// (XDG_DATA_HOME) and its data folder (WMDSSetting.WMDSDataPath) under a temp folder.
    /// Under Mono the thread that first makes a WinForms synchronization context receives every
    /// worker report posted through one: UiThread makes it first and pumps for the whole run, as
    /// the program's main thread does.
    /// </summary>
    public static class WMDSTestFolder
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so Root is already set
        /// when XDG_DATA_HOME is assigned. The "N" format gives 32 hex digits without hyphens,
        /// which makes a new folder for each run.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "wmds_data_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Computed from Root on each read. The static constructor assigns it to
        /// WMDSSetting.WMDSDataPath.
        /// </summary>
        public static string DataPath { get { return Path.Combine(Root, "data"); } }

        /// <summary>
        /// A control whose handle is made on the pumping thread. It is assigned only after that
        /// thread signals ready, so it is never null once the static constructor has returned.
        /// </summary>
        public static Control UiThread;

        static WMDSTestFolder()
        {
            // Set before WMDSSetting.GetInstance is first called below. The save test checks that
            // the setting path lies under Root.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
            ProgramCore._IsDesignMode = false;
            ProgramCore.s_WMDSProductInfo = WMDSProductLib.WMDSProductInfo.GetInstance();
            WMDSSetting.GetInstance().WMDSDataPath = DataPath;
            // The static constructor blocks on this event until the control exists, so UiThread
            // can be read as soon as the constructor returns.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread thread = new Thread(delegate ()
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                control = new Control();
                control.CreateControl();
                ready.Set();
                // Application.Run with no form pumps messages on this thread with no exit call
                // here, and IsBackground lets the test host exit without stopping it.
                Application.Run();
            });
            thread.IsBackground = true;
            // Set before Start, because the apartment state cannot be changed once the thread
            // runs. WinForms controls expect an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            UiThread = control;
        }

        /// <summary>
        /// Does nothing itself. The first use of any static member runs the static constructor,
        /// once per application domain, so later calls cost nothing.
        /// </summary>
        public static void Init() { }
    }

    [Collection("WMDSData")]
    public class DataLayerTests
    {
        public DataLayerTests() { WMDSTestFolder.Init(); }

        private static TransDevice NewDevice(string uid)
        {
            // The pack test expects a device made here to read back as DeviceOSType.Android.
            return new TransDevice { DeviceUID = uid, DeviceName = "Device " + uid, DeviceModel = "RS50", DeviceOSType = 3 };
        }

        private static WMDSData LoadDataFile()
        {
            // Uses a new WMDSData rather than GetInstance, so ReLoad fills it from the file alone.
            // ReLoad must succeed.
            WMDSData loaded = new WMDSData();
            Assert.True(loaded.ReLoad());
            return loaded;
        }

        [Fact]
        public void DevicesTasksAndGroupsSavedAndLoadedBack()
        {
            // Confirms the setting path follows the XDG_DATA_HOME set in WMDSTestFolder before
            // anything is written.
            Assert.StartsWith(WMDSTestFolder.Root, WMDSFilePath.GetSettingPath());
            TransDevice device = NewDevice("save-1");
            device.DeviceConnected = true;
            device.Deploying = true;
            DeviceGroup group = DeviceGroup.NewDeviceGroup();
            group.DeviceGroupName = "Shop";
            group.AddTransDevice(device);
            Task task = Task.NewTask();
            task.TaskName = "Deploy shop";
            task.AppendTaskDevice(device);

            // Group, task and device are each added through their own DAO. Each add must succeed,
            // and WMDSData.xml must then exist under DataPath.
            Assert.True(DeviceGroupDAO.GetInstance().AddDeviceGroup(group));
            Assert.True(TaskDAO.GetInstance().AddTask(task));
            Assert.True(TransDeviceDAO.GetInstance().AddTransDevice(device));
            Assert.True(File.Exists(Path.Combine(WMDSTestFolder.DataPath, "WMDSData.xml")));

            WMDSData loaded = LoadDataFile();
            TransDevice storedDevice = loaded.TransDeviceList.Find(d => d.DeviceUID == "save-1");
            Assert.Equal("Device save-1", storedDevice.DeviceName);
            // DeviceConnected survives the round trip, but Deploying is expected back as false,
            // although both were true when saved.
            Assert.True(storedDevice.DeviceConnected);
            Assert.False(storedDevice.Deploying);
            Assert.Contains("save-1", loaded.DeviceGroupList.Find(g => g.DeviceGroupName == "Shop").TransDeviceUIDList);
            Task storedTask = loaded.TaskList.Find(t => t.TaskUID == task.TaskUID);
            Assert.Equal("Deploy shop", storedTask.TaskName);
            Assert.NotNull(storedTask.GetTaskDevice("save-1"));
        }

        [Fact]
        public void BackupModeDoesNotWrite()
        {
            // Saves first so the file matches memory before backup mode is turned on.
            WMDSData.GetInstance().SaveEx(false);
            WMDSSetting.GetInstance().ReadOnly_Backup = (int)ReadOnlyBackupMode.Backup;
            try
            {
                TransDeviceDAO.GetInstance().AddTransDevice(NewDevice("backup-1"));
                // In backup mode SaveEx still reports success, yet the file read back must lack
                // the new device.
                Assert.True(WMDSData.GetInstance().SaveEx(false));
                Assert.Null(LoadDataFile().TransDeviceList.Find(d => d.DeviceUID == "backup-1"));
            }
            finally
            {
                // Reset in finally so a failed assertion does not leave later tests in backup
                // mode.
                WMDSSetting.GetInstance().ReadOnly_Backup = (int)ReadOnlyBackupMode.None;
            }
            // The device stayed in memory, so once the mode is off the next save writes it.
            WMDSData.GetInstance().SaveEx(false);
            Assert.NotNull(LoadDataFile().TransDeviceList.Find(d => d.DeviceUID == "backup-1"));
        }

        [Fact]
        public void DuplicateTaskUIDIsRefused()
        {
            Task task = Task.NewTask();
            Task copy = Task.NewTask();
            copy.TaskUID = task.TaskUID;
            Assert.True(TaskDAO.GetInstance().AddTask(task));
            // A second task with the same UID is refused, and GetTask still returns the first
            // object itself, not the copy.
            Assert.False(TaskDAO.GetInstance().AddTask(copy));
            Assert.Same(task, TaskDAO.GetInstance().GetTask(task.TaskUID));
        }

        [Fact]
        public void SetAll2OfflineClearsConnection()
        {
            TransDevice device = NewDevice("offline-1");
            device.DeviceConnected = true;
            device.UI_Selected = true;
            device.WaitDeploying = true;
            TransDeviceDAO.GetInstance().AddTransDevice(device);
            // SetAll2Offline is expected to clear all three flags and set the connection text to
            // LanguageOffLine.
            TransDeviceDAO.GetInstance().SetAll2Offline();
            Assert.False(device.DeviceConnected || device.UI_Selected || device.WaitDeploying);
            Assert.Equal(TransDeviceDAO.LanguageOffLine, device.DeviceConnectedString);
        }

        [Fact]
        public void DeletedDeviceLeavesEveryTask()
        {
            TransDevice device = NewDevice("delete-1");
            TransDeviceDAO.GetInstance().AddTransDevice(device);
            Task first = Task.NewTask();
            Task second = Task.NewTask();
            first.AppendTaskDevice(device);
            second.AppendTaskDevice(device);
            second.AppendTaskDevice(NewDevice("delete-2"));
            TaskDAO.GetInstance().AddTask(first);
            TaskDAO.GetInstance().AddTask(second);

            // Removing the device from the device DAO and removing it from the tasks are two
            // separate calls. Only delete-1 leaves the tasks. delete-2 was never added to the DAO
            // and stays in the second task.
            Assert.True(TransDeviceDAO.GetInstance().DeleteTransDevice(device));
            TaskDAO.GetInstance().DeleteTaskDeviceOnAllTask(device);
            Assert.Null(TransDeviceDAO.GetInstance().GetTransDevice("delete-1"));
            Assert.Null(first.GetTaskDevice("delete-1"));
            Assert.Null(second.GetTaskDevice("delete-1"));
            Assert.NotNull(second.GetTaskDevice("delete-2"));
        }

        [Fact]
        public void NextTaskCacheStatusInListOrderOnce()
        {
            TransDevice device = NewDevice("cache-1");
            Task first = Task.NewTask();
            Task second = Task.NewTask();
            // The two tasks get different types, and their statuses are still expected back in
            // append order.
            first.SetTaskType(core.data.obj.task.type.TaskType.MDS);
            second.SetTaskType(core.data.obj.task.type.TaskType.ADC);
            TaskCacheStatusManagerDAO dao = TaskCacheStatusManagerDAO.GetInstance();
            // AppendTaskDevice returns the TaskDevice, which is passed along with its task to the
            // cache status DAO.
            Assert.True(dao.AppendTaskCacheStatusForDeployProject(first, first.AppendTaskDevice(device)));
            Assert.True(dao.AppendTaskCacheStatusForDeployProject(second, second.AppendTaskDevice(device)));

            // Each call hands out the next status for the device once: first, then second, then
            // null when none are left.
            Assert.Equal(first.TaskUID, dao.GetNextTaskCacheStatus("cache-1").TaskUID);
            Assert.Equal(second.TaskUID, dao.GetNextTaskCacheStatus("cache-1").TaskUID);
            Assert.Null(dao.GetNextTaskCacheStatus("cache-1"));
        }

        [Fact]
        public void DeviceAndProjectThroughPackAndFile()
        {
            TransDevice device = NewDevice("json-1");
            // The value 1.5 and a DateTime with seconds check that fractional and date values
            // survive the pack.
            device.DeviceUserDataFreeSpace = 1.5;
            device.DeviceDatetime = new DateTime(2024, 5, 6, 7, 8, 9);
            DeploymentPack pack = new DeploymentPack();
            Assert.True(pack.SetTransDevice(device));
            TransDevice read = pack.GetTransDevice();
            Assert.Equal("Device json-1", read.DeviceName);
            Assert.Equal(core.device.type.DeviceOSType.Android, read.GetDeviceOSType());
            Assert.Equal(1.5, read.DeviceUserDataFreeSpace);
            Assert.Equal(device.DeviceDatetime, read.DeviceDatetime);

            TransProject project = new TransProject { ProjectName = "P1" };
            project.AddProjectFileInfo(new ProjectFileInfo { FileName = "a.apk", FileSize = 10, MobileFilePath = "/sdcard/a.apk" });
            Assert.True(pack.SetTransProject(project));
            // The pack holds one object, so once a project is set, no device can be read from it.
            Assert.Null(pack.GetTransDevice());
            Assert.Equal("/sdcard/a.apk", pack.GetTransProject().ProjectFileInfoList[0].MobileFilePath);
            // Written under Root so the file stays inside the run's temp folder.
            string file = Path.Combine(WMDSTestFolder.Root, "P1_TransMDSProject.json");
            Assert.True(project.Write(file));
            TransProject fromFile = TransProject.ReadEx(file);
            Assert.Equal(1, fromFile.ProjectFileCount);
            Assert.Equal(10, fromFile.ProjectFileSize);
            // Bytes that are not a serialized device give null instead of an exception.
            Assert.Null(TransDevice.DeserializeEx(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void BuiltInLanguageWrittenWithEnglishForTheRest()
        {
            WMDSLanguageHelper.InitLanguageResource(false);
            WMDSLanguage japanese = WMDSLanguageHelper.NewWMDSLanguage(false);
            japanese.SetFileName(LanguageHelper.GetSimplifyLanguageFileName("Japanese"));
            // Language resources are initialized first. The Japanese file name comes from the
            // simplify helper, and ReLoad must succeed for the translated texts below.
            Assert.True(japanese.ReLoad());
            Assert.Equal("キャンセル", japanese.Button_Cancel);
            Assert.Equal("問題を報告", japanese.Help_ReportAnIssue);
            // For Features_CloseRemoteDesktop, the Japanese language is expected to hold the same
            // text as a language made by NewWMDSLanguage(true).
            Assert.Equal(WMDSLanguageHelper.NewWMDSLanguage(true).Features_CloseRemoteDesktop, japanese.Features_CloseRemoteDesktop);
        }
    }
}
