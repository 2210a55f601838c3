/*
 * Models a serializable, named group of transmitter devices. It stores only device UIDs and looks
 * up the TransDevice objects through TransDeviceDAO when they are needed. The UID list is created
 * lazily by GetTransDeviceUIDList, which the count, listing, add and remove paths go through.
 * GetTransDevice and RemoveTransDeviceAll read the field directly and treat a null list as empty.
 * Membership changes are keyed by DeviceUID, and a null device or a null or empty UID is rejected.
 * IsNone and IsAll mark the two system groups.
 */
using DorriLor.commons.help;
using System;
using System.Collections.Generic;
using WMDS.core.data.dao;
using WMDS.core.system.trans.data;

namespace WMDS.core.data.obj
{
    [Serializable]
    public class DeviceGroup
    {
        /*
         * 初期化
         */

        public static DeviceGroup NewDeviceGroup()
        {
            // A new group gets a fresh GUID and an empty UID list. IsNone and IsAll stay false, so
            // it is not a system group.
            return new DeviceGroup()
            {
                TransDeviceUIDList = new List<string>(),
                DeviceGroupUID = KeyHelper.GetNewGuid(),
            };
        }

        /*
         * Member
         */

        public string DeviceGroupUID { get; set; }
        public string DeviceGroupName { get; set; }
        public bool IsNone { get; set; }
        public bool IsAll { get; set; }
        /// <summary>
        /// システムグループ
        /// </summary>
        /// <returns></returns>
        public bool IsSystem()
        {
            // Either flag is enough to make this a system group. For example, IsNone=false with
            // IsAll=true returns true, and only both false returns false.
            if (this.IsNone)
            {
                return true;
            }
            if (this.IsAll)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 所属しているトランスミッタの UID.
        /// </summary>
        public List<string> TransDeviceUIDList { get; set; }

        /// <summary>
        /// Memberを取得（取得できない場合は、新規作成して返す）
        /// </summary>
        /// <returns></returns>
        public List<string> GetTransDeviceUIDList()
        {
            // Replaces a null list with an empty one and stores it, so callers can add to the
            // returned reference and have the change kept in this group.
            if (this.TransDeviceUIDList == null)
            {
                this.TransDeviceUIDList = new List<string>();
            }
            return this.TransDeviceUIDList;
        }

        /// <summary>
        /// 所属しているトランスミッタの数.
        /// </summary>
        /// <returns></returns>
        public int GetTransDeviceUIDCount()
        {
            return this.GetTransDeviceUIDList().Count;
        }

        /// <summary>
        /// 所属しているトランスミッタのリストを返す
        /// </summary>
        /// <returns></returns>
        public List<TransDevice> GetTransDeviceList()
        {
            List<string> aTransDeviceUIDList = this.GetTransDeviceUIDList();

            List<TransDevice> resultTransDeviceList = new List<TransDevice>();
            // UIDs that the DAO cannot look up are skipped, so the result can be shorter than
            // GetTransDeviceUIDCount. For example, three stored UIDs with one unknown to the DAO
            // give two devices.
            foreach (string aTransDeviceUID in aTransDeviceUIDList)
            {
                TransDevice aTransDevice = this.GetTransDevice(aTransDeviceUID);
                if (aTransDevice != null)
                {
                    resultTransDeviceList.Add(aTransDevice);
                }
            }

            return resultTransDeviceList;
        }

        /// <summary>
        /// 所属するトランスDeviceの追加
        /// </summary>
        /// <param name="aTransDevice"></param>
        /// <returns></returns>
        public bool AddTransDevice(TransDevice aTransDevice)
        {
            if (aTransDevice == null)
            {
                return false;
            }

            string aTransDeviceUID = aTransDevice.DeviceUID;
            if (String.IsNullOrEmpty(aTransDeviceUID))
            {
                return false;
            }

            // GetTransDevice returns non-null only when the UID is already listed and the DAO
            // finds it. Otherwise the UID is appended and true is returned.
            if (this.GetTransDevice(aTransDeviceUID) == null)
            {
                this.GetTransDeviceUIDList().Add(aTransDeviceUID);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 所属するトランスDeviceの削除
        /// </summary>
        /// <param name="aTransDevice"></param>
        /// <returns></returns>
        public bool RemoveTransDevice(TransDevice aTransDevice)
        {
            if (aTransDevice == null)
            {
                return false;
            }

            string aTransDeviceUID = aTransDevice.DeviceUID;
            if (String.IsNullOrEmpty(aTransDeviceUID))
            {
                return false;
            }

            List<string> aTransDeviceUIDList = this.GetTransDeviceUIDList();
            // List.Remove deletes only the first occurrence of the UID and returns false when it
            // is not present.
            if (aTransDeviceUIDList.Count == 0)
            {
                return false;
            }

            return aTransDeviceUIDList.Remove(aTransDeviceUID);
        }

        public void RemoveTransDeviceAll()
        {
            if (this.TransDeviceUIDList == null)
            {
                return;
            }

            this.TransDeviceUIDList.Clear();
        }

        /// <summary>
        /// 指定UIDのトランスDeviceの取得
        /// </summary>
        /// <param name="aDeviceUID"></param>
        /// <returns></returns>
        public TransDevice GetTransDevice(string aDeviceUID)
        {
            if (this.TransDeviceUIDList == null)
            {
                return null;
            }

            // Empty entries are skipped. The DAO is queried only after a UID matches, so a UID
            // that is not listed never reaches it and a null argument never matches.
            foreach (string aTransDeviceUID in this.TransDeviceUIDList)
            {
                if (String.IsNullOrEmpty(aTransDeviceUID))
                {
                    continue;
                }
                if (aTransDeviceUID.Equals(aDeviceUID))
                {
                    TransDevice aTransDevice = TransDeviceDAO.GetInstance().GetTransDevice(aDeviceUID);
                    return aTransDevice;
                }
            }

            return null;

        }

        public bool EqualsDeviceGroupUID(string aDeviceGroupUID)
        {
            // Null on either side is treated as empty, so a null argument matches a group whose
            // UID is null or empty. A null DeviceGroupUID is overwritten with an empty string as a
            // side effect.
            if (aDeviceGroupUID == null)
            {
                aDeviceGroupUID = "";
            }
            if (this.DeviceGroupUID == null)
            {
                this.DeviceGroupUID = "";
            }
            if (this.DeviceGroupUID.Equals(aDeviceGroupUID))
            {
                return true;
            }
            return false;
        }

        public bool EqualsDeviceGroupUID(DeviceGroup aDeviceGroup)
        {
            // A null group never matches, unlike a null UID string, which is compared as empty.
            if (aDeviceGroup == null)
            {
                return false;
            }
            return this.EqualsDeviceGroupUID(aDeviceGroup.DeviceGroupUID);
        }

        public bool EqualsDeviceGroupName(string aDeviceGroupName)
        {
            // The comparison is delegated to StringHelper.Equals, so its null handling is defined
            // there.
            return StringHelper.Equals(this.DeviceGroupName, aDeviceGroupName); ;
        }

        public override string ToString()
        {
            // Returns DeviceGroupName, which may be null.
            return this.DeviceGroupName;
        }
    }
}
