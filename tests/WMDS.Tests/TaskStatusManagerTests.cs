using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using DeviceAgent;
using UglyToad.PdfPig;
using WMDS.core.data.dao;
using WMDS.core.data.dao.manager;
using WMDS.core.data.help;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.manage.device_status;
using WMDS.core.form.manage.device_status.data;
using WMDS.core.form.task;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.server.deployment.work.sending;
using WMDS.core.system.server.deployment.work.sending.data;
using WMDS.core.system.trans.data;
using WMDS.core.zip;
using WMDS.info;
using Xunit;

namespace WMDS.Tests
{
    /// <summary>
    /// The task status manager as the program runs it: on a UI thread of its own, with the
    /// deployment server on a free port and stand-in devices connecting over 127.0.0.1.
    /// </summary>
    [Collection("WMDSData")]
    public class TaskStatusManagerTests : IClassFixture<DeploymentServerFixture>
    {
        /// <summary>
        /// Created once by Start and shared by every test, so rows of earlier tests stay in the
        /// dialog.
        /// </summary>
        private static TaskStatusManagerDialog s_Dialog;
        private static readonly string s_ADCPath = Path.Combine(WMDSTestFolder.Root, "ADC");

        /// <summary>
        /// The ADC folder holds the sample project and Big, a project of 24 MB that takes seconds
        /// to send.
        /// </summary>
        public TaskStatusManagerTests(DeploymentServerFixture server)
        {
            TaskEditingTests.Init();
            Start();
            // ADCPath is read before being replaced on the next line, so the sample comes from the
            // configured folder.
            string sample = Path.Combine(WMDSSetting.GetInstance().ADCPath, "Sample");
            WMDSSetting.GetInstance().ADCPath = s_ADCPath;
            // An existing folder is taken as already built, and the copying and generation are
            // skipped.
            if (Directory.Exists(s_ADCPath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(sample))
            {
                // Directory.CreateDirectory does nothing when the folder exists, so calling it for
                // each file is harmless.
                Directory.CreateDirectory(Path.Combine(s_ADCPath, "Sample"));
                File.Copy(file, Path.Combine(s_ADCPath, "Sample", Path.GetFileName(file)));
            }
            string big = Path.Combine(s_ADCPath, "Big");
            Directory.CreateDirectory(big);
            // The description matches the RS50 model and OS type 3 used by the agents and test
            // devices.
            File.WriteAllText(Path.Combine(big, "Description.json"), "{\"ProjectName\":\"Big\",\"DeviceName\":\"RS50\",\"DeviceOSType\":3}");
            // 24 × 1024 × 1024 = 25,165,824 bytes.
            byte[] data = new byte[24 * 1024 * 1024];
            // Seed 1 gives the same bytes every run. Random bytes do not compress, so the zipped
            // project stays large enough to take seconds to send.
            new Random(1).NextBytes(data);
            File.WriteAllBytes(Path.Combine(big, "big.bin"), data);
        }

        /// <summary>
        /// Every test using the dialog calls this first: the dialog then lives on the thread that
        /// pumps the workers' reports, as it does in the program.
        /// </summary>
        public static TaskStatusManagerDialog Start()
        {
            // Later calls return the dialog already shown.
            if (s_Dialog != null)
            {
                return s_Dialog;
            }
            WMDSTestFolder.UiThread.Invoke((Action)delegate
            {
                s_Dialog = TaskStatusManagerDialog.GetInstance();
                s_Dialog.ShowDialogEx(false, 2);
            });
            return s_Dialog;
        }

        /// <summary>
        /// Registers an agent whose folder under the test root is unique to uid. It waits with a
        /// limit of 20 until the server's TransDeviceDAO has the device and marks it connected.
        /// </summary>
        private static Agent Connect(string uid, string clientVersion)
        {
            Agent agent = new Agent(uid, uid, "RS50", Path.Combine(WMDSTestFolder.Root, "device_" + uid));
            agent.Device["MDSClientVersion"] = clientVersion;
            agent.Connect("127.0.0.1", DeploymentServerFixture.Port);
            // Checked for null first, because the device may not be registered yet when polling
            // starts.
            Ui.Until(() => TransDeviceDAO.GetInstance().GetTransDevice(uid) != null && TransDeviceDAO.GetInstance().GetTransDevice(uid).DeviceConnected, 20);
            return agent;
        }

        /// <summary>
        /// Names the task like "Sample to a,b" and adds one TaskDevice per uid from the server's
        /// TransDevice. It then stores the task, requires a positive result from CreateZipFile,
        /// stamps the activation date and hands the task to the dialog.
        /// </summary>
        private static Task Deploy(string project, params string[] uids)
        {
            Task task = TaskEditingTests.SampleTask(project + " to " + string.Join(",", uids));
            task.ProjectName = project;
            foreach (string uid in uids)
            {
                // As the task dialog makes them, with the deploy version the device reports back.
                task.AppendTaskDevice(TaskDevice.NewTaskDevice(TransDeviceDAO.GetInstance().GetTransDevice(uid)));
            }
            TaskDAO.GetInstance().AddTask(task);
            Assert.True(TaskSystemZipFileHelper.CreateZipFile(task) > 0);
            task.TaskActivatedDate = DateTime.Now;
            Ui.Run(() => s_Dialog.AddTask(task, task.TaskDeviceList, false));
            return task;
        }

        private static TaskDevice Row(Task task, string uid)
        {
            // A row is found by task UID and device UID, so a task's rows stay reachable after the
            // task is deleted.
            return TaskStatusManagerTable.GetInstance().GetDBTaskDevice(task.TaskUID, "row", uid);
        }

        private static WMDSLanguage Language { get { return WMDSLanguageHelper.GetWMDSLanguage(); } }

        /// <summary>
        /// An ADC project to a newer agent: the row ends at deploy succeeded once the device
        /// reports the task device and version it deployed, the device no longer waits for its ADC
        /// result, and a Find My Device sent after it reaches the device.
        /// </summary>
        [Fact]
        public void ProjectTaskReachesTheDeviceAndItsRowIsKept()
        {
            Agent agent = Connect("deploy-1", "1.3.0");
            Task task = Deploy("Sample", "deploy-1");
            // 106 is paired with the deploy-succeeded message checked on the next line.
            Ui.Until(() => Row(task, "deploy-1").TaskStatusMessageID == 106, 60);
            Assert.Equal(Language.TaskStatusMessage_TaskDeploySucceeded, Ui.Run(() => Row(task, "deploy-1").DeploymentMessage));
            Assert.True(agent.Projects.Contains("Sample"));
            // Exactly one Settings.txt must exist anywhere under the agent's folder.
            Assert.Single(Directory.GetFiles(agent.Folder, "Settings.txt", SearchOption.AllDirectories));
            Assert.Contains(TaskStatusManagerDAO.GetInstance().GetTaskStatusList(), r => r.TaskUID == task.TaskUID && r.DeviceUID == "deploy-1");
            Assert.False(TransDeviceDAO.GetInstance().GetTransDevice("deploy-1").WaitDeploying);
            Ui.Run(delegate
            {
                // The selected row is the target of the Find My Device item. The agent must then
                // hold exactly one message.
                Row(task, "deploy-1").UI_Selected = true;
                Ui.ClickItem(s_Dialog, Language.Features_FindMyDevice);
            });
            Ui.Until(() => agent.Messages.Count == 1, 60);
            agent.Close();
        }

        [Fact]
        public void ClientVersionHoldingZerosIsDeployed()
        {
            // A client version containing zeros must still pass the checks and receive the
            // project.
            Agent agent = Connect("client-10", "10.0.0.1");
            Deploy("Sample", "client-10");
            Ui.Until(() => agent.Projects.Contains("Sample"), 60);
            agent.Close();
        }

        [Fact]
        public void DeviceRefusedByACheckKeepsItsMessageAndGetsNothing()
        {
            Agent agent = Connect("refused-1", "0.0.0");
            Task task = Deploy("Sample", "refused-1");
            // Checked right after Deploy without polling: the refusal (403 with NoCoreClientFound)
            // is set as the task is added.
            Assert.Equal(403, Ui.Run(() => Row(task, "refused-1").TaskStatusMessageID));
            Assert.Equal(Language.TaskConditionMessage_NoCoreClientFound, Ui.Run(() => Row(task, "refused-1").DeploymentMessage));
            // Waits 5 s, giving any send time to happen before asserting that the agent got
            // nothing.
            Thread.Sleep(5000);
            Assert.Empty(agent.Projects);
            agent.Close();
        }

        [Fact]
        public void ScheduledTaskIsNotSentBeforeItsDate()
        {
            Agent agent = Connect("schedule-1", "1.3.0");
            Task task = TaskEditingTests.SampleTask("Scheduled");
            task.AppendTaskDevice(TransDeviceDAO.GetInstance().GetTransDevice("schedule-1"));
            task.SetTaskScheduleStatusType(TaskScheduleStatusType.On);
            task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.Once_);
            // An hour ahead, with 410 set beforehand. After 8 s the row must still show 410.
            task.TaskScheduleDate = DateTime.Now.AddHours(1);
            task.TaskStatusMessageID = 410;
            TaskDAO.GetInstance().AddTask(task);
            Ui.Run(() => s_Dialog.AddTask(task, task.TaskDeviceList, false));
            Thread.Sleep(8000);
            Assert.Equal(410, Ui.Run(() => Row(task, "schedule-1").TaskStatusMessageID));
            // A task with no schedule turned on must report false.
            Assert.True(Ui.Run(() => s_Dialog.GetScheduleOn(TaskEditingTests.SampleTask("Other"))) == false);
            // A task of an earlier test may still be leaving the queue.
            List<SendingTaskData> queue = SendingTaskWorker.GetInstance().SendingTaskDataList;
            // The queue may be null when nothing is pending. If it exists, it must not contain
            // this task.
            Assert.True(queue == null || !queue.Exists(d => d.Task == task));
            Assert.Empty(agent.Projects);
            agent.Close();
        }

