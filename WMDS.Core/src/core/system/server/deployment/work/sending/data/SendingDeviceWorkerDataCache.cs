/*
 * Tracks device send entries through three lists: awaiting, running and error.
 * GetNextNewRuningSendingDeviceData takes entries in queue order and removes them without
 * registering them as running, so callers add them with AddRuningSendingDeviceData. Running
 * entries are looked up or deleted by device UID, or moved to the error list.
 * MoveAllErrorDataToAwaitingSendingDeviceData requeues every failure for another round.
 */
using System;
using System.Collections.Generic;
using WMDS.core.system.trans.data;
using WMDS.core.system.server.Deployment.work;
using WMDS.core.system.trans;

namespace WMDS.core.system.server.deployment.work.sending.data
{
    public class SendingDeviceWorkerDataCache
    {
        /// <summary>
        /// The three lists are read and written under lock(this), except for the error list that
        /// GetErrorSendingDeviceDataList hands out.
        /// </summary>
        private List<SendingDeviceData> mAwaitingSendingDeviceDataList
                        = new List<SendingDeviceData>();

        private List<SendingDeviceData> mRuningSendingDeviceDataList
                        = new List<SendingDeviceData>();

        private List<SendingDeviceData> mErrorSendingDeviceDataList
                        = new List<SendingDeviceData>();

        public void ClearAll()
        {
            lock (this)
            {
                mAwaitingSendingDeviceDataList.Clear();

                mRuningSendingDeviceDataList.Clear();

                mErrorSendingDeviceDataList.Clear();
            }
        }

        /// <summary>
        /// Ignores the error list. With only failed entries left it returns true, and those entries
        /// stay until MoveAllErrorDataToAwaitingSendingDeviceData requeues them.
        /// </summary>
        public bool IsEmpty()
        {
            lock (this)
            {
                if (mAwaitingSendingDeviceDataList.Count > 0)
                {
                    return false;
                }

                if (mRuningSendingDeviceDataList.Count > 0)
                {
                    return false;
                }

                return true;
            }
        }

        public int GetAwaitingSendingDeviceDataCount()
        {
            lock (this)
            {
                return mAwaitingSendingDeviceDataList.Count;
            }
        }

        /// <summary>
        /// Null is rejected with false. Duplicates are not checked, so the same entry can be queued
        /// twice.
        /// </summary>
        public bool AddAwaitingSendingDeviceData(
                                SendingDeviceData awaitingSendingDeviceData)
        {
            lock (this)
            {
                if (awaitingSendingDeviceData == null)
                {
                    return false;
                }

                mAwaitingSendingDeviceDataList.Add(awaitingSendingDeviceData);

                return true;
            }
        }

        /// <summary>
        /// Dequeues the oldest entry, or returns null when nothing is waiting. The entry is not
        /// placed in the running list here.
        /// </summary>
        public SendingDeviceData GetNextNewRuningSendingDeviceData()
        {
            lock (this)
            {
                //如果没有需要发送的设备数据，返回null。
                if (mAwaitingSendingDeviceDataList.Count <= 0)
                {
                    return null;
                }

                SendingDeviceData firstAwaitingSendingDeviceData =
                     mAwaitingSendingDeviceDataList[0];

                if (firstAwaitingSendingDeviceData != null)
                {
                    mAwaitingSendingDeviceDataList.Remove(
                                firstAwaitingSendingDeviceData);
                }

                return firstAwaitingSendingDeviceData;
            }
        }

        public int GetRuningSendingDeviceDataCount()
        {
            lock (this)
            {
                return mRuningSendingDeviceDataList.Count;
            }
        }

        public bool AddRuningSendingDeviceData(
                            SendingDeviceData runingSendingDeviceData)
        {
            lock (this)
            {
                if (runingSendingDeviceData == null)
                {
                    return false;
                }

                mRuningSendingDeviceDataList.Add(runingSendingDeviceData);

                return true;
            }
        }

