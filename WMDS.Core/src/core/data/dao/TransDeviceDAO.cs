/*
 * Manages the devices held in the TransDeviceList of the shared WMDSData setting. It adds,
 * removes, updates and bulk-replaces devices and raises BaseDAO data events as it goes. It also
 * marks all devices offline and answers queries by UID, by device group and by connection state.
 * Saving through SaveEx happens only in AddTransDevice, and so also in SetTransDeviceList, which
 * calls it. Lookups match on DeviceUID through EqualsDeviceUID, while DeleteTransDevice matches
 * with Equals. Several group queries return the live stored list rather than a copy, so changing
 * their result changes the stored devices.
 */
using System.Collections.Generic;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using log4net;
using WMDS.core.system.trans.data;

namespace WMDS.core.data.dao
{
    public class TransDeviceDAO : BaseDAO
    {
        private static TransDeviceDAO _Instance;


        public static TransDeviceDAO GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TransDeviceDAO();
            }
            return _Instance;
        }

        /// <summary>
        /// add new transDevice
        /// </summary>
        public bool AddTransDevice(TransDevice aTransDevice)
        {
            // No duplicate check is made, so adding a device whose UID is already stored leaves
            // two entries with that UID.
            if (aTransDevice == null)
            {
                return false;
            }

            //add 
            GetTransDeviceList().Add(aTransDevice);

            // save to file (setting, cache)
            AbstractXMLSetting<WMDSData>.GetInstance().SaveEx(false);

            // create a event
            FireAddedDataEvent(aTransDevice);

            return true;
        }

        public bool DeleteTransDevice(TransDevice aTransDevice)
        {
            if (aTransDevice == null)
            {
                return false;
            }
            List<TransDevice> mList = GetTransDeviceList();
            foreach (TransDevice mTransDevice in mList)
            {
                // Matching uses TransDevice.Equals, not DeviceUID. Returning right after Remove
                // ends the foreach before it steps over the changed list, which a List enumerator
                // would reject with an InvalidOperationException.
                if (mTransDevice.Equals(aTransDevice))
                {
                    // The device's task info record is removed by DeviceUID before the deleted
                    // event fires.
                    mList.Remove(mTransDevice);

                    //delete core.data.dao.manager.TaskDeviceInfoManagerDAO
                    WMDS.core.data.dao.manager.TaskDeviceInfoManagerDAO.GetInstance().DeleteTaskDeviceInfo(mTransDevice.DeviceUID);

                    // delete
                    FireDeletedDataEvent(mTransDevice);

                    return true;
                }
            }

            return false;
        }

        //update
        public bool UpdateTransDevice(TransDevice aTransDevice)
        {
            if (aTransDevice == null)
            {
                return false;
            }

            // The stored device with the same DeviceUID is updated in place through UpdateFrom,
            // and that stored object, not the argument, is sent with the event.
            TransDevice mUpdateTransDevice = GetTransDevice(aTransDevice.DeviceUID);
            if (mUpdateTransDevice == null)
            {
                return false;
            }

            //전체 update하는 방식
            mUpdateTransDevice.UpdateFrom(aTransDevice);

            // event // ListView update
            FireUpdatedDataEvent(mUpdateTransDevice);

            return true;
        }

        /// <summary>
        /// Replaces the whole list: null is treated as empty, null entries are skipped, and the
        /// return value counts the devices added. Each add saves and fires its own event, so N
        /// devices mean N saves. Passing in the list that GetTransDeviceList returned yields 0,
        /// since Clear empties that same list before the loop.
        /// </summary>
        public int SetTransDeviceList(List<TransDevice> aTransDeviceList)
        {
            if (aTransDeviceList == null)
            {
                aTransDeviceList = new List<TransDevice>();
            }

            // clear
            GetTransDeviceList().Clear();

            int ret = 0;

            // add
            foreach (TransDevice aTransDevice in aTransDeviceList)
            {
                if (aTransDevice == null)
                {
                    continue;
                }
                AddTransDevice(aTransDevice);
                ret++;
            }

            return ret;
        }

        /// <summary>
        /// Resets each stored device to a disconnected, unselected, not-waiting state with the
        /// offline text; no event is raised and no save call is made.
        /// </summary>
        public void SetAll2Offline()
        {
            foreach (TransDevice mTransDevice in GetTransDeviceList())
            {
                if (mTransDevice == null)
                {
                    continue;
                }

                mTransDevice.UI_Selected = false;
                mTransDevice.DeviceConnected = false;
                if (mTransDevice.WaitDeploying == true)
                {
                    mTransDevice.WaitDeploying = false;
                }

                //ui text
                mTransDevice.DeviceConnectedString = TransDeviceDAO.LanguageOffLine;
            }
        }

        /// <summary>
        /// Returns the live list, creating and storing an empty one when WMDSData has none; the
        /// lock covers only that step.
        /// </summary>
        public List<TransDevice> GetTransDeviceList()
        {
            lock (this)
            {
                WMDSData wMDSData = AbstractXMLSetting<WMDSData>.GetInstance();
                if (wMDSData.TransDeviceList == null)
                {
                    wMDSData.TransDeviceList = new List<TransDevice>();
                }
                return wMDSData.TransDeviceList;
            }
        }


        public TransDevice GetTransDevice(string aDeviceUID)
        {
            if (string.IsNullOrEmpty(aDeviceUID))
            {
                return null;
            }
            // A null or empty UID returns null without scanning; otherwise the first device whose
            // DeviceUID matches is returned.
            foreach (TransDevice mTransDevice in GetTransDeviceList())
            {
                if (mTransDevice.EqualsDeviceUID(aDeviceUID) == true)
                {
                    return mTransDevice;
                }
            }
            return null;
        }

        /// <summary>
        /// A null group gives the whole live list, and this is checked before the empty test, so
        /// even an empty list comes back. An empty store gives null, IsAll gives the live list, and
        /// IsNone gives the devices in no group. A group with no UIDs gives null, and any other
        /// group returns its own GetTransDeviceList result.
        /// </summary>
        public List<TransDevice> GetTransDeviceListForGroup(WMDS.core.data.obj.DeviceGroup aDeviceGroup)
        {
            List<TransDevice> mTransDeviceList = TransDeviceDAO.GetInstance().GetTransDeviceList();
            if (aDeviceGroup == null)
            {
                return mTransDeviceList;
            }
            if (mTransDeviceList == null || mTransDeviceList.Count <= 0)
            {
                return null;
            }

            if (aDeviceGroup.IsAll == true)
            {
                return mTransDeviceList;
            }

            if (aDeviceGroup.IsNone == true)
            {
                return GetTransDeviceListForDefaultGroup();
            }

            if (aDeviceGroup.GetTransDeviceUIDCount() <= 0)
            {
                return null;
            }

            return aDeviceGroup.GetTransDeviceList();
        }

        /// <summary>
        /// Returns the devices that belong to no group. With devices A, B, C and groups {A} and {A,
        /// C}, the matched list is [A, A, C]; copying A, B, C and removing each match gives [B],
        /// and the second A simply finds nothing left to remove. With no devices, no groups or no
        /// matches, the live list itself is returned.
        /// </summary>
        public List<TransDevice> GetTransDeviceListForDefaultGroup()
        {
            List<TransDevice> mTransDeviceList = GetTransDeviceList();
            if ((mTransDeviceList == null) || (mTransDeviceList.Count <= 0))
            {
                return mTransDeviceList;
            }

            List<WMDS.core.data.obj.DeviceGroup> mDeviceGroupList = WMDS.core.data.dao.DeviceGroupDAO.GetInstance().GetDeviceGroupList();

            if ((mDeviceGroupList == null) || (mDeviceGroupList.Count <= 0))
            {
                return mTransDeviceList;
            }

            // Get only default group
            List<TransDevice> mCustumTransDeviceList = new List<TransDevice>();
            foreach (WMDS.core.data.obj.DeviceGroup mGroup in mDeviceGroupList)
            {
                if (mGroup.GetTransDeviceUIDCount() <= 0)
                {
                    continue;
                }

                foreach (string mDeviceUID in mGroup.GetTransDeviceUIDList())
                {
                    // This is a nested scan over groups, their UIDs and all devices, so its cost
                    // grows with their product.
                    foreach (TransDevice mTD in mTransDeviceList)
                    {
                        if (mTD.EqualsDeviceUID(mDeviceUID) == true)
                        {
                            mCustumTransDeviceList.Add(mTD);
                        }

                    }
                }
            }

            // 전체
            if (mCustumTransDeviceList.Count <= 0)
            {
                return mTransDeviceList;
            }

            // 전체 - custom
            List<TransDevice> mRetTransDeviceList = new List<TransDevice>();

            // 전체
            foreach (TransDevice mTD in mTransDeviceList)
            {
                mRetTransDeviceList.Add(mTD);
            }

            // - custom
            foreach (TransDevice mTD in mCustumTransDeviceList)
            {
                mRetTransDeviceList.Remove(mTD);
            }

            return mRetTransDeviceList;
        }

        public int GetTransDeviceListCount()
        {
            List<TransDevice> mTransDeviceList = GetTransDeviceList();
            if (mTransDeviceList == null)
            {
                return 0;
            }
            else
            {
                return mTransDeviceList.Count;
            }
        }

        /// <summary>
        /// Counts the connected devices whose UID differs from that of aTransDevice; aTransDevice
        /// must not be null whenever the list has entries, since its DeviceUID is read for each
        /// one.
        /// </summary>
        public int GetTransDeviceConnectedCountWithout(TransDevice aTransDevice)
        {
            List<TransDevice> mTransDeviceList = GetTransDeviceList();
            if (mTransDeviceList == null)
            {
                return 0;
            }
            int cnt = 0;
            foreach (TransDevice mD in mTransDeviceList)
            {
                if (mD.EqualsDeviceUID(aTransDevice.DeviceUID) == false)
                {
                    if (mD.DeviceConnected == true)
                    {
                        cnt++;
                    }
                }
            }
            return cnt;
        }



        #region FilterText

        /// <summary>
        /// These texts start empty; WMDSSettingHelper.Init fills them from the display language
        /// before SetAll2Offline uses LanguageOffLine.
        /// </summary>
        public static string LanguageOnLine = "";
        public static string LanguageOffLine = "";
        public static string LanguageOffLineNotAllowed = "";
        /// <summary>
        /// ON and OFF start with fixed texts, unlike the three texts above.
        /// </summary>
        public static string LanguageON = "ON";
        public static string LanguageOFF = "OFF";

        #endregion

    }
}
