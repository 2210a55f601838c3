/*
 * Holds the main persisted XML data: groups, tasks, devices, task-device status and info, system
 * tasks and device file versions, at the WMDS data path. SaveEx is the gated write. It returns
 * early without writing when IsSaved is set or when the ReadOnly_Backup setting equals the Backup
 * mode. Otherwise it logs and calls Save. IsSaved starts false and is kept out of the XML, so it
 * lives only in memory.
 */
using System;
using System.Collections.Generic;
using log4net;
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.system.trans.data;
using WMDS.info;
using System.Xml.Serialization;
using WMDS.core.setting;
using MidaNor.core.data.obj.task;

namespace WMDS.core.data
{
	[Serializable]
	public class WMDSData : AbstractXMLSetting<WMDSData>
	{
		public WMDSData()
		{
			// In design mode the constructor stops before setting a file path, so no file location
			// is known to the base class.
			if (ProgramCore._IsDesignMode) return;

			base.SetFilePath(WMDSFilePath.GetWMDSDataPath());
			IsSaved = false;
		}

		#region 非序列化資料

		/// <summary>
		/// XmlIgnore keeps this flag out of the saved file, so it is not read back from disk.
		/// </summary>
		[XmlIgnore]
		public bool IsSaved { get; set; }

		#endregion



		public void Init()
		{
		}

		/// <summary>
		/// 改善Save在大量收到Device Update Status時，會不斷Save。
		/// 在Backup模式下就不要進行Save的動作。
		/// </summary>
		public override bool SaveEx(bool fireUpdated)
		{
			// While IsSaved is true, every SaveEx call returns true without writing anything;
			// nothing in this class sets it to true.
			if (IsSaved)
				return true;
			
			// The settings are read fresh on each call, so a change to the backup mode affects the
			// very next save.
			int ReadOnly_Backup = WMDSSetting.GetInstance().ReadOnly_Backup;
			bool ReadOnly = WMDSSetting.GetInstance().ReadOnly;
			bool AutoBackUpWMDSData = WMDSSetting.GetInstance().AutoBackUpWMDSData;

			if(ReadOnly_Backup == (int)ReadOnlyBackupMode.Backup)
				return true;
			if ((ReadOnly == true) && (ReadOnly_Backup == (int)ReadOnlyBackupMode.Backup))
				return true;

			log.Info("Save WMDSData.xml");
			Save(fireUpdated);
			// Every path returns true, so a caller cannot tell a skipped save from one that wrote
			// the file.
			return true;
		}


		/// <summary>
		/// 群組資料
		/// </summary>
		public List<WMDS.core.data.obj.DeviceGroup> DeviceGroupList { get; set; }

		/// <summary>
		/// 任務資料
		/// </summary>
		public List<Task> TaskList { get; set; }

		/// <summary>
		/// 裝置資料
		/// </summary>
		public List<WMDS.core.system.trans.data.TransDevice> TransDeviceList { get; set; }

		/// <summary>
		/// 任務裝置資料
		/// </summary>
		public List<WMDS.core.data.obj.task.TaskDevice> TaskStatusList { get; set; }

		/// <summary>
		/// 任務裝置資料
		/// </summary>
		public List<WMDS.core.data.obj.TaskDeviceInfo> TaskDeviceInfoList { get; set; }

		/// <summary>
		/// 系統任務資料
		/// </summary>
		public List<WMDS.core.data.obj.task.Task> SystemTaskList { get; set; }

		/// <summary>
		/// PDA端已儲存在FlashROM的檔案相關資料
		/// </summary>
		public List<TaskDeviceVer> TaskDeviceVerList { get; set; }
		#region Log
		private static ILog log = LogManager.GetLogger(typeof(WMDSData));
		#endregion
	}
}
