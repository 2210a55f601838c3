/*
 * Runs zip preparation for tasks on a single background worker. A lazily created singleton wires
 * the worker's DoWork and completion events once. InitZipFile filters the given tasks, appends the
 * system agent update tasks and starts the worker. The worker resets each task's error state and
 * calls TaskSystemZipFileHelper.CreateZipFile on the tasks in turn. Completion is forwarded to the
 * public TaskZipFileInitWorkerRunWorkerCompleted handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Compression;
using log4net;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.zip.result;
using WMDS.info;

namespace WMDS.core.zip
{
    public class TaskZipFileInitWorker
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TaskZipFileInitWorker));

        private static TaskZipFileInitWorker _Instance = null;

        public RunWorkerCompletedEventHandler TaskZipFileInitWorkerRunWorkerCompleted;

        private BackgroundWorker m_CreateZipFileBackgroundWorker = null;

        /// <summary>
        /// Creates the instance and its worker on the first call; later calls return the same
        /// object.
        /// </summary>
        public static TaskZipFileInitWorker GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TaskZipFileInitWorker();

                _Instance.InitBackgroundWorker();
            }

            return _Instance;
        }

        public void InitZipFile()
        {
            TaskDAO dao = TaskDAO.GetInstance();
            if (dao == null)
            {
                return;
            }

            List<Task> taskList = dao.GetTaskList();

            InitZipFile(taskList);
        }

        public void InitZipFile(Task task)
        {
            List<Task> taskList = new List<Task>();
            if (task != null)
            {
                taskList.Add(task);
            }

            InitZipFile(taskList);
        }

        /// <summary>
        /// Tasks that do not use a project description only get their error flag cleared and are
        /// never zipped. Tasks that use one are queued unless they are deploying. A null or empty
        /// list still queues the system tasks.
        /// </summary>
        public void InitZipFile(List<Task> taskList)
        {
            List<Task> checkTaskList = new List<Task>();

            if (taskList != null && taskList.Count > 0)
            {
                foreach (Task task in taskList)
                {
                    if (!task.IsUsedProjectDescription())
                    {
                        task.TaskError = false;
                    }
                    else if (!task.UI_Deploying)
                    {
                        checkTaskList.Add(task);
                    }
                }
            }

            bool isValderiaProduct = WMDSProductFactory.IsValderiaProduct();
            bool isAndroidProjectOnly = WMDSProductFactory.IsAndroidProjectOnly();

            // Valderia or Android-only products queue only the ADC agent update task; other
            // products queue both the ADC and MDS agent update tasks.
            if (isValderiaProduct || isAndroidProjectOnly)
            {
                Task updateADCAgentSystemTask = SystemTaskDAO.GetInstance().GetUpdateADCAgentSystemTask();
                if (updateADCAgentSystemTask != null)
                {
                    checkTaskList.Add(updateADCAgentSystemTask);
                }
            }
            else
            {
                Task updateADCAgentSystemTask = SystemTaskDAO.GetInstance().GetUpdateADCAgentSystemTask();
                if (updateADCAgentSystemTask != null)
                {
                    checkTaskList.Add(updateADCAgentSystemTask);
                }

                Task updateMDSAgentSystemTask = SystemTaskDAO.GetInstance().GetUpdateMDSAgentSystemTask();
                if (updateMDSAgentSystemTask != null)
                {
                    checkTaskList.Add(updateMDSAgentSystemTask);
                }
            }

            // RunWorkerAsync throws InvalidOperationException while the worker is still busy with
            // an earlier run; that is caught and logged, so the request is dropped rather than
            // queued.
            if (checkTaskList.Count > 0)
            {
                try
                {
                    // The list is wrapped in an object array; DoZipFileWorker unwraps element 0.
                    m_CreateZipFileBackgroundWorker.RunWorkerAsync(new object[] { checkTaskList });
                }
                catch (Exception ex)
                {
                    log.Warn("RunWorkerAsync() error", ex);
                }
            }
        }

        #region  Worker

        private void InitBackgroundWorker()
        {
            if (m_CreateZipFileBackgroundWorker == null)
            {
                m_CreateZipFileBackgroundWorker = new BackgroundWorker();
                m_CreateZipFileBackgroundWorker.WorkerSupportsCancellation = true;
                m_CreateZipFileBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
                m_CreateZipFileBackgroundWorker.DoWork += new DoWorkEventHandler(DoZipFileWorker);
            }
        }

        /// <summary>
        /// Passes the original completion arguments through, including any error raised in
        /// DoZipFileWorker.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (TaskZipFileInitWorkerRunWorkerCompleted != null)
            {
                TaskZipFileInitWorkerRunWorkerCompleted(this, e);
            }
        }

        private void DoZipFileWorker(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The name is set only if the thread has none, since a thread's Name can be
                // assigned once and a second assignment throws.
                if (System.Threading.Thread.CurrentThread.Name == null)
                {
                    System.Threading.Thread.CurrentThread.Name = "TaskZipFileInitWorkerThread";
                }
            }
            catch (Exception ex)
            {
                log.Warn("DoZipFileWorker() Error", ex);
            }

            List<Task> checkTaskList = (List<Task>)((object[])e.Argument)[0];

            if (checkTaskList == null || checkTaskList.Count == 0)
            {
                return;
            }

            foreach (Task task in checkTaskList)
            {
                // Error and message are reset before zipping. For Normal, MDS and ADC tasks the
                // DAO's updated-data event is fired so listeners see the reset; agent update tasks
                // skip that event.
                task.TaskError = false;
                task.Message = "";

                TaskType taskType = task.GetTaskType();
                switch (taskType)
                {
                    case TaskType.Normal:
                    case TaskType.MDS:
                    case TaskType.ADC:
                        TaskDAO.GetInstance().FireUpdatedDataEvent(task);
                        break;
                }

                // Called for every queued task, including Normal ones, which CreateZipFile turns
                // away with 0 because it builds no description for that type.
                TaskSystemZipFileHelper.CreateZipFile(task);
            }
        }

        #endregion
    }
}
