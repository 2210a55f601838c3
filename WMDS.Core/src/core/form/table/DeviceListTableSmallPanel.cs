/*
 * Shows a list of TransDevice objects in a grid bound to bsDeviceCoreInfo, with a checkbox column
 * for marking devices, a header checkbox that sets the mark on each row, column-header sorting and
 * drag-and-drop row reordering. The mark lives on each device as UI_SmallSelected: row clicks and
 * the header checkbox write it, and GetSelectedDeviceList reads it back. The
 * m_chkSelectedHeader_CheckValueChanged flag mutes the header's change handler while code sets the
 * header itself, so the header and the rows don't drive each other in a loop. The header checkbox
 * is created and wired on Load, outside design mode, through InitializeDataGridView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DorriLor.help.ui.datagrid;

using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.info;
using WMDS.core;
using WMDS.core.form;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system;

namespace WMDS.core.form.table
{
    public partial class DeviceListTableSmallPanel : UserControl
    {
        /// <summary>
        /// Raised with the grid as sender and the grid's own cell arguments when a cell's content
        /// is double-clicked.
        /// </summary>
        public event DataGridViewCellEventHandler RowDoubleClick;
        public event EventHandler DeviceSelectionChanged;
        /// <summary>
        /// Raised after a drag-and-drop move has reordered the binding source; the event arguments
        /// are null.
        /// </summary>
        public event DataGridViewCellEventHandler RowOrderChanged;

        /// <summary>
        /// Header checkbox laid over column 0's header; it is added to the grid's controls in
        /// InitializeDataGridView, not by the designer.
        /// </summary>
        private CheckBoxX m_chkSelectedHeader = new CheckBoxX();
        /// <summary>
        /// When false, chkSelectedHeader_CheckValueChanged ignores changes and
        /// SetSelectedHeardCheckState skips recounting; code lowers it around its own writes to the
        /// header.
        /// </summary>
        private bool m_chkSelectedHeader_CheckValueChanged = true;


        public DeviceListTableSmallPanel()
        {
            InitializeComponent();
        }

        private void DeviceGroupDeviceListPanel_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;  //fixed issue that VS2008 will show errors

            // Subscribing and then calling the handler once applies the current language right
            // away; the handler casts sender to WMDSLanguage, so the language object must be
            // passed as sender.
            WMDSLanguageHelper.GetWMDSLanguage().SettingUpdated += new EventHandler(language_SettingUpdated);
            language_SettingUpdated(WMDSLanguageHelper.GetWMDSLanguage(), null);

            //Setup Datagridview for CheckBox
            //The original CheckBox is implemeted by placing a CheckBox on top of the Datagridview header text, like Outlook 2003's row checkboxes.
            InitializeDataGridView();

            // This is the fix for the WHITE COL#0 problem after setting row as RED
            dataGridViewX1.BackgroundColor = Color.White;
        }
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage wmdsLanguage = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(colDeviceUID, wmdsLanguage.DeviceTable_DeviceUID);
            FormStringHelper.SetUIText(colIPAddress, wmdsLanguage.DeviceTable_DeviceIP);
            FormStringHelper.SetUIText(colDeviceName, wmdsLanguage.DeviceTable_DeviceName);
            FormStringHelper.SetUIText(colSerialNumber, wmdsLanguage.DeviceTable_SerialNumber);
            FormStringHelper.SetUIText(colDeviceOSType, wmdsLanguage.DeviceTable_DeviceOSType);
            FormStringHelper.SetUIText(colDeviceReaderModule, wmdsLanguage.DeviceTable_DeviceReaderModule);
            FormStringHelper.SetUIText(colDeviceKeypadType, wmdsLanguage.DeviceTable_DeviceKeypadType);
        }

        private void dataGridViewX1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Shift plus wheel scrolls sideways: a negative Delta goes right and a positive one
            // goes left. Without Shift nothing is done here and the grid scrolls vertically as
            // usual.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta < 0)
                    DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Right(dataGridViewX1);
                else
                    DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Left(dataGridViewX1);
                return; //special handle
            }
        }

        public List<TransDevice> GetSelectedDeviceList()
        {
            List<TransDevice> list = new List<TransDevice>();
            // Reads each device's UI_SmallSelected flag, so the result follows the checkboxes, not
            // the grid's row selection; null entries are skipped.
            foreach (TransDevice tempDevice in bsDeviceCoreInfo)
            {
                if (tempDevice != null && tempDevice.UI_SmallSelected)
                    list.Add(tempDevice);
            }
            return list;
        }
        public int GetSelectedDeviceCount()
        {
            List<TransDevice> list = GetSelectedDeviceList();
            // GetSelectedDeviceList returns a new list on every path, so this is the count of
            // checked devices.
            if (list != null)
                return list.Count;
            return 0;
        }

        public TransDevice GetSelectedDevice()
        {
            try
            {
                // Returns the row with focus, not the checked devices; a failed cast yields null
                // instead of throwing.
                return (TransDevice)bsDeviceCoreInfo.Current;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public List<TransDevice> GetDeviceList()
        {
            List<TransDevice> list = new List<TransDevice>();
            // Items come back in binding-source order, which reflects sorting and drag reordering.
            foreach (TransDevice tempDevice in bsDeviceCoreInfo)
            {
                if (tempDevice != null)
                    list.Add(tempDevice);
            }
            return list;
        }
        public void Clear()
        {
            // With the list empty, the header call below sets the header to Unchecked.
            bsDeviceCoreInfo.Clear();
            SetSelectedHeardCheckState();
        }
        public int Count()
        {
            return bsDeviceCoreInfo.Count;
        }
        public int AddDeviceList(List<TransDevice> list)
        {
            if (list == null || list.Count <= 0)
                return 0;

            // Counts only devices actually added: for three devices where one is null and one is
            // rejected by AddDevice, this returns 1.
            int fitCount = 0;
            foreach (TransDevice device in list)
            {
                if (device == null)
                    continue;
                fitCount += AddDevice(device);
            }
            return fitCount;
        }
        public int AddDevice(TransDevice device)
        {
            if (device == null)
                return 0;

            // prevent not supported device appears in UI
            if (!WMDSProductFactory.AllowedDevice(device))
                return 0;

            // The flag lives on the device object, so any earlier value is overwritten and each
            // added device starts unchecked.
            device.UI_SmallSelected = false;

            // There is no duplicate check, so adding the same device twice yields two rows; the
            // header checkbox is not recounted here.
            bsDeviceCoreInfo.Add(device);
            return 1;
        }
        public int RemoveDeviceList(List<TransDevice> list)
        {
            if (list == null || list.Count <= 0)
                return 0;

            // Devices not found in the grid add 0, so the result counts real removals.
            int fitCount = 0;
            foreach (TransDevice device in list)
            {
                if (device == null)
                    continue;
                fitCount += RemoveDevice(device);
            }
            return fitCount;
        }
        public int RemoveDevice(TransDevice device)
        {
            if (device == null)
                return 0;
            foreach (TransDevice deviceU in bsDeviceCoreInfo)
            {
                // Matching is by DeviceUID, not by reference; only the first match is removed, and
                // returning straight after Remove stops enumerating the changed list.
                if (deviceU.EqualsDeviceUID(device.DeviceUID))
                {
                    bsDeviceCoreInfo.Remove(deviceU);
                    SetSelectedHeardCheckState();
                    return 1;
                }
            }
            return 0;
        }
        public void SetEditingEnabled(bool enabled)
        {
            // Disables both the header checkbox and the checkbox column; disabling also clears
            // every device's flag below.
            m_chkSelectedHeader.Enabled = enabled;
            colSelected.Enabled = enabled;

            if (!enabled) //clear
            {
                foreach (TransDevice device in bsDeviceCoreInfo)
                {
                    if (device != null)
                        device.UI_SmallSelected = false;
                }
                // Setting Checked to false raises CheckValueChanged, whose handler writes false to
                // each flag again and refreshes so the cleared marks are drawn.
                m_chkSelectedHeader.Checked = false; //chk will load UI_SmallSelected automatically
            }
        }

        public bool SelectedVisible
        {
            get
            {
                return colSelected.Visible;
            }
            set
            {
                // Column and header checkbox are shown or hidden together so the header isn't left
                // over a hidden column.
                colSelected.Visible = value;
                m_chkSelectedHeader.Visible = value;
            }
        }

        // Tools

        public TransDevice CurrentTransDevice
        {
            get
            {
                // Unlike GetSelectedDevice, the cast is not wrapped, so an exception here reaches
                // the caller.
                return (TransDevice)bsDeviceCoreInfo.Current;
            }
        }

        public void InitializeDataGridView()
        {
            //Setup Datagridview for CheckBox
            //The original CheckBox is implemeted by placing a CheckBox on top of the Datagridview header text, like Outlook 2003's row checkboxes.
            m_chkSelectedHeader.Name = "chkSelectedHeader";
            m_chkSelectedHeader.Size = new Size(16, 16);
            // Each call adds the checkbox to the grid and subscribes its handlers again; Load
            // makes one call.
            m_chkSelectedHeader.CheckValueChanged += new EventHandler(chkSelectedHeader_CheckValueChanged);

            dataGridViewX1.Controls.Add(m_chkSelectedHeader);
            // Places the checkbox over the header of column index 0, which is colSelected.
            DataGridViewHelper.SetTitleImageLocation(m_chkSelectedHeader, dataGridViewX1, 0);

            if (colSelected != null)
            {
                // Row checkbox clicks update the device flag and recount the header state.
                colSelected.Click += new EventHandler<EventArgs>(colSelected_Click);
            }
        }

        private void chkSelectedHeader_CheckValueChanged(object sender, EventArgs e)
        {
            if (!m_chkSelectedHeader_CheckValueChanged)
                return;

            CheckBoxX chk = (CheckBoxX)sender;
            // With no rows the header can't stay checked: it is forced back with the guard off so
            // that assignment doesn't re-enter this handler.
            if (bsDeviceCoreInfo.Count == 0)
            {
                m_chkSelectedHeader_CheckValueChanged = false;	// Cut out the event to avoid Loop-Recursion
                chk.Checked = false;
                Refresh();
                m_chkSelectedHeader_CheckValueChanged = true;
                return;
            }

            this.Refresh(); /*BUG FIX: need refresh the CheckBox*/
            foreach (TransDevice device in bsDeviceCoreInfo)
            {
                if (device != null)
                {
                    // Every non-null device receives the header's Checked value.
                    bool b = chk.Checked;
                    device.UI_SmallSelected = b;
                }
            }
            this.Refresh(); /*BUG FIX: need refresh the CheckBox*/
            // Column 0 is repainted so the row checkboxes show the new flags.
            dataGridViewX1.InvalidateColumn(0); /*BUG FIX: need refresh the Column*/
        }

        private void colSelected_Click(object sender, EventArgs e)
        {
            // The current cell gives the clicked row; if it isn't a checkbox cell, only the header
            // recount runs.
            DataGridViewCheckBoxXCell dataGridViewChkCell = dataGridViewX1.CurrentCell as DataGridViewCheckBoxXCell;
            if (dataGridViewChkCell != null)
            {
                // The row index is used as a binding-source index, which holds because the grid's
                // DataSource is bsDeviceCoreInfo.
                TransDevice device = (TransDevice)bsDeviceCoreInfo[dataGridViewChkCell.OwningRow.Index];
                bool isChecked = DataGridViewXRowHelper.Checked(sender);
                device.UI_SmallSelected = isChecked;
            }
            SetSelectedHeardCheckState();
        }

        /// <summary>
        /// The header state comes from DataGridViewXRowHelper.GetCheckState given the checked count
        /// and the total.
        /// </summary>
        public void SetSelectedHeardCheckState()
        {
            dataGridViewX1.Refresh(); // Avoid chkSelectedHeader_AutoCheck to fail.

            int totalCount = bsDeviceCoreInfo.Count;
            // An empty list sets Unchecked even while the guard is off, without lowering it; the
            // handler then just keeps the header unchecked.
            if (totalCount == 0)
            {
                m_chkSelectedHeader.CheckState = CheckState.Unchecked;
                return;
            }
            else if (!m_chkSelectedHeader_CheckValueChanged)
                return;
            else // I need True State
            {
                // Lowering the guard stops the CheckState write from pushing the header value back
                // to each row, which would overwrite, say, 2 checked of 5.
                m_chkSelectedHeader_CheckValueChanged = false;

                int selectedCount = GetSelectedDeviceCount();
                m_chkSelectedHeader.CheckState = DataGridViewXRowHelper.GetCheckState(selectedCount, totalCount);

                m_chkSelectedHeader_CheckValueChanged = true;
            }
        }

        private void dataGridViewX1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Columns use Programmatic sort mode, so the grid never sorts itself; the helper
            // receives "DeviceUID" along with the clicked column.
            DataGridViewColumn currentSortedColumn = dataGridViewX1.Columns[e.ColumnIndex];
            DataGridViewSortingHelper.SortRows("DeviceUID", currentSortedColumn, bsDeviceCoreInfo);
        }

        private void dataGridViewX1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (RowDoubleClick == null)
                return;
            RowDoubleClick(sender, e);
        }

        public bool DataGridAllowDrop
        {
            get
            {
                return dataGridViewX1.AllowDrop;
            }
            set
            {
                dataGridViewX1.AllowDrop = value;
            }
        }
        /// <summary>
        /// Drag state recorded in MouseDown and read by MouseMove and DragDrop.
        /// </summary>
        int m_iRowIndexFromMouseDown;
        Rectangle m_DragBoxFromMouseDown;

        private void dataGridViewX1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DataGridAllowDrop)
                return;
            try
            {
                // Cleared first so a press outside the rows can't start a drag with an old
                // rectangle.
                m_DragBoxFromMouseDown = Rectangle.Empty;
                m_iRowIndexFromMouseDown = dataGridViewX1.HitTest(e.X, e.Y).RowIndex;
                if (m_iRowIndexFromMouseDown != -1)
                {
                    Size dragSize = SystemInformation.DragSize;
                    // The box is centred on the press point: a 4x4 drag size at (100,50) gives a
                    // box at (98,48); a drag starts only once the pointer leaves it.
                    Point po = new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2));

                    m_DragBoxFromMouseDown = new Rectangle(po, dragSize);
                }
            }
            catch (Exception) { }
        }

        private void dataGridViewX1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!DataGridAllowDrop)
                return;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (m_DragBoxFromMouseDown == Rectangle.Empty)
                    return;
                if (m_DragBoxFromMouseDown.Contains(e.X, e.Y))
                    return;
                try
                {
                    DataGridViewRow row = dataGridViewX1.Rows[m_iRowIndexFromMouseDown];
                    // The row is the drag payload, but DragDrop ignores it and uses
                    // m_iRowIndexFromMouseDown.
                    dataGridViewX1.DoDragDrop(row, DragDropEffects.Move);
                }
                catch (Exception) { }
            }
        }

        private void dataGridViewX1_DragEnter(object sender, DragEventArgs e)
        {
            if (!DataGridAllowDrop)
                return;
            e.Effect = DragDropEffects.Move;
        }

        //推到指標所到的那行
        private void dataGridViewX1_DragDrop(object sender, DragEventArgs e)
        {
            if (!DataGridAllowDrop)
                return;
            // With fewer than two rows there is nothing to reorder.
            if (bsDeviceCoreInfo.Count <= 1)
                return;
            try
            {
                // Drop coordinates are in screen space and must be converted before hit testing.
                Point clientPoint = dataGridViewX1.PointToClient(new Point(e.X, e.Y));
                int rowIndexOfItemUnderMouseToDrop = dataGridViewX1.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

                if (e.Effect == DragDropEffects.Move)
                {
                    // A drop below the last row or on the header gives -1 and is ignored.
                    if (rowIndexOfItemUnderMouseToDrop < 0)
                        return;

                    var o = e.Data.GetData(typeof(DataGridViewRow));

                    var oc = (TransDevice)bsDeviceCoreInfo[m_iRowIndexFromMouseDown];
                    // The insert index applies after removal: for rows A B C D E, dragging B onto
                    // D gives A C D B E, while dragging D onto B gives A D B C E.
                    bsDeviceCoreInfo.RemoveAt(m_iRowIndexFromMouseDown);
                    bsDeviceCoreInfo.Insert(rowIndexOfItemUnderMouseToDrop, oc);
                    dataGridViewX1.Invalidate();
                    if (RowOrderChanged != null)
                    {
                        RowOrderChanged(this, null);
                    }
                }
            }
            catch (Exception) { }
        }

        private void dataGridViewX1_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards the grid's row selection change with the grid as sender.
            if (DeviceSelectionChanged != null)
                DeviceSelectionChanged(sender, e);
        }
    }
}
