/*
 * Holds per-task transfer settings: the transmission type and how many devices one deployment
 * round may take. The constructor sets the device limit to 25, and XmlSerializer calls it before
 * reading, so 25 remains when the element is absent. The type enum is private and travels in XML
 * as its name through TransmissionTyeKey.
 */
using WMDS.core.data.obj.task.type;

namespace WMDS.core.data.obj.task
{
    public class TaskOption
    {
        public TaskOption()
        {
            this.TaskDeployOnceMaxDeviceCount = 25;
        }

        #region TransmissionTye
        [System.Xml.Serialization.XmlIgnore]
        private TransmissionTye TransmissionTye
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("TransmissionTye")]
        public string TransmissionTyeKey
        {
            get { return TransmissionTye.ToString(); }
            set { TransmissionTye = TransmissionTyeHelper.GetType(value); }
        }

        public TransmissionTye GetTransmissionTye()
        {
            return this.TransmissionTye;
        }

        public void SetTransmissionTye(TransmissionTye type)
        {
            this.TransmissionTye = type;
        }
        #endregion TransmissionTye

        public int TaskDeployOnceMaxDeviceCount { get; set; }

        public override string ToString()
        {
            return "[TransmissionTye=" + this.GetTransmissionTye()
                    + ",TaskDeployOnceMaxDeviceCount=" + this.TaskDeployOnceMaxDeviceCount
                    + "]";
        }
    }

}
