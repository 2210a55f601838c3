/*
 * Tests for the main device panel and the device-group dialog, each run inside Ui.Run. Show docks
 * a panel into a visible form and pumps once so that its controls exist. Connect stores a device
 * through TransDeviceDAO and then hands the panel a bare device that carries only the UID; the
 * stored instance is what the tests look for afterwards. Non-public members are reached by
 * reflection: CurrentTable calls the panel's table getter, and Press calls a dialog's click
 * handler directly. The WMDSData collection keeps these tests from running in parallel with the
 * other classes that share the stored data.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.form.main;
using WMDS.core.form.main.table;
using WMDS.core.form.manage.device_group;
using WMDS.core.form.table;
using WMDS.core.system.trans.data;
using Xunit;

namespace WMDS.Tests
{
    [Collection("WMDSData")]
    public class MainContextPanelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the test folder is initialised before
        /// every test body.
        /// </summary>
        public MainContextPanelTests() { WMDSTestFolder.Init(); }

        private static Form Show(MainContextPanel panel)
        {
            Form form = new Form { Size = new Size(1400, 600) };
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Show();
            // DoEvents lets the form process its pending show and layout messages before the test
            // queries the panel.
            Application.DoEvents();
            return form;
        }

        internal static MainDeviceListTablePanel CurrentTable(MainContextPanel panel)
        {
            // The getter is non-public, so it is looked up with Instance | NonPublic. Invoke wraps
            // anything the getter throws in a TargetInvocationException, and the cast fails if it
            // returns another type.
            return (MainDeviceListTablePanel)typeof(MainContextPanel).GetMethod("GetCurrentDeviceListTablePanel",
                BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null);
        }

        /// <summary>
        /// The device as the deployment server stores it, and as a copy read from its pack.
        /// </summary>
        private static TransDevice Connect(MainContextPanel panel, string uid)
        {
            TransDevice device = new TransDevice { DeviceUID = uid, DeviceName = "Device " + uid, DeviceModel = "RS50", DeviceOSType = 3 };
            TransDeviceDAO.GetInstance().AddTransDevice(device);
            // The panel receives only the UID. The caller then compares the returned stored
            // instance against the table's list.
            Assert.True(panel.UpdateTransDevice(new TransDevice { DeviceUID = uid }));
            return device;
        }

        [Fact]
        public void ConnectedDeviceIsListedAndSelected()
        {
            Ui.Run(delegate
            {
                using (MainContextPanel panel = new MainContextPanel())
                using (Show(panel))
                {
                    TransDevice device = Connect(panel, "ctx-1");
                    Assert.Contains(device, CurrentTable(panel).GetDeviceList());
                    // A device that has just been listed is not yet selected. Setting UI_Selected
                    // on the same object is enough for GetSelectedTransDeviceList to report it,
                    // with no UI action.
                    Assert.DoesNotContain(device, panel.GetSelectedTransDeviceList());
                    device.UI_Selected = true;
                    Assert.Contains(device, panel.GetSelectedTransDeviceList());
                }
            });
        }

        [Fact]
        public void RemovedDeviceLeavesTheListTheDataAndItsTasks()
        {
            Ui.Run(delegate
            {
                using (MainContextPanel panel = new MainContextPanel())
                using (Show(panel))
                {
                    TransDevice device = Connect(panel, "ctx-2");
                    Task task = Task.NewTask();
                    // The device is put in a stored task and selected, so that the remove command
                    // covers both the device and the task's entry for it.
                    task.AppendTaskDevice(device);
                    TaskDAO.GetInstance().AddTask(task);
                    device.UI_Selected = true;

                    // One answer is queued: Yes for the confirmation that the remove command
                    // opens. The sum checked after the click is zero only if exactly that dialog
                    // appeared and no other did.
                    Ui.Answer(form => form.DialogResult = DialogResult.Yes);
                    Ui.ClickItem(panel, "Remove selected device(s)");
                    Assert.Equal(0, Ui.Unanswered + Ui.Unexpected);

                    // Removal is checked in three places: the stored devices, the task's device
                    // list and the visible table.
                    Assert.Null(TransDeviceDAO.GetInstance().GetTransDevice("ctx-2"));
                    Assert.Null(task.GetTaskDevice("ctx-2"));
                    Assert.DoesNotContain(device, CurrentTable(panel).GetDeviceList());
                }
            });
        }

        /// <summary>
        /// Cancel drops the new group's placeholder; OK saves the group and reloads the list, which
        /// selects the group of devices in no group again: that group can be neither edited nor
        /// deleted.
        /// </summary>
        [Fact]
        public void DeviceGroupAddedThroughOK()
        {
            Ui.Run(delegate
            {
                // The device is stored before the dialog is built, so that it can be offered to
                // the new group.
                TransDevice device = new TransDevice { DeviceUID = "group-1", DeviceName = "Device group-1", DeviceModel = "RS50", DeviceOSType = 3 };
                TransDeviceDAO.GetInstance().AddTransDevice(device);
                using (ManageDeviceGroupDialog dialog = new ManageDeviceGroupDialog())
                {
                    dialog.Show();
                    // Pumping for 500 ms lets the shown dialog finish loading before its handlers
                    // are invoked.
                    Ui.Pump(500);
                    Press(dialog, "btnAdd_Click");
                    // Add followed by Cancel drops a placeholder; the second Add starts the group
                    // that is then saved.
                    Press(dialog, "btnCancel_Click");
                    Press(dialog, "btnAdd_Click");
                    Ui.Find<Control>(dialog, "txtDeviceGroupName").Text = "Shelf";
                    Ui.Find<Device2ListSmallPanel>(dialog, "panEditDeviceList").SetSelectedTransDeviceList(new List<TransDevice> { device });
                    Press(dialog, "btnOK_Click");

                    Assert.Contains(DeviceGroupDAO.GetInstance().GetDeviceGroupList(), g => g.DeviceGroupName == "Shelf" && g.GetTransDeviceUIDList().Contains("group-1"));
                    Assert.True(((DeviceGroup)Ui.Find<ComboBox>(dialog, "cmbDeviceGroup").SelectedItem).IsNone);
                    // btnEdit is a private DotNetBar ButtonItem field, so it is read by
                    // reflection.
                    Assert.False(((ButtonItem)typeof(ManageDeviceGroupDialog).GetField("btnEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Enabled);
                }
            });
        }

        private static void Press(Form dialog, string handler)
        {
            // Handlers are invoked with a null sender and EventArgs.Empty, so a handler that reads
            // its sender would fail here.
            dialog.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, System.EventArgs.Empty });
        }
    }
}
