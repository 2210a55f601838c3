/*
 * Settable holder for a created project's path, trans project and description.
 */
using WMDS.core.mds_adc.declare;
using WMDS.core.system.trans.data;

namespace WMDS.core.zip.result
{
    public class ProjectCreatingResult
    {
        public string ProjectPath { get; set; }

        public TransProject TransProject { get; set; }

        public Description Description { get; set; }
    }
}
