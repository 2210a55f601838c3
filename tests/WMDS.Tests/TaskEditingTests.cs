/*
 * Exercises task preparation with the ADC folder set to data/ADC under the test output.
 * TaskZipFileInitWorker must build a project zip and a trans project file for an ADC task,
 * TaskEditPanel must reject a task without a name, and TransDeviceWrongHelper must list a device
 * of another model and keep the task's devices when its dialog is cancelled. Init, Device and
 * SampleTask are public and static so the other test classes reuse the same setup.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.task;
using WMDS.core.form.task.dialog;
using WMDS.core.form.task.dialog.help;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.zip;
using Xunit;

namespace WMDS.Tests
{
    /// <summary>
    /// Task editing with the sample ADC project data/ADC/Sample (RS50, Android) as the ADC folder.
    /// </summary>
    [Collection("WMDSData")]
    public class TaskEditingTests
    {
        public TaskEditingTests() { Init(); }

        /// <summary>
        /// Resets the test folder, then sets ADCPath again; every caller gets this path even after
        /// a class such as TaskStatusManagerTests has changed it.
        /// </summary>
        public static void Init()
        {
            WMDSTestFolder.Init();
            WMDSSetting.GetInstance().ADCPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ADC");
        }

        public static TransDevice Device(string uid, string model, int osType)
        {
            // DeviceName is set to the UID, so lists and reports show the UID.
            TransDevice device = new TransDevice { DeviceUID = uid, DeviceName = uid, DeviceModel = model, DeviceOSType = osType };
            // Registered so later lookups by UID, such as GetTransDevice, find it.
            TransDeviceDAO.GetInstance().AddTransDevice(device);
            return device;
        }

        public static Task SampleTask(string name)
        {
            Task task = Task.NewTask();
            task.TaskName = name;
            task.SetTaskType(TaskType.ADC);
            // ProjectName names the project folder under ADCPath, here data/ADC/Sample.
            task.ProjectName = "Sample";
            return task;
        }

        [Fact]
        public void ProjectTaskGetsZipWithProjectFilesAndTransProject()
        {
            Task task = SampleTask("Zip sample");
            task.AppendTaskDevice(Device("zip-1", "RS50", 3));
            ManualResetEvent done = new ManualResetEvent(false);
            TaskZipFileInitWorker worker = TaskZipFileInitWorker.GetInstance();
            // Subscribed before InitZipFile, so a fast completion cannot be missed; the event
            // carries completion from the worker to the test thread.
            worker.TaskZipFileInitWorkerRunWorkerCompleted += delegate { done.Set(); };

            worker.InitZipFile(task);

            // Waits at most 30 seconds, so a worker that never completes fails the test instead of
            // hanging it.
            Assert.True(done.WaitOne(30000));
            using (ZipArchive zip = ZipFile.OpenRead(TaskZipPathHelper.GetProjectZipFilePath(TaskType.ADC, "Sample")))
            {
                // Separators are normalised to '/' and names sorted, so the comparison depends
                // neither on how paths were stored nor on entry order.
                string[] names = zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "Settings/Description.json", "Settings/Settings.txt" }, names);
            }
            TransProject transProject = TransProject.ReadEx(TaskZipPathHelper.GetTransProjectFilePath(TaskType.ADC, "Sample"));
            Assert.Equal("Sample", transProject.ProjectName);
            // Two project files, matching the two zip entries above.
            Assert.Equal(2, transProject.ProjectFileCount);
            Assert.True(task.TaskZipFileSizeKB > 0);
        }

        [Fact]
        public void EmptyTaskNameRefused()
        {
            Ui.Run(delegate
            {
                TaskEditPanel panel = new TaskEditPanel();
                panel.SetTaskEditType(TaskEditType.Add);
                Task task = Task.NewTask();
                task.SetTaskType(TaskType.Message);
                task.Message = "Hello";
                panel.SetTask(task);

                // TaskName was never set, so the panel's check is expected to fail.
                Assert.False(panel.IsOK(panel.GetUpdatedTask()));
            });
        }

        [Fact]
        public void DeviceOfAnotherModelRefusedOnCancel()
        {
            Ui.Run(delegate
            {
                Task task = SampleTask("Mixed models");
                task.AppendTaskDevice(Device("model-ok", "RS50", 3));
                // CP60 with OS type 1 differs from the RS50 and OS type 3 of the first device.
                task.AppendTaskDevice(Device("model-other", "CP60", 1));
                string[] listed = null;
                Ui.Answer(form =>
                {
                    // Records the UIDs the wrong-device dialog lists, then cancels it.
                    listed = ((TransDeviceWrongDialog)form).GetDeviceList().Select(d => d.DeviceUID).ToArray();
                    form.DialogResult = DialogResult.Cancel;
                });

                // Passing false and cancelling must yield false, and only the CP60 device is
                // expected in the list.
                Assert.False(TransDeviceWrongHelper.CheckTransDeviceForNotSameDeviceModel(task, false));
                Assert.Equal(new[] { "model-other" }, listed);
                // Cancelling leaves both devices on the task.
                Assert.Equal(2, task.TaskDeviceCount);
            });
        }
    }
}