        [Fact]
        public void StopEndsTheDeployment()
        {
            Agent agent = Connect("stop-1", "1.3.0");
            // Big is used so the send lasts long enough to be stopped part-way.
            Task task = Deploy("Big", "stop-1");
            // Progress above zero shows sending has begun before Stop is clicked.
            Ui.Until(() => Row(task, "stop-1").DeploymentProgress > 0, 60);
            Assert.True(Ui.Run(() => s_Dialog.IsDeployingMore()));
            Ui.Run(delegate
            {
                Row(task, "stop-1").UI_Selected = true;
                Ui.ClickItem(s_Dialog, Language.Button_Stop);
            });
            // After Stop the row must reach 103, and the agent must hold no project.
            Ui.Until(() => Row(task, "stop-1").TaskStatusMessageID == 103, 60);
            Assert.Empty(agent.Projects);
        }

        [Fact]
        public void OfflineDeviceIsCachedAndSentWhenItConnects()
        {
            // Registered on the server but with no agent connected, so the first deployment cannot
            // reach it.
            TransDevice device = new TransDevice { DeviceUID = "retry-1", DeviceName = "retry-1", DeviceModel = "RS50", DeviceOSType = 3, MDSClientVersion = "1.3.0", DeviceUserDataFreeSpace = 4, Allowed = true };
            TransDeviceDAO.GetInstance().AddTransDevice(device);
            Task task = Deploy("Sample", "retry-1");
            // 404 is paired with the not-connected message, and the device gets a cache entry.
            Ui.Until(() => Row(task, "retry-1").TaskStatusMessageID == 404, 60);
            Assert.Equal(Language.TaskConditionMessage_TheDeviceIsNotConnectedToTheServer, Ui.Run(() => Row(task, "retry-1").DeploymentMessage));
            Assert.Contains(TaskCacheStatusManagerDAO.GetInstance().GetTaskCacheStatusList(), c => c.DeviceUID == "retry-1");

            Agent agent = Connect("retry-1", "1.3.0");
            // Once the agent connects, the helper builds a retry task from the cache. It is added
            // with true, unlike Deploy's false.
            DeployDeviceStatusTemp retry = TaskCacheStatusHelper.NewTaskForTaskCacheStatusAtConnected(TransDeviceDAO.GetInstance().GetTransDevice("retry-1"));
            Ui.Run(() => s_Dialog.AddTask(retry.Task, retry.TaskDeviceList, true));
            Ui.Until(() => Row(task, "retry-1").TaskStatusMessageID == 106, 60);
            Ui.Until(() => agent.Projects.Contains("Sample"), 20);
            // Delivery removes the device's cache entry.
            Assert.DoesNotContain(TaskCacheStatusManagerDAO.GetInstance().GetTaskCacheStatusList(), c => c.DeviceUID == "retry-1");
            agent.Close();
        }

