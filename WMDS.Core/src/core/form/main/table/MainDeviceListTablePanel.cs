/*
 * Shows devices in a bound grid and keeps two lists. _bsDeviceList holds every device handed in
 * through AddTransDevice; the BindingSource bsDeviceList holds only those that pass the per-column
 * text filters, and that is the list the grid paints, selects, sorts and reorders by drag and
 * drop. AddTransDevice, UpdateDevice and DoFilter use GenFilterList to decide which master entries
 * belong in the view, and ClearColumnFilter puts the missing ones back. A header check box mirrors
 * the UI_Selected flags of the visible rows, with a boolean guard so that changes made to it in
 * code do not push back into the rows. The DAO change handlers move to the control's thread with
 * Invoke when InvokeRequired, and task changes cause at most one project-count refresh per 30
 * seconds, with a timer raising a synthetic ADC task update later. Cell colours are set while
 * painting from device state, and column visibility is stored in WMDSSetting as a comma-terminated
 * list of column names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Timer = System.Windows.Forms.Timer;
using DorriLor.help;
using WMDS.core.system.trans.data;
using WMDS.core.data.obj.task.type;
using log4net;
using WMDS.core.data.obj.task;
using DataGridViewCellStyle = System.Windows.Forms.DataGridViewCellStyle;
using DorriLor.commons.help.file.setting;
using WMDS.core.setting;
using DorriLor.commons.help;
using WMDS.core.setting.help;
using DorriLor.help.ui.datagrid;
using WMDS.core.data.dao;
using WMDS.core.data.dao.type;
using DataGridViewRow = System.Windows.Forms.DataGridViewRow;
using WMDS.info;
using WMDS.core.device.type;
using System.Linq;
using WMDS.core.data.help;
using WMDS.core.form.help;
using Font = System.Drawing.Font;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Color = System.Drawing.Color;
using DataGridViewRowPrePaintEventArgs = System.Windows.Forms.DataGridViewRowPrePaintEventArgs;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using DataGridViewCheckBoxXColumn = DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn;
using DataGridViewCheckBoxXCell = DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXCell;
using DataGridViewX = DevComponents.DotNetBar.Controls.DataGridViewX;
using DataGridView = System.Windows.Forms.DataGridView;
using CheckBoxX = DevComponents.DotNetBar.Controls.CheckBoxX;
using BeforeCellPaintEventArgs = DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs;
using DataGridViewLabelXColumn = DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn;
using SuperTabItem = DevComponents.DotNetBar.SuperTabItem;
using CheckState = System.Windows.Forms.CheckState;

namespace WMDS.core.form.main.table
{
/// <summary>
/// Runtime setup happens in the Load handler. Until it runs, no DAO events are subscribed, the
/// header check box is not placed and saved column visibility is not applied. SetTaskChangedEvent
/// is separate, so project counts react to task changes only after the owner calls it with true.
/// </summary>
public class MainDeviceListTablePanel : UserControl
{
    //--------------------------------------
    // 標題Title
    //--------------------------------------
    public SuperTabItem TabItem { get; set; }

    //--------------------------------------
    // Drag & Drop
    //--------------------------------------
    int m_iRowIndexFromMouseDown;
    /// <summary>
    /// Both fields are set by MouseDown and read by MouseMove and DragDrop: the row index under the
    /// press, and a DragSize box centred on the press point. Rectangle.Empty in the box means no
    /// drag may start, which is the state after a press outside any row.
    /// </summary>
    Rectangle m_DragBoxFromMouseDown;

    //--------------------------------------
    // Sort
    //--------------------------------------
    public bool IsSort { get; set; }

    //-----------------------
    // UI Font
    //-----------------------
    public Font Font { get; private set; }

    //----------------------------
    public override ContextMenu ContextMenu
    {
        // The context menu is forwarded to the inner grid, which fills the control, so a menu
        // assigned to the panel appears on right-clicks over the rows.
        get { return dataGridViewX1.ContextMenu; }
        set { dataGridViewX1.ContextMenu = value; }
    }

    //----------------------------
    static ILog log = LogManager.GetLogger(typeof(MainDeviceListTablePanel));
    //----------------------------
    //	FilterColumn
    //----------------------------
    List<ColumnState> csLists = new List<ColumnState>();
    /// <summary>
    /// Holds the same ColumnState objects as csLists, keyed by each column's DataPropertyName,
    /// which is also the TransDevice property name that GenFilterList reads by reflection. Add
    /// throws on a repeated key, so every filterable column needs a distinct DataPropertyName; the
    /// selection column is left out. An empty dictionary means GenCsList has not run, so no filter
    /// can have been set.
    /// </summary>
    Dictionary<string, ColumnState> csDic = new Dictionary<string, ColumnState>();

    //----------------------------
    //ClearColumnFilter
    //----------------------------
    public List<TransDevice> _bsDeviceList = new List<TransDevice>();
    /// <summary>
    /// Fetched once per panel; its SettingUpdated event is subscribed in Load so header texts
    /// follow language changes.
    /// </summary>
    private WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

    //----------------------------
    //BatchProcess
    //----------------------------
    public event DataGridViewCellEventHandler RowOrderChanged;

    //----------------------------
    // Components
    //----------------------------
    private IContainer components;
    /// <summary>
    /// The view list bound to the grid: grid row index i is bsDeviceList[i], which
    /// colSelected_Click and the drag code depend on. It is a filtered, reorderable subset of
    /// _bsDeviceList.
    /// </summary>
    private BindingSource bsDeviceList;
    private DataGridViewX dataGridViewX1;
    private DataGridViewCheckBoxXColumn colSelected;
    private DataGridViewTextBoxColumn colDeviceUID;
    private DataGridViewTextBoxColumn colDeviceIP;
    private DataGridViewTextBoxColumn colSerialNumber;
    private DataGridViewTextBoxColumn colDeviceName;
    private DataGridViewLabelXColumn colBatteryStatusValue;
    private DataGridViewLabelXColumn colWiFiStatusValue;
    private DataGridViewLabelXColumn colDeviceConnectedString;
    private DataGridViewTextBoxColumn colProjectCount;
    private DataGridViewLabelXColumn colWMDSAgent;
    private DataGridViewLabelXColumn colMDSClientVersion;
    private DataGridViewTextBoxColumn colDeviceDate;
    private DataGridViewTextBoxColumn colDeviceConnectedDate;
    private DataGridViewTextBoxColumn colConnectedUpTime;
    private DataGridViewTextBoxColumn colUpTime;
    private DataGridViewTextBoxColumn colOSVersion;
    private DataGridViewTextBoxColumn colDeviceReaderModule;
    private DataGridViewTextBoxColumn colDeviceKeypadType;
    private DataGridViewTextBoxColumn colDeviceUserDataPath;
    private DataGridViewTextBoxColumn colDeviceUserDataFreeSpace;
    private DataGridViewTextBoxColumn colDeviceSDCardPath;
    private DataGridViewTextBoxColumn colDeviceSDCardFreeSpace;
    private DataGridViewTextBoxColumn colMACAddres;
    private DataGridViewTextBoxColumn colSSID;
    private DataGridViewTextBoxColumn colDeploymentServerIP;
    private DataGridViewTextBoxColumn colDeploymentServerPort;
    private DataGridViewTextBoxColumn IMEI;
    private DataGridViewTextBoxColumn colDeviceID;
    private DataGridViewTextBoxColumn colDeviceAutoStartString;
    /// <summary>
    /// Started by a TaskChanged call that came too soon after the last refresh; every 35000 ms it
    /// raises a synthetic task update (see timerProject_Tick) until TaskChanged stops it.
    /// </summary>
    private Timer timerProjectCount;

    //---------------
    #region Table相關

    //----------------------------
    private DateTime lastTime = DateTime.Now;


    //----------------------------
    public MainDeviceListTablePanel()
    {
        InitializeComponent();
    }

    #region UIEvent

	//----------------------------
    private void DeviceListTablePanel_Load(object sender, EventArgs e)
    {
		// Returning here in the designer skips every subscription and DAO access below.
		if (ProgramCore._IsDesignMode) 
		{
			return;
		}
    
        try
        {

            // Subscribing first and then calling the handler once with the current language fills
            // the headers now and again on every later language change. The handler casts sender,
            // so it must be the WMDSLanguage object, not null.
            language.SettingUpdated += language_SettingUpdated;
            this.language_SettingUpdated(language,null);

            // Runs after the headers are set and before any DAO event is subscribed; it places the
            // header check box and hides the columns saved as unselected.
            this.InitializeDataGridView();

            this.dataGridViewX1.BackgroundColor = Color.White;
            // Header clicks sort rather than open the column filter dialog until a caller sets
            // IsSort to false.
            this.IsSort = true;

            // From here on, device changes in the DAO repaint the grid and recompute the header
            // check state. An exception in any step above is only logged, so the panel can end up
            // partly set up.
            TransDeviceDAO.GetInstance().DataChanged += TransDeviceChanged;

        }
        catch (Exception ex)
        {
            log.Warn("There is ex on DeviceListTablePanel_Load() error", ex);
        }
    }

    /// <summary>
    /// Attaches or detaches TaskChanged on TaskDAO. Calling it twice with true subscribes twice,
    /// and each event then runs the handler twice.
    /// </summary>
    public void SetTaskChangedEvent(bool add) 
    {
    	if (add) 
    	{
    		TaskDAO.GetInstance().DataChanged += TaskChanged;
    	}
    	else
    	{
    		TaskDAO.GetInstance().DataChanged -= TaskChanged;
    	}
    }
    
    /// <summary>
    /// Copies localized header texts onto the columns. Both free-space columns get the same
    /// DeviceTable_FreeSpace text, and the IMEI column has no entry, so it keeps its designer
    /// header.
    /// </summary>
    void language_SettingUpdated(object sender, EventArgs e)
    {
    	WMDSLanguage lae = (WMDSLanguage)sender;
    	
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceUID, lae.DeviceTable_DeviceUID);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceIP, lae.DeviceTable_DeviceIP);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colSSID, lae.DeviceTable_SSID);        
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceName, lae.DeviceTable_DeviceName);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colSerialNumber, lae.DeviceTable_SerialNumber);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colOSVersion, lae.DeviceTable_CustomBuildVersion);
        // The battery header gets " (%)" appended, so a translated "Battery" becomes "Battery
        // (%)".
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colBatteryStatusValue, lae.DeviceTable_Battery+ " (%)");
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colWiFiStatusValue, lae.DeviceTable_WiFi);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceDate, lae.DeviceTable_DeviceDate);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceConnectedString, lae.DeviceTable_Connected);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceAutoStartString, lae.DeviceTable_AutoStart);        
        
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colProjectCount, lae.DeviceTable_ProjectCnt);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colWMDSAgent, lae.DeviceTable_AgentVer);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colMDSClientVersion, lae.DeviceTable_CoreClientVer);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceConnectedDate, lae.DeviceTable_ConnectedDate);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colConnectedUpTime, lae.DeviceTable_ConnectedUpTime);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colUpTime, lae.DeviceTable_UpTime);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceReaderModule, lae.DeviceTable_DeviceReaderModule);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceKeypadType, lae.DeviceTable_DeviceKeypadType);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceUserDataPath, lae.DeviceTable_DeviceStorage);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceUserDataFreeSpace, lae.DeviceTable_FreeSpace);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceSDCardPath, lae.DeviceTable_DeviceSDCard);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceSDCardFreeSpace, lae.DeviceTable_FreeSpace);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeploymentServerIP, lae.DeviceTable_WMDSIP);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeploymentServerPort, lae.DeviceTable_WMDSPort);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colMACAddres, lae.DeviceTable_MAC);
        WMDS.core.form.help.FormStringHelper.SetUIText(this.colDeviceID, lae.DeviceTable_DeviceID);
    }

    /// <summary>
    /// Invoke target for TaskChanged off the UI thread; the argument array passes the same type and
    /// obj back into TaskChanged on the UI thread.
    /// </summary>
    private delegate void TaskChangedCallBack(DataChangedEventType type, Task task);
    /// <summary>
    /// Recounts ProjectCount for every visible device after an MDS or ADC task change, at most once
    /// per 30 seconds. lastTime starts at construction, so a change in the first 30 seconds is
    /// deferred too. Example: lastTime at 0 s and an event at 12 s: 12 &lt; 30, so the timer starts
    /// and nothing is recounted. The tick 35 s later raises an ADC task update; if that reaches
    /// this handler at 47 s, then 47 ≥ 30, the recount runs and lastTime becomes 47 s.
    /// </summary>
    private void TaskChanged(DataChangedEventType type, object obj) 
    {
		// A null payload is dropped before marshalling, so no Invoke happens for it.
		if (obj == null) 
		{
			return;
		}
        if (this.InvokeRequired)
        {
            TaskChangedCallBack call = TaskChanged;
            try
            {
                // Invoke blocks the calling thread until the UI thread has run the handler. A
                // failure, such as the control being disposed, is logged and the event is lost.
                this.Invoke(call, new object[]{type, obj});
            }
            catch (Exception ex)
            {
                log.Warn("TaskChanged() error", ex);
            }
        }
        else
        {
	        Task task = (Task)obj;
	        // Inside the 30-second window the timer is started instead, so the work is deferred
	        // rather than lost; lastTime is not touched.
	        if (DateTime.Now.Subtract(lastTime).TotalSeconds < 30) 
	        {
	        	timerProjectCount.Start();
	        	return;
	        }
	        // The timer is stopped before the type check, so a non-MDS, non-ADC task arriving
	        // after the window cancels a pending deferred pass without any recount.
	        timerProjectCount.Stop();	        
        	//>>>>close update project count>>>>
	        if (task.GetTaskType() != TaskType.MDS 
	        		&& task.GetTaskType() != TaskType.ADC) 
	        {
	        	// Other task types return without moving lastTime, so the next MDS or ADC event is
	        	// not throttled by them.
	        	return;
	        }
	        //<<<<close update project count<<<<	        
	        lastTime = DateTime.Now;
	        // Only devices in the view are recounted. Devices hidden by a filter keep their old
	        // count, and DoFilter and ClearColumnFilter show them again without a recount.
	        foreach (TransDevice device in bsDeviceList)
	        {
				UpdateTaskUsed(device);
	        }
	        // Invalidate repaints the grid so the new counts are read again.
	        dataGridViewX1.Invalidate();
        }
    }

    private delegate void TransDeviceChangedCallBack(DataChangedEventType type, object obj);
    /// <summary>
    /// Runs on any TransDeviceDAO change, whatever its type or payload. It only recomputes the
    /// header check state and repaints; adding and removing rows is left to the public list
    /// methods.
    /// </summary>
    private void TransDeviceChanged(DataChangedEventType type, object obj)
    {

        if (this.InvokeRequired)
        {
            TransDeviceChangedCallBack call = TransDeviceChanged;
            try
            {
                this.Invoke(call, new object[]{type, obj});
            }
            catch (Exception ex)
            {
                log.Warn("TransDeviceChanged() error", ex);
            }
        }
        else
        {
        	SetSelectedHeardCheckState();
            dataGridViewX1.Invalidate();
        }

    }

    /// <summary>
    /// With Shift held, a wheel turn scrolls sideways: a negative Delta (wheel toward the user)
    /// goes right and a positive one goes left. Without Shift the grid's normal vertical scroll
    /// applies.
    /// </summary>
    private void dataGridViewX1_MouseWheel(object sender, MouseEventArgs e)
    {
        if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
        {
            if (e.Delta < 0)
            {
                DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Right(dataGridViewX1);
            }
            else
            {
                DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Left(dataGridViewX1);
            }
        }
    }

    #endregion
    #region TransDevieList

    /// <summary>
    /// Empties both the view and the master list. Column filters in csDic stay set, so devices
    /// added later are still filtered.
    /// </summary>
    public void Clear()
    {
        bsDeviceList.Clear();
        _bsDeviceList.Clear();
        m_chkSelectedHeader.Checked = false;
    }


    /// <summary>
    /// Removes rows from the view only. The devices stay in _bsDeviceList and in the DAO, so
    /// DoFilter or ClearColumnFilter can show them again. Null entries are skipped.
    /// </summary>
    public void DeleteDeviceListFromView(List<TransDevice> deviceList)
    {
        if (deviceList == null) return;
        foreach (TransDevice device in deviceList)
        {
            if (device != null) bsDeviceList.Remove(device);
        }
        SetSelectedHeardCheckState();
    }

    /// <summary>
    /// Deletes each device from the view and the DAO through DeleteTransDevice, and from the master
    /// list. The count covers only devices found in the view: a device hidden by a filter is
    /// removed from _bsDeviceList but counts 0 and is not passed to the DAO. For three devices with
    /// one hidden, the result is 2.
    /// </summary>
    public int DeleteDeviceList(List<TransDevice> deviceList)
    {
        if (deviceList == null)
        {
            return 0;
        }
        int deleted = 0;
        foreach (TransDevice device in deviceList)
        {
            if (device == null) continue;
            deleted += DeleteTransDevice(device);
            _bsDeviceList.Remove(device);
        }
        SetSelectedHeardCheckState();
        return deleted;
    }

    /// <summary>
    /// Counts checked rows among visible devices only; a selected device hidden by a filter is not
    /// counted.
    /// </summary>
    public int GetSelectedDeviceCount()
    {
        List<TransDevice> deviceLst = GetSelectedDeviceList();
        if (deviceLst == null) return 0;
        return deviceLst.Count;
    }


    /// <summary>
    /// Returns 1 when a view entry Equals the device, after removing it from the view and deleting
    /// it in the DAO, and 0 otherwise. Returning right after Remove keeps the loop from going on
    /// over the list it just changed. The master list is not touched here.
    /// </summary>
    public int DeleteTransDevice(TransDevice device)
    {
        if (device == null)
        {
            return 0;
        }
        TransDeviceDAO dao = TransDeviceDAO.GetInstance();
        foreach (TransDevice temp in bsDeviceList)
        {
            if (temp.Equals(device))
            {
                bsDeviceList.Remove(temp);
                dao.DeleteTransDevice(temp);
                log.Info("device has deleted. - SN: " + device.SerialNumber);
                return 1;
            }
        }
        return 0;
    }

    public int GetTransDeviceCount()
    {
        return bsDeviceList.Count;
    }

    /// <summary>
    /// Looks the device up by DeviceUID in the master list, so it also finds devices hidden by a
    /// filter. The result is the stored entry, which may be a different instance from the argument.
    /// </summary>
    public TransDevice GetTransDevice(TransDevice device)
    {
        if (device == null)
        {
            log.Debug("No transDevice is on GetTransDevice(transDevice=" + device + ")");
            return null;
        }
        foreach (TransDevice temp in _bsDeviceList)
        {
            if (temp.DeviceUID.Equals(device.DeviceUID))
            {
                return temp;
            }
        }
        return null;
    }

    /// <summary>
    /// Uses the same DeviceUID lookup, but only among visible rows; null means the device is either
    /// unknown or filtered out.
    /// </summary>
    public TransDevice GetTransDeviceFromView(TransDevice device)
    {
        if (device == null)
        {
            log.Debug("No transDevice is on GetTransDevice(transDevice=" + device + ")");
            return null;
        }
        foreach (TransDevice temp in bsDeviceList)
        {
            if (temp.DeviceUID.Equals(device.DeviceUID))
            {
                return temp;
            }
        }
        return null;
    }

    /// <summary>
    /// Recounts projects, then always stores the device in the master list, then shows it only if
    /// it passes the current filters, tested on a one-item list through GenFilterList. A
    /// filtered-out device still returns true. No DeviceUID check is made, so adding the same
    /// device twice lists it twice.
    /// </summary>
    public bool AddTransDevice(TransDevice transDevice)
    {
        if (transDevice == null)
        {
            log.Debug("No transDevice is on AddTransDevice(transDevice=" + transDevice + ")");
            return false;
        }
        UpdateTaskUsed(transDevice);
        _bsDeviceList.Add(transDevice);
        List<TransDevice> templist = new List<TransDevice>();
        templist.Add(transDevice);
        if (GenFilterList(templist).Count == 0) return true;
        bsDeviceList.Add(transDevice);
        dataGridViewX1.Invalidate();

        return true;
    }

    private delegate bool UpdateDeviceCallBack(TransDevice transDevice);
    public bool UpdateDevice(TransDevice transDevice)
    {
        if (transDevice == null)
        {
            log.Debug("No transDevice is on UpdateDevice(transDevice=" + transDevice + ")");
            return false;
        }

        // Off the UI thread the call is re-run there through Invoke, but its result is not passed
        // back: this branch returns false even when the update succeeded.
        if (this.InvokeRequired)
        {
            UpdateDeviceCallBack call = UpdateDevice;
            try
            {
                this.Invoke(call, new object[]{transDevice});
            }
            catch (Exception ex)
            {
                log.Warn("UpdateProgressBar() error", ex);
            }
            return false;
        }

        // Matches by DeviceUID with ==, which is string value equality. A device never added
        // through AddTransDevice is rejected with false.
        TransDevice device = _bsDeviceList.Where(a => a.DeviceUID == transDevice.DeviceUID).FirstOrDefault();
        if (device == null)
        {
            log.Debug("The transDevice is not in _bsDeviceList(transDevice=" + transDevice + ")");
            return false;
        }
        #region Update
        List<TransDevice> templist = new List<TransDevice>();
        templist.Add(transDevice);
        TransDevice viewDevice = GetTransDeviceFromView(transDevice);
        // The filter test uses the argument's current values, but the entry added to the view is
        // the stored master object. A row already visible is left in place, and a visible row that
        // no longer passes is removed.
        if (GenFilterList(templist).Count != 0)
        {
            if (viewDevice == null)
            {
                bsDeviceList.Add(device);
                // ProjectCount is recomputed only when the device newly enters the view; a row
                // that was already visible keeps its count.
                UpdateTaskUsed(device);
            }
        }
        else
        {
            if (viewDevice != null)bsDeviceList.Remove(viewDevice);
        }
        // Repaints so changed values of visible rows are read again, even when the view's
        // membership did not change.
        dataGridViewX1.Invalidate();
        #endregion

        return true;
    }

    /// <summary>
    /// Builds a new list on each call from visible rows whose UI_Selected is set. It is never null;
    /// an empty view gives an empty list.
    /// </summary>
    public List<TransDevice> GetSelectedDeviceList()
    {
        List<TransDevice> temp = new List<TransDevice>();
        foreach (TransDevice t in bsDeviceList)
        {
            if (t.UI_Selected) temp.Add(t);
        }
        return temp;
    }

    /// <summary>
    /// Returns a snapshot copy of the view in display order, so DoFilter and ClearColumnFilter can
    /// change bsDeviceList while holding it.
    /// </summary>
    public List<TransDevice> GetDeviceList()
    {
        List<TransDevice> temp = new List<TransDevice>();
        foreach (TransDevice t in bsDeviceList)
        {
            temp.Add(t);
        }
        return temp;
    }

    private void UpdateTaskUsed(TransDevice transDevice)
    {
        if (transDevice == null)
        {
            log.Debug("No transDevice is on UpdateTaskUsed(transDevice=" + transDevice + ")");
            return;
        }
        // ProjectCount comes from TaskConditionHelper for this DeviceUID each time and is not
        // otherwise kept current, which is why TaskChanged and the add paths call this.
        transDevice.ProjectCount = TaskConditionHelper.GetUsedProjectCountForDevice(transDevice.DeviceUID);
    }

    #endregion
    #region 基礎表格刷新

    /// <summary>
    /// Called once from Load; each further call would add the check box and every handler again.
    /// The column fields are null-checked even though InitializeComponent creates them all.
    /// </summary>
    public void InitializeDataGridView()
    {
        //----------------
        // Selected Header
        //----------------

        m_chkSelectedHeader.Name = "chkSelectedHeader";
        // A 16 by 16 box placed by DataGridViewHelper over the header of column 0, the frozen
        // selection column, where it acts as a select-all toggle.
        m_chkSelectedHeader.Size = new Size(16, 16);
        m_chkSelectedHeader.CheckValueChanged += new EventHandler(chkSelectedHeader_CheckValueChanged);
        dataGridViewX1.Controls.Add(m_chkSelectedHeader);
        DataGridViewHelper.SetTitleImageLocation(m_chkSelectedHeader, dataGridViewX1, 0);

        //----------------
        // Column Events
        //----------------
        if (colSelected != null) colSelected.Click += new EventHandler<EventArgs>(colSelected_Click);
        if (colDeviceConnectedString != null)colDeviceConnectedString.BeforeCellPaint += new EventHandler<BeforeCellPaintEventArgs>(colDeviceConnectedString_BeforeCellPaint);
        if (colWMDSAgent != null)colWMDSAgent.BeforeCellPaint += new EventHandler<BeforeCellPaintEventArgs>(colWMDSAgent_BeforeCellPaint);
        if (colMDSClientVersion != null)colMDSClientVersion.BeforeCellPaint += new EventHandler<BeforeCellPaintEventArgs>(colMDSClient_BeforeCellPaint);
        if (colBatteryStatusValue != null) colBatteryStatusValue.BeforeCellPaint += new EventHandler<BeforeCellPaintEventArgs>(colBatteryStatusValue_BeforeCellPaint);

        //----------------
        // RowPrePaint
        //----------------
        this.dataGridViewX1.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dataGridViewX1_RowPrePaint);

        //----------------
        // Load User Setting
        //----------------
        WMDSSetting setting = WMDSSetting.GetInstance();
        // With no saved setting the method ends here, after all handlers are attached, and every
        // column stays visible.
        if(setting.UnSelectedColumns == null)return;
        // The setting is a comma-terminated list of column Names, such as "colSSID,IMEI,". Split
        // gives "colSSID", "IMEI" and a trailing empty entry, which the Trim check skips. Columns
        // are looked up by Name, not header text, so a saved name must match a column's Name.
        string[] UnSelectedColumns = setting.UnSelectedColumns.Split(',');        
        foreach(string ss in UnSelectedColumns)
        {
        	if(ss.Trim() != string.Empty)
        	{
            	dataGridViewX1.Columns[ss].Visible=false;
        	}
        }

    }


    /// <summary>
    /// Rows whose device reports a DeploymentServerIP different from this server's
    /// WMDSCashe.DeploymentIP are painted light gray; equal strings give white. The compare is
    /// exact string equality, so two null values count as equal. White is set explicitly because
    /// the style stays on the row until it is changed.
    /// </summary>
    private void dataGridViewX1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {

        if (e.RowIndex < 0) return;

        DataGridViewRow dataGridViewRow = dataGridViewX1.Rows[e.RowIndex];
        TransDevice dr = dataGridViewRow.DataBoundItem as TransDevice;
        if (dr == null) return;

        //------------------------
        // Changed Device
        //------------------------
        string myIP = WMDSCashe.DeploymentIP;
        string theirIP = dr.DeploymentServerIP;
        if (myIP == theirIP)
        {
            dataGridViewRow.DefaultCellStyle.BackColor = Color.White;
            return;
        }
        dataGridViewRow.DefaultCellStyle.BackColor = Color.LightGray;
    }
    
    /// <summary>
    /// Owned by the panel and added to the grid's Controls in InitializeDataGridView; its
    /// CheckValueChanged drives the select-all behaviour.
    /// </summary>
    CheckBoxX m_chkSelectedHeader = new CheckBoxX();
    /// <summary>
    /// Re-entry guard shared by the header handler and SetSelectedHeardCheckState. While it is
    /// false, changes made to the header box in code do not reach the rows; without it, every
    /// recompute of the header state would select or clear all devices.
    /// </summary>
    private bool m_chkSelectedHeader_CheckValueChanged = true;

    /// <summary>
    /// Applies the header's state to every visible device, while devices hidden by a filter keep
    /// their UI_Selected. With an empty view it forces the box back to unchecked with the guard
    /// lowered, so that change does not run this body again.
    /// </summary>
    private void chkSelectedHeader_CheckValueChanged(object sender, EventArgs e)
    {
        //##### Delay the initialization process until this control has completed loading. #####
        if (!m_chkSelectedHeader_CheckValueChanged) return;
        //##### Delay the initialization process until this control has completed loading. #####
        CheckBoxX chkSelectedHeader = (CheckBoxX)sender;
        if (bsDeviceList.Count == 0)
        {
            m_chkSelectedHeader_CheckValueChanged = false;
            chkSelectedHeader.Checked = false;
            this.Refresh();
            m_chkSelectedHeader_CheckValueChanged = true;
            return;
        }
        this.Refresh();
        bool flag = chkSelectedHeader.Checked;
        foreach (TransDevice device in bsDeviceList)
        {
            device.UI_Selected = flag;
        }
        this.Refresh();
        // Column 0 is the selection column, so only its cells are repainted to show the new flags.
        dataGridViewX1.InvalidateColumn(0);
    }


    /// <summary>
    /// Uses the current cell's row index directly as an index into bsDeviceList, which works
    /// because the grid is bound to it. If the current cell is not a check box cell, no device
    /// changes, but the header state is still recomputed.
    /// </summary>
    private void colSelected_Click(object sender, EventArgs e)
    {
        DataGridViewCheckBoxXCell Selectedcell = dataGridViewX1.CurrentCell as DataGridViewCheckBoxXCell;
        if (Selectedcell != null)
        {
            TransDevice device = (TransDevice)bsDeviceList[Selectedcell.OwningRow.Index];
            bool flag = DataGridViewXRowHelper.Checked(sender);
            device.UI_Selected = flag;
        }
        SetSelectedHeardCheckState();

    }


    /// <summary>
    /// Derives the header box from counts of visible rows. An empty view sets Unchecked directly,
    /// and the header handler's own empty branch deals with that change. Otherwise the helper maps
    /// the selected and total counts, such as 2 of 5, to a CheckState, with the guard lowered so
    /// the header handler ignores it. A call that finds the guard already lowered returns without
    /// updating.
    /// </summary>
    public void SetSelectedHeardCheckState()
    {
        dataGridViewX1.Refresh();
        int totalcount = bsDeviceList.Count;
        if (totalcount == 0)
        {
            m_chkSelectedHeader.CheckState = CheckState.Unchecked;
            return;
        }
        //##### Delay the initialization process until this control has completed loading. #####
        if (!m_chkSelectedHeader_CheckValueChanged) return;
        m_chkSelectedHeader_CheckValueChanged = false;
        //##### Delay the initialization process until this control has completed loading. #####
        this.Refresh();
        int selectedcount = GetSelectedDeviceCount();
        m_chkSelectedHeader.CheckState = DataGridViewXRowHelper.GetCheckState(selectedcount, totalcount);
        m_chkSelectedHeader_CheckValueChanged = true;
    }

    /// <summary>
    /// IsSort chooses between sorting the view by the clicked column, with "DeviceUID" also passed
    /// to the helper, and opening that column's filter dialog.
    /// </summary>
    private void dataGridViewX1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        log.Debug("MouseClick=============================");
        if (IsSort)
        {
            System.Windows.Forms.DataGridViewColumn column = dataGridViewX1.Columns[e.ColumnIndex];
            DataGridViewSortingHelper.SortRows("DeviceUID", column, bsDeviceList);
        }
        else
        {
            this.dataFilter(e.ColumnIndex);
        }

    }

    #endregion
    #region ColorFont

    /// <summary>
    /// A null device or an empty agent version counts as outdated. CE and WEH devices are compared
    /// with the CE minimum and Android devices with the Android one; any other OS type leaves
    /// standardInt at 0 and is never flagged. Both strings go through ToVersionInt, so the
    /// comparison is on its long results.
    /// </summary>
    bool IsBadWMDSAgentVersion(TransDevice device)
    {
        if (device == null) return true;
        string agentVer = device.WMDSAgentVersion;
        if (string.IsNullOrEmpty(agentVer)) return true;
        long agentVerInt = VersionInfoHelper.ToVersionInt(agentVer);
        long standardInt = 0;
        if (device.GetDeviceOSType() == DeviceOSType.CE || device.GetDeviceOSType() == DeviceOSType.WEH)
        {
            standardInt = VersionInfoHelper.ToVersionInt(WMDSAgentInfo.KEY_WMDS_AGENT_CE_VERSION);
        }
        else if (device.GetDeviceOSType() == DeviceOSType.Android)
        {
            standardInt = VersionInfoHelper.ToVersionInt(WMDSAgentInfo.KEY_WMDS_AGENT_ANDROID_VERSION);
        }
        if (standardInt == 0) return false;
        if (agentVerInt < standardInt)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Follows the same rule for the MDS client: a null device or an empty version is flagged. A
    /// standard of zero or below means no minimum, so nothing is flagged; otherwise a smaller
    /// converted client version is flagged.
    /// </summary>
    bool IsBadMDSClientVersion(TransDevice device)
    {

        if (device == null) return true;
        string mdsVer = device.MDSClientVersion;
        if (string.IsNullOrEmpty(mdsVer)) return true;
        long mdsVerInt = VersionInfoHelper.ToVersionInt(mdsVer);
        long standardInt = 0;
        if (device.GetDeviceOSType() == DeviceOSType.CE || device.GetDeviceOSType() == DeviceOSType.WEH)
        {
            standardInt =  VersionInfoHelper.ToVersionInt("");
        }
        else if (device.GetDeviceOSType() == DeviceOSType.Android)
        {
            standardInt = VersionInfoHelper.ToVersionInt(WMDSAgentInfo.KEY_WMDS_TALVAVEL_ADCClient_VERSION);
        }
        if (standardInt <= 0) return false;
        if (mdsVerInt < standardInt)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    /// <summary>
    /// Colours the Connected text green when DeviceConnected is set and red when it is not; a row
    /// without a bound device gets black. The colour is written to the cell's own style on each
    /// paint, recomputed from the device now in that row.
    /// </summary>
    void colDeviceConnectedString_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
    {
        //if there's no rows, e.RowIndex = -1!!
        if (e.RowIndex < 0) return;

        //----------------
        // Check ColumnIndex
        //----------------
        if (e.ColumnIndex != colDeviceConnectedString.Index) return;

        //----------------
        // check validate cell
        //----------------
        if (!(sender is DataGridViewLabelXColumn)) return;
        Color Foregroundcolor = Color.Black;
        TransDevice device = dataGridViewX1.Rows[e.RowIndex].DataBoundItem as TransDevice;
        if (device != null)
        {
            if (device.DeviceConnected)
            {
                Foregroundcolor = Color.Green;
            }
            else
            {
                Foregroundcolor = Color.Red;
            }
        }
        dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Foregroundcolor;
    }
    /// <summary>
    /// Red when IsBadWMDSAgentVersion flags the row's device, else black. Black is written
    /// explicitly so that a red set on an earlier paint is cleared once the version is no longer
    /// flagged. Exceptions from setting the style are ignored.
    /// </summary>
    void colWMDSAgent_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
    {
        //if there's no rows, e.RowIndex = -1!!
        if (e.RowIndex < 0) return;

        //----------------
        // Check ColumnIndex
        //----------------
        if (e.ColumnIndex != colWMDSAgent.Index) return;

        //----------------
        // check validate cell
        //----------------
        if (!(sender is DataGridViewLabelXColumn)) return;
        Color Foregroundcolor = Color.Black;
        TransDevice device = dataGridViewX1.Rows[e.RowIndex].DataBoundItem as TransDevice;
        if (device != null)
        {
            if (IsBadWMDSAgentVersion(device))
            {
                Foregroundcolor = Color.Red;
            }
        }
        try
        {
            dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Foregroundcolor;
        }
        catch { }
    }
    
    /// <summary>
    /// Follows the same pattern for the MDS client column, using IsBadMDSClientVersion.
    /// </summary>
    void colMDSClient_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
    {
        //if there's no rows, e.RowIndex = -1!!
        if (e.RowIndex < 0) return;

        //----------------
        // Check ColumnIndex
        //----------------
        if (e.ColumnIndex != colMDSClientVersion.Index) return;

        //----------------
        // check validate cell
        //----------------
        if (!(sender is DataGridViewLabelXColumn)) return;
        Color Foregroundcolor = Color.Black;
        TransDevice device = dataGridViewX1.Rows[e.RowIndex].DataBoundItem as TransDevice;
        if (device != null)
        {
            if (IsBadMDSClientVersion(device))
            {
                Foregroundcolor = Color.Red;
            }
        }
        try
        {
            dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Foregroundcolor;
        }
        catch { }
    }    

    /// <summary>
    /// Red when BatteryStatusValue is below 20, or when BatteryHealthString is set and is not
    /// exactly "Good". For example, 19 with "Good" is red, 20 with "Good" is black, and 80 with
    /// "good" is red because Equals is case-sensitive. A null health string is ignored.
    /// </summary>
    private void colBatteryStatusValue_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
    {
        //if there's no rows, e.RowIndex = -1!!
        if (e.RowIndex < 0) return;

        //----------------
        // Check ColumnIndex
        //----------------
        if (e.ColumnIndex != colBatteryStatusValue.Index) return;

        //----------------
        // check validate cell
        //----------------
        if (!(sender is DataGridViewLabelXColumn)) return;
        Color Foregroundcolor = Color.Black;
        TransDevice device = dataGridViewX1.Rows[e.RowIndex].DataBoundItem as TransDevice;
        if (device != null)
        {
            if (device.BatteryStatusValue < 20)
            {
                Foregroundcolor = Color.Red;
            }
            if (device.BatteryHealthString != null && !device.BatteryHealthString.Equals("Good"))
            {
                Foregroundcolor = Color.Red;
            }
        }
        dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Foregroundcolor;
    }

    #endregion
    #region Row Drag

    /// <summary>
    /// Turns row drag-reordering on or off; each drag handler checks it first. The designer starts
    /// it as true.
    /// </summary>
    public bool DataGridAllowDrop
    {
        get { return this.dataGridViewX1.AllowDrop; }
        set { this.dataGridViewX1.AllowDrop = value; }
    }

    /// <summary>
    /// Example: a press at (100, 50) with a DragSize of 4 by 4 gives a box from (98, 48) to (102,
    /// 52). The drag starts only once the mouse leaves that box, so small jitters during a click do
    /// not start one.
    /// </summary>
    private void dataGridViewX1_MouseDown(object sender, MouseEventArgs e)
    {
        if (!DataGridAllowDrop) return;

        try
        {
            m_DragBoxFromMouseDown = Rectangle.Empty;
            m_iRowIndexFromMouseDown = dataGridViewX1.HitTest(e.X, e.Y).RowIndex;
            // A press outside any row, such as on the header or empty area, returns with the box
            // left Empty, so MouseMove will not start a drag.
            if (m_iRowIndexFromMouseDown == -1) return;
            // Remember the point where the mouse down occurred. 
            // The DragSize indicates the size that the mouse can move  
            // before a drag event should be started.                  
            Size dragSize = SystemInformation.DragSize;

            // Create a rectangle using the DragSize, with the mouse position being  
            // at the center of the rectangle. 
            Point p1 = e.Location;
            Point p2 = new Point(p1.X - dragSize.Width / 2, p1.Y - dragSize.Height / 2);
            m_DragBoxFromMouseDown = new Rectangle(p2, dragSize);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Begins the drag only while the left button is held and the pointer has left the box.
    /// DoDragDrop carries the DataGridViewRow and offers only Move.
    /// </summary>
    private void dataGridViewX1_MouseMove(object sender, MouseEventArgs e)
    {
        if (!DataGridAllowDrop) return;
        if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
        {
            // If the mouse moves outside the rectangle, start the drag.
            if (m_DragBoxFromMouseDown == Rectangle.Empty) return;
            if (m_DragBoxFromMouseDown.Contains(e.X, e.Y)) return;
            try
            {
                /* Proceed with the drag-and-drop, passing in the list item.  
                 ***********************************************************************/
                DataGridViewRow row = dataGridViewX1.Rows[m_iRowIndexFromMouseDown];
                dataGridViewX1.DoDragDrop(row, DragDropEffects.Move);
            }
            catch (Exception)
            {
            }
        }
    }

    private void dataGridViewX1_DragEnter(object sender, DragEventArgs e)
    {
        if (!DataGridAllowDrop) return;
        // Accepting the drop as Move is what lets the Move check in DragDrop pass; without it the
        // effect stays None.
        e.Effect = DragDropEffects.Move;
    }

    /// <summary>
    /// Moves the device from the row recorded at mouse down to the row under the drop point, in the
    /// view only; the dragged data is read but not used. Example with rows A B C D E: dragging B
    /// (1) onto D (3) removes index 1, giving A C D E, then inserts at 3, giving A C D B E. The
    /// master list order is unchanged.
    /// </summary>
    private void dataGridViewX1_DragDrop(object sender, DragEventArgs e)
    {
        if (!DataGridAllowDrop) return;
        // With zero or one row there is nothing to reorder.
        if (bsDeviceList.Count <= 1) return;
        try
        {
            // The mouse locations are relative to the screen, so they must be  
            // converted to client coordinates.  
            Point p = dataGridViewX1.PointToClient(new Point(e.X, e.Y));
            // Get the row index of the item the mouse is below.
            int iRowIndexOfItemUnderMouseToDrop = dataGridViewX1.HitTest(p.X, p.Y).RowIndex;
            // A drop below the last row or on the header gives -1 and is ignored.
            if (iRowIndexOfItemUnderMouseToDrop < 0) return;

            // If the drag operation was a move then remove and insert the row. 
            if (e.Effect == DragDropEffects.Move)
            {
                e.Data.GetData(typeof(DataGridViewRow));
                TransDevice transDevice = (TransDevice)bsDeviceList[m_iRowIndexFromMouseDown];
                // Remove the row from the old position. 
                bsDeviceList.RemoveAt(m_iRowIndexFromMouseDown);
                // Insert the row at the drop location. 
                bsDeviceList.Insert(iRowIndexOfItemUnderMouseToDrop, transDevice);
                dataGridViewX1.Invalidate();
                // Raised with null event args, even for a drop onto the same row, where RemoveAt
                // and Insert at the same index leave the order unchanged.
                if (RowOrderChanged != null)
                {
                    RowOrderChanged(this, null);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    #endregion
    #region Column Filter

    /// <summary>
    /// Opens the column chooser with the current visibility states, applies the confirmed choices
    /// to the grid and to csDic, and saves the hidden columns. Example: hiding SSID and IMEI saves
    /// "colSSID,IMEI,". Each name is followed by a comma, which the search in UpdateColumnVisible
    /// depends on. Cancelling changes nothing and saves nothing.
    /// </summary>
    public void ColumnVisiable()
    {
        // The first call builds the state list from the grid; later calls reuse it.
        if (csLists.Count == 0)
        {
            this.GenCsList();
        }
        else
        {
            foreach (var cs in csLists)
            {
                cs.ColVisible = csDic[cs.ColPName].ColVisible;
            }
        }


        ColumnCheck visiableCheck = new ColumnCheck(csLists);
        if (visiableCheck.ShowDialog(this) != DialogResult.OK) return;
        var SelectedColumns = visiableCheck.getResult();
        string UnSelectedColumns = string.Empty;
        foreach (ColumnState cs in SelectedColumns)
        {
            // Grid columns are looked up by Name, the same key that is saved in the setting, while
            // csDic is keyed by DataPropertyName.
            dataGridViewX1.Columns[cs.ColName].Visible = cs.ColVisible;
            csDic[cs.ColPName].ColVisible = cs.ColVisible;
            if (!cs.ColVisible)UnSelectedColumns = UnSelectedColumns + cs.ColName + ",";
        }
        WMDSSetting setting = WMDSSetting.GetInstance();
        setting.UnSelectedColumns = UnSelectedColumns;
        setting.Save(false);
        System.GC.Collect();
    }

    /// <summary>
    /// Shows the columns as the saved setting says, after another group's table changed it.
    /// </summary>
    public void UpdateColumnVisible()
    {
        // A leading comma puts every saved name between commas, so each column is tested as
        // ",Name,". Example: "colSSID,IMEI," becomes ",colSSID,IMEI,", where ",IMEI," and
        // ",colSSID," match, and one name cannot match as part of a longer one. A null setting
        // gives "," and shows every column.
        string unSelectedColumns = "," + WMDSSetting.GetInstance().UnSelectedColumns;
        foreach (System.Windows.Forms.DataGridViewColumn c in dataGridViewX1.Columns)
        {
            if (c.DataPropertyName.Equals("UI_Selected")) continue;
            c.Visible = !unSelectedColumns.Contains("," + c.Name + ",");
            // csDic is updated too, so the next ColumnVisiable dialog starts from these states;
            // its entries exist only once GenCsList has run.
            if (csDic.ContainsKey(c.DataPropertyName)) csDic[c.DataPropertyName].ColVisible = c.Visible;
        }
    }

    /// <summary>
    /// Clears every column's filter text and header colour, then appends to the view each master
    /// device not already shown. Re-added devices go to the end, so a drag order or sort is not
    /// restored for them. With csDic empty, no filter can have been set and only a message is
    /// shown. The confirmation appears even if no filter had text.
    /// </summary>
    public void ClearColumnFilter()
    {
        string strMsg = string.Empty;
        if (csDic.Count == 0)
        {
            strMsg = language.DeviceTableMessage_NoFilters;
            MessageBox.Show(this, strMsg, language.Features_ClearColumnFilter);
            return;
        }
        foreach (string key in csDic.Keys)
        {
            csDic[key].ColFilter = string.Empty;
            dataGridViewX1.Columns[csDic[key].ColName].HeaderCell.Style.ForeColor = SystemColors.WindowText;
        }
        List<TransDevice> tdList = this.GetDeviceList();
        // Except compares with Equals and yields each missing device once, so a device listed
        // twice in the master list is added only once.
        List<TransDevice> addList = _bsDeviceList.Except(tdList).ToList();
        foreach (var td in addList)
        {
            bsDeviceList.Add(td);
        }
        strMsg = language.DeviceTableMessage_FiltersRemoved;
        MessageBox.Show(this, strMsg, language.Features_ClearColumnFilter);
        dataGridViewX1.Invalidate();
    }

    /// <summary>
    /// Builds one ColumnState per column except the selection column, once per panel. The guard
    /// keeps later calls from adding duplicates, which csDic.Add would reject.
    /// </summary>
    private void GenCsList()
    {
        if (csLists.Count == 0)
        {
            foreach (System.Windows.Forms.DataGridViewColumn c in dataGridViewX1.Columns)
            {
                if (c.DataPropertyName.Equals("UI_Selected")) continue;
                ColumnState cs = new ColumnState();
                cs.ColText = c.HeaderText;
                cs.ColName = c.Name;
                cs.ColVisible = c.Visible;
                cs.ColPName = c.DataPropertyName;
                cs.ColFilter = string.Empty;
                csLists.Add(cs);
                csDic.Add(cs.ColPName, cs);
            }
        }
    }

    private void dataFilter(int columnIndex)
    {
        // This must run first so that csDic holds an entry for the clicked column's
        // DataPropertyName, unless it is the selection column, which has no filter.
        GenCsList();
        System.Windows.Forms.DataGridViewColumn c = dataGridViewX1.Columns[columnIndex];
        // Skips a column whose DataPropertyName has no entry, which is the selection column.
        if (!csDic.ContainsKey(c.DataPropertyName)) return;
        ColumnFilter columnFilter = new ColumnFilter(csDic[c.DataPropertyName]);
        if (columnFilter.ShowDialog(this) != DialogResult.OK) return;
        // An answer that trims to empty clears this column's filter and resets its header colour;
        // otherwise the header turns the Highlight colour to mark an active filter.
        csDic[c.DataPropertyName].ColFilter = columnFilter.getResult().Trim();
        if (csDic[c.DataPropertyName].ColFilter.Equals(string.Empty))
        {
            c.HeaderCell.Style.ForeColor = SystemColors.WindowText;
        }
        else
        {
            c.HeaderCell.Style.ForeColor = SystemColors.Highlight;
        }
        // DoFilter applies all column filters at once, not only the one just edited.
        this.DoFilter();
        dataGridViewX1.Invalidate();
    }


    /// <summary>
    /// Brings the view in line with the filters: devices that pass and are missing are appended,
    /// and visible devices that fail are removed. Example: master A B C, view A B, and the filters
    /// now pass B and C. C is added and A is removed, leaving B C.
    /// </summary>
    private void DoFilter()
    {
        List<TransDevice> viewList = this.GetDeviceList();
        List<TransDevice> filterList = this.GenFilterList(_bsDeviceList);
        List<TransDevice> addList = filterList.Except(viewList).ToList();
        List<TransDevice> removeList = viewList.Except(filterList).ToList();
        foreach (TransDevice td in addList)
        {
            bsDeviceList.Add(td);
        }
        if (removeList.Count > 0)
        {
            this.DeleteDeviceListFromView(removeList);
        }
    }

    /// <summary>
    /// Keeps an item only if, for every column with filter text, the TransDevice property named by
    /// the key, turned into a string, contains that text. Matching is ordinal and case-sensitive,
    /// and columns combine with AND: with IPAddress "10.0." and SSID "Lab", a device must match
    /// both. A null property value becomes an empty string and fails any non-empty filter. With no
    /// filters the result is a copy of the input.
    /// </summary>
    private List<TransDevice> GenFilterList(List<TransDevice> sList)
    {
        List<TransDevice> filterList = new List<TransDevice>(sList.ToList());
        foreach (string key in csDic.Keys)
        {
            if (csDic[key].ColFilter != string.Empty)
            {
                filterList = new List<TransDevice>(
                    filterList.Where(a => Convert.ToString(a.GetType().GetProperty(key).GetValue(a, null)).Contains(csDic[key].ColFilter)).ToList());
            }
        }
        return filterList;
    }

    #endregion
    #region TimeProject_Tick
    /// <summary>
    /// Raises an update in TaskDAO that carries a new ADC-type task, which passes the type check in
    /// TaskChanged. A recount deferred by the 30-second window can therefore run when this tick
    /// arrives; the timer keeps ticking until TaskChanged stops it.
    /// </summary>
    private void timerProject_Tick(object sender, EventArgs e)
    {
    	Task task = new Task();
        task.SetTaskType(TaskType.ADC);
        task.TaskName = "fakeTask";
        TaskDAO.GetInstance().FireUpdatedDataEvent(task);
    }

    #endregion
    #endregion
    #region Component Designer

    /// <summary>
    /// Disposing the container also disposes the BindingSource and the timer created with it, which
    /// stops the timer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the grid and its 29 columns in display order, each bound to a TransDevice property
    /// through DataPropertyName, with AutoGenerateColumns off so only these appear. colSelected
    /// binds UI_Selected and is frozen at the left, which is why column 0 gets the header check
    /// box. The column Names set here are what the saved hidden-column list stores. The timer's
    /// 35000 ms interval is longer than the 30-second window in TaskChanged.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
        this.dataGridViewX1 = new DataGridViewX();
        this.bsDeviceList = new BindingSource(this.components);
        this.colSelected = new DataGridViewCheckBoxXColumn();
        this.colDeviceUID = new DataGridViewTextBoxColumn();
        this.colDeviceIP = new DataGridViewTextBoxColumn();
        this.colSerialNumber = new DataGridViewTextBoxColumn();
        this.colDeviceName = new DataGridViewTextBoxColumn();
        this.colBatteryStatusValue = new DataGridViewLabelXColumn();
        this.colWiFiStatusValue = new DataGridViewLabelXColumn();
        this.colDeviceConnectedString = new DataGridViewLabelXColumn();
        this.colProjectCount = new DataGridViewTextBoxColumn();
        this.colWMDSAgent = new DataGridViewLabelXColumn();
        this.colMDSClientVersion = new DataGridViewLabelXColumn();
        this.colDeviceDate = new DataGridViewTextBoxColumn();
        this.colDeviceConnectedDate = new DataGridViewTextBoxColumn();
        this.colConnectedUpTime = new DataGridViewTextBoxColumn();
        this.colUpTime = new DataGridViewTextBoxColumn();
        this.colOSVersion = new DataGridViewTextBoxColumn();
        this.colDeviceReaderModule = new DataGridViewTextBoxColumn();
        this.colDeviceKeypadType = new DataGridViewTextBoxColumn();
        this.colDeviceUserDataPath = new DataGridViewTextBoxColumn();
        this.colDeviceUserDataFreeSpace = new DataGridViewTextBoxColumn();
        this.colDeviceSDCardPath = new DataGridViewTextBoxColumn();
        this.colDeviceSDCardFreeSpace = new DataGridViewTextBoxColumn();
        this.colMACAddres = new DataGridViewTextBoxColumn();
        this.colSSID = new DataGridViewTextBoxColumn();
        this.colDeploymentServerIP = new DataGridViewTextBoxColumn();
        this.colDeploymentServerPort = new DataGridViewTextBoxColumn();
        this.IMEI = new DataGridViewTextBoxColumn();
        this.colDeviceID = new DataGridViewTextBoxColumn();
        this.colDeviceAutoStartString = new DataGridViewTextBoxColumn();
        this.timerProjectCount = new Timer(this.components);
        ((ISupportInitialize)(this.dataGridViewX1)).BeginInit();
        ((ISupportInitialize)(this.bsDeviceList)).BeginInit();
        this.SuspendLayout();
        //
        // dataGridViewX1
        //
        this.dataGridViewX1.AllowDrop = true;
        this.dataGridViewX1.AllowUserToAddRows = false;
        this.dataGridViewX1.AllowUserToDeleteRows = false;
        this.dataGridViewX1.AllowUserToResizeRows = false;
        this.dataGridViewX1.AutoGenerateColumns = false;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
        this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelected,
            this.colDeviceUID,
            this.colDeviceIP,
            this.colSerialNumber,
            this.colDeviceName,
            this.colBatteryStatusValue,
            this.colWiFiStatusValue,
            this.colDeviceConnectedString,
            this.colProjectCount,
            this.colWMDSAgent,
            this.colMDSClientVersion,
            this.colDeviceDate,
            this.colDeviceConnectedDate,
            this.colConnectedUpTime,
            this.colUpTime,
            this.colOSVersion,
            this.colDeviceReaderModule,
            this.colDeviceKeypadType,
            this.colDeviceUserDataPath,
            this.colDeviceUserDataFreeSpace,
            this.colDeviceSDCardPath,
            this.colDeviceSDCardFreeSpace,
            this.colMACAddres,
            this.colSSID,
            this.colDeploymentServerIP,
            this.colDeploymentServerPort,
            this.IMEI,
            this.colDeviceID,
            this.colDeviceAutoStartString});
        this.dataGridViewX1.DataSource = this.bsDeviceList;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
        this.dataGridViewX1.Dock = DockStyle.Fill;
        this.dataGridViewX1.EnableHeadersVisualStyles = false;
        this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
        this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
        this.dataGridViewX1.Location = new Point(0, 0);
        this.dataGridViewX1.Margin = new Padding(3, 4, 3, 4);
        this.dataGridViewX1.Name = "dataGridViewX1";
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.Control;
        dataGridViewCellStyle3.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.dataGridViewX1.RowHeadersVisible = false;
        this.dataGridViewX1.RowHeadersWidth = 28;
        dataGridViewCellStyle4.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.dataGridViewX1.RowsDefaultCellStyle = dataGridViewCellStyle4;
        this.dataGridViewX1.RowTemplate.Height = 24;
        this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dataGridViewX1.ShowEditingIcon = false;
        this.dataGridViewX1.Size = new Size(3500, 535);
        this.dataGridViewX1.TabIndex = 0;
        this.dataGridViewX1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewX1_ColumnHeaderMouseClick);
        this.dataGridViewX1.DragDrop += new DragEventHandler(this.dataGridViewX1_DragDrop);
        this.dataGridViewX1.DragEnter += new DragEventHandler(this.dataGridViewX1_DragEnter);
        this.dataGridViewX1.MouseDown += new MouseEventHandler(this.dataGridViewX1_MouseDown);
        this.dataGridViewX1.MouseMove += new MouseEventHandler(this.dataGridViewX1_MouseMove);
        this.dataGridViewX1.MouseWheel += new MouseEventHandler(this.dataGridViewX1_MouseWheel);
        //
        // bsDeviceList
        //
        this.bsDeviceList.DataSource = typeof(TransDevice);
        //
        // colSelected
        //
        this.colSelected.Checked = true;
        this.colSelected.CheckState = CheckState.Indeterminate;
        this.colSelected.CheckValue = "N";
        this.colSelected.DataPropertyName = "UI_Selected";
        this.colSelected.FillWeight = 25F;
        this.colSelected.Frozen = true;
        this.colSelected.HeaderText = "";
        this.colSelected.MinimumWidth = 25;
        this.colSelected.Name = "colSelected";
        this.colSelected.Resizable = DataGridViewTriState.False;
        this.colSelected.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colSelected.Width = 25;
        //
        // colDeviceUID
        //
        this.colDeviceUID.DataPropertyName = "DeviceUID";
        this.colDeviceUID.FillWeight = 120F;
        this.colDeviceUID.HeaderText = "Device UID";
        this.colDeviceUID.MinimumWidth = 100;
        this.colDeviceUID.Name = "colDeviceUID";
        this.colDeviceUID.ReadOnly = true;
        this.colDeviceUID.Resizable = DataGridViewTriState.True;
        this.colDeviceUID.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceUID.Width = 120;
        //
        // colDeviceIP
        //
        this.colDeviceIP.DataPropertyName = "IPAddress";
        this.colDeviceIP.FillWeight = 110F;
        this.colDeviceIP.HeaderText = "Device IP";
        this.colDeviceIP.MinimumWidth = 50;
        this.colDeviceIP.Name = "colDeviceIP";
        this.colDeviceIP.ReadOnly = true;
        this.colDeviceIP.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceIP.Width = 110;
        //
        // colSerialNumber
        //
        this.colSerialNumber.DataPropertyName = "SerialNumber";
        this.colSerialNumber.FillWeight = 130F;
        this.colSerialNumber.HeaderText = "Serial Number";
        this.colSerialNumber.MinimumWidth = 50;
        this.colSerialNumber.Name = "colSerialNumber";
        this.colSerialNumber.ReadOnly = true;
        this.colSerialNumber.Resizable = DataGridViewTriState.True;
        this.colSerialNumber.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colSerialNumber.Width = 130;
        //
        // colDeviceName
        //
        this.colDeviceName.DataPropertyName = "DeviceDisplayName";
        this.colDeviceName.FillWeight = 160F;
        this.colDeviceName.HeaderText = "Device Name";
        this.colDeviceName.MinimumWidth = 50;
        this.colDeviceName.Name = "colDeviceName";
        this.colDeviceName.ReadOnly = true;
        this.colDeviceName.Resizable = DataGridViewTriState.True;
        this.colDeviceName.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceName.Width = 160;
        //
        // colBatteryStatusValue
        //
        this.colBatteryStatusValue.DataPropertyName = "BatteryStatusString";
        this.colBatteryStatusValue.HeaderText = "Battery(%)";
        this.colBatteryStatusValue.MinimumWidth = 20;
        this.colBatteryStatusValue.Name = "colBatteryStatusValue";
        this.colBatteryStatusValue.ReadOnly = true;
        this.colBatteryStatusValue.Resizable = DataGridViewTriState.True;
        this.colBatteryStatusValue.SortMode = DataGridViewColumnSortMode.Programmatic;
        //
        // colWiFiStatusValue
        //
        this.colWiFiStatusValue.DataPropertyName = "WiFiStatusValue";
        this.colWiFiStatusValue.HeaderText = "WiFi";
        this.colWiFiStatusValue.MinimumWidth = 20;
        this.colWiFiStatusValue.Name = "colWiFiStatusValue";
        this.colWiFiStatusValue.ReadOnly = true;
        this.colWiFiStatusValue.Resizable = DataGridViewTriState.True;
        this.colWiFiStatusValue.SortMode = DataGridViewColumnSortMode.Programmatic;
        //
        // colDeviceConnectedString
        //
        this.colDeviceConnectedString.DataPropertyName = "DeviceConnectedString";
        this.colDeviceConnectedString.DefaultCellStyle = dataGridViewCellStyle5;
        this.colDeviceConnectedString.HeaderText = "Connected";
        this.colDeviceConnectedString.MinimumWidth = 20;
        this.colDeviceConnectedString.Name = "colDeviceConnectedString";
        this.colDeviceConnectedString.ReadOnly = true;
        this.colDeviceConnectedString.Resizable = DataGridViewTriState.True;
        this.colDeviceConnectedString.SortMode = DataGridViewColumnSortMode.Programmatic;
        //
        // colProjectCount
        //
        this.colProjectCount.DataPropertyName = "ProjectCount";
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colProjectCount.DefaultCellStyle = dataGridViewCellStyle6;
        this.colProjectCount.FillWeight = 110F;
        this.colProjectCount.HeaderText = "Project CNT";
        this.colProjectCount.MinimumWidth = 20;
        this.colProjectCount.Name = "colProjectCount";
        this.colProjectCount.ReadOnly = true;
        this.colProjectCount.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colProjectCount.Width = 110;
        //
        // colWMDSAgent
        //
        this.colWMDSAgent.DataPropertyName = "WMDSAgentVersion";
        this.colWMDSAgent.DefaultCellStyle = dataGridViewCellStyle7;
        this.colWMDSAgent.FillWeight = 110F;
        this.colWMDSAgent.HeaderText = "WMDS-Agent";
        this.colWMDSAgent.MinimumWidth = 20;
        this.colWMDSAgent.Name = "colWMDSAgent";
        this.colWMDSAgent.ReadOnly = true;
        this.colWMDSAgent.Resizable = DataGridViewTriState.True;
        this.colWMDSAgent.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colWMDSAgent.Width = 110;
        //
        // colMDSClientVersion
        //
        this.colMDSClientVersion.DataPropertyName = "MDSClientVersion";
        this.colMDSClientVersion.DefaultCellStyle = dataGridViewCellStyle8;
        this.colMDSClientVersion.FillWeight = 110F;
        this.colMDSClientVersion.HeaderText = "MDS Client";
        this.colMDSClientVersion.MinimumWidth = 20;
        this.colMDSClientVersion.Name = "colMDSClientVersion";
        this.colMDSClientVersion.ReadOnly = true;
        this.colMDSClientVersion.Resizable = DataGridViewTriState.True;
        this.colMDSClientVersion.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colMDSClientVersion.Width = 110;
        //
        // colDeviceDate
        //
        this.colDeviceDate.DataPropertyName = "DeviceDatetime";
        this.colDeviceDate.FillWeight = 150F;
        this.colDeviceDate.HeaderText = "Device Date";
        this.colDeviceDate.MinimumWidth = 50;
        this.colDeviceDate.Name = "colDeviceDate";
        this.colDeviceDate.ReadOnly = true;
        this.colDeviceDate.Resizable = DataGridViewTriState.True;
        this.colDeviceDate.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceDate.Width = 150;
        //
        // colDeviceConnectedDate
        //
        this.colDeviceConnectedDate.DataPropertyName = "DeviceConnectedDate";
        this.colDeviceConnectedDate.FillWeight = 150F;
        this.colDeviceConnectedDate.HeaderText = "Connected Date";
        this.colDeviceConnectedDate.MinimumWidth = 50;
        this.colDeviceConnectedDate.Name = "colDeviceConnectedDate";
        this.colDeviceConnectedDate.ReadOnly = true;
        this.colDeviceConnectedDate.Resizable = DataGridViewTriState.True;
        this.colDeviceConnectedDate.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceConnectedDate.Width = 150;
        //
        // colConnectedUpTime
        //
        this.colConnectedUpTime.DataPropertyName = "ConnectedUpTimeString";
        this.colConnectedUpTime.HeaderText = "Connected Up Time";
        this.colConnectedUpTime.MinimumWidth = 50;
        this.colConnectedUpTime.Name = "colConnectedUpTime";
        this.colConnectedUpTime.SortMode = DataGridViewColumnSortMode.Programmatic;
        //
        // colUpTime
        //
        this.colUpTime.DataPropertyName = "UpTimeString";
        this.colUpTime.HeaderText = "Up Time";
        this.colUpTime.MinimumWidth = 50;
        this.colUpTime.Name = "colUpTime";
        this.colUpTime.SortMode = DataGridViewColumnSortMode.Programmatic;
        //
        // colOSVersion
        //
        this.colOSVersion.DataPropertyName = "OSVersion";
        this.colOSVersion.FillWeight = 190F;
        this.colOSVersion.HeaderText = "OS Version";
        this.colOSVersion.MinimumWidth = 50;
        this.colOSVersion.Name = "colOSVersion";
        this.colOSVersion.ReadOnly = true;
        this.colOSVersion.Resizable = DataGridViewTriState.True;
        this.colOSVersion.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colOSVersion.Width = 190;
        //
        // colDeviceReaderModule
        //
        this.colDeviceReaderModule.DataPropertyName = "DeviceReaderModuleString";
        this.colDeviceReaderModule.FillWeight = 140F;
        this.colDeviceReaderModule.HeaderText = "Reader Module";
        this.colDeviceReaderModule.MinimumWidth = 50;
        this.colDeviceReaderModule.Name = "colDeviceReaderModule";
        this.colDeviceReaderModule.ReadOnly = true;
        this.colDeviceReaderModule.Resizable = DataGridViewTriState.True;
        this.colDeviceReaderModule.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceReaderModule.Width = 140;
        //
        // colDeviceKeypadType
        //
        this.colDeviceKeypadType.DataPropertyName = "DeviceKeypadTypeString";
        this.colDeviceKeypadType.FillWeight = 140F;
        this.colDeviceKeypadType.HeaderText = "Keypad Type";
        this.colDeviceKeypadType.MinimumWidth = 50;
        this.colDeviceKeypadType.Name = "colDeviceKeypadType";
        this.colDeviceKeypadType.ReadOnly = true;
        this.colDeviceKeypadType.Resizable = DataGridViewTriState.True;
        this.colDeviceKeypadType.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceKeypadType.Width = 140;
        //
        // colDeviceUserDataPath
        //
        this.colDeviceUserDataPath.DataPropertyName = "DeviceUserDataPath";
        this.colDeviceUserDataPath.FillWeight = 150F;
        this.colDeviceUserDataPath.HeaderText = "USER_DATA";
        this.colDeviceUserDataPath.MinimumWidth = 50;
        this.colDeviceUserDataPath.Name = "colDeviceUserDataPath";
        this.colDeviceUserDataPath.ReadOnly = true;
        this.colDeviceUserDataPath.Resizable = DataGridViewTriState.True;
        this.colDeviceUserDataPath.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceUserDataPath.Width = 150;
        //
        // colDeviceUserDataFreeSpace
        //
        this.colDeviceUserDataFreeSpace.DataPropertyName = "DeviceUserDataFreeSpace";
        dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colDeviceUserDataFreeSpace.DefaultCellStyle = dataGridViewCellStyle9;
        this.colDeviceUserDataFreeSpace.FillWeight = 150F;
        this.colDeviceUserDataFreeSpace.HeaderText = "Free Space";
        this.colDeviceUserDataFreeSpace.MinimumWidth = 50;
        this.colDeviceUserDataFreeSpace.Name = "colDeviceUserDataFreeSpace";
        this.colDeviceUserDataFreeSpace.ReadOnly = true;
        this.colDeviceUserDataFreeSpace.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceUserDataFreeSpace.Width = 150;
        //
        // colDeviceSDCardPath
        //
        this.colDeviceSDCardPath.DataPropertyName = "DeviceSDCardPath";
        this.colDeviceSDCardPath.FillWeight = 150F;
        this.colDeviceSDCardPath.HeaderText = "SD-Card";
        this.colDeviceSDCardPath.MinimumWidth = 50;
        this.colDeviceSDCardPath.Name = "colDeviceSDCardPath";
        this.colDeviceSDCardPath.ReadOnly = true;
        this.colDeviceSDCardPath.Resizable = DataGridViewTriState.True;
        this.colDeviceSDCardPath.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceSDCardPath.Width = 150;
        //
        // colDeviceSDCardFreeSpace
        //
        this.colDeviceSDCardFreeSpace.DataPropertyName = "DeviceSDCardFreeSpace";
        dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colDeviceSDCardFreeSpace.DefaultCellStyle = dataGridViewCellStyle10;
        this.colDeviceSDCardFreeSpace.FillWeight = 150F;
        this.colDeviceSDCardFreeSpace.HeaderText = "Free Space";
        this.colDeviceSDCardFreeSpace.MinimumWidth = 50;
        this.colDeviceSDCardFreeSpace.Name = "colDeviceSDCardFreeSpace";
        this.colDeviceSDCardFreeSpace.ReadOnly = true;
        this.colDeviceSDCardFreeSpace.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceSDCardFreeSpace.Width = 150;
        //
        // colMACAddres
        //
        this.colMACAddres.DataPropertyName = "MACAddress";
        this.colMACAddres.FillWeight = 120F;
        this.colMACAddres.HeaderText = "MAC";
        this.colMACAddres.MinimumWidth = 50;
        this.colMACAddres.Name = "colMACAddres";
        this.colMACAddres.ReadOnly = true;
        this.colMACAddres.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colMACAddres.Width = 120;
        //
        // colSSID
        //
        this.colSSID.DataPropertyName = "SSID";
        this.colSSID.FillWeight = 200F;
        this.colSSID.HeaderText = "SSID";
        this.colSSID.MinimumWidth = 50;
        this.colSSID.Name = "colSSID";
        this.colSSID.ReadOnly = true;
        this.colSSID.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colSSID.Width = 200;
        //
        // colDeploymentServerIP
        //
        this.colDeploymentServerIP.DataPropertyName = "DeploymentServerIP";
        this.colDeploymentServerIP.FillWeight = 150F;
        this.colDeploymentServerIP.HeaderText = "Connected IP";
        this.colDeploymentServerIP.MinimumWidth = 50;
        this.colDeploymentServerIP.Name = "colDeploymentServerIP";
        this.colDeploymentServerIP.ReadOnly = true;
        this.colDeploymentServerIP.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeploymentServerIP.Width = 150;
        //
        // colDeploymentServerPort
        //
        this.colDeploymentServerPort.DataPropertyName = "DeploymentServerPort";
        this.colDeploymentServerPort.FillWeight = 150F;
        this.colDeploymentServerPort.HeaderText = "Connected Port";
        this.colDeploymentServerPort.MinimumWidth = 20;
        this.colDeploymentServerPort.Name = "colDeploymentServerPort";
        this.colDeploymentServerPort.ReadOnly = true;
        this.colDeploymentServerPort.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeploymentServerPort.Width = 150;
        //
        // IMEI
        //
        this.IMEI.DataPropertyName = "IMEI";
        this.IMEI.FillWeight = 200F;
        this.IMEI.HeaderText = "IMEI";
        this.IMEI.MinimumWidth = 50;
        this.IMEI.Name = "IMEI";
        this.IMEI.ReadOnly = true;
        this.IMEI.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.IMEI.Width = 200;
        //
        // colDeviceID
        //
        this.colDeviceID.DataPropertyName = "DeviceID";
        this.colDeviceID.FillWeight = 240F;
        this.colDeviceID.HeaderText = "Device ID";
        this.colDeviceID.MinimumWidth = 50;
        this.colDeviceID.Name = "colDeviceID";
        this.colDeviceID.ReadOnly = true;
        this.colDeviceID.SortMode = DataGridViewColumnSortMode.Programmatic;
        this.colDeviceID.Width = 240;
        //
        // colDeviceAutoStartString
        //
        this.colDeviceAutoStartString.DataPropertyName = "DeviceAutoStartString";
        this.colDeviceAutoStartString.HeaderText = "Auto Start";
        this.colDeviceAutoStartString.MinimumWidth = 50;
        this.colDeviceAutoStartString.Name = "colDeviceAutoStartString";
        this.colDeviceAutoStartString.ReadOnly = true;
        this.colDeviceAutoStartString.Resizable = DataGridViewTriState.True;
        this.colDeviceAutoStartString.SortMode = DataGridViewColumnSortMode.Programmatic;
        //
        // timerProjectCount
        //
        this.timerProjectCount.Interval = 35000;
        this.timerProjectCount.Tick += new EventHandler(this.timerProject_Tick);
        //
        // MainDeviceListTablePanel
        //
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.dataGridViewX1);
        this.DoubleBuffered = true;
        this.Font = new Font("Segoe UI Symbol", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Margin = new Padding(3, 4, 3, 4);
        this.Name = "MainDeviceListTablePanel";
        this.Size = new Size(3500, 535);
        this.Load += new EventHandler(this.DeviceListTablePanel_Load);
        ((ISupportInitialize)(this.dataGridViewX1)).EndInit();
        ((ISupportInitialize)(this.bsDeviceList)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
}
