/*
 * Answers which devices conflict with a task's project setup. The per-device queries scan every
 * task from TaskDAO but look only at MDS and ADC tasks, collecting the project names, task names
 * or tasks that include the device. The per-task checks walk the task's own devices and flag those
 * already used by MDS or ADC tasks, used with the same project name, of a different model or OS
 * type, or not supporting a general project. In the usage checks, bAddAction sets how many
 * existing uses a device may have before it is flagged: none when true, one when false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorriLor.commons.help;
using WMDS.core.mds_adc;
using WMDS.core.device.type;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.system.trans.data;
using log4net;
using WMDS.core.data.dao.manager;
using WMDS.core.data.obj.deploy;
using WMDS.core.form.manage.device_status.data;

namespace WMDS.core.data.help
{
    public class TaskConditionHelper
    {


        public static int GetUsedProjectCountForDevice(String deviceUID)
        {
            // Null and empty UIDs count as zero uses, as does a null list from the name query.
            if (String.IsNullOrEmpty(deviceUID))
                return 0;

            List<String> projectNameList = GetUsedProjectNameListForDevice(deviceUID);
            if (projectNameList == null)
                return 0;

            // Counts tasks, not distinct projects: a device in two tasks of one project gives 2.
            return projectNameList.Count;
        }

        public static List<String> GetUsedProjectNameListForDevice(String deviceUID)
        {
            if (String.IsNullOrEmpty(deviceUID))
                return null;

            List<Task> taskList = TaskDAO.GetInstance().GetTaskList();
            // Null, not an empty list, when there are no tasks at all. An empty list means tasks
            // exist but none of MDS or ADC type includes the device.
            if (taskList == null || taskList.Count <= 0)
                return null;

            List<String> projectNameList = new List<String>();
            foreach (Task task in taskList)
            {
                // Only MDS and ADC tasks take part; tasks of any other type are ignored even if
                // they include the device.
                if (task.GetTaskType() == TaskType.MDS || task.GetTaskType() == TaskType.ADC)
                {
                    TaskDevice taskDevice = task.GetTaskDevice(deviceUID);
                    if (taskDevice != null)
                        projectNameList.Add(task.ProjectName);
                }
            }

            return projectNameList;
        }

        public static List<String> GetUsedTaskNameListForDevice(String deviceUID)
        {
            if (String.IsNullOrEmpty(deviceUID))
                return null;

            List<Task> taskList = TaskDAO.GetInstance().GetTaskList();
            if (taskList == null || taskList.Count <= 0)
                return null;

            List<String> taskNameList = new List<String>();
            foreach (Task task in taskList)
            {
                if (task.GetTaskType() == TaskType.MDS || task.GetTaskType() == TaskType.ADC)
                {
                    TaskDevice taskDevice = task.GetTaskDevice(deviceUID);
                    if (taskDevice != null)
                        taskNameList.Add(task.TaskName);
                }
            }

            return taskNameList;
        }

        public static List<Task> GetUsedTaskListForDevice(String deviceUID)
        {
            if (String.IsNullOrEmpty(deviceUID))
                return null;

            List<Task> taskList = TaskDAO.GetInstance().GetTaskList();
            if (taskList == null || taskList.Count <= 0)
                return null;

            List<Task> returnTaskList = new List<Task>();
            foreach (Task task in taskList)
            {
                if (task.GetTaskType() == TaskType.MDS || task.GetTaskType() == TaskType.ADC)
                {
                    TaskDevice taskDevice = task.GetTaskDevice(deviceUID);
                    if (taskDevice != null)
                        returnTaskList.Add(task);
                }
            }

            return returnTaskList;
        }

        public static List<TransDevice> GetUsedDifferentProjectTransDeviceList(Task task, bool bAddAction)
        {
            if (task == null)
                return null;

            if (String.IsNullOrEmpty(task.ProjectName))
                return null;

            List<TaskDevice> taskDeviceList = task.GetTaskDeviceList();
            if (taskDeviceList == null)
                return null;

            // Threshold for existing uses: 0 when adding, 1 otherwise. Example: a device used by
            // one MDS task is flagged when adding (1 > 0) but not otherwise (1 > 1 is false).
            int weightNumber = 0;
            if (!bAddAction)
                weightNumber = 1;

            List<TransDevice> returnTransDeviceList = new List<TransDevice>();
            foreach (TaskDevice taskDevice in taskDeviceList)
            {

                // The count covers every MDS or ADC task using the device, whatever its project
                // name, including tasks of this same project.
                int usedTaskCount = GetUsedProjectCountForDevice(taskDevice.DeviceUID);

                if (usedTaskCount > weightNumber)
                {

                    //list add
                    TransDevice transDevice = taskDevice.GetTransDevice();
                    // Devices that cannot be resolved to a TransDevice are left out of the result
                    // even when over the threshold.
                    if (transDevice != null)
                        returnTransDeviceList.Add(transDevice);
                }
            }

            return returnTransDeviceList;
        }


        public static List<TransDevice> GetUsedSameProjectTransDeviceList(Task task, bool bAddAction)
        {
            if (task == null)
                return null;

            String projectName = task.ProjectName;
            if (String.IsNullOrEmpty(projectName))
                return null;

            List<TaskDevice> taskDeviceList = task.GetTaskDeviceList();
            if (taskDeviceList == null)
                return null;

            List<TransDevice> returnTransDeviceList = new List<TransDevice>();
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                List<String> deviceUsedProjectNameList = GetUsedProjectNameListForDevice(taskDevice.DeviceUID);
                if (deviceUsedProjectNameList != null)
                {
                    // Counts how often this task's project name appears among the device's uses.
                    // The check runs inside the loop, so a device is added once per qualifying
                    // match. Example: a device in three tasks of this project is added three times
                    // when adding, and twice otherwise (at counts 2 and 3).
                    int sameProjectCount = 0;
                    foreach (String deviceUsedProjectName in deviceUsedProjectNameList)
                    {
                        // Project names compare with ordinal string equality, so names differing
                        // only in case count as different projects.
                        if (deviceUsedProjectName == projectName)
                        {
                            //Same Project
                            sameProjectCount++;

                            if ((bAddAction == true) || (bAddAction == false && sameProjectCount > 1))
                            {

                                //list add
                                TransDevice transDevice = taskDevice.GetTransDevice();
                                if (transDevice != null)
                                    returnTransDeviceList.Add(transDevice);
                            }
                        }
                    }
                }
            }

            return returnTransDeviceList;
        }


        /// <summary>
        /// Same counting as the TransDevice version, but returns the task's own TaskDevice entries,
        /// so it also lists devices that have no TransDevice.
        /// </summary>
        public static List<TaskDevice> GetUsedSameProjectTaskDeviceList(Task task, bool bAddAction)
        {
            if (task == null)
                return null;

            String projectName = task.ProjectName;
            if (String.IsNullOrEmpty(projectName))
                return null;

            List<TaskDevice> taskDeviceList = task.GetTaskDeviceList();
            if (taskDeviceList == null)
                return null;

            List<TaskDevice> returnTaskDeviceList = new List<TaskDevice>();
            foreach (TaskDevice taskDevice in taskDeviceList)
            {
                List<String> deviceUsedProjectNameList = GetUsedProjectNameListForDevice(taskDevice.DeviceUID);
                if (deviceUsedProjectNameList != null)
                {
                    int sameProjectCount = 0;
                    foreach (String deviceUsedProjectName in deviceUsedProjectNameList)
                    {
                        if (deviceUsedProjectName == projectName)
                        {
                            //Same Project
                            sameProjectCount++;

                            if ((bAddAction == true) || (bAddAction == false && sameProjectCount > 1))
                            {
                                returnTaskDeviceList.Add(taskDevice);
                            }
                        }
                    }
                }
            }

            return returnTaskDeviceList;
        }

        public static List<TransDevice> GetUsedNotSameDeviceModelList(Task task, bool bAddAction)
        {
            if (task == null)
                return null;

            if (String.IsNullOrEmpty(task.ProjectName))
                return null;
            ProjectDescription projectDescription = task.GetProjectDescription();
            if (projectDescription == null)
                return null;
            // The project must name a known model and an OS type above zero; otherwise null is
            // returned and no device is compared.
            DeviceModelID projectDeviceModelID = projectDescription.DeviceNameID;
            if (projectDeviceModelID == DeviceModelID.Unknown)
                return null;
            int projectOSType = (int) DeviceOSTypeHelper.GetType(projectDescription.DeviceOSString);
            if (projectOSType <= 0)
                return null;

            List<TaskDevice> taskDeviceList = task.GetTaskDeviceList();
            if (taskDeviceList == null)
                return null;

            List<TransDevice> returnTransDeviceList = new List<TransDevice>();
            foreach (TaskDevice taskDevice in taskDeviceList)
            {

                TransDevice transDevice = taskDevice.GetTransDevice();
                // Devices without a TransDevice are skipped, not flagged.
                if (transDevice != null)
                {
                    DeviceModelID deviceModelID = transDevice.GetDeviceModelID();
                    // A device is flagged on the first failing test, in the order unknown model,
                    // different OS type, different model; each device is added at most once.
                    if (deviceModelID == DeviceModelID.Unknown)
                        returnTransDeviceList.Add(transDevice);
                    else if (!DeviceOSTypeHelper.IsSameOSType(projectOSType, transDevice.GetDeviceOSType()))
                        returnTransDeviceList.Add(transDevice);
                    else if (projectDeviceModelID != deviceModelID)
                        returnTransDeviceList.Add(transDevice);
                }
            }
            return returnTransDeviceList;
        }

        public static List<TransDevice> GetGeneralProjectWhitoutRS30ErrorList(Task task, bool bAddAction)
        {
            if (task == null)
                return null;

            if (String.IsNullOrEmpty(task.ProjectName))
                return null;

            ProjectDescription projectDescription = task.GetProjectDescription();
            if (projectDescription == null)
                return null;

            List<TaskDevice> taskDeviceList = task.GetTaskDeviceList();
            if (taskDeviceList == null)
                return null;

            // An empty list, not null, comes back for projects that are not general, while missing
            // task data still gives null.
            List<TransDevice> returnTransDeviceList = new List<TransDevice>();


            if (projectDescription.IsGeneralProject())
            {
                foreach (TaskDevice taskDevice in taskDeviceList)
                {
                    TransDevice transDevice = taskDevice.GetTransDevice();
                    // A device is flagged when it resolves to a TransDevice and its task entry
                    // reports no general-project support; unresolved devices are skipped.
                    if (transDevice != null && !taskDevice.IsSupportedGeneralProject())
                        returnTransDeviceList.Add(transDevice);
                }
            }
            return returnTransDeviceList;
        }
    }
}
