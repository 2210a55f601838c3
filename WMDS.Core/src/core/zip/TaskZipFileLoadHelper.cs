/*
 * Turns a task's prepared synchronization output into a deployment pack. It checks that the
 * project name, the archive and the trans-project JSON exist under the TaskZipPathHelper paths,
 * reads the trans project back, stamps it with a type code and settings, and attaches the raw
 * archive bytes. Every failure after the null-task check marks the task in error with a status ID
 * and message and returns null. Callers therefore see both a null result and the task's error
 * state.
 */
using System;
using System.IO;
using log4net;
using DorriLor.commons.help.@file.setting;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans;
using WMDS.core.system.trans.data;
using WMDS.core.system.trans.type;
using WMDS.core.zip;
using WMDS.info;

namespace WMDS.core.zip
{
    public class TaskZipFileLoadHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TaskZipFileLoadHelper));

        public static DeploymentPack LoadDeploymentPack(Task task)
        {
            if (task == null)
            {
                log.Warn("No task!!");
                return null;
            }

            TaskType taskType = task.GetTaskType();
            string projectName = task.ProjectName;

            if (string.IsNullOrEmpty(projectName))
            {
                task.TaskError = true;
                WMDSLanguage WS = WMDSLanguageHelper.GetWMDSLanguage();
                task.TaskStatusMessageID = 401;
                task.TaskMessage = DorriLor.commons.help.StringHelper.ToString(WS.TaskConditionMessage_NoProjectFound);
                log.Warn(task.TaskMessage);
                return null;
            }

            // The archive and the trans-project file are written by CreateZipFile; if either is
            // missing, the task gets status 901 with a message naming which.
            string projectZipFilePath = TaskZipPathHelper.GetProjectZipFilePath(taskType, projectName);
            if (!File.Exists(projectZipFilePath))
            {
                task.TaskError = true;
                task.TaskStatusMessageID = 901;
                task.TaskMessage = "No synchronization zip file";
                log.Info(task.TaskMessage + " " + projectZipFilePath);
                return null;
            }

            string transProjectFilePath = TaskZipPathHelper.GetTransProjectFilePath(taskType, projectName);
            if (!File.Exists(transProjectFilePath))
            {
                task.TaskError = true;
                task.TaskStatusMessageID = 901;
                task.TaskMessage = "No synchronization info file";
                log.Info(task.TaskMessage + " " + transProjectFilePath);
                return null;
            }

            TransProject trans = TransProject.ReadEx(transProjectFilePath);
            if (trans == null)
            {
                task.TaskError = true;
                task.TaskStatusMessageID = 901;
                task.TaskMessage = "No trans-project description";
                log.Warn(task.TaskMessage);
                return null;
            }

            // The setting's test state is copied only into MDS and ADC projects; agent update
            // projects keep the value read from the file.
            int taskTestState = AbstractXMLSetting<WMDSSetting>.GetInstance().TaskTestState;
            log.Info("Set TaskTestState:" + taskTestState);

            // Each of the four task types gets its own TransProjectType code; any other type keeps
            // the value read from the JSON.
            switch (taskType)
            {
                case TaskType.MDS:
                    trans.TransProjectType = 0;
                    trans.TaskTestState = taskTestState;
                    break;
                case TaskType.UpdateMDSAgent:
                    trans.TransProjectType = 1;
                    break;
                case TaskType.ADC:
                    trans.TransProjectType = 2;
                    trans.TaskTestState = taskTestState;
                    break;
                case TaskType.UpdateADCAgent:
                    trans.TransProjectType = 3;
                    break;
            }

            bool timeSync = trans.TimeSync;
            bool customDefine = trans.CustomDefine;
            // When time sync is on and no custom definition is set, the sync value is replaced by
            // the current time plus 30 ms, formatted by DateHelper.
            if (timeSync && !customDefine)
            {
                string synvValue = DorriLor.commons.help.DateHelper.ToStringYYYYMMDDHHMMSS(DateTime.Now.AddMilliseconds(30));
                log.Info("Updated SyncValue to " + synvValue);
                trans.SyncValue = synvValue;
            }

            DeploymentPack pack = new DeploymentPack(TransDataType.TransProject, task);
            pack.SetTransProject(trans);
            try
            {
                // The whole archive is loaded into memory; any read exception is reported with the
                // language's file-too-big message, status 502 and a null result.
                byte[] zipData = File.ReadAllBytes(projectZipFilePath);
                if (zipData != null)
                {
                    // The extra data is the full archive, tagged ExtraDataType.OnceZip, with its
                    // length in bytes.
                    pack.ExtraDataType = ExtraDataType.OnceZip;
                    pack.ExtraData = zipData;
                    pack.ExtraDataLength = zipData.Length;
                }
            }
            catch (Exception ex)
            {
                task.TaskError = true;
                task.TaskStatusMessageID = 502;
                task.TaskMessage = WMDSLanguageHelper.GetWMDSLanguage().ZipMessage_TheFileSizeIsTooBigToOpen + ":" + projectZipFilePath;
                log.Warn(task.TaskMessage, ex);
                return null;
            }

            return pack;
        }
    }
}
