/*
 * Lets a user choose devices with two tables: the upper one lists connected devices and the lower
 * one holds the selection. Buttons and row double-clicks move devices between the tables. Each
 * move first adds to the target table and removes from the source only when that add returns more
 * than zero. Callers should fill the upper table with SetConnectedDeviceList before calling
 * SetSelectedTransDeviceList, because that call removes each selected device from the upper table
 * by UID. IsOK marks an empty selection red through the highlighter, and moves into the selection
 * clear that mark. Button tooltips follow the current language setting and refresh whenever it
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WMDS.core;
using WMDS.core.system;
using WMDS.core.form.table;
using WMDS.core.form.help;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;

namespace WMDS.core.form.table
{
    public partial class Device2ListSmallPanel : UserControl
    {

        public Device2ListSmallPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes to language updates and then calls the handler once directly, so tooltips are
        /// set at load and not only after the first change; the language object is passed as sender
        /// because the handler casts it.
        /// </summary>
        private void DeviceGroupEditDeviceListPanel_Load(object sender, EventArgs e)
        {
          

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(language, null);
        }

        /// <summary>
        /// The sender must be a WMDSLanguage, since the cast throws otherwise; the event args are
        /// never read, so Load can pass null.
        /// </summary>
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;
            
            FormStringHelper.SetUITooltip(btnAddOne, language.Button_AddOne);
            FormStringHelper.SetUITooltip(btnRemoveOne, language.Button_RemoveOne);

            FormStringHelper.SetUITooltip(btnAddAll, language.Button_AddAll);
            FormStringHelper.SetUITooltip(btnRemoveAll, language.Button_RemoveAll);
          
        }

      
        /// <summary>
        /// Null and empty input both become an empty string, so the label is never handed null.
        /// </summary>
        public void SetDeviceSelectedListText(string text)
        {
            if (String.IsNullOrEmpty(text))
                text = "";
            this.labDeviceSelectedList.Text = text;
        }




        /// <summary>
        /// Clearing first makes this replace the upper table's contents instead of appending to
        /// them.
        /// </summary>
        public void SetConnectedDeviceList(List<TransDevice> list)
        {
            this.panDeviceList.Clear();
            this.panDeviceList.AddDeviceList(list);
        }

        public void ClearConnectedDevice()
        {
            this.panDeviceList.Clear();
        }

        /// <summary>
        /// A null device is ignored without error.
        /// </summary>
        public void AddConnectedDevice(TransDevice transDevice)
        {
            if (transDevice == null)
                return;
            this.panDeviceList.AddDevice(transDevice);
        }



        /// <summary>
        /// Returns false for an empty upper table, a null device or a device without a UID;
        /// otherwise compares UIDs against each row with EqualsDeviceUID.
        /// </summary>
        public bool ExistOnConnectedDeviceList(TransDevice transDevice)
        {
            List<TransDevice> deviceList = this.panDeviceList.GetDeviceList();
            if (deviceList == null || deviceList.Count <= 0)
                return false;
            if (transDevice == null)
                return false;
            if (String.IsNullOrEmpty(transDevice.DeviceUID))
                return false;

            foreach (TransDevice tranDevice in deviceList)
            {
                if (transDevice.EqualsDeviceUID(tranDevice.DeviceUID))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Unlike ExistOnConnectedDeviceList, a null device returns true here because it is checked
        /// before the table is read.
        /// </summary>
        public bool ExistOnSelectedDeviceList(TransDevice transDevice)
        {
            if (transDevice == null)
                return true;
            List<TransDevice> deviceList = this.panSelectedDeviceList.GetDeviceList();
            if (deviceList == null || deviceList.Count <= 0)
                return false;
            if (String.IsNullOrEmpty(transDevice.DeviceUID))
                return false;

            foreach (TransDevice tranDevice in deviceList)
            {
                if (transDevice.EqualsDeviceUID(tranDevice.DeviceUID))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Clears the selection first, so a null list leaves it empty and returns 0. A device whose
        /// UID is in the upper table is removed from there so that it does not show in both tables.
        /// Devices not found there are still added. Returns the count the lower table reports
        /// afterwards.
        /// </summary>
        public int SetSelectedTransDeviceList(List<TransDevice> list)
        {
            this.panSelectedDeviceList.Clear();
            if (list == null)
                return 0;
            foreach (TransDevice transDevice in list)
            {
                if (this.ExistOnConnectedDeviceList(transDevice))
                    this.panDeviceList.RemoveDevice(transDevice);

                this.panSelectedDeviceList.AddDevice(transDevice);
            }
            return this.panSelectedDeviceList.Count();
        }

        /// <summary>
        /// Builds a new TransDevice from each TaskDevice, copying identity and descriptive fields,
        /// with model ID and OS type set through setters. Unlike SetSelectedTransDeviceList, this
        /// does not remove matches from the upper table, so one device can appear in both.
        /// </summary>
        public int SetSelectedTaskDeviceList(List<TaskDevice> list)
        {
            this.panSelectedDeviceList.Clear();
            if (list == null)
                return 0;
            foreach (TaskDevice taskDevice in list)
            {
                TransDevice transDevice = new TransDevice();
                transDevice.DeviceUID = taskDevice.DeviceUID;
                transDevice.IPAddress = taskDevice.DeviceIP;
                transDevice.SerialNumber = taskDevice.SerialNumber;
                transDevice.DeviceName = taskDevice.DeviceName;
                transDevice.DeviceModel = taskDevice.DeviceModel;
                transDevice.SetDeviceModelID(taskDevice.GetDeviceModelID());
                transDevice.SetDeviceOSType(taskDevice.GetDeviceOSType());
                transDevice.DeviceOSVerion = taskDevice.DeviceOSVerion;
                transDevice.DeviceReaderModule = taskDevice.DeviceReaderModule;
                transDevice.DeviceKeypadType = taskDevice.DeviceKeypadType;
                transDevice.DeviceCustomName = taskDevice.DeviceCustomName;

                this.panSelectedDeviceList.AddDevice(transDevice);
            }
            return this.panSelectedDeviceList.Count();
        }


        public List<TransDevice> GetSelectedDeviceList()
        {
            return panSelectedDeviceList.GetDeviceList();
        }

        /// <summary>
        /// The double-click handlers check btnAddOne and btnRemoveOne Enabled, so disabling here
        /// also blocks moves by double-click.
        /// </summary>
        public void SetEditingEnabled(Boolean enabled)
        {
          
            this.btnAddOne.Enabled = enabled;
            this.btnRemoveOne.Enabled = enabled;

            this.btnAddAll.Enabled = enabled;
            this.btnRemoveAll.Enabled = enabled;

            this.panDeviceList.SetEditingEnabled(enabled);
            this.panSelectedDeviceList.SetEditingEnabled(enabled);
        }



        /// <summary>
        /// Fails with a red highlight when the selection is null or empty, or when a non-null task
        /// has a TaskDeviceCount of 0. A null task skips that second check. On success the
        /// highlight is reset to None.
        /// </summary>
        public bool IsOK(Task task)
        {
            List<TransDevice> transDevices = this.panSelectedDeviceList.GetDeviceList();
            if (transDevices == null || transDevices.Count <= 0)
            {

                this.highlighter1.SetHighlightColor(this.panSelectedDeviceList, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return false;
            }
            if (task != null && task.TaskDeviceCount == 0)
            {
                this.highlighter1.SetHighlightColor(this.panSelectedDeviceList, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return false;
            }
            this.highlighter1.SetHighlightColor(this.panSelectedDeviceList, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            return true;
        }

        public void ClearHighlightColor()
        {
            this.highlighter1.SetHighlightColor(this.panSelectedDeviceList, DevComponents.DotNetBar.Validator.eHighlightColor.None);
        }


        /// <summary>
        /// The upper table loses rows only if the lower table reports that it added some, so a
        /// failed add leaves both tables unchanged. The red mark is cleared because the selection
        /// is no longer empty.
        /// </summary>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            List<TransDevice> transDeviceList = this.panDeviceList.GetSelectedDeviceList();
            if (this.panSelectedDeviceList.AddDeviceList(transDeviceList) > 0)
            {
                this.panDeviceList.RemoveDeviceList(transDeviceList);
                ClearHighlightColor();
            }
        }


        /// <summary>
        /// No highlight change here, since moving devices out of the selection cannot make it
        /// valid.
        /// </summary>
        private void btnRemoveOne_Click(object sender, EventArgs e)
        {
            List<TransDevice> transDeviceList = this.panSelectedDeviceList.GetSelectedDeviceList();
            if (this.panDeviceList.AddDeviceList(transDeviceList) > 0)
            {
                this.panSelectedDeviceList.RemoveDeviceList(transDeviceList);
            }
        }


        /// <summary>
        /// Moves every upper row, not just the highlighted ones, with the same add-then-remove
        /// rule.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            List<TransDevice> transDeviceList = this.panDeviceList.GetDeviceList();
            if (this.panSelectedDeviceList.AddDeviceList(transDeviceList) > 0)
            {
                this.panDeviceList.RemoveDeviceList(transDeviceList);
                ClearHighlightColor();
            }
        }


        /// <summary>
        /// Returns every selected device to the upper table; the lower table is emptied only if the
        /// upper table reports at least one added.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            List<TransDevice> transDeviceList = this.panSelectedDeviceList.GetDeviceList();
            if (this.panDeviceList.AddDeviceList(transDeviceList) > 0)
            {
                this.panSelectedDeviceList.RemoveDeviceList(transDeviceList);
            }
        }

        /// <summary>
        /// Checking btnAddOne.Enabled lets SetEditingEnabled(false) block this path too; only the
        /// one device under the table's current selection moves.
        /// </summary>
        private void panDeviceList_RowDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e == null)
                return;
            if (this.btnAddOne.Enabled == false)
                return;

            TransDevice transDevice = panDeviceList.GetSelectedDevice();
            if (transDevice == null)
                return;

            if (this.panSelectedDeviceList.AddDevice(transDevice) > 0)
            {
                this.panDeviceList.RemoveDevice(transDevice);
            }
        }
        /// <summary>
        /// Mirrors the upper table's handler: gated by btnRemoveOne.Enabled and moving the current
        /// row back to the upper table.
        /// </summary>
        private void panSelectedDeviceList_RowDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e == null)
                return;
            if (this.btnRemoveOne.Enabled == false)
                return;

            TransDevice transDevice = panSelectedDeviceList.GetSelectedDevice();
            if (transDevice == null)
                return;

            if (this.panDeviceList.AddDevice(transDevice) > 0)
            {
                this.panSelectedDeviceList.RemoveDevice(transDevice);
            }
        }

        /// <summary>
        /// Lets the owner react when rows in the lower table are reordered; the inner table's
        /// sender and args pass through unchanged.
        /// </summary>
        public event DataGridViewCellEventHandler RowOrderChanged;

        /// <summary>
        /// With no subscribers, the inner event is simply dropped.
        /// </summary>
        private void panSelectedDeviceList_RowOrderChanged(object sender, DataGridViewCellEventArgs e)
        {
            if(RowOrderChanged!=null)
                RowOrderChanged.Invoke(sender,e);
        }


    }





}
