/*
 * Keeps a process-wide list of ServerProcessor connections that other code adds to, looks up by
 * device UID, and stops. Every lookup and stop reads the same static list and matches an entry by
 * calling EqualsDeviceUID on the processor's device, so an entry whose device is null is never
 * matched. Stops go through StopServerProcessor, which calls Stop with a DeploymentStopType and
 * logs any failure; the stopped entries are then taken out of the list. Because one device can
 * appear more than once, the lookups differ in which match they return, the first or the last in
 * list order. CheckDeviceConnectedWork uses GetServerProcessorLast to pick the socket it pings.
 */
using System;
using System.Collections.Generic;
using log4net;
using WMDS.core.system.server.deployment.type;
using WMDS.core.system.trans.data;
using WMDS.core.system.server.Deployment.work;

namespace WMDS.core.system.server.deployment.work
{
    /// <summary>
    /// Static registry of the active ServerProcessors, with no locking; one device UID can have
    /// more than one entry.
    /// </summary>
    public class ServerProcessorList
    {
        private static ILog log = LogManager.GetLogger(typeof(ServerProcessorList));

        /// <summary>
        /// Created with the class and never reassigned in this class, so the null checks on it
        /// below do not trigger; StopServerProcessorAll empties it in place with Clear.
        /// </summary>
        private static List<ServerProcessor> s_ProcessorList = new List<ServerProcessor>();

        public static bool AddServerProcessor(ServerProcessor processor)
        {
            if(processor == null)
            {
                return false;
            }
            // Nothing checks for duplicates, so adding the same processor twice leaves two
            // entries, and a stop by UID then calls Stop on it twice.
            s_ProcessorList.Add(processor);
            return true;
        }