        /// <summary>
        /// A deployed task renamed, through the task dialog, to the name that rows of a deleted
        /// task carry leaves those rows in place.
        /// </summary>
        [Fact]
        public void RenamedTaskLeavesRowsOfTheNameItTakes()
        {
            TransDeviceDAO.GetInstance().AddTransDevice(new TransDevice { DeviceUID = "rename-1", DeviceName = "rename-1", DeviceModel = "RS50", DeviceOSType = 3, Allowed = true });
            TransDeviceDAO.GetInstance().AddTransDevice(new TransDevice { DeviceUID = "rename-2", DeviceName = "rename-2", DeviceModel = "RS50", DeviceOSType = 3, Allowed = true });
            Task old = Deploy("Sample", "rename-1");
            // Deleting the task leaves its row in the status table; the test checks that this row
            // survives the rename.
            TaskDAO.GetInstance().DeleteTask(old);
            Task task = Deploy("Sample", "rename-2");
            Ui.Run(delegate
            {
                TaskEditDialog dialog = new TaskEditDialog();
                dialog.SetTaskEditType(TaskEditType.Update);
                dialog.SetTask(task);
                ((TextBox)dialog.Controls.Find("txtTaskName", true)[0]).Text = old.TaskName;
                // OK is invoked without showing the dialog, so no message box needs answering.
                typeof(TaskEditDialog).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            });

            Assert.NotNull(Ui.Run(() => Row(old, "rename-1")));
        }

