using System.Collections.Generic;
using System.Xml.Serialization;

namespace WMDS.core.mds_adc.declare
{
    public class Installation
    {
        /// <summary>
        /// Filename
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Destination path
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Source path
        /// </summary>
        public string LocalPath { get; set; }
    }

    public class InstallationList : List<Installation> { }
}