        public static bool IsNullOrEmpty()
        {
            if(s_ProcessorList == null ||s_ProcessorList.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the live list itself, so callers that change it change the registry.
        /// </summary>
        public static List<ServerProcessor> GetServerProcessorList()
        {
            return s_ProcessorList;
        }

        
        /// <summary>
        /// Stops every processor sharing this processor's device UID, this one included, always
        /// with the System stop type; returns 0 if the processor or its device is null.
        /// </summary>
        public static int StopServerProcessorAllForThis(ServerProcessor processor)
        {
            if(processor == null)
            {
                return 0;
            }
            TransDevice transDevice = processor.GetDevice();
            if(transDevice == null)
            {
                return 0;
            }
            return StopServerProcessorAllForDeviceID(transDevice.DeviceUID,DeploymentStopType.System);
        }

        /// <summary>
        /// Stops every processor whose device matches the UID, then removes them. Removal happens
        /// in a second pass because removing during the foreach would throw. Returns how many were
        /// stopped.
        /// </summary>
        public static int StopServerProcessorAllForDeviceID(String deviceUID,DeploymentStopType deploymentStopType)
        {
            if(string.IsNullOrEmpty(deviceUID))
            {
                return 0;
            }
            List<ServerProcessor> serverProcessorList = GetServerProcessorList();
            if(serverProcessorList == null || serverProcessorList.Count == 0)
            {
                return 0;
            }
            List<ServerProcessor> removeServerProcessorList = new List<ServerProcessor>();
            // Counts matches, not successful stops: StopServerProcessor swallows exceptions, so a
            // processor whose Stop threw is still counted and removed.
            int iRet=0;
            foreach (ServerProcessor item in serverProcessorList)
            {
                if(item == null)
                {
                    continue;
                }
                TransDevice transDevice = item.GetDevice();
                if(transDevice == null)
                {
                    continue;
                }
                if(transDevice.EqualsDeviceUID(deviceUID))
                {
                    StopServerProcessor(item,deploymentStopType);
                    if(item != null)
                    {
                        try
                        {
                            removeServerProcessorList.Add(item);
                        }
                        catch
                        { }
                    }
                    iRet+=1;
                }
            }
            if(removeServerProcessorList != null)
            {
                foreach (ServerProcessor item2 in removeServerProcessorList)
                {
                    if(item2 != null)
                    {
                        try
                        {
                            // Remove takes out the first equal entry per call. A processor listed
                            // twice is also queued twice here, so both copies go; for example,
                            // list [A, A] gives a count of 2 and an empty list.
                            serverProcessorList.Remove(item2);
                        }
                        catch
                        { }
                    }
                }
            }
            return iRet;
        }

        public static int StopServerProcessorAll()
        {
            if(ServerProcessorList.IsNullOrEmpty())
            {
                return 0;
            }
            if(s_ProcessorList == null)
            {
                return 0;
            }
            if(s_ProcessorList.Count == 0)
            {
                return 0;
            }
            int iRet=0;
            // Loops by index and clears the list afterwards, so every processor gets Stop called
            // before the registry is emptied.
            for (int i = 0; i < s_ProcessorList.Count; i++)
            {
                if(s_ProcessorList[i] != null)
                {
                    // Null entries are skipped and not counted, but Clear still removes them; for
                    // example, [A, null, B] returns 2 and leaves the list empty.
                    StopServerProcessor(s_ProcessorList[i],DeploymentStopType.System);
                    iRet+=1;
                }
            }
            try
            {
                s_ProcessorList.Clear();
            }
            catch
            { }
            return iRet;
        }

        /// <summary>
        /// Any exception from Stop is logged and swallowed, so a bulk stop carries on with the
        /// remaining processors.
        /// </summary>
        private static void StopServerProcessor(ServerProcessor processor,DeploymentStopType deploymentStopType)
        {
            if(processor == null)
            {
                return;
            }
            TransDevice transDevice = processor.GetDevice();
            // A processor with no device still gets Stop called; only the log prefix is left
            // blank.
            String deviceUID = "";
            if(transDevice != null)
            {
                deviceUID = transDevice.DeviceUID;
            }
            try
            {
                processor.Stop(deploymentStopType);
            }
            catch(System.Exception ex)
            {
                log.Error("["+deviceUID+"]Stop processor.",ex);
            }
        }

        public static ServerProcessor GetServerProcessorFirst(String deviceUID)
        {
            if(string.IsNullOrEmpty(deviceUID))
            {
                return null;
            }
            List<ServerProcessor> serverProcessorList = GetServerProcessorList();
            if(serverProcessorList == null || serverProcessorList.Count == 0)
            {
                return null;
            }
            ServerProcessor findProcessor = null;
            foreach (ServerProcessor item in serverProcessorList)
            {
                // Unlike GetServerProcessorLast, this loop has no null-item guard, so a null entry
                // here throws.
                TransDevice transDevice = item.GetDevice();
                if(transDevice != null)
                {
                    if(transDevice.EqualsDeviceUID(deviceUID))
                    {
                        findProcessor = item;
                        // Stops at the first match, so the earliest-added entry for the UID wins.
                        break;
                    }
                }
            }
            log.Debug("["+deviceUID+"]Get first ServerProcessor["+findProcessor+"]");
            return findProcessor;
        }

        public static ServerProcessor GetServerProcessorLast(TransDevice transDevice)
        {
            if(transDevice == null)
            {
                return null;
            }
            // Unlike the string overload, which returns null silently on an empty list, this
            // overload logs that no device is connected before returning null.
            if(ServerProcessorList.IsNullOrEmpty())
            {
                log.Info("Have not any connected device");
                return null;
            }
            return GetServerProcessorLast(transDevice.DeviceUID);
        }

        /// <summary>
        /// The last match in the list, the device's most recent connection.
        /// </summary>
        public static ServerProcessor GetServerProcessorLast(String deviceUID)
        {
            if(string.IsNullOrEmpty(deviceUID))
            {
                return null;
            }
            List<ServerProcessor> serverProcessorList = GetServerProcessorList();
            if(serverProcessorList == null || serverProcessorList.Count == 0)
            {
                return null;
            }
            ServerProcessor findProcessor = null;
            // There is no break, so each later match overwrites the previous one. With [P1 for X,
            // P2 for Y, P3 for X], this returns P3 for X, while GetServerProcessorFirst returns
            // P1.
            foreach (ServerProcessor item in serverProcessorList)
            {
                if(item == null)
                {
                    continue;
                }
                TransDevice transDevice = item.GetDevice();
                if(transDevice != null)
                {
                    if(transDevice.EqualsDeviceUID(deviceUID))
                    {
                        findProcessor = item;
                    }
                }
            }
            log.Debug("["+deviceUID+"]Get last ServerProcessor["+findProcessor+"]");
            return findProcessor;
        }
    }
}
