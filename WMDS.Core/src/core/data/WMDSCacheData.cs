/*
 * Persists the task cache status list to an XML setting at the WMDS data path. Init empties that
 * list and saves it at once. A null list is left as it is and nothing is saved.
 */
using System.Collections.Generic;
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;
using WMDS.core.data.obj.deploy;
using WMDS.info;

namespace WMDS.core.data
{
	public class WMDSCacheData : AbstractXMLSetting<WMDSCacheData>
	{
		public WMDSCacheData()
		{
			if (ProgramCore._IsDesignMode) return;

			base.SetFilePath(WMDSFilePath.GetWMDSDataPath());
		}

		public void Init()
		{
			if (TaskCacheStatusList != null)
			{
				TaskCacheStatusList.Clear();
				Save(false);
			}
		}

		/// <summary>
		/// 紀錄Deploy失敗的TaskID與要送給哪些DeviceUID.
		/// 主要用於記錄Deploy的失敗的狀況，一但Task再次成功Deploy時，就會進行重新Deploy給先前Deploy失敗的所有DeviceUID
		/// </summary>
		public List<TaskCacheStatus> TaskCacheStatusList { get; set; }
	}
}