        [Fact]
        public void PdfAndExcelReportsHoldEachDeviceStatus()
        {
            // report-1 has no client version, and report-2 has a version but no free space set.
            // The expected messages below follow from that.
            TransDeviceDAO.GetInstance().AddTransDevice(new TransDevice { DeviceUID = "report-1", DeviceName = "report-1", DeviceModel = "RS50", DeviceOSType = 3, Allowed = true });
            TransDeviceDAO.GetInstance().AddTransDevice(new TransDevice { DeviceUID = "report-2", DeviceName = "report-2", DeviceModel = "RS50", DeviceOSType = 3, Allowed = true, MDSClientVersion = "1.3.0" });
            Deploy("Sample", "report-1", "report-2");
            string folder = WMDSFilePath.GetReportFilePath();
            Button open = (Button)s_Dialog.Controls.Find("btnOpenReport", true)[0];
            ComboBox format = (ComboBox)s_Dialog.Controls.Find("cobReportFormat", true)[0];
            // The default format and then index 1 must leave exactly one .pdf and one .xls in the
            // report folder, as Single requires.
            Ui.Run(() => open.PerformClick());
            Ui.Run(delegate { format.SelectedIndex = 1; open.PerformClick(); });
            string pdf = Directory.GetFiles(folder, "*.pdf").Single();
            string xls = Directory.GetFiles(folder, "*.xls").Single();
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                // Spaces are removed from both the page text and the expected message, so the
                // check ignores spacing.
                string text = string.Join("", document.GetPages().Select(p => p.Text)).Replace(" ", "");
                Assert.Contains("report-1", text);
                Assert.Contains("report-2", text);
                Assert.Contains(Language.TaskConditionMessage_NoCoreClientFound.Replace(" ", ""), text);
            }
            using (XLWorkbook book = new XLWorkbook(File.OpenRead(xls)))
            {
                // Each used row becomes one string with cells joined by "|", so a device name and
                // its message must share a row.
                var rows = book.Worksheet(1).RowsUsed().Select(r => string.Join("|", r.Cells().Select(c => c.GetString()))).ToList();
                Assert.Contains(rows, r => r.Contains("report-1") && r.Contains(Language.TaskConditionMessage_NoCoreClientFound));
                Assert.Contains(rows, r => r.Contains("report-2") && r.Contains(Language.TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace));
            }
        }
    }
}
