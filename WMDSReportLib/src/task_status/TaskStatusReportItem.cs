/*
 * Holds one report row as ten strings, one per column of TaskStatusPdfReport's table.
 */
namespace WMDSReportLib.core.task_status
{
    //
    // TaskStatusReportItem
    //
    public class TaskStatusReportItem
    {
        public string TaskName{ get; set; }
        public string DeviceUID { get; set; } 
        public string DeviceName { get; set; }
        public string DeviceSerialNumber { get; set; }
        public string DeploymentMessage { get; set; }
        public string DeploymentProgressText { get; set; }
        /// <summary>
        /// Dates and used time are kept as ready-formatted text, and the PDF report prints them
        /// centred as given.
        /// </summary>
        public string TaskActivatedDate { get; set; }
        public string DeploymentStartedDate { get; set; }
        public string DeploymentEndedDate { get; set; }
        public string DeploymentUsedTime { get; set; }
        
    }
}