        /// <summary>
        /// Linear search in insertion order: the first running entry whose UID equals deviceUID by
        /// ordinal comparison wins, and entries without a UID are skipped. A null or empty
        /// deviceUID returns null.
        /// </summary>
        public SendingDeviceData GetRuningSendingDeviceData(string deviceUID)
        {
            lock (this)
            {
                if (string.IsNullOrEmpty(deviceUID))
                {
                    return null;
                }

                if (mRuningSendingDeviceDataList == null
                    || mRuningSendingDeviceDataList.Count == 0)
                {
                    return null;
                }

                foreach (SendingDeviceData runingSendingDeviceData
                        in mRuningSendingDeviceDataList)
                {
                    string sRuningDeviceUID = runingSendingDeviceData.GetDeviceUID();
                    if (string.IsNullOrEmpty(sRuningDeviceUID))
                    {
                        continue;
                    }
                    if (sRuningDeviceUID == deviceUID)
                    {
                        return runingSendingDeviceData;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// An empty running list makes this return false with nothing moved. Otherwise the entry is
        /// added to the error list even if it was not in the running list.
        /// </summary>
        public bool MoveToErrorSendingDeviceData(
                                SendingDeviceData sendingDeviceData)
        {
            lock (this)
            {
                if (sendingDeviceData == null)
                {
                    return false;
                }

                if (mRuningSendingDeviceDataList == null
                    || mRuningSendingDeviceDataList.Count == 0)
                {
                    return false;
                }

                mRuningSendingDeviceDataList.Remove(sendingDeviceData);
                mErrorSendingDeviceDataList.Add(sendingDeviceData);
                return true;
            }
        }

        /// <summary>
        /// Removes only the first match for the UID. The nested lock is on the same monitor, which
        /// a C# lock lets the same thread enter again.
        /// </summary>
        public bool DeleteRuningSendingDeviceData(string deviceUID)
        {
            lock (this)
            {
                SendingDeviceData sendingDeviceData =
                                GetRuningSendingDeviceData(deviceUID);

                if (sendingDeviceData == null)
                {
                    return false;
                }

                mRuningSendingDeviceDataList.Remove(sendingDeviceData);
                return true;
            }
        }

        public int GetErrorSendingDeviceDataCount()
        {
            lock (this)
            {
                return mErrorSendingDeviceDataList.Count;
            }
        }

        public bool AddErrorSendingDeviceData(SendingDeviceData sendingDeviceData)
        {
            lock (this)
            {
                if (sendingDeviceData == null)
                {
                    return false;
                }

                mErrorSendingDeviceDataList.Add(sendingDeviceData);

                return true;
            }
        }

        /// <summary>
        /// Appends every failed entry to the end of the awaiting queue, in error-list order, and
        /// returns how many moved; for example, 3 errors give 3. Removal uses a second list because
        /// a List cannot be changed while foreach walks it.
        /// </summary>
        public int MoveAllErrorDataToAwaitingSendingDeviceData()
        {
            lock (this)
            {
                if (mErrorSendingDeviceDataList.Count == 0)
                {
                    return 0;
                }

                int nCount = 0;
                //枚举错误发布设备对象并移动对象。
                List<SendingDeviceData> sendingDeviceDataRemoveList =
                        new List<SendingDeviceData>();

                foreach (SendingDeviceData sendingDeviceData
                        in mErrorSendingDeviceDataList)
                {
                    //添加等待发布设备对象。
                    mAwaitingSendingDeviceDataList.Add(sendingDeviceData);
                    //添加移除设备对象到移除列表。
                    sendingDeviceDataRemoveList.Add(sendingDeviceData);
                    //计数自动加1。
                    nCount++;
                }

                //枚举移除设备对象列表。
                foreach (SendingDeviceData sendingDeviceData
                        in sendingDeviceDataRemoveList)
                {
                    //移除错误发布设备对象。
                    mErrorSendingDeviceDataList.Remove(sendingDeviceData);
                }
                return nCount;
            }
        }

        /// <summary>
        /// Returns the live list without taking the lock, so changes made by the other methods show
        /// through it and enumerating it is not synchronized with them.
        /// </summary>
        public List<SendingDeviceData> GetErrorSendingDeviceDataList()
        {
            return mErrorSendingDeviceDataList;
        }
    }
}
