/*
 * Tests drive TaskEditDialog's OK handler while the dialog is shown modally, then check the task
 * both in TaskDAO and in a freshly reloaded WMDSData. PressOK sets the edit type and the task,
 * then starts a 300 ms timer from the first handler given to Ui.Answer. When the timer fires it
 * applies an optional edit, invokes the private btnOK_Click and, if OK did not close the dialog,
 * sets Cancel so ShowDialog returns. m_MessageCaption is written by the message-box handler inside
 * PressOK and read by the test afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.task;
using WMDS.core.form.task.type;
using MidaNor.core.data.dao;
using Xunit;

namespace WMDS.Tests
{
    /// <summary>
    /// The task dialog shown modally; once it is up OK is pressed, and the dialog is cancelled if OK
    /// left it open. The caption of a message box the OK path shows is noted and the box closed.
    /// </summary>
    [Collection("WMDSData")]
    public class TaskEditDialogTests
    {
        /// <summary>
        /// Caption of the last message box closed during PressOK. xUnit builds a new instance for
        /// each test, so it starts null in every test.
        /// </summary>
        private string m_MessageCaption;

        /// <summary>
        /// Runs TaskEditingTests.Init before every test, because xUnit constructs the class once
        /// per test.
        /// </summary>
        public TaskEditDialogTests() { TaskEditingTests.Init(); }

        /// <summary>
        /// Builds an unstored Message task with message "Hello" and one device. For example, name
        /// "Message-add" gives a device "msg-Message-add" with model "RS50" and value 3.
        /// </summary>
        private static Task MessageTask(string name)
        {
            Task task = Task.NewTask();
            task.TaskName = name;
            task.SetTaskType(TaskType.Message);
            task.Message = "Hello";
            task.AppendTaskDevice(TaskEditingTests.Device("msg-" + name, "RS50", 3));
            return task;
        }

        private DialogResult PressOK(TaskEditType editType, Task task, Action<TaskEditDialog> edit)
        {
            TaskEditDialog dialog = new TaskEditDialog();
            dialog.SetTaskEditType(editType);
            dialog.SetTask(task);
            // OK is pressed from a timer of its own, so that Ui's timer is free to answer the
            // message box the OK path may show.
            Timer press = new Timer { Interval = 300 };
            // The timer is stopped first so the edit and OK run only once, even when the OK path
            // and its message box outlast the 300 ms interval.
            press.Tick += delegate
            {
                press.Stop();
                // edit runs before OK, so changes made to controls are what the OK handler reads.
                if (edit != null) edit(dialog);
                // btnOK_Click is non-public, so it is reached by reflection with a null sender and
                // EventArgs.Empty.
                typeof(TaskEditDialog).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                // When OK refused the task and left the dialog open, setting Cancel closes the
                // modal dialog so ShowDialog returns instead of blocking the test.
                if (dialog.DialogResult != DialogResult.OK) dialog.DialogResult = DialogResult.Cancel;
            };
            // The first lambda starts the press timer. The second notes a message box's caption
            // and closes the box so the OK path can go on.
            Ui.Answer(form => press.Start(), messageBox => { m_MessageCaption = messageBox.Text; messageBox.Close(); });
            DialogResult result = dialog.ShowDialog();
            return result;
        }

        /// <summary>
        /// Reads the task from a new WMDSData after ReLoad, so the check covers what was persisted
        /// and not only the in-memory DAO. Returns null when no task has that UID.
        /// </summary>
        private static Task StoredTask(string taskUID)
        {
            WMDSData stored = new WMDSData();
            Assert.True(stored.ReLoad());
            return stored.TaskList.Find(t => t.TaskUID == taskUID);
        }

        [Fact]
        public void MessageTaskAddedThroughOK()
        {
            Ui.Run(delegate
            {
                Task task = MessageTask("Message-add");

                Assert.Equal(DialogResult.OK, PressOK(TaskEditType.Add, task, null));

                // Same, not Equal: the DAO must hold the very object that was handed to the
                // dialog.
                Assert.Same(task, TaskDAO.GetInstance().GetTask(task.TaskUID));
                Task stored = StoredTask(task.TaskUID);
                Assert.Equal("Message-add", stored.TaskName);
                Assert.Equal("Hello", stored.Message);
                // MessageTask appends exactly one device.
                Assert.Equal(1, stored.TaskDeviceCount);
            });
        }

        [Fact]
        public void EditRenamesAndKeepsUID()
        {
            Ui.Run(delegate
            {
                Task task = MessageTask("Before rename");
                // Stored first so the Update edit acts on an existing record.
                Assert.True(TaskDAO.GetInstance().AddTask(task));
                string uid = task.TaskUID;

                Assert.Equal(DialogResult.OK, PressOK(TaskEditType.Update, task, dialog =>
                    ((TextBox)FindControl(dialog, "txtTaskName")).Text = "After rename"));

                // The new name must be visible both in the DAO under the unchanged UID and after a
                // reload.
                Assert.Equal("After rename", TaskDAO.GetInstance().GetTask(uid).TaskName);
                Assert.Equal("After rename", StoredTask(uid).TaskName);
            });
        }

        [Fact]
        public void PastScheduleDateRefused()
        {
            Ui.Run(delegate
            {
                Task task = MessageTask("Past schedule");
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.Once_);
                // Date and time both a day in the past, for a task run once.
                task.TaskSchedule.Date = task.TaskSchedule.Time = DateTime.Now.AddDays(-1);

                // Cancel here means OK refused the task.
                Assert.Equal(DialogResult.Cancel, PressOK(TaskEditType.Add, task, null));

                Assert.Equal(WMDS.core.setting.help.WMDSLanguageHelper.GetWMDSLanguage().TaskDeviceEditDialog_TaskScheduleDateMessage, m_MessageCaption);
                // The refused Add leaves nothing in the DAO.
                Assert.Null(TaskDAO.GetInstance().GetTask(task.TaskUID));
            });
        }

        /// <summary>
        /// A stored task whose OK is refused keeps the version records of its task devices.
        /// </summary>
        [Fact]
        public void RefusedEditKeepsVersionRecords()
        {
            Ui.Run(delegate
            {
                Task task = MessageTask("Refused edit");
                // A second device, wrapped in a TaskDevice, whose UID is used for the version
                // lookup below.
                TaskDevice taskDevice = task.AppendTaskDevice(TaskDevice.NewTaskDevice(TaskEditingTests.Device("ver-1", "RS50", 3)));
                Assert.True(TaskDAO.GetInstance().AddTask(task));
                // The schedule is moved into the past only after storing, so only the update is
                // refused.
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.Once_);
                task.TaskSchedule.Date = task.TaskSchedule.Time = DateTime.Now.AddDays(-1);

                Assert.Equal(DialogResult.Cancel, PressOK(TaskEditType.Update, task, null));

                Assert.NotNull(TaskDeviceVerDAO.GetInstance().GetTaskDeviceVer(taskDevice.TaskDeviceUID));
            });
        }

        /// <summary>
        /// A time stored on an earlier day, for a date of today, keeps its time of day when that is
        /// still ahead.
        /// </summary>
        [Fact]
        public void TimeFromAnEarlierDayKeptForToday()
        {
            Ui.Run(delegate
            {
                Task task = MessageTask("Later today");
                Assert.True(TaskDAO.GetInstance().AddTask(task));
                DateTime later = DateTime.Now.AddMinutes(30);
                // Rebuilt without sub-second ticks, so 14:05:33.712 becomes 14:05:33 and equality
                // holds at second precision.
                later = new DateTime(later.Year, later.Month, later.Day, later.Hour, later.Minute, later.Second);
                task.TaskSchedule.SetTaskScheduleType(TaskScheduleType.Once_);
                task.TaskSchedule.Date = later.Date;
                // Date holds the day at midnight, while Time holds the same clock time three days
                // earlier. The dialog must combine them into later.
                task.TaskSchedule.Time = later.AddDays(-3);

                Assert.Equal(DialogResult.OK, PressOK(TaskEditType.Update, task, null));

                Assert.Equal(later, task.TaskScheduleDate);
            });
        }

        private static Control FindControl(Control parent, string name)
        {
            // Searches nested controls too. First throws when no control has that name.
            return parent.Controls.Find(name, true).First();
        }
    }
}
