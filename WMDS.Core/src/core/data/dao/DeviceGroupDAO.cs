/*
 * Manages the device groups kept in the shared WMDSData store through one lazily created instance.
 * Add, delete and update edit the stored list in place and raise the matching change event from
 * the base class. The None and All groups are built on demand and held only in this object; none
 * of the code shown adds them to the stored list. Lookups search either the stored groups alone,
 * or a fresh list that puts All (optional) and None first, so system groups can be found by ID but
 * never by device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using DorriLor.commons.help.data;
using WMDS.core.system.trans.data;
using WMDS.core.data.obj;

namespace WMDS.core.data.dao
{
    public class DeviceGroupDAO : BaseDAO
    {
        #region singleton
        private static DeviceGroupDAO _Instance;
        public static DeviceGroupDAO GetInstance()
        {
            if (_Instance == null)
                _Instance = new DeviceGroupDAO();

            return _Instance;
        }
        #endregion

        #region public data

        public bool AddDeviceGroup(DeviceGroup deviceGroup)
        {
            if (deviceGroup == null)
                return false;

            //set data
            List<DeviceGroup> deviceGroupList = GetDeviceGroupList();
            // The UID is assigned here, overwriting any the caller set. The object itself is
            // stored, so later edits to it show up in the list.
            deviceGroup.DeviceGroupUID = KeyHelper.GetUniqueKey();

            deviceGroupList.Add(deviceGroup);

            FireAddedDataEvent(deviceGroup);

            return true;
        }


        public bool DeleteDeviceGroup(DeviceGroup deviceGroup)
        {
            if (deviceGroup == null)
                return false;

            List<DeviceGroup> deviceGroupList = GetDeviceGroupList();
            if (deviceGroupList != null && deviceGroupList.Count > 0)
            {
                foreach (DeviceGroup org in deviceGroupList)
                {
                    // Groups match by UID string, not by reference, so a copy with the same UID
                    // deletes the stored original, and the event carries the stored object.
                    if (org.DeviceGroupUID == deviceGroup.DeviceGroupUID)
                    {
                        deviceGroupList.Remove(org);

                        FireDeletedDataEvent(org);
                        // Returning straight after Remove ends the foreach before it steps on,
                        // which a list changed mid-enumeration would not allow; only the first
                        // match is removed.
                        return true;
                    }
                }
            }

            return false;
        }



        public bool UpdateDeviceGroup(DeviceGroup deviceGroup)
        {
            if (deviceGroup == null)
                return false;

            List<DeviceGroup> deviceGroupList = GetDeviceGroupList();

            // Update is delete then add. A Deleted event fires first for the old entry, the new
            // object goes to the end of the list, and it is added even when no entry with that UID
            // existed.
            DeleteDeviceGroup(deviceGroup);
            deviceGroupList.Add(deviceGroup);

            FireUpdatedDataEvent(deviceGroup);

            return true;
        }

        /// <summary>
        /// Held only by this instance and created on first use by GetNoneGroup; its name can be
        /// changed later through UpdateNoneGroupName.
        /// </summary>
        private DeviceGroup m_NoneGroup = null;
        public DeviceGroup GetNoneGroup()
        {
            if (this.m_NoneGroup == null)
            {
                this.m_NoneGroup = DeviceGroup.NewDeviceGroup();
                this.m_NoneGroup.DeviceGroupName = "None";
                this.m_NoneGroup.IsNone = true;
                this.m_NoneGroup.IsAll = false;
            }
            return this.m_NoneGroup;
        }

        public void UpdateNoneGroupName(String name)
        {
            // Null or empty names fall back to the default, so the group always keeps a name.
            if (StringHelper.IsNullOrEmpty(name))
                name = "None";

            this.GetNoneGroup().DeviceGroupName = name;
        }

        private DeviceGroup m_AllGroup = null;
        public DeviceGroup GetAllGroup()
        {
            if (this.m_AllGroup == null)
            {
                this.m_AllGroup = DeviceGroup.NewDeviceGroup();
                this.m_AllGroup.DeviceGroupName = "All";
                this.m_AllGroup.IsNone = false;
                this.m_AllGroup.IsAll = true;
            }
            return this.m_AllGroup;
        }

        public void UpdateAllGroupName(String name)
        {
            if (StringHelper.IsNullOrEmpty(name))
                name = "All";

            this.GetAllGroup().DeviceGroupName = name;
        }

        public List<DeviceGroup> GetDeviceGroupList()
        {
            // The lock covers only the lazy creation of the list. The list returned is the one
            // held by WMDSData, so callers that add or remove change the stored data directly.
            lock (this)
            {
                WMDSData worksData = WMDSData.GetInstance();

                if (worksData.DeviceGroupList == null)
                {
                    worksData.DeviceGroupList = new List<DeviceGroup>();
                }

                return worksData.DeviceGroupList;
            }
        }

        public List<DeviceGroup> GetDeviceGroupWithSystemGroupList(bool bAddAllGroupItem)
        {
            // Built fresh on each call in the order All (when asked), None, then the stored
            // groups; adding to it leaves the store unchanged.
            List<DeviceGroup> deviceGroupList = new List<DeviceGroup>();
            if (bAddAllGroupItem)
            {
                DeviceGroup deviceGroup = GetAllGroup();
                deviceGroupList.Add(deviceGroup);
            }

            {
                DeviceGroup deviceGroup = GetNoneGroup();
                deviceGroupList.Add(deviceGroup);
            }

            List<DeviceGroup> officeDeviceGroupList = GetDeviceGroupList();
            if (officeDeviceGroupList == null || officeDeviceGroupList.Count <= 0)
            {
                return deviceGroupList;
            }

            foreach (DeviceGroup officeDeviceGroup in officeDeviceGroupList)
            {
                deviceGroupList.Add(officeDeviceGroup);
            }

            return deviceGroupList;
        }

        public DeviceGroup GetDeviceGroupByID(String deviceGroupUID)
        {
            if (StringHelper.IsNullOrEmpty(deviceGroupUID))
                return null;

            // Searches with both system groups included, so the All and None group IDs resolve
            // here as well as stored ones.
            List<DeviceGroup> deviceGroupList = GetDeviceGroupWithSystemGroupList(true);
            if (deviceGroupList != null && deviceGroupList.Count > 0)
            {
                foreach (DeviceGroup deviceGroup in deviceGroupList)
                {
                    if (deviceGroup.DeviceGroupUID == deviceGroupUID)
                    {
                        return deviceGroup;
                    }
                }
            }
            return null;
        }

        public DeviceGroup GetDeviceGroupByTransDevice(TransDevice transDevice)
        {
            if (transDevice == null)
                return null;

            // Only stored groups are searched, and the first group listing the device UID wins; a
            // device never resolves to None or All here.
            List<DeviceGroup> deviceGroupList = GetDeviceGroupList();
            if (deviceGroupList != null && deviceGroupList.Count > 0)
            {
                foreach (DeviceGroup deviceGroup in deviceGroupList)
                {
                    if (deviceGroup != null)
                    {
                        List<String> deviceUIDList = deviceGroup.GetTransDeviceUIDList();
                        foreach (String deviceUID in deviceUIDList)
                        {
                            if (transDevice.EqualsDeviceUID(deviceUID))
                            {
                                return deviceGroup;
                            }
                        }
                    }
                }
            }
            return null;
        }

        public bool EqualsDeviceGroupName(DeviceGroup whitoutDeviceGroup, String aNewDeviceGroupName)
        {
            // An empty name counts as already used and returns true.
            if (StringHelper.IsNullOrEmpty(aNewDeviceGroupName))
                return true;

            List<DeviceGroup> deviceGroupList = GetDeviceGroupList();
            foreach (DeviceGroup deviceGroup in deviceGroupList)
            {
                // The group being edited is skipped by UID, so keeping its own name does not count
                // as a duplicate.
                if (deviceGroup.EqualsDeviceGroupUID(whitoutDeviceGroup))
                    continue;
                if (deviceGroup.EqualsDeviceGroupName(aNewDeviceGroupName))
                    return true;
            }

            return false;
        }

        #endregion
    }
}
