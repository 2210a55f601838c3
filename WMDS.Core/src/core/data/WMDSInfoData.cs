/*
 * Records startup information in an XML setting at the WMDS data path. SaveWMDSInfoData fills in
 * the version, the network-deployed flag, the start time and an incremented start count. It also
 * takes the deployment server IP and port from settings and the device and task counts from their
 * DAOs, then saves. An exception in any of these steps is logged as a warning and not rethrown.
 */
using System;
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;
using WMDS.info;
using WMDS.core.data.dao;
using WMDS.core.click_once;
using log4net;

namespace WMDS.core.data
{
	public class WMDSInfoData : AbstractXMLSetting<WMDS.core.data.WMDSInfoData>
	{
		#region Log
		private static ILog log = LogManager.GetLogger(typeof(WMDSInfoData));
		#endregion

		public WMDSInfoData()
		{
			if (ProgramCore._IsDesignMode) return;

			base.SetFilePath(WMDSFilePath.GetWMDSDataPath());
		}

		public void SaveWMDSInfoData()
		{
			try
			{
				this.Version = WMDSInfo.GetVersion();
				this.IsNetworkDeployed = ClickOnceInfo.IsNetworkDeployed;
				this.StartedDate = DateTime.Now;
				// The count grows by one from its current value on each call, e.g. 4 becomes 5
				// before the save.
				this.StartedCount++;
				this.ServerIP = WMDS.core.setting.WMDSSetting.GetInstance().DeploymentServerIP;
				this.ServerPort = WMDS.core.setting.WMDSSetting.GetInstance().DeploymentServerPort;
				this.DeviceCount = TransDeviceDAO.GetInstance().GetTransDeviceListCount();
				this.TaskCount = TaskDAO.GetInstance().GetTaskListCount();

				Save(false);
			}
			catch (Exception ex)
			{
				// A failure before Save, for example in a DAO count, means nothing is written for
				// this call.
				log.Warn("Cannot save WMDS-Info-Data!!", ex);
			}
		}

		public string Version { get; set; }

		public bool IsNetworkDeployed { get; set; }

		public DateTime StartedDate { get; set; }

		public long StartedCount { get; set; }

		public string ServerIP { get; set; }

		public int ServerPort { get; set; }

		public int DeviceCount { get; set; }

		public int TaskCount { get; set; }
	}
}
