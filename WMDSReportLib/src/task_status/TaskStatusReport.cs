/*
 * Base for task status reports that collects the rows to export and the per-column header text,
 * leaving the writing of the output file to OpenReport in each subclass. Items are added one at a
 * time through AddTaskStatusReportInfo, and OpenReport then reads ItemList.
 */
using System.Collections.Generic;
using WMDSReportLib.core.type;

namespace WMDSReportLib.core.task_status
{
    public abstract class TaskStatusReport : ReportPdfBase
    {
        /// <summary>
        /// Subclasses write the collected items to the report file and return whether that
        /// succeeded.
        /// </summary>
        public abstract bool OpenReport();

        /// <summary>
        /// A null or empty title makes the Excel report use its built-in default header for that
        /// column.
        /// </summary>
        public  string        Title_DeviceUID                   { get; set;}
        public  string        Title_TaskName                    { get; set;}
        public  string        Title_DeviceName                  { get; set;}
        public  string        Title_SerialNumber                { get; set;}
        public  string        Title_Progress                    { get; set;}
        public  string        Title_DeploymentStatus            { get; set;}
        public  string        Title_ActivatedDate               { get; set;}
        public  string        Title_StartedDate                 { get; set;}
        public  string        Title_EndedDate                   { get; set;}
        public  string        Title_UsedTime                    { get; set;}

        /// <summary>
        /// Created once in the constructor and never replaced, so items added before OpenReport
        /// stay in this list.
        /// </summary>
        public  List<TaskStatusReportItem> ItemList              { get; private set; }
        public  ReportFileType             ReportFileType        { get; set; }

        public TaskStatusReport(ReportFileType type,string fileName) : base(fileName)
        {
            ItemList = new List<TaskStatusReportItem>();
            ReportFileType = type;
        }

        public void AddTaskStatusReportInfo(TaskStatusReportItem taskStatusReportInfo)
        {
            // Null items are dropped so every entry in ItemList can be read without a null check.
            if(taskStatusReportInfo==null){
                return;
            }

            ItemList.Add(taskStatusReportInfo);
        }
    }
}
